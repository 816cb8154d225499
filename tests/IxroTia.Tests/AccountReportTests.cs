/*
 * Drives the program's WinForms dialogs end to end: tests seed rows with dal.ExecSQL, open a real
 * form through Show, set its controls and click its buttons by control name, then query the tables
 * to check what was saved. Show runs the form modally and performs the test step from the form's
 * Shown event. A 50 ms timer answers every other modal form that opens meanwhile, and the step can
 * read how many have been answered. Wait pumps the message loop until data that a form loads on
 * its own timers has appeared. TeamDeviceTests reuses Show, Wait and Click against terminals whose
 * sTerminal rows point at a local TCP port, and reads the controller's state back with Txcode
 * requests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>人员、部门、卡类型、报表、组队、6730读卡与指纹参数：各用真实窗口和按钮，在新建的数据库上。</summary>
    [Collection("Database")]
    public class AccountReportTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test has its own factory
        /// and has run the constructor below first.
        /// </summary>
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        public AccountReportTests()
        {
            // Runs before every test for the same reason, so seed rows inserted by one test never
            // reach the next.
            File.Delete(ADODAL.ADOHelper.GetDbName());   // 下次打开时按 CastleWin.sql 新建
        }

        /// <summary>模态显示 form，显示后运行 step；其间弹出的模态窗口以 answer 回答，step 可读到已回答的个数。</summary>
        internal static DialogResult Show(Form form, Action<Func<int>> step, DialogResult answer = DialogResult.OK, Func<Form, bool> nested = null)
        {
            // The modal forms already seen. HashSet.Add returns false for a form seen on an
            // earlier tick, so each form is answered and counted at most once, and nested is asked
            // about it only once, even though it stays in OpenForms across several ticks.
            var boxes = new System.Collections.Generic.HashSet<Form>();
            Exception error = null;
            // A System.Windows.Forms.Timer ticks on the UI thread. It still fires while the step
            // is blocked in a click handler, because a modal form opened by that handler runs its
            // own message loop, which dispatches the ticks.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // ToArray takes a snapshot, because setting DialogResult closes the form and
                // changes OpenForms during the loop. A form that nested handles itself (nested
                // returns true) is counted in boxes but not given answer.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f != form && f.Modal && boxes.Add(f) && (nested == null || !nested(f))) f.DialogResult = answer;
            };
            form.Shown += delegate
            {
                // Started here rather than before ShowDialog, so the timer can never answer the
                // form under test itself before the step has run.
                t.Start();
                // boxes is passed as a function, so each call reports the count at that moment.
                // For example, it is 1 right after a save that the form rejected with one message.
                try { step(() => boxes.Count); }
                catch (Exception e) { error = e; }
                // Closing a modal form that has no result makes ShowDialog return Cancel. Tests
                // that assert OK therefore rely on the form's own button having set the result.
                if (form.Visible && form.DialogResult == DialogResult.None) form.Close();
            };
            DialogResult r = form.ShowDialog();
            t.Dispose();
            // The original exception is kept as InnerException, so its stack trace still shows
            // where the step failed.
            if (error != null) throw new Exception(error.Message, error);
            return r;
        }

        /// <summary>在 form 自己的定时器加载完数据之前让消息循环运转</summary>
        internal static void Wait(Func<bool> loaded)
        {
            // At most 100 rounds of DoEvents plus 20 ms, about two seconds. On timeout it returns
            // without error, so the caller's next assertion is what fails.
            for (int i = 0; i < 100 && !loaded(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// Controls.Find with true searches nested containers too. Indexing [0] throws when no
        /// control has that name, and the cast throws when the control is of another type.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        internal static void Click(Form f, string name) { C<Button>(f, name).PerformClick(); }

        /// <summary>
        /// Every query used by these tests returns one result set, so only its first table is read.
        /// </summary>
        DataTable Rows(string sql) { return dal.GetDataSet(sql).Tables[0]; }

        /// <summary>
        /// Two people: account 1, E1 in the root department 001, card 00A1B2C3; and account 2, E2
        /// in the new department 002, card 00D4E5F6. Both have status N.
        /// </summary>
        void Employees()
        {
            dal.ExecSQL(new[] {   // 新库已有根部门 001 总部
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID) Values('002','财务','001',2)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(1,'E1','张三','001','00A1B2C3','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(2,'E2','李四','002','00D4E5F6','N')" });
        }

        [Fact]
        public void EmployeeList_ReturnsCheckedPeopleAsAccountCardAndIdName()
        {
            // The first OK with nothing checked is expected to raise one message. Then E2 is
            // picked through its department node's first child and E1 directly under the root. The
            // two result strings list account-card and ID-name pairs separated by commas.
            Employees();
            var f = new Account.frmEmployeeList();
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                Click(f, "btnOK");
                Assert.Equal(1, boxes());   // 未勾选任何人
                TreeView tv = C<TreeView>(f, "tvData");
                tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "002-财务").Nodes[0].Checked = true;
                tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "E1-张三").Checked = true;
                Click(f, "btnOK");
            }));
            // Sorted before comparing, because the test does not fix the order in which the form
            // lists the checked people.
            Assert.Equal(new[] { "1-00A1B2C3", "2-00D4E5F6" }, f.EmployeeList.Split(',').OrderBy(x => x));
            Assert.Equal(new[] { "E1-张三", "E2-李四" }, f.EmployeeShowList.Split(',').OrderBy(x => x));
        }

        [Fact]
        public void Department_AddsUniqueNumericSubDepartment()
        {
            Employees();
            // The department has no iDepartmentID in the insert. The assertion below expects the
            // new department to get 4, one past the 3 noted here and past the 2 given to 002.
            dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('00001','导入','000')");   // 全新导入花名册所建：自动编号 3
            var f = new Account.frmDepartment();
            f.ParentID = "001";
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                // The first save reuses 002 and the second uses a name containing "-". Each is
                // rejected with one message, raising the count to 1 and then 2. The third save has
                // valid values and closes the form with OK.
                C<TextBox>(f, "txtDepartmentID").Text = "002";
                C<TextBox>(f, "txtDepartmentName").Text = "销售";
                Click(f, "btnSave");
                Assert.Equal(1, boxes());   // 编号已存在
                C<TextBox>(f, "txtDepartmentID").Text = "003";
                C<TextBox>(f, "txtDepartmentName").Text = "销售-北";
                Click(f, "btnSave");
                Assert.Equal(2, boxes());   // 名称含“-”
                C<TextBox>(f, "txtDepartmentName").Text = "销售";
                Click(f, "btnSave");
            }));
            // The form reports the ID it saved through its DepartmentID property, and the database
            // row must carry the name, the parent set before showing the form, and the next
            // iDepartmentID.
            Assert.Equal("003", f.DepartmentID);
            DataRow r = Rows("Select * from sDepartment Where DepartmentID = '003'").Rows[0];
            Assert.Equal(new object[] { "销售", "001", 4 }, new[] { r["DepartmentName"], r["ParentID"], Convert.ToInt32(r["iDepartmentID"]) });
        }

        [Fact]
        public void DepartmentList_PicksTargetAndStaysEmptyOnCancel()
        {
            Employees();
            var f = new Account.frmDepartmentList();
            // Cancel must leave DepartmentID as an empty string, not null, since Assert.Equal
            // compares it with "".
            Show(f, boxes => Click(f, "btnCancel"));
            Assert.Equal("", f.DepartmentID);
            f = new Account.frmDepartmentList();
            Show(f, boxes =>
            {
                TreeView tv = C<TreeView>(f, "tvData");
                // The root node is 001, so its first child is department 002, which becomes the
                // picked ID.
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Click(f, "btnOK");
            });
            Assert.Equal("002", f.DepartmentID);
        }

        [Fact]
        public void Employee_AddsPersonWithCard()
        {
            Employees();
            frmLogin.CurrOperaName = "admin";
            // Sets the public static field UserCardAB on frmMain, reached by name through the
            // program's assembly, to 99.
            typeof(frmLogin).Assembly.GetType("IxroTia.frmMain").GetField("UserCardAB").SetValue(null, 99);   // 普通卡：不写卡
            var f = new Account.frmEmployee();
            // Account 0 opens the form for a new person. The seed holds accounts 1 and 2, and the
            // test expects the new person to get account 3, which the second form then opens for
            // editing.
            f.Account = 0;
            f.DepartmentID = "002";
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                // The first save has a card but no name and must raise exactly one message. The
                // second save adds name, active date and remark.
                C<TextBox>(f, "txtCardID").Text = "00C0FFEE";
                Click(f, "btnSave");
                Assert.Equal(1, boxes());   // 请输入姓名
                C<TextBox>(f, "txtEmployeeName").Text = "王五";
                C<DateTimePicker>(f, "dtpActiveDate").Value = new DateTime(2030, 5, 6);
                C<TextBox>(f, "txtRemark").Text = "王五备注";
                Click(f, "btnSave");
            }));
            // Reopening account 3 checks that the form shows the stored date, remark and status
            // text, and that saving again unchanged keeps them.
            f = new Account.frmEmployee { Account = 3 };   // 修改人员：显示存下的值，原样保存不变
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                Assert.Equal("2030-05-06|王五备注|正常", C<DateTimePicker>(f, "dtpActiveDate").Value.ToString("yyyy-MM-dd") + "|" + C<TextBox>(f, "txtRemark").Text + "|" + C<TextBox>(f, "txtAccountStatus").Text);
                Click(f, "btnSave");
            }));
            DataRow r = Rows("Select * from sEmployee Where EmployeeName = '王五'").Rows[0];
            // The 8-digit card typed as 00C0FFEE is expected to be stored left-padded with zeros
            // to 16 characters, 0000000000C0FFEE, with status N.
            Assert.Equal(new object[] { 3, "002", "0000000000C0FFEE", "N", "2030-05-06", "王五备注" }, new[] { Convert.ToInt32(r["Account"]), r["DepartmentID"], r["CardID"], r["Status"], Convert.ToDateTime(r["ActiveDate"]).ToString("yyyy-MM-dd"), r["Remark"] });
        }

        [Fact]
        public void Account_MovesSelectedPeopleToChosenDepartment()
        {
            Employees();
            frmLogin.CurrOperaName = "admin";
            var f = new Account.frmAccount();
            // rbAll makes the grid list everyone in the selected department. Only the first person
            // is selected before the private menu item mnuConvertDepartment is clicked through
            // reflection. Confirmations get Yes.
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                C<RadioButton>(f, "rbAll").Checked = true;
                Wait(() => dg.Rows.Count > 0);
                dg.ClearSelection();
                dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmployeeName"].Value.ToString() == "张三").Selected = true;
                ((ToolStripMenuItem)typeof(Account.frmAccount).GetField("mnuConvertDepartment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).PerformClick();
            }, DialogResult.Yes, nested =>
            {
                // The department picker is handled here, and true is returned so Show does not
                // also set its DialogResult. Any other modal form falls through to the Yes answer.
                var list = nested as Account.frmDepartmentList;
                if (list == null) return false;
                TreeView tv = C<TreeView>(list, "tvData");
                tv.SelectedNode = tv.Nodes[0].Nodes[0];   // 002-财务
                Click(list, "btnOK");
                return true;
            });
            // Only account 1 was selected, so only it is expected to move to 002.
            Assert.Equal("002", Rows("Select * from sEmployee Where Account = 1").Rows[0]["DepartmentID"]);
        }

        [Fact]
        public void Account_DeletesAnEmptyDepartment_NotOneWhosePeopleTheFilterHides()
        {
            Employees();
            // 003 has no people, unlike 002, where the second person works.
            dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID) Values('003','空部门','001',3)");
            frmLogin.CurrOperaName = "admin";
            var f = new Account.frmAccount();
            Show(f, boxes =>
            {
                TreeView tv = C<TreeView>(f, "tvData");
                // Waits until the root shows both 002 and 003 as children.
                Wait(() => tv.Nodes.Count > 0 && tv.Nodes[0].Nodes.Count == 2);
                ToolStripMenuItem delete = (ToolStripMenuItem)typeof(Account.frmAccount).GetField("mnuDeleteDepartment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Name == "002");
                // The grid is now empty while 002 is selected, yet the delete must still refuse
                // 002 because its person exists. Deleting 003 must succeed. Confirmations are
                // answered Yes either way.
                C<RadioButton>(f, "rbNone").Checked = true;   // 仅显示未发卡住户：李四有卡，列表为空
                delete.PerformClick();
                tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Name == "003");
                delete.PerformClick();
            }, DialogResult.Yes);
            // The second person must still exist, and only 001 and 002 may remain, so the refusal
            // cannot have removed the department's people either.
            Assert.Equal(1, Rows("Select * from sEmployee Where Account = 2").Rows.Count);
            Assert.Equal(new[] { "001", "002" }, Rows("Select DepartmentID from sDepartment Order by DepartmentID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void Account_ReportsLossOfAPersonFoundBySearch()
        {
            Employees();
            frmLogin.CurrOperaName = "admin";
            var f = new Account.frmAccount();
            // The menu items are private fields of frmAccount, so they are fetched by reflection
            // and clicked directly.
            Func<string, ToolStripMenuItem> menu = name => (ToolStripMenuItem)typeof(Account.frmAccount).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                C<RadioButton>(f, "rbAll").Checked = true;
                Wait(() => dg.Rows.Count > 0);                  // 001 总部：张三
                // The search opens frmEmployeeList, which the nested handler below answers by
                // checking both people. The grid then shows the search result, so the second
                // person can be made current even though only the first belongs to 001.
                menu("tmQueryEx").PerformClick();               // 查找张三与李四
                dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmployeeName"].Value.ToString() == "李四").Cells["EmployeeID"];
                menu("mnuLoss").PerformClick();                 // 挂失后重新列出总部的一人
            }, DialogResult.OK, nested =>
            {
                var list = nested as Account.frmEmployeeList;
                if (list == null) return false;
                TreeView tv = C<TreeView>(list, "tvData");
                tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "002-财务").Nodes[0].Checked = true;
                tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "E1-张三").Checked = true;
                Click(list, "btnOK");
                return true;
            });
            // Status G is what the report of loss must write for the current person's account.
            Assert.Equal("G", Rows("Select * from sEmployee Where Account = 2").Rows[0]["Status"]);
        }

        [Fact]
        public void Deadline_PastesAPersonsPeriodsOntoAnother_AndOntoHimselfKeepsThem()
        {
            Employees();
            // One access period, stored for account 1 and its card on terminal 20001, door 1.
            dal.ExecSQL("Insert into mDeadline(Account,CardID,TerminalNum,DoorNum,StartDate,EndDate,TimeArea) Values(1,'00A1B2C3',20001,1,'2026-01-01','2026-12-31','08:00-18:00')");
            frmLogin.CurrOperaName = "admin";
            var f = new Controller.frmDeadline();
            Show(f, boxes =>
            {
                TreeView tv = C<TreeView>(f, "tvData");
                Wait(() => tv.Nodes.Count > 0);
                Func<string, ToolStripMenuItem> menu = name => (ToolStripMenuItem)typeof(Controller.frmDeadline).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                // Looks for a person node among the root's children and their children, so it
                // finds E1 directly under root 001 as well as E2 under department 002.
                Func<string, TreeNode> person = text => tv.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).First(n => n.Text == text);
                tv.SelectedNode = person("E1-张三");
                menu("mnuCopy").PerformClick();
                tv.SelectedNode = person("E2-李四");
                menu("mnuPaste").PerformClick();
                tv.SelectedNode = person("E1-张三");
                menu("mnuPaste").PerformClick();
            });
            // Exactly one row per card is expected. Pasting onto the second person adds one row,
            // and pasting back onto the source neither duplicates nor removes its own row.
            Assert.Equal(new[] { "00A1B2C3", "00D4E5F6" }, Rows("Select CardID from mDeadline Where TimeArea = '08:00-18:00' Order by CardID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void Account_ColoursOnlyTheSuperCardRow()
        {
            Employees();
            // Both people in 001, so one grid lists both rows and their colours can be compared.
            dal.ExecSQL("Update sEmployee Set DepartmentID = '001'");   // 两人同在总部，一起列出
            frmLogin.CurrOperaName = "admin";
            var f = new Account.frmAccount();
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                C<RadioButton>(f, "rbAll").Checked = true;
                Wait(() => dg.Rows.Count > 1);
                dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmployeeName"].Value.ToString() == "李四").Cells["EmployeeID"];
                ((ToolStripMenuItem)typeof(Account.frmAccount).GetField("tsmSuper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).PerformClick();
                Assert.Equal(2, boxes());   // 确定设为超级卡、成功
                // Reads InheritedStyle, the style the cell actually displays, which combines the
                // cell, row and grid styles.
                Func<string, System.Drawing.Color> back = name => dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EmployeeName"].Value.ToString() == name).Cells["EmployeeID"].InheritedStyle.BackColor;
                // The first person must keep the grid's default back colour, and only the row made
                // a super card turns green.
                Assert.Equal(new[] { dg.DefaultCellStyle.BackColor, System.Drawing.Color.Green }, new[] { back("张三"), back("李四") });
            });
            // Status S is what making a super card must write for account 2.
            Assert.Equal("S", Rows("Select * from sEmployee Where Account = 2").Rows[0]["Status"]);
        }

        [Fact]
        public void CardUser_WritesResidentCardReadFromReader()
        {
            // Replaces all departments with a three-level tree: community 0101 with ReaderID 1,
            // building 01 with ReaderID 0, and unit 011 with ReaderID 2 under it. One resident in
            // 011 has account and card both 10000001.
            dal.ExecSQL(new[] { "Delete from sDepartment",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('0101','阳光小区','000',1,1)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('01','01幢','0101',2,0)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('011','01幢1单元','01',3,2)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000001,'0110101','住户','011','10000001','N')" });
            // The card in csRD800 has serial 0x1234ABCD. Block 1 gets the community code and name
            // in GB2312 and block 2 gets 0x40 in byte 1, so frmReadCard accepts it as a card of
            // this system.
            MyReader.csRD800.Card = new MyReader.Card(0x1234ABCD);
            byte[] xq = Encoding.GetEncoding("GB2312").GetBytes("0101,阳光小区");
            Array.Copy(xq, MyReader.csRD800.Card.Blocks[1], xq.Length);
            MyReader.csRD800.Card.Blocks[2][1] = 0x40;   // 第1扇区存放门禁权限
            var fr = new PublicCase.frmReadCard();
            Assert.Equal(DialogResult.OK, Show(fr, boxes => Click(fr, "btnRead")));

            var f = new SCA_6730.frmCardUser();
            f.AccessibleName = "userCard";
            // Built from frmReadCard's results: its AccessibleDescription (the card serial), then
            // the first comma field of its AccessibleName (the community code), then employee ID,
            // name and account. frmCardUser reads these values from its AccessibleName and
            // AccessibleDescription.
            f.AccessibleDescription = fr.AccessibleDescription + "," + fr.AccessibleName.Split(',')[0] + ",0110101,住户,10000001";
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                TreeView tv = C<TreeView>(f, "tvData");
                Wait(() => tv.Nodes.Count > 0);
                // Root, then building 01, then its first child, unit 011, the department whose
                // ReaderID is 2.
                tv.Nodes[0].Nodes[0].Nodes[0].Checked = true;   // 01幢1单元[2]
                Click(f, "btnSignCard");
            }));
            // Here the card ID is expected as the serial in 8 hex digits, 0x1234ABCD giving
            // "1234ABCD", not padded to 16 as in the other tests.
            Assert.Equal("1234ABCD", Rows("Select * from sEmployee Where Account = 10000001").Rows[0]["CardID"]);
            // After signing, block 2 must start with 'U' and hold the account as ASCII in bytes 3
            // to 10, and block 4 must start with 0x40.
            Assert.Equal((byte)'U', MyReader.csRD800.Card.Blocks[2][0]);
            Assert.Equal("10000001", Encoding.ASCII.GetString(MyReader.csRD800.Card.Blocks[2], 3, 8));
            Assert.Equal(0x40, MyReader.csRD800.Card.Blocks[4][0]);   // 第2号门禁机
        }

        [Fact]
        public void EditCardType_AddsUpdatesAndDeletes()
        {
            var f = new Account.frmEditCardType();
            Show(f, boxes =>
            {
                C<TextBox>(f, "txtCardType").Text = "5";
                C<TextBox>(f, "txtCardTypeName").Text = "临时卡";
                // The second add with the same number 5 must be refused with one message. Then the
                // row with number 5 is made current so btnUpdate renames it.
                Click(f, "btnAdd");
                Click(f, "btnAdd");
                Assert.Equal(1, boxes());   // 编号重复
                DataGridView dg = C<DataGridView>(f, "dgData");
                dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["colCardType"].Value.ToString() == "5").Cells["colCardTypeName"];
                C<TextBox>(f, "txtCardTypeName").Text = "访客卡";
                Click(f, "btnUpdate");
            });
            Assert.Equal("访客卡", Rows("Select * from mCardType Where CardType = '5'").Rows[0]["CardTypeName"]);
            f = new Account.frmEditCardType();
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["colCardType"].Value.ToString() == "5").Cells["colCardTypeName"];
                // The delete confirmation is answered Yes through Show's answer argument.
                Click(f, "btnDelete");
            }, DialogResult.Yes);
            Assert.Equal(0, Rows("Select * from mCardType Where CardType = '5'").Rows.Count);
        }

        [Fact]
        public void SetDevice_StoresOneIssuingDevice()
        {
            // Terminal 7 has one door, number 2.
            dal.ExecSQL(new[] { "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum) Values(7,'大门','127.0.0.1',20001)",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(7,2,'后门')" });
            var f = new Account.frmSetDevice();
            Show(f, boxes =>
            {
                C<RadioButton>(f, "rbTerminal").Checked = true;
                // The door list holds the one door of terminal 7, so index 0 is door 2.
                C<ComboBox>(f, "cmbDoorNum").SelectedIndex = 0;
                Click(f, "btnSave");
            });
            f = new Account.frmSetDevice();
            // The second save with rbD3 must replace the first setting rather than add a row.
            // Afterwards there is one row, with SignType 3 and SignPara "韦根26".
            Show(f, boxes => { C<RadioButton>(f, "rbD3").Checked = true; Click(f, "btnSave"); });
            DataTable t = Rows("Select * from sSignCardDevice");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(new object[] { 3, "韦根26" }, new[] { Convert.ToInt32(t.Rows[0]["SignType"]), t.Rows[0]["SignPara"] });
        }

        [Fact]
        public void QueryData_ListsSwipesByDateAndThisCollection()
        {
            Employees();
            // Three swipes on terminal 7, door 1: the first person today at 07:00 and three days
            // ago at 08:00, the second person today at 09:00. Each received time is now.
            dal.ExecSQL(new[] {
                "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,Account) Values('00A1B2C3','" + DateTime.Today.ToString("yyyy-MM-dd 07:00:00") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',7,1,1)",
                "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,Account) Values('00A1B2C3','" + DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd 08:00:00") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',7,1,1)",
                "Insert into mData(CardID,sDateTime,rDateTime,TerminalNum,DoorNum,Account) Values('00D4E5F6','" + DateTime.Today.ToString("yyyy-MM-dd 09:00:00") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',7,1,2)" });
            // FirstID is set from the smallest ID, that of the first insert.
            int firstID = Convert.ToInt32(Rows("Select Min(ID) from mData").Rows[0][0]);   // 采集前的最后一条
            var f = new Report.frmQueryData();
            f.FirstID = firstID;
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                // With chkThisTime on, as the form opens, the grid must show exactly two rows: the
                // first person's and then the second person's.
                Assert.Equal(new[] { "张三", "李四" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colEmployeeName"].Value.ToString()));
                C<CheckBox>(f, "chkThisTime").Checked = false;
                // Without the collection filter, the range from three days ago to yesterday
                // matches only the first person's older swipe.
                C<DateTimePicker>(f, "dtpStart").Value = DateTime.Today.AddDays(-3);
                C<DateTimePicker>(f, "dtpEnd").Value = DateTime.Today.AddDays(-1);
                Click(f, "btnQuery");
                Assert.Equal(1, dg.Rows.Count);
            });
        }

        [Fact]
        public void OperationLog_ListsHistoryByDateAndOperator()
        {
            // Two entries dated now and one by admin dated 30 days ago.
            dal.ExecSQL(new[] {
                "Insert into sHistory(OperaName,OperaTime,OperaType,Remark) Values('admin','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','设置权限','')",
                "Insert into sHistory(OperaName,OperaTime,OperaType,Remark) Values('张三','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','退出管理软件','')",
                "Insert into sHistory(OperaName,OperaTime,OperaType,Remark) Values('admin','" + DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss") + "','远程开门','')" });
            var f = new Report.frmOperationLog();
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                // As the form opens, only the two recent entries must be listed, so its default
                // range excludes the one 30 days old.
                Assert.Equal(2, dg.Rows.Count);
                C<TextBox>(f, "txtOperaName").Text = "admin";
                C<DateTimePicker>(f, "dtpStart").Value = DateTime.Today.AddDays(-60);
                // Filtering by admin and widening the start to 60 days ago must give both admin
                // entries, the recent one first.
                Click(f, "btnQuery");
                Assert.Equal(new[] { "设置权限", "远程开门" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colOperaType"].Value.ToString()));
            });
        }

        [Fact]
        public void CompareWarrant_ShowsControllerRightsBesideDatabaseRights()
        {
            Employees();
            // Both people hold warrant 1 on terminal 7, door 1 in mWarrant, but mInnerWarrant2013
            // has a row only for the first card.
            dal.ExecSQL(new[] {
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(1,'00A1B2C3',7,1,1)",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(2,'00D4E5F6',7,1,1)",
                "Insert into mInnerWarrant2013(TerminalNum,CardID,DoorNum,Warrant) Values(7,'00A1B2C3',1,1)" });
            var f = new Report.frmCompareWarrant();
            f.xTerminalNum = 7;
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                Assert.Equal(2, dg.Rows.Count);
                // rbDiff must leave only the person whose database and controller warrants differ:
                // the second person, with controller warrant 0.
                C<RadioButton>(f, "rbDiff").Checked = true;
                Assert.Equal("李四", dg.Rows.Cast<DataGridViewRow>().Single().Cells["colEmployeeName"].Value);
                Assert.Equal("0", dg.Rows[0].Cells["colxWarrant"].Value.ToString());
            });
        }

        [Fact]
        public void TeamSet_FormsTeamOfTwoDifferentPeople()
        {
            Employees();
            var f = new Terminal7202.frmTeamSet();
            f.TerminalNum = 7;
            Show(f, boxes =>
            {
                // Index 0 in both boxes picks the same person, which must be refused with one
                // message. Index 1 in the second box then picks the other person.
                C<ComboBox>(f, "cmbEmployee1").SelectedIndex = 0;
                C<ComboBox>(f, "cmbEmployee2").SelectedIndex = 0;
                Click(f, "btnAdd");
                Assert.Equal(1, boxes());   // 自己不能跟自己组队
                C<ComboBox>(f, "cmbEmployee2").SelectedIndex = 1;
                Click(f, "btnAdd");
                Assert.Equal("李四", C<DataGridView>(f, "dgData").Rows[0].Cells["colEmployeeName2"].Value);
            });
            DataRow r = Rows("Select * from mOpenDoorTeam2014 Where TerminalNum = 7").Rows[0];
            // The saved team is expected with TeamID 0, accounts stored as strings, both card
            // numbers and dFlag 1.
            Assert.Equal(new object[] { 0, "1", "00A1B2C3", "2", "00D4E5F6", 1 },
                new[] { Convert.ToInt32(r["TeamID"]), r["Account1"], r["CardID1"], r["Account2"], r["CardID2"], Convert.ToInt32(r["dFlag"]) });
        }

        [Fact]
        public void RosterImport_NumbersTeamsPerControllerAndWrapsAfter63()
        {
            Employees();
            // Terminal 8 already has a team numbered 63, the highest number this test expects.
            dal.ExecSQL("Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy,dFlag) Values(63,8,'1','00A1B2C3','2','00D4E5F6','2026-01-01 08:00','2027-01-01 08:00',0,1)");
            string file = Path.GetTempFileName();
            // A header and three rows: terminal 7 with two known cards, terminal 8 with the cards
            // swapped, and terminal 7 with card 99999999, which no person has.
            File.WriteAllLines(file, new[] { "网点编号,1号卡号,2号卡号,起始时间,结束时间", "7,00A1B2C3,00D4E5F6,2026-01-01 08:00,2027-01-01 08:00",
                "8,00D4E5F6,00A1B2C3,2026-01-01 08:00,2027-01-01 08:00", "7,00A1B2C3,99999999,2026-01-01 08:00,2027-01-01 08:00" });
            var f = new frmGetDataFromFile_72x2();
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                C<TextBox>(f, "txtFileName").Text = file;
                Click(f, "btnPreview");
                // The preview flags the third row with "查无此人", and the import must skip it.
                Assert.Equal("查无此人", C<DataGridView>(f, "dgData").Rows[2].Cells["colResult"].Value);
                Click(f, "btnImport");
            }));
            DataTable t = Rows("Select * from mOpenDoorTeam2014 Order by TerminalNum,TeamID");
            // Terminal 7 numbers its team 0 on its own. On terminal 8 the new team must also get
            // 0, wrapping past 63, while the existing team 63 is expected with dFlag 0.
            Assert.Equal(new[] { "7-0-1", "8-0-1", "8-63-0" }, t.Rows.Cast<DataRow>().Select(r => r["TerminalNum"] + "-" + r["TeamID"] + "-" + r["dFlag"]));
        }

        [Fact]
        public void ReadCard_ReturnsCommunityOfSystemCardOnly()
        {
            MyReader.csRD800.Card = new MyReader.Card(0x1234ABCD);
            var f = new PublicCase.frmReadCard();
            Assert.Equal(DialogResult.OK, Show(f, boxes =>
            {
                Click(f, "btnRead");
                // The blank card gives exactly one message. Writing the community text into block
                // 1 and 'I' into block 2 byte 0 makes the second read succeed and close the form
                // with OK.
                Assert.Equal(1, boxes());   // 空白卡：此卡非本系统卡
                byte[] xq = Encoding.GetEncoding("GB2312").GetBytes("0101,阳光小区");
                Array.Copy(xq, MyReader.csRD800.Card.Blocks[1], xq.Length);
                MyReader.csRD800.Card.Blocks[2][0] = (byte)'I';
                Click(f, "btnRead");
            }));
            // The serial 0x1234ABCD comes back as "1234ABCD". AccessibleName carries the community
            // code, the community name and the letter from block 2, joined with commas.
            Assert.Equal("1234ABCD", f.AccessibleDescription);
            Assert.Equal("0101,阳光小区,I", f.AccessibleName);
        }

        [Fact]
        public void ReportDeviceAndBlackList_ListDoorUnitsAndLockedCards()
        {
            // Three departments with ReaderID 1, 0 and 2. Two residents in 011: one with status G
            // and one with status N.
            dal.ExecSQL(new[] {
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('0101','阳光小区','000',1)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('01','01幢','0101',0)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,ReaderID) Values('011','01幢1单元','01',2)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000001,'0110101','住户甲','011','1234ABCD','G')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000002,'0110102','住户乙','011','5678ABCD','N')" });
            var fd = new SCA_6730.frmReportDevice();
            Show(fd, boxes =>
            {
                DataGridView dg = C<DataGridView>(fd, "dgData");
                Wait(() => dg.Rows.Count > 0);
                // Each row shows two numbers and the department name. Only the departments whose
                // ReaderID is not 0 may appear: "1-1-阳光小区" and "2-2-01幢1单元".
                Assert.Equal(new[] { "1-1-阳光小区", "2-2-01幢1单元" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSnr"].Value + "-" + r.Cells["colReaderID"].Value + "-" + r.Cells["colDepartmentName"].Value));
            });
            var fb = new SCA_6730.frmBlackList();
            Show(fb, boxes =>
            {
                // Only the resident with status G is listed, and the device list has two entries,
                // as many as the departments with a reader.
                Assert.Equal("住户甲", C<DataGridView>(fb, "dgData").Rows.Cast<DataGridViewRow>().Single().Cells["colEmployeeName"].Value);
                Assert.Equal(2, C<ListBox>(fb, "lstDevice").Items.Count);
            });
        }

        [Fact]
        public void VipDefault_ListsVipsStaffAndBlacklistApart()
        {
            // One person in department 003 and one in 004. No department rows are inserted for
            // them.
            dal.ExecSQL(new[] {
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(1,'V1','贵宾甲','003','00000001','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(2,'S1','员工乙','004','00000002','N')" });
            var f = new xVer7373.frmVipDefault();
            Show(f, boxes =>
            {
                DataGridView dg = C<DataGridView>(f, "dgData");
                // As the form opens, the grid must list only the person in 003.
                Assert.Equal("贵宾甲", dg.Rows.Cast<DataGridViewRow>().Single().Cells["colEmployeeName"].Value);
                TreeView tv = C<TreeView>(f, "tvData");
                // Nodes[key] looks a node up by its Name. Selecting 004 must list the other
                // person, and 002 must list no one.
                tv.SelectedNode = tv.Nodes["004"];
                Assert.Equal("员工乙", dg.Rows.Cast<DataGridViewRow>().Single().Cells["colEmployeeName"].Value);
                tv.SelectedNode = tv.Nodes["002"];
                Assert.Equal(0, dg.Rows.Count);
            });
        }

        [Fact]
        public void FingerList_EnrolsFingerFromReader()
        {
            Employees();
            string finger = Path.GetTempFileName();
            // The template bytes are handed to the reader through the XCFINGER_TEMPLATE
            // environment variable. Setup.ini selects the HID reader "xcre" and three inputs per
            // enrolment.
            File.WriteAllBytes(finger, new byte[] { 3, 1, 4, 1, 5, 9, 2, 6 });
            Environment.SetEnvironmentVariable("XCFINGER_TEMPLATE", finger);
            var ini = new RWini.ClassIniFile(Application.StartupPath + "\\Setup.ini");
            ini.WriteString("Server", "FingerHID", "xcre");
            ini.WriteInt("Server", "FingerInputCount", 3);
            // A detached grid whose only row supplies the account, ID, name and department that
            // frmFingerList reads from CurrRow.
            DataGridView dg = new DataGridView();
            foreach (string c in new[] { "Account", "EmployeeID", "EmployeeName", "DepartmentID" }) dg.Columns.Add(c, c);
            dg.Rows.Add(1, "E1", "张三", "001");
            var f = new MyFinger.frmFingerList();
            f.CurrRow = dg.Rows[0];
            try
            {
                Show(f, boxes =>
                {
                    Wait(() => C<Label>(f, "lblEmployeeName").Text == "张三");
                    C<Button>(f, "btnGetFinger").PerformClick();
                    // Each question is answered No, and exactly three forms must have appeared
                    // during one enrolment.
                    Assert.Equal(3, boxes());   // 第二次、第三次验证，不再录入第2枚
                }, DialogResult.No);
            }
            finally { Environment.SetEnvironmentVariable("XCFINGER_TEMPLATE", null); }
            // The enrolment must store the template bytes unchanged for account 1, and leave
            // zEnrollSerial at 2.
            DataRow r = Rows("Select * from zFinger f,zEnrollNumber n Where f.EnrollNumber = n.EnrollNumber and n.Account = 1").Rows[0];
            Assert.Equal(new byte[] { 3, 1, 4, 1, 5, 9, 2, 6 }, (byte[])r["EnrollData"]);
            Assert.Equal(2, Convert.ToInt32(Rows("Select * from zEnrollSerial").Rows[0]["EnrollSerial"]));
        }

        [Fact]
        public void FingerServer_SavesReaderParametersToSetupIni()
        {
            // The file's text is saved here and written back in the finally below, so the values
            // this test saves never reach later tests.
            string setup = Application.StartupPath + "\\Setup.ini", old = File.ReadAllText(setup);
            var f = new MyFinger.frmFingerServer();
            try
            {
                Show(f, boxes =>
                {
                    C<NumericUpDown>(f, "nudComID").Value = 5;
                    C<NumericUpDown>(f, "nudInputCount").Value = 4;
                    C<RadioButton>(f, "rbHID").Checked = true;
                    // A C# literal for the HID path \\?\HID#XCRE, which must come back from the
                    // ini unchanged.
                    C<TextBox>(f, "txtHID").Text = "\\\\?\\HID#XCRE";
                    Click(f, "btnSave");
                });
                var ini = new RWini.ClassIniFile(setup);
                Assert.Equal(5, ini.GetInt("Server", "FingerComID", 0));
                Assert.Equal(4, ini.GetInt("Server", "FingerInputCount", 0));
                Assert.Equal("\\\\?\\HID#XCRE", ini.GetString("Server", "FingerHID", ""));
            }
            finally { File.WriteAllText(setup, old); }
        }

        [Fact]
        public void ImportAccount2013_PutsEachPersonInHisOwnDepartment()
        {
            string file = Path.Combine(Path.GetTempPath(), "roster17.xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            // A header and three people whose department column gives a path with backslashes,
            // three, two and one levels deep. Their department number column is left empty.
            string[][] rows = { new[] { "编号", "姓名", "部门号", "部门", "卡号", "性别", "开门密码", "备注" },
                new[] { "E1", "张三", "", "总部\\研发中心\\一组", "12345678" }, new[] { "E2", "吴一", "", "总部\\研发中心", "87654321" }, new[] { "E3", "李四", "", "总部", "11112222" } };
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++) (sheet.GetRow(i) ?? sheet.CreateRow(i)).CreateCell(j).SetCellValue(rows[i][j]);
            using (FileStream fs = File.Create(file)) book.Write(fs);
            var f = new Account.frmImportAccount2013();
            string parsed = null;
            Show(f, boxes =>
            {
                Click(f, "btnOpenFile");
                Click(f, "btnParseDepartment");   // 导入时存入各行的部门号
                // The grid's department numbers are read before the form closes. The parse must
                // give 20000, 10000 and 00001 for the paths of three, two and one levels.
                parsed = string.Join(",", C<DataGridView>(f, "dgData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["姓名"].Value + "-" + r.Cells["部门号"].Value));
            }, DialogResult.OK, d =>
            {
                // The input box gets 123456 typed in. It has no drop-down combo, so the check
                // below returns false and Show answers it with OK.
                if (d is Tools.frmInputBox) C<TextBox>(d, "txtInput").Text = "123456";
                // Declared as null first so the lambda can call itself, collecting every control
                // at any depth.
                Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                ComboBox name = all(d).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);   // 打开文件：文件名
                if (name == null) return false;
                name.Text = file;
                ((Button)d.AcceptButton).PerformClick();
                return true;
            });
            File.Delete(file);
            Assert.Equal("张三-20000,吴一-10000,李四-00001", parsed);
        }
    }

    /// <summary>组队同步到控制器替身（127.0.0.1）并清除。</summary>
    [Collection("Device")]
    public class TeamDeviceTests
    {
        [Fact]
        public void TeamSet_SyncsTeamsToControllerAndClearsThem()
        {
            // Terminal 20072 is listed as reachable at local port 20001.
            const int terminal = 20072;
            ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
            // The old rows are deleted first, so a rerun starts from one team, TeamID 0, for this
            // terminal.
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 20072", "Delete from mOpenDoorTeam2014 Where TerminalNum = 20072",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,InnerVersion) Values(20072,'网点','127.0.0.1',20001,'2201')",
                "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,isCopy,dFlag) Values(0,20072,'1','00A1B2C3','2','00D4E5F6','2026-01-01 08:00','2027-01-01 08:00',0,1)" });
            var f = new Terminal7202.frmTeamSet();
            f.TerminalNum = terminal;
            // The form gets the terminal's sTerminal row through the node's Tag.
            f.TerminalNode = new TreeNode { Tag = dal.GetDataSet("Select * from sTerminal Where TerminalNum = 20072").Tables[0].Rows[0] };
            Func<string> teams = () =>
            {
                // Each check opens its own socket to the controller and closes it again, and sends
                // Txcode 0x85.
                var s = new MyTrans2013.ToSocket();
                Assert.True(s.csjConnectSocket("127.0.0.1", 20001, terminal));
                gFunction.Trade t = new gFunction.Trade();
                byte[] d = null;
                string r = t.Decoder(s.csjSendTrans(terminal, t.Encoder(terminal, 0x85, 0, null, s.xInnerVersion), 3), terminal, ref d);
                s.csjDisConnectSocket();
                // Only the first two characters of the decoded reply are compared. They are
                // expected as "01" after the one team is synced and "00" after the clear.
                return r.Substring(0, 2);
            };
            AccountReportTests.Show(f, boxes =>
            {
                // Each confirmation during sync and clear is answered Yes.
                AccountReportTests.Click(f, "btnSync");
                Assert.Equal("01", teams());
                AccountReportTests.Click(f, "btnClear");
                Assert.Equal("00", teams());
            }, DialogResult.Yes);
        }

        [Fact]
        public void GetCardID_CollectsEachRecordOfTheControllerOnce()
        {
            ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
            string[] clean = { "Delete from sTerminal Where TerminalNum = 20074", "Delete from sDoor Where TerminalNum = 20074", "Delete from mData Where TerminalNum = 20074" };
            dal.ExecSQL(clean.Concat(new[] { "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,InnerVersion) Values(20074,'发卡','127.0.0.1',20001,'2201')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(20074,1,'大门')" }).ToArray());
            // Three card records are given to the controller, one per card.
            foreach (string card in new[] { "741001", "741002", "741003" }) DeviceFixture.Type("20074 record " + card + " 2025-06-15 13:45:30 0 0");
            // Waits until Txcode 0x31 reports three records, "0003", before the form collects.
            AccountReportTests.Wait(() => CommTests.Device(0x31, 0, 20074) == "0003");
            var f = new Account.frmGetCardID();
            // The main window is disposed once Show returns.
            using (Dialogs.OpenMain())   // 人员信息 → 读卡 opens it from the main window, which has read the event names
            AccountReportTests.Show(f, boxes =>
            {
                ComboBox terminals = Dialogs.Get<ComboBox>(f, "cmbTerminalNum");
                // terminals.Items is empty until the form's timer has filled it, and only then can
                // SelectedValue pick terminal 20074.
                AccountReportTests.Wait(() => terminals.Items.Count > 0);   // timer2 fills it
                terminals.SelectedValue = 20074;
                AccountReportTests.Click(f, "btnReceiveData");   // 从采集的刷卡数据中选取：采集
            }, DialogResult.Yes);
            // Each collected card must be stored once, padded to 16 characters, so 741001 becomes
            // 0000000000741001.
            Assert.Equal("0000000000741001,0000000000741002,0000000000741003", string.Join(",", dal.GetDataSet("Select CardID from mData Where TerminalNum = 20074 Order by CardID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0])));
            // After collecting, the controller must report no records left, "0000".
            Assert.Equal("0000", CommTests.Device(0x31, 0, 20074));
            // The cleanup runs only when every assertion above has passed.
            dal.ExecSQL(clean);
        }
    }
}
