/*
 * Saves the chosen card type, 1 when rbCardB is checked and 0 otherwise, to Setup.ini and to
 * frmMain.UserCardAB, then closes with OK.
 */
using System;
using System.Windows.Forms;

namespace IxroTia.Tools
{
    /// <summary>
    /// 首次使用时选择系统使用的卡类：0 普通卡（发卡器读取卡号），1 加密卡（读写卡内信息）。
    /// 选择保存到 Setup.ini [UserCardAB] UserCardAB。
    /// </summary>
    public partial class frmSelectCardType : Form
    {
        public frmSelectCardType()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int UserCardAB = rbCardB.Checked ? 1 : 0;
            RWini.ClassIniFile m_SetupIni = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            m_SetupIni.WriteInt("UserCardAB", "UserCardAB", UserCardAB);
            // frmMain_Load 不再重读 Setup.ini
            frmMain.UserCardAB = UserCardAB;
            // Cancel closes without writing, leaving both the file and frmMain.UserCardAB
            // unchanged.
            this.DialogResult = DialogResult.OK;
        }
    }
}
