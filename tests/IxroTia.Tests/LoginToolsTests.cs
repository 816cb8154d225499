/*
 * Opens the program's login, operator, password, card-type, event-code, database-initialising,
 * community-setup and LED forms and presses their buttons as a user would. AccountReportTests.Show
 * shows each form and runs a callback that receives a count of the message boxes shown so far. An
 * optional third argument gives the answer to a confirmation. Results are checked in the program's
 * database, in Setup.ini, or in frmMain's and frmLogin's static fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxroTia.Tools;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>登录、操作员、卡类、事件码和初始化数据库：各用真实窗口和按钮，在新建的数据库上。</summary>
    [Collection("Database")]
    public class LoginToolsTests
    {
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with only admin and no
        /// event codes.
        /// </summary>
        public LoginToolsTests()
        {
            // 数据库由程序按 CastleWin.sql 新建；这里只把本类用到的表恢复成新建时的样子（删除文件会打断并行测试中打开的连接）
            dal.ExecSQL(new string[] { "Delete from sOperator", "Insert into sOperator(OperaName,OperaPwd,OperaRole) Values('admin','',0)", "Delete from sEventCode" });
        }

        /// <summary>
        /// Filters in memory and returns null when no operator has that name.
        /// </summary>
        DataRow Operator(string name)
        {
            return dal.GetDataSet("Select * from sOperator").Tables[0].Select("OperaName = '" + name + "'").FirstOrDefault();
        }

        [Fact]
        public void Login_RefusesWrongPasswordThenLogsIn()
        {
            frmLogin f = new frmLogin();
            // CurrOperaName is static; it is cleared so that a login left by another test can't
            // pass.
            frmLogin.CurrOperaName = "";
            Assert.Equal(DialogResult.OK, AccountReportTests.Show(f, boxes =>
            {
                TerminalControllerTests.C<TextBox>(f, "txtOperaPwd").Text = "bad";
                TerminalControllerTests.C<Button>(f, "btnOK").PerformClick();
                // The wrong password raises one message box and leaves the form open with no one
                // logged in.
                Assert.Equal(1, boxes());
                Assert.True(f.Visible);
                Assert.Equal("", frmLogin.CurrOperaName);
                TerminalControllerTests.C<Button>(f, "btnOK").PerformClick();   // admin 的初始密码为空
            }));
            Assert.Equal("admin", frmLogin.CurrOperaName);
            // The seeded admin has role 0.
            Assert.Equal(0, frmLogin.GetOperaRole());
        }

        [Fact]
        public void User_AddsAndDeletesOperator()
        {
            // admin counts as the current operator, which is why deleting admin is refused below.
            frmLogin.CurrOperaName = "admin";
            frmUser f = new frmUser();
            AccountReportTests.Show(f, boxes =>
            {
                TerminalControllerTests.C<TextBox>(f, "txtOperaName").Text = "张三";
                TerminalControllerTests.C<TextBox>(f, "txtOperaPwd").Text = "123";
                // Index 1 is stored as OperaRole 1.
                TerminalControllerTests.C<ComboBox>(f, "cmbOperaRole").SelectedIndex = 1;
                TerminalControllerTests.C<Button>(f, "btnAdd").PerformClick();
                DataRow dr = Operator("张三");
                Assert.Equal("123", dr["OperaPwd"]);
                Assert.Equal(1, Convert.ToInt32(dr["OperaRole"]));

                ListView lv = TerminalControllerTests.C<ListView>(f, "lvOperator");
                lv.Items.Cast<ListViewItem>().First(i => i.Text == "admin").Selected = true;
                TerminalControllerTests.C<Button>(f, "btnDelete").PerformClick();   // 当前操作员不可删除
                Assert.NotNull(Operator("admin"));
                lv.Items.Cast<ListViewItem>().First(i => i.Text == "张三").Selected = true;
                TerminalControllerTests.C<Button>(f, "btnDelete").PerformClick();
                // Two message boxes have been shown by this point.
                Assert.Equal(2, boxes());
            });
            Assert.Null(Operator("张三"));
        }

        [Fact]
        public void ChangePwd_RefusesWrongOldPasswordThenChanges()
        {
            frmLogin.CurrOperaName = "admin";
            frmChangePwd f = new frmChangePwd();
            Assert.Equal(DialogResult.OK, AccountReportTests.Show(f, boxes =>
            {
                TerminalControllerTests.C<TextBox>(f, "txtOldPwd").Text = "bad";
                TerminalControllerTests.C<TextBox>(f, "txtNewPwd").Text = "n1";
                TerminalControllerTests.C<TextBox>(f, "txtConfirmPwd").Text = "n1";
                TerminalControllerTests.C<Button>(f, "btnOK").PerformClick();
                // With a wrong old password nothing is written.
                Assert.Equal("", Operator("admin")["OperaPwd"]);
                // admin's old password is empty, so empty text is the correct answer.
                TerminalControllerTests.C<TextBox>(f, "txtOldPwd").Text = "";
                TerminalControllerTests.C<Button>(f, "btnOK").PerformClick();
            }));
            Assert.Equal("n1", Operator("admin")["OperaPwd"]);
        }

        [Fact]
        public void SelectCardType_WritesSetupAndMainStatic()
        {
            RWini.ClassIniFile ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            // Kept and written back in finally, so that Setup.ini is left as it was for other
            // tests.
            int old = ini.GetInt("UserCardAB", "UserCardAB", 99);
            frmSelectCardType f = new frmSelectCardType();
            try
            {
                Assert.Equal(DialogResult.OK, AccountReportTests.Show(f, boxes =>
                {
                    // Card B is stored as 1, both in the ini file and in frmMain.UserCardAB.
                    TerminalControllerTests.C<RadioButton>(f, "rbCardB").Checked = true;
                    TerminalControllerTests.C<Button>(f, "btnOK").PerformClick();
                }));
                Assert.Equal(1, typeof(frmLogin).Assembly.GetType("IxroTia.frmMain").GetField("UserCardAB").GetValue(null));   // frmMain 的静态字段
                Assert.Equal(1, new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini").GetInt("UserCardAB", "UserCardAB", 99));
            }
            finally { ini.WriteInt("UserCardAB", "UserCardAB", old); }
        }

        [Fact]
        public void EventCodeSetting_SavesEditedName()
        {
            // Two codes are seeded, and only the second one is edited.
            dal.ExecSQL(new string[] { "Insert into sEventCode(EventCode,EventName,EventType) Values(0,'正常通过',0)",
                                       "Insert into sEventCode(EventCode,EventName,EventType) Values(1,'超级密码开门',0)" });
            frmEventCodeSetting f = new frmEventCodeSetting();
            AccountReportTests.Show(f, boxes =>
            {
                // The cell is set in the grid directly, as an edit would set it.
                TerminalControllerTests.C<DataGridView>(f, "dgData").Rows[1].Cells["EventName"].Value = "超级密码";
                TerminalControllerTests.C<Button>(f, "btnSave").PerformClick();
            });
            DataTable dt = dal.GetDataSet("Select * from sEventCode Order by EventCode").Tables[0];
            Assert.Equal("正常通过", dt.Rows[0]["EventName"]);
            Assert.Equal("超级密码", dt.Rows[1]["EventName"]);
        }

        [Fact]
        public void InitDatabase_ClearsPersonnelAndKeepsRoot()
        {
            dal.ExecSQL(new string[] { "Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('001002','财务部','001')",
                                       "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID) Values(1,'0001','李四','001002','00012345')" });
            frmInitDatabase f = new frmInitDatabase();
            // DialogResult.Yes answers the form's confirmation.
            Assert.Equal(DialogResult.OK, AccountReportTests.Show(f, boxes => TerminalControllerTests.C<Button>(f, "btnOK").PerformClick(), DialogResult.Yes));
            Assert.Equal(0, dal.GetDataSet("Select * from sEmployee").Tables[0].Rows.Count);
            DataTable dt = dal.GetDataSet("Select * from sDepartment").Tables[0];
            // Of the departments, only the root "001" is left.
            Assert.Equal("001", Assert.Single(dt.Rows.Cast<DataRow>())["DepartmentID"]);
        }

        [Fact]
        public void XQInit6730_OnTheProgramsNewDatabase_BuildsTheCommunityUnderTheSystemCardsCode()
        {
            System.IO.File.Delete(ADODAL.ADOHelper.GetDbName());   // SCA6730 的首次启动：程序自己新建的数据库
            var f = new SCA_6730.frmXQInit { AccessibleName = "0101,阳光小区" };   // 系统卡：小区代码,小区名称
            Assert.Equal(DialogResult.OK, AccountReportTests.Show(f, boxes =>
            {
                // One floor, one home, one card per home and one cell, with two buildings.
                foreach (string n in new[] { "nudFloor", "nudHome", "nudCardPerHome", "nudCell" }) TerminalControllerTests.C<NumericUpDown>(f, n).Value = 1;
                TerminalControllerTests.C<NumericUpDown>(f, "nudBuilding").Value = 2;
                TerminalControllerTests.C<Button>(f, "btnInit").PerformClick();
            }, DialogResult.Yes));
            // Each row is written as DepartmentID-ParentID, with the name added only under "000".
            // For example, root "0101" gives "0101-000-阳光小区", buildings "01" and "02" sit under
            // "0101", and "011" and "021" sit under those.
            Assert.Equal("01-0101,0101-000-阳光小区,011-01,02-0101,021-02", string.Join(",", dal.GetDataSet("Select * from sDepartment Order by DepartmentID").Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["DepartmentID"] + "-" + r["ParentID"] + (r["ParentID"].Equals("000") ? "-" + r["DepartmentName"] : ""))));
        }

        [Fact]
        public void LedControl_ListsTheScreensInTheirOrder()
        {
            string dir = System.IO.Path.Combine(Application.StartupPath, "LedConfig");
            System.IO.Directory.CreateDirectory(dir);
            // Removes screen files from earlier runs.
            foreach (string file in System.IO.Directory.GetFiles(dir, "RecConfig*.ini")) System.IO.File.Delete(file);
            // Writes RecConfig01 to RecConfig12, each holding S01 to S12. The two-digit names make
            // alphabetical order match numeric order.
            for (int i = 1; i <= 12; i++) new RWini.ClassIniFile(System.IO.Path.Combine(dir, "RecConfig" + i.ToString("00") + ".ini")).WriteString("RecConfig", "RecContent", "S" + i.ToString("00"));
            using (frmLedControl f = new frmLedControl())
            {
                f.Show();
                // The form's table must list S01 to S12 in numeric order.
                Assert.Equal(Enumerable.Range(1, 12).Select(i => "S" + i.ToString("00")), Dialogs.Get<DataTable>(f, "dtLed").Rows.Cast<DataRow>().Select(r => r["RecContent"].ToString()));
            }
        }
    }
}
