using System.Windows.Forms;

namespace IxroTia.XCPublic
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class frmBase : Form
    {
    }
}
