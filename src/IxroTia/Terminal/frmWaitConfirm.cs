/*
 * Holds no controls: a fixed, centred dialog titled as a confirmation wait.
 */
using System.Windows.Forms;

namespace IxroTia.Terminal
{
    public partial class frmWaitConfirm : Form
    {
        public frmWaitConfirm()
        {
            InitializeComponent();
        }
    }
}
