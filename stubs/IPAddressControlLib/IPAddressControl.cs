// Stand-in for IPAddressControlLib.IPAddressControl, a third-party WinForms control for entering a
// dotted IPv4 address: a TextBox holding the address as its text.
namespace IPAddressControlLib
{
    public class IPAddressControl : System.Windows.Forms.TextBox { }
}
