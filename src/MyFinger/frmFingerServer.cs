/*
 * Edits the fingerprint reader settings kept in the [Server] section of Setup.ini. The Load
 * handler copies the stored values into the controls. Save writes every control back and closes
 * the dialog with OK, and Cancel closes it without writing anything. The two radio buttons share
 * one key: the serial choice is stored as the fixed marker "xcre", and the HID choice stores the
 * trimmed text of the path box, which may be empty.
 */
using System;
using System.Windows.Forms;

namespace MyFinger
{
    /// <summary>
    /// 指纹仪参数：Setup.ini [Server] 的 FingerComID、FingerBaudRate、FingerInputCount（每枚指纹按压次数，至多 5）、
    /// FingerHID（"xcre" 串口指纹仪；空 下次录入时选择 HID 指纹仪；其它为 HID 设备路径）。
    /// </summary>
    public partial class frmFingerServer : Form
    {
        private RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");

        public frmFingerServer()
        {
            InitializeComponent();
        }

        private void frmFingerServer_Load(object sender, EventArgs e)
        {
            nudComID.Value = ini.GetInt("Server", "FingerComID", 3);
            cmbBaudRate.Text = ini.GetInt("Server", "FingerBaudRate", 57600).ToString();
            // Keeps the stored press count within 1–5 before it is shown, so a stored 9 appears as
            // 5 and a stored 0 as 1.
            nudInputCount.Value = Math.Min(5, Math.Max(1, ini.GetInt("Server", "FingerInputCount", 3)));
            string xFingerHID = ini.GetString("Server", "FingerHID", "xcre").Trim();
            // Only the exact, case-sensitive marker selects serial. Any other value, including an
            // empty one or "XCRE", selects HID and is shown in the text box.
            rbSerial.Checked = xFingerHID.Equals("xcre");
            rbHID.Checked = !rbSerial.Checked;
            txtHID.Text = rbHID.Checked ? xFingerHID : "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ini.WriteInt("Server", "FingerComID", Convert.ToInt32(nudComID.Value));
            // A non-numeric baud rate text makes Convert.ToInt32 throw here, after FingerComID has
            // already been written.
            ini.WriteInt("Server", "FingerBaudRate", Convert.ToInt32(cmbBaudRate.Text));
            ini.WriteInt("Server", "FingerInputCount", Convert.ToInt32(nudInputCount.Value));
            ini.WriteString("Server", "FingerHID", rbSerial.Checked ? "xcre" : txtHID.Text.Trim());
            MessageBox.Show("指纹仪参数已保存！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modally shown form and hands OK back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
