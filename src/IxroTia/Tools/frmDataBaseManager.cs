/*
 * Maintains the local Access database file. On load, it warns and closes the dialog when
 * gFunction.Reg.isNet_DataBase reports a SQL Server setup; otherwise it shows the current database
 * name. Compacting and backing up both call CompactDatabase on a late-bound JRO.JetEngine object,
 * passing a source connection string and a destination. Compacting then swaps the result in place
 * of CastleWin.mdb. Restoring copies a chosen .mdb over CastleWin.mdb in the startup folder.
 * Switching only records a new path in Setup.ini.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ADODAL;
using RWini;
using SQLDAL;

namespace IxroTia.Tools
{
    public partial class frmDataBaseManager : Form
    {
        public frmDataBaseManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult here closes it after Load
        /// returns. The next line still runs, so the name box is filled even when the form is about
        /// to close.
        /// </summary>
        private void frmDataBaseManager_Load(object sender, EventArgs e)
        {
            //检查系统是否采用SQLServer数据库
            if (gFunction.Reg.isNet_DataBase() == true)
            {
                MessageBox.Show("您在正在使用SQLSERVER数据库，请联系数据库管理员进行操作。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }

            txtFileName.Text = ADOHelper.GetDbName();
        }

        private void btnCompressDB_Click(object sender, EventArgs e)
        {
            // Compacts the database behind ADOHelper.CONN_ACCESS into TempDB.mdb, then puts the
            // result under the name CastleWin.mdb. Both names are relative to the current working
            // directory.
            CompressDB(ADOHelper.CONN_ACCESS, "CastleWin.mdb");
        }

        /// <summary>
        /// The cursor reset at the end runs on success and failure alike, because every exception
        /// from the compact-and-swap steps is caught here and reported.
        /// </summary>
        private void CompressDB(string connectionString, string mdwfilename)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The two elements map in order onto CompactDatabase's source and destination
                // arguments. The destination is TempDB.mdb with Jet engine type 5.
                object[] oMyProps = { connectionString, "Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Provider=Microsoft.Jet.OLEDB.4.0;Data Source=TempDB.mdb;Jet OLEDB:Engine Type=5" };
                // The engine is bound late by name. Mono has no COM activation by ProgID, so the
                // class JRO.JetEngine is looked up in the program itself; it is not a COM object
                // and needs no release.
                Type myType = Type.GetType("JRO.JetEngine");
                object o = Activator.CreateInstance(myType);
                o.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, o, oMyProps);
                // The old file is deleted first because File.Move throws when the destination file
                // already exists.
                File.Delete(mdwfilename);
                File.Move("TempDB.mdb", mdwfilename);
                o = null;

                MessageBox.Show("数据库压缩完毕！", "压缩数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // File.Delete does not throw when TempDB.mdb is absent, so this cleanup is
                // harmless when compaction failed before creating it.
                if (File.Exists(mdwfilename))
                {
                    File.Delete("TempDB.mdb");
                }
                MessageBox.Show(e.Message + "\r\n\r\n请检查数据库是否已被打开！", "压缩数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only the non-SQL-Server branch does anything. The suggested file name is CastleWin_
        /// followed by a 14-digit yyyyMMddHHmmss stamp and .mdb.
        /// </summary>
        private void btnBackupDB_Click(object sender, EventArgs e)
        {
            //检查系统是否采用SQLServer数据库，若是，则退出
            if (gFunction.Reg.isNet_DataBase() == true)
            {
            }
            else
            {
                saveFileDialog1.Filter = "Access文件 (*.mdb)|*.mdb";
                saveFileDialog1.FileName = "CastleWin_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb";
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    BackupDB(ADOHelper.CONN_ACCESS, saveFileDialog1.FileName);
                }
            }
        }
        /// <summary>
        /// Drops any dump device with the logical name DbName, ignoring errors so that a missing
        /// device is not fatal. It then adds a disk device and runs BACKUP DATABASE to it. The last
        /// two steps show the error and return false on failure.
        /// </summary>
        private bool BackupSqlDB(string DbName, string BackuptoDbName)
        {
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(SQLHelper.GetConnectionString()))
            {
                conn.Open();
                string sql = "sp_dropdevice";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter();
                myParameter = cmd.Parameters.Add("@logicalname", SqlDbType.VarChar, 20);
                myParameter.Direction = ParameterDirection.Input;
                myParameter.Value = DbName;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                sql = "sp_addumpdevice";
                cmd = new System.Data.SqlClient.SqlCommand(sql, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                myParameter = cmd.Parameters.Add("@devtype", SqlDbType.VarChar, 20);
                myParameter.Direction = ParameterDirection.Input;
                myParameter.Value = "disk";
                myParameter = cmd.Parameters.Add("@logicalname", SqlDbType.VarChar, 20);
                myParameter.Direction = ParameterDirection.Input;
                myParameter.Value = DbName;
                myParameter = cmd.Parameters.Add("@physicalname", SqlDbType.NVarChar, 260);
                myParameter.Direction = ParameterDirection.Input;
                // The physical path is BackuptoDbName followed by a 12-digit yyyyMMddHHmm stamp
                // and .bak.
                myParameter.Value = BackuptoDbName + DateTime.Now.ToString("yyyyMMddHHmm") + ".bak";
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return false;
                }
                // Names are bracket-quoted because identifiers cannot be passed as parameters.
                // WITH INIT overwrites any backup sets already on the device.
                sql = "BACKUP DATABASE " + QuoteName(DbName) + " TO " + QuoteName(DbName) + " WITH INIT";
                cmd = new System.Data.SqlClient.SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return false;
                }
                return true;
            };
        }

        /// <summary>
        /// Wraps the name in square brackets and doubles each ']' inside it. For example, "a]b"
        /// becomes "[a]]b]", and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }


        /// <summary>
        /// Writes a compacted copy of the connection's database to NewFileName. Any existing file
        /// there is deleted first. The save dialog's default overwrite prompt has already confirmed
        /// that, and File.Delete ignores a missing file.
        /// </summary>
        private void BackupDB(string connectionString, string NewFileName)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                File.Delete(NewFileName);
                object[] oMyProps = { connectionString, "Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + NewFileName + ";Jet OLEDB:Engine Type=5" };
                Type myType = Type.GetType("JRO.JetEngine");
                object o = Activator.CreateInstance(myType);
                o.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, o, oMyProps);
                o = null;

                MessageBox.Show("数据库备份完毕！", "备份数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n\r\n请检查数据库是否已被打开！", "备份数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The check against the live file is an exact, case-sensitive string comparison with the
        /// combined startup path.
        /// </summary>
        private void btnRestoreDB_Click(object sender, EventArgs e)
        {
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "数据库文件(*.mdb)|*.mdb";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.FileName = "";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The live database itself cannot be the source.
                if (openFileDialog1.FileName.Equals(Path.Combine(Application.StartupPath, "CastleWin.mdb")))
                {
                    MessageBox.Show("源文件与目标文件相同，不可恢复！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (MessageBox.Show("确定将数据库：\r\n" + openFileDialog1.FileName + "\r\n\r\n恢复为当前数据库吗？", "恢复数据库……", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    try
                    {
                        // Overwrite is set to true so the live file is replaced. The copy fails
                        // with an exception if that file is open, which the error message hints
                        // at.
                        File.Copy(openFileDialog1.FileName, Path.Combine(Application.StartupPath, "CastleWin.mdb"), true);
                        MessageBox.Show("数据库恢复成功！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message + "\r\n\r\n请检查数据库是否已被打开！", "恢复数据库……", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Only the Database/DatabaseName key in Setup.ini changes; nothing is reopened, so the
        /// switch applies at the next start. The form's layout code creates this button hidden.
        /// </summary>
        private void btnSwitchDB_Click(object sender, EventArgs e)
        {
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "数据库文件(*.mdb)|*.mdb";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.FileName = "";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (MessageBox.Show("确定将当前数据库切换到：\r\n" + openFileDialog1.FileName + "吗？", "切换数据库", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    try
                    {
                        ClassIniFile myIni = new ClassIniFile(Application.StartupPath + "\\Setup.ini");
                        myIni.WriteString("Database", "DatabaseName", openFileDialog1.FileName);

                        MessageBox.Show("切换数据库成功！\r\n\r\n重新启动应用程序后生效！", "切换数据库", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message + "\r\n\r\n请检查指定数据库是否已被其它用户/程序独占打开！", "切换数据库", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens frmInitDatabase modally. The picture's Tag holds the prompt text for this action.
        /// </summary>
        private void picInitDatabase_Click(object sender, EventArgs e)//初始化数据库
        {
            frmInitDatabase f = new frmInitDatabase();
            f.ShowDialog();
        }
    }
}
