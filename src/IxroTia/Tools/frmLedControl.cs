/*
 * Edits each LED screen's display text and speed in a grid over dtLed, loaded from the
 * RecConfig*.ini files in name order so that row order is screen order. OK commits the grid,
 * checks every speed, then deletes all those files and rewrites them numbered from 01, so removed
 * rows leave no gaps or stale files.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RWini;

namespace IxroTia.Tools
{
    /// <summary>
    /// 大型点阵屏显示内容设置。每块屏一个文件 LedConfig\RecConfigNN.ini，
    /// [RecConfig] RecContent 显示内容、RecSpeed 速度(0-255)；屏的编号即文件的次序。
    /// 确定后由主窗口逐个文件发送到控制器。
    /// </summary>
    public partial class frmLedControl : Form
    {
        string LedPath = Application.StartupPath + "\\LedConfig";
        DataTable dtLed = new DataTable();

        public frmLedControl()
        {
            InitializeComponent();
        }

        private void frmLedControl_Load(object sender, EventArgs e)
        {
            dtLed.Columns.Add("RecContent", typeof(string));
            // New grid rows start with speed 10, the same fallback used when a file has no
            // RecSpeed.
            dtLed.Columns.Add("RecSpeed", typeof(int)).DefaultValue = 10;
            if (!Directory.Exists(LedPath)) Directory.CreateDirectory(LedPath);
            // 按文件名的顺序列出，即各屏的编号顺序（mnuLed 也按此顺序下发）
            FileInfo[] files = new DirectoryInfo(LedPath).GetFiles("RecConfig*.ini");
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (FileInfo fi in files)
            {
                ClassIniFile iniFile = new ClassIniFile(fi.FullName);
                dtLed.Rows.Add(iniFile.GetString("RecConfig", "RecContent", ""), iniFile.GetInt("RecConfig", "RecSpeed", 10));
            }
            dgData.AutoGenerateColumns = false;
            dgData.DataSource = dtLed;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both calls push a cell still being edited into dtLed; without them the last typed
            // value is neither validated nor saved.
            dgData.EndEdit();
            this.BindingContext[dtLed].EndCurrentEdit();
            foreach (DataRow dr in dtLed.Rows)
            {
                // 速度作为一个字节发送
                if (dr["RecSpeed"] == DBNull.Value || Convert.ToInt32(dr["RecSpeed"]) < 0 || Convert.ToInt32(dr["RecSpeed"]) > 255)
                {
                    MessageBox.Show("速度请填写0-255之间的数字！", "条屏显示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Reached only when every speed passes, so one invalid value leaves the old files in
            // place.
            foreach (FileInfo fi in new DirectoryInfo(LedPath).GetFiles("RecConfig*.ini")) fi.Delete();
            for (int i = 0; i < dtLed.Rows.Count; i++)
            {
                // Row index 0 becomes RecConfig01.ini and index 11 becomes RecConfig12.ini; the
                // two digits keep the ordinal sort at load in row order.
                ClassIniFile iniFile = new ClassIniFile(LedPath + "\\RecConfig" + (i + 1).ToString("00") + ".ini");
                iniFile.WriteString("RecConfig", "RecContent", dtLed.Rows[i]["RecContent"].ToString());
                iniFile.WriteInt("RecConfig", "RecSpeed", Convert.ToInt32(dtLed.Rows[i]["RecSpeed"]));
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
