/*
 * Tests that open the two other main windows and drive them as a user would. Each test seeds the
 * database through ADOFactory, opens frmMain72x2 or frmMain6730, and calls the windows' private
 * handlers by reflection. Answering runs each action while a UI timer answers the message boxes
 * and other modal dialogs it opens. The tests then check table rows, grid cells and the bytes on
 * MyReader.csRD800.Card. The "Device" collection keeps these tests from running alongside others
 * that share the database, the reader card and frmLogin's static role.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>The other two main windows, opened as frmMain.ShowMainForm opens them after log-in: frmMain72x2 (two-person
    /// teams on 7202 controllers, here terminal 25001 on the device stand-in) and frmMain6730 (community cards on the RD800 stand-in).</summary>
    [Collection("Device")]
    public class OtherMainWindowsTests
    {
        /// <summary>
        /// One factory per test instance; the windows read and write the same database, so rows
        /// seeded here are what they load, and their writes can be queried back.
        /// </summary>
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        DataTable Q(string sql) { return dal.GetDataSet(sql).Tables[0]; }

        /// <summary>
        /// Reads a private designer field of the form by name. GetType() gives the runtime type, so
        /// the field must be declared on the form class itself; a wrong name makes GetField return
        /// null and the call throw.
        /// </summary>
        static T C<T>(Form f, string name) { return Dialogs.Get<T>(f, name); }

        // Calls the window's own handler, as the control it is wired to does.
        static void Handle(Form f, string handler, object sender, EventArgs e)
        {
            // Looks the handler up by name among non-public instance methods and passes the sender
            // and args a real event would carry. An exception thrown inside the handler comes back
            // wrapped in a TargetInvocationException.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new[] { sender, e });
        }

        static void ClickNode(Form f, string handler, TreeNode n)
        {
            // A node under a collapsed parent has empty Bounds; expanding its parents first gives
            // the event args a real position.
            n.EnsureVisible();   // the user opens the tree down to it
            Handle(f, handler, n.TreeView, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, n.Bounds.X, n.Bounds.Y));
        }

        // Runs act; the message boxes it opens get answers in turn, other modal forms go to other (false: not ready yet),
        // posted so that the boxes other's clicks open are answered too (a timer does not tick inside its own Tick).
        static void Answering(Action act, Func<Form, bool> other, params DialogResult[] answers)
        {
            // n counts the message boxes answered so far and picks the next entry of answers.
            int n = 0;
            // Set from a dialog callback and rethrown after act returns, because an exception
            // raised inside BeginInvoke would not reach this method.
            Exception error = null;
            // Forms already handled; this keeps a dialog from being answered twice across ticks.
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread. The modal loops of MessageBox and
            // ShowDialog pump messages, so it keeps ticking while act is blocked inside a dialog.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Copied to an array because setting DialogResult closes the form, which changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!f.Modal || seen.Contains(f)) continue;
                    else if (f.GetType().Name == "MessageBoxForm") { seen.Add(f); f.DialogResult = n < answers.Length ? answers[n] : DialogResult.Cancel; n++; }
                    else if (other != null && seen.Add(f)) f.BeginInvoke(new Action(() =>
                    {
                        // Returning false drops the form from seen, so the next tick offers it
                        // again, for example while its tree is still loading. On an exception the
                        // form is closed so the modal loop in act can end.
                        try { if (!other(f)) seen.Remove(f); }
                        catch (Exception e) { error = e; f.Close(); }
                    }));
            };
            // Started before act, because act blocks until every dialog it opens has been closed.
            t.Start();
            try { act(); }
            finally { t.Dispose(); }
            // Rethrown with the original as the inner exception so its stack trace is kept.
            if (error != null) throw new Exception(error.Message, error);
            // Fails both when an expected box never showed and when an extra box came up. Extra
            // boxes are answered Cancel, but they still raise n.
            Assert.Equal(answers.Length, n);
        }

        static void Answering(Action act, params DialogResult[] answers) { Answering(act, null, answers); }

        const DialogResult Yes = DialogResult.Yes;

        // ---------------------------------------------------------------- 72x2

        frmMain72x2 Open72x2()
        {
            dal.ExecSQL(new[] { "Delete from sDepartment", "Delete from sEmployee", "Delete from sGroupDoor", "Delete from sTerminal Where TerminalNum = 25001", "Delete from sDoor Where TerminalNum = 25001",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID) Values('001','押运','000',1)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(1,'A1','张三','001','0000000000A1B2C3','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(2,'A2','李四','001','0000000000D4E5F6','N')",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,InnerVersion) Values(25001,'城东网点','127.0.0.1',20001,'7202')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(25001,1,'金库门')",
                "Insert into sGroupDoor(DoorGroupName,DoorGroupMember,ParentGroupID) Values('城东','25001-1',0)",
                "Delete from mOpenDoorTeam2014", "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,dFlag) Values(5,25001,1)" });   // gone at start
            var f = new frmMain72x2();
            f.Show();
            // Polls until the site tree has nodes and lblGetInfo is hidden, so no test clicks
            // before loading has finished.
            AccountReportTests.Wait(() => C<TreeView>(f, "tvRoad").Nodes.Count > 0 && !C<Label>(f, "lblGetInfo").Visible);
            return f;
        }

        // 张三 as member 1, 李四 as member 2, the site 城东网点 ticked, 08:00-10:00 on 2026-07-01; saved.
        void SaveTeam(frmMain72x2 f)
        {
            // First employee of the first department in the member-1 tree.
            ClickNode(f, "tvData1_NodeMouseClick", C<TreeView>(f, "tvData1").Nodes[0].Nodes[0]);
            // Second employee in the member-2 tree.
            ClickNode(f, "tvData2_NodeMouseClick", C<TreeView>(f, "tvData2").Nodes[0].Nodes[1]);
            TreeNode site = C<TreeView>(f, "tvRoad").Nodes[0].Nodes[0].Nodes[0];
            // Setting Checked raises AfterCheck with TreeViewAction.Unknown. The handler is then
            // called again with ByMouse, as a mouse click would report it.
            site.Checked = true;
            Handle(f, "tvRoad_AfterCheck", site.TreeView, new TreeViewEventArgs(site, TreeViewAction.ByMouse));
            C<DateTimePicker>(f, "dtpStartTime").Value = new DateTime(2026, 7, 1, 8, 0, 0);
            C<DateTimePicker>(f, "dtpEndTime").Value = new DateTime(2026, 7, 1, 10, 0, 0);
            Answering(() => C<Button>(f, "btnSaveSingle").PerformClick(), Yes);   // 信息保存完成
        }

        [Fact]
        public void Team72x2_SavedPerSite_ListedWithNames_AndRowsDeleted()
        {
            using (frmMain72x2 f = Open72x2())
            {
                Assert.Equal("25001-城东网点", C<TreeView>(f, "tvRoad").Nodes[0].Nodes[0].Nodes[0].Text);
                ClickNode(f, "tvData1_NodeMouseClick", C<TreeView>(f, "tvData1").Nodes[0].Nodes[0]);
                ClickNode(f, "tvData2_NodeMouseClick", C<TreeView>(f, "tvData2").Nodes[0].Nodes[0]);
                // Both trees point at the same employee, so this save is refused with one box and
                // adds no row.
                Answering(() => C<Button>(f, "btnSaveSingle").PerformClick(), Yes);   // 自己不能跟自己组成队伍
                // Four identical saves make four teams. The assertion below shows TeamIDs starting
                // at 0 for the terminal, with dFlag 1 on every saved row.
                SaveTeam(f);
                SaveTeam(f);
                SaveTeam(f);
                SaveTeam(f);
                Assert.Equal(new[] { "0-1-0000000000A1B2C3-2-0000000000D4E5F6-2026-07-01 08:00-2026-07-01 10:00-1", "1-1-0000000000A1B2C3-2-0000000000D4E5F6-2026-07-01 08:00-2026-07-01 10:00-1" },
                    Q("Select * from mOpenDoorTeam2014 Where TerminalNum = 25001 And TeamID < 2 Order by TeamID").Rows.Cast<DataRow>().Select(r => string.Join("-", new[] { r["TeamID"], r["Account1"], r["CardID1"], r["Account2"], r["CardID2"], r["sTime"], r["eTime"], r["dFlag"] })));
                DataGridView dg = C<DataGridView>(f, "dgData");
                // The grid shows employee names in place of card numbers, and the site as
                // number-name.
                Assert.Equal("张三,李四,25001-城东网点", string.Join(",", new[] { "cEmployeeName1", "cEmployeeName2", "cTerminalName" }.Select(c => dg.Rows[0].Cells[c].Value)));

                // CurrentCell is set so that it and the event args both point at row 0.
                dg.CurrentCell = dg.Rows[0].Cells[dg.ColumnCount - 1];   // the delete column, on a team that is not the last
                Answering(() => Handle(f, "dgData_CellClick", dg, new DataGridViewCellEventArgs(dg.ColumnCount - 1, 0)), Yes);
                // Deleting team 0 leaves teams 1, 2 and 3.
                Assert.Equal("1,2,3", string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cTeamID"].Value)));
                dg.ClearSelection();
                // Rows 0 and 2 hold teams 1 and 3.
                dg.Rows[0].Selected = true;                                   // 批量删除 the first and the last of the three left
                dg.Rows[2].Selected = true;
                Answering(() => C<ToolStripMenuItem>(f, "tmDeleteTeam").PerformClick(), DialogResult.OK);
                // Grid and table must both hold only team 2. The table check is unfiltered, so no
                // other row may remain, including the seeded TeamID 5.
                Assert.Equal("2|2", string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cTeamID"].Value)) + "|" + string.Join(",", Q("Select TeamID from mOpenDoorTeam2014").Rows.Cast<DataRow>().Select(r => r[0])));

                // The group dialog creates group 城西, saves it and closes. Returning true marks it
                // as handled.
                Answering(() => C<ToolStripMenuItem>(f, "tmGroupDevice").PerformClick(), d =>
                {
                    TerminalControllerTests.C<Button>(d, "btnNew").PerformClick();   // controls of frmGroupDoor
                    TerminalControllerTests.C<TextBox>(d, "txtGroupName").Text = "城西";
                    AccountReportTests.Click(d, "btnSave");
                    d.Close();
                    return true;
                });
                Assert.Equal("城东,城西", string.Join(",", C<TreeView>(f, "tvRoad").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));   // site tree reloaded
            }
        }

        [Fact]
        public void Start72x2_OperatorOfRole1_SeesOnlyExitReloginAboutAndPassword()
        {
            // A private static field, so a value set here would outlive the test. The finally
            // block puts 0 back for the tests that follow.
            FieldInfo role = typeof(frmLogin).GetField("CurrOperaRole", BindingFlags.NonPublic | BindingFlags.Static);
            role.SetValue(null, 1);   // as frmLogin leaves it for an operator of role 1
            try
            {
                // Available is the item's own visibility flag, independent of whether the form is
                // shown, so the menu can be checked straight away.
                using (frmMain72x2 f = Open72x2())
                    Assert.Equal("退出管理,重新登录,关于,修改密码", string.Join(",", C<MenuStrip>(f, "menuStrip1").Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text)));
            }
            finally { role.SetValue(null, 0); }
        }

        [Fact]
        public void Team72x2_PushedToSite_ReadBack_AndErasedOnTheDevice()
        {
            using (frmMain72x2 f = Open72x2())
            {
                TreeNode site = C<TreeView>(f, "tvRoad").Nodes[0].Nodes[0].Nodes[0];
                // Selects the site that the device menu commands act on.
                ClickNode(f, "tvRoad_NodeMouseClick", site);
                // Clears the team rights held by the controller for this site before anything is
                // pushed.
                Answering(() => C<ToolStripMenuItem>(f, "mnuDelete").PerformClick(), Yes, Yes);   // 确定删除 / 清除成功
                SaveTeam(f);
                Answering(() => C<Button>(f, "btnInstepAll").PerformClick(), Yes, Yes);          // 确定同步 / 同步操作已完成
                // After the sync the pushed rows are gone from the table, so what the read below
                // brings back can only have come from the device.
                Assert.Equal(0, Q("Select * from mOpenDoorTeam2014").Rows.Count);

                Answering(() => C<ToolStripMenuItem>(f, "mnuRead").PerformClick(), Yes);         // 这就去读取组队权限
                // Single() fails unless exactly one team was read back from the device.
                DataRow r = Q("Select * from mOpenDoorTeam2014").Rows.Cast<DataRow>().Single();
                Assert.Equal("0-25001-0000000000A1B2C3-0000000000D4E5F6-2026-07-01 08:00-2026-07-01 10:00", string.Join("-", new[] { r["TeamID"], r["TerminalNum"], r["CardID1"], r["CardID2"], r["sTime"], r["eTime"] }));
                Assert.Equal("张三", C<DataGridView>(f, "dgData").Rows[0].Cells["cEmployeeName1"].Value);

                Answering(() => C<ToolStripMenuItem>(f, "mnuDelete").PerformClick(), Yes, Yes);
                Answering(() => C<ToolStripMenuItem>(f, "mnuRead").PerformClick(), Yes);
                // After erasing on the device, a read brings back nothing into either the table or
                // the grid.
                Assert.Equal(0, Q("Select * from mOpenDoorTeam2014").Rows.Count + C<DataGridView>(f, "dgData").Rows.Count);
            }
        }

        // ---------------------------------------------------------------- 6730

        // 阳光小区[1] > 01幢[0] > 01幢1单元[2]; 住户甲 has no card yet (CardID = Account), 住户乙 holds card 1234ABCD.
        frmMain6730 Open6730(string sql = "Delete from mAffirmData2014")
        {
            // Tree: community 0101 with ReaderID 1, building 01 with ReaderID 0, and unit 011 with
            // ReaderID 2, holding two residents.
            dal.ExecSQL(new[] { "Delete from sDepartment", "Delete from sEmployee",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('0101','阳光小区','000',101,1)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('01','01幢','0101',1,0)",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('011','01幢1单元','01',11,2)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000001,'0110101','住户甲','011','10000001','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000002,'0110102','住户乙','011','1234ABCD','N')" });
            // Run after the seed, so a caller's extra SQL can add to the seeded rows or drop the
            // rights table.
            dal.ExecSQL(sql);
            var f = new frmMain6730();
            f.Show();
            AccountReportTests.Wait(() => C<TreeView>(f, "tvData").Nodes.Count > 0);
            return f;
        }

        // The window asks before it goes (its Dispose): "No" keeps the test host's application running.
        static void Leave(frmMain6730 f)
        {
            // Dispose opens one question box, answered through Answering below.
            f.Hide();
            Answering(f.Dispose, DialogResult.No);
        }

        /// <summary>
        /// Community, then its first building, then that building's first unit (011).
        /// </summary>
        static TreeNode Unit(frmMain6730 f) { return C<TreeView>(f, "tvData").Nodes[0].Nodes[0].Nodes[0]; }

        // A card of 阳光小区 on the reader, sector 1 set aside for door rights.
        static void PutCard(int serial)
        {
            // Replaces the card on the reader; the static card stays until the next test replaces
            // it.
            MyReader.csRD800.Card = new MyReader.Card(serial);
            // Block 1 receives the GB2312 bytes of the community's id and name, separated by a
            // comma.
            byte[] xq = Encoding.GetEncoding("GB2312").GetBytes("0101,阳光小区");
            Array.Copy(xq, MyReader.csRD800.Card.Blocks[1], xq.Length);
            MyReader.csRD800.Card.Blocks[2][1] = 0x40;
        }

        static bool ReadCard(Form d)
        {
            // False for any other dialog, so Answering offers that dialog again on a later tick;
            // callers needing another dialog test this first.
            if (!(d is PublicCase.frmReadCard)) return false;
            AccountReportTests.Click(d, "btnRead");
            return true;
        }

        /// <summary>
        /// Builds a dialog callback that types the text into txtInput and confirms with OK.
        /// </summary>
        static Func<Form, bool> Input(string text)
        {
            return d => { C<TextBox>(d, "txtInput").Text = text; C<Button>(d, "btnOK").PerformClick(); return true; };
        }

        static void Cell(frmMain6730 f, int row, string column)
        {
            DataGridView dg = C<DataGridView>(f, "dgData");
            // The grid's actions are driven from its cellMouseDown handler. The column is found by
            // name and the row by index, and the event reports a single left click.
            Handle(f, "cellMouseDown", dg, new DataGridViewCellMouseEventArgs(dg.Columns[column].Index, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void Community6730_BuildingAndUnitAdded_UnitGetsFreeDoorController_EmptyUnitDeleted()
        {
            frmMain6730 f = Open6730();
            try
            {
                TreeView tv = C<TreeView>(f, "tvData");
                Assert.Equal("阳光小区[1]", tv.Nodes[0].Text);
                ClickNode(f, "tvData_NodeMouseClick", tv.Nodes[0]);
                Assert.Equal(2, C<DataGridView>(f, "dgData").Rows.Count);
                // The first add puts a building under the community. The new building is then
                // selected, so the second add puts a unit under it.
                Answering(() => C<Button>(f, "btnCellNew").PerformClick(), Input("02幢"), Yes);
                Answering(() => C<Button>(f, "btnCellNew").PerformClick(), Input("02幢1单元"), Yes);
                // Building IDs append to nothing below the community: 02, parent 0101. Unit IDs
                // append one digit to the building's ID: 021, parent 02.
                Assert.Equal("02-0101,021-02", string.Join(",", Q("Select * from sDepartment Where DepartmentName Like '02幢%' Order by DepartmentID").Rows.Cast<DataRow>().Select(r => r["DepartmentID"] + "-" + r["ParentID"])));
                Assert.Equal("02", tv.SelectedNode.Name);   // the new unit lies under the closed 02幢: opened and clicked
                ClickNode(f, "tvData_NodeMouseClick", tv.SelectedNode.Nodes[0]);

                // Renames the unit through the save link before the controller is assigned.
                C<TextBox>(f, "txtDepartmentName").Text = "02幢一单元";
                Handle(f, "llSaveName_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
                // ReaderIDs 1 and 2 are taken, so the unit is given 3, and the node text shows it
                // in brackets.
                Answering(() => C<CheckBox>(f, "chkNeedCastle").Checked = true, Yes);   // 已分配门禁机编号为：3
                Assert.Equal("02幢一单元[3]", tv.SelectedNode.Text);
                Assert.Equal("02幢一单元-3", Q("Select * from sDepartment Where DepartmentID = '021'").Rows.Cast<DataRow>().Select(r => r["DepartmentName"] + "-" + r["ReaderID"]).Single());
                // Unticking sets ReaderID back to 0, freeing the number.
                Answering(() => C<CheckBox>(f, "chkNeedCastle").Checked = false, Yes);
                Assert.Equal(0, Convert.ToInt32(Q("Select ReaderID from sDepartment Where DepartmentID = '021'").Rows[0][0]));

                Assert.True(C<Button>(f, "btnCellDelete").Enabled);
                Answering(() => C<Button>(f, "btnCellDelete").PerformClick(), Yes, Yes);   // 确定删除 / 删除单元楼完成
                Assert.Equal(0, Q("Select * from sDepartment Where DepartmentID = '021'").Rows.Count);
                // After the delete, the selection returns to the parent building.
                Assert.Equal("02", tv.SelectedNode.Name);
                ClickNode(f, "tvData_NodeMouseClick", Unit(f));
                // The seeded unit holds residents, so its delete button stays disabled.
                Assert.False(C<Button>(f, "btnCellDelete").Enabled);   // 有住户的单元楼不能删
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Community6730_EachNewBuildingGetsTheNextNumber_AndABuildingHoldsNineUnits()
        {
            frmMain6730 f = Open6730();
            try
            {
                TreeView tv = C<TreeView>(f, "tvData");
                foreach (string name in new[] { "02幢", "3号楼" })
                {
                    // The community is clicked before each add, so both names become buildings.
                    ClickNode(f, "tvData_NodeMouseClick", tv.Nodes[0]);
                    Answering(() => C<Button>(f, "btnCellNew").PerformClick(), Input(name), Yes);
                }
                // IDs follow in order whatever the name: 02, then 03 for 3号楼.
                Assert.Equal("01-01幢,02-02幢,03-3号楼", string.Join(",", Q("Select * from sDepartment Where ParentID = '0101' Order by DepartmentID").Rows.Cast<DataRow>().Select(r => r["DepartmentID"] + "-" + r["DepartmentName"])));

                // 单元号只有一位：01幢已有 011-019 时，第10个单元（020）会落到02幢之下
                dal.ExecSQL(Enumerable.Range(2, 8).Select(u => "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID,ReaderID) Values('01" + u + "','01幢" + u + "单元','01'," + (10 + u) + ",0)").ToArray());
                ClickNode(f, "tvData_NodeMouseClick", tv.Nodes[0].Nodes[0]);
                // A tenth unit gets one more box, answered OK, and is not created under 01 or
                // under 02.
                Answering(() => C<Button>(f, "btnCellNew").PerformClick(), Input("01幢10单元"), Yes, DialogResult.OK);   // 单元已满
                Assert.Equal(0, Q("Select * from sDepartment Where ParentID = '02' or DepartmentName = '01幢10单元'").Rows.Count);
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Residents6730_AddedToUnit_SelectAllSkipsCardHolders_CheckedDeleted()
        {
            frmMain6730 f = Open6730();
            try
            {
                ClickNode(f, "tvData_NodeMouseClick", Unit(f));
                // The new resident gets the next account, 10000003, and uses it as both EmployeeID
                // and CardID, which marks it as having no card yet.
                Answering(() => C<Button>(f, "btnEmployeeNew").PerformClick(), Input("住户丙"), Yes);
                Assert.Equal("10000003-住户丙-011-10000003", Q("Select * from sEmployee Where Account = 10000003").Rows.Cast<DataRow>().Select(r => r["EmployeeID"] + "-" + r["EmployeeName"] + "-" + r["DepartmentID"] + "-" + r["CardID"]).Single());
                DataGridView dg = C<DataGridView>(f, "dgData");
                // Rows are in account order: the first resident, the card holder, then the new
                // resident.
                Assert.Equal(3, dg.Rows.Count);
                // The edit cell opens the input dialog; the name entered replaces that of row 0.
                Answering(() => Cell(f, 0, "colEdit"), Input("王五"));
                Assert.Equal("王五", dg.Rows[0].Cells["colEmployeeName"].Value);
                C<CheckBox>(f, "chkSelectData").Checked = true;
                // Select-all ticks only residents whose CardID still equals their account.
                Assert.Equal("True,,True", string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colChecked"].Value)));   // 住户乙 holds a card
                dg.Rows[0].Cells["colChecked"].Value = false;   // 住户丙 alone
                Answering(() => C<Button>(f, "btnEmployeeDelete").PerformClick(), Yes);
                // Row 0 was unticked, so only the new resident is deleted; the renamed first
                // resident stays.
                Assert.Equal("王五,住户乙", string.Join(",", Q("Select * from sEmployee Order by Account").Rows.Cast<DataRow>().Select(r => r["EmployeeName"])));
                Assert.Equal(2, dg.Rows.Count);
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Card6730_IssuedToResident_ThenRecycled()
        {
            frmMain6730 f = Open6730();
            try
            {
                ClickNode(f, "tvData_NodeMouseClick", Unit(f));
                // PutCard(0x0A0B0C0D) puts card 0A0B0C0D on the reader. Below it becomes the
                // resident's CardID, written as 8 hex digits.
                PutCard(0x0A0B0C0D);
                // The read-card dialog comes first. A second dialog then lists units; the callback
                // waits for its tree, ticks unit 011 and signs the card.
                Answering(() => Cell(f, 0, "colToCard"), d =>
                {
                    if (ReadCard(d)) return true;
                    TreeView tv = C<TreeView>(d, "tvData");
                    if (tv.Nodes.Count == 0) return false;
                    tv.Nodes[0].Nodes[0].Nodes[0].Checked = true;   // 01幢1单元[2]
                    AccountReportTests.Click(d, "btnSignCard");
                    return true;
                }, DialogResult.OK);   // 操作已完成，请取走卡片
                Assert.Equal("0A0B0C0D", Q("Select CardID from sEmployee Where Account = 10000001").Rows[0][0]);
                // Issuing the card also writes one row of card rights for the resident.
                Assert.Equal(1, Q("Select * from mAffirmData2014 Where Account = 10000001").Rows.Count);
                Assert.Equal(0x40, MyReader.csRD800.Card.Blocks[4][0]);   // 第2号门禁机
                DataGridView dg = C<DataGridView>(f, "dgData");
                Assert.Equal("0A0B0C0D", dg.Rows[0].Cells["colToCard"].Value);

                // Kept so that it can be put back after a different card has been tried.
                MyReader.Card card = MyReader.csRD800.Card;
                PutCard(0x01020304);
                // Rewriting row 0 with another card is refused with one box, and the card already
                // issued is left alone.
                Answering(() => Cell(f, 0, "colReWrite"), ReadCard, DialogResult.OK);   // 此卡不属于本住户
                MyReader.csRD800.Card = card;
                ClickNode(f, "tvData_NodeMouseClick", C<TreeView>(f, "tvData").Nodes[0]);
                // Reading the card from the community level selects the owner's unit node and row.
                Answering(() => C<Button>(f, "btnReadCardInfo").PerformClick(), ReadCard, DialogResult.OK);   // 读卡结果: the owner's unit and row
                Assert.Equal("011", C<TreeView>(f, "tvData").SelectedNode.Name);
                Assert.True(dg.Rows[0].Selected);

                // Recycling asks first, then reports success. The CardID goes back to the account,
                // block 4 is zeroed and the grid's card cell is cleared.
                Answering(() => Cell(f, 0, "colDispose"), ReadCard, Yes, DialogResult.OK);   // 确定回收 / 卡片初始化成功
                Assert.Equal("10000001", Q("Select CardID from sEmployee Where Account = 10000001").Rows[0][0]);
                Assert.Equal(new byte[16], MyReader.csRD800.Card.Blocks[4]);
                Assert.Null(dg.Rows[0].Cells["colToCard"].Value);
            }
            finally { Leave(f); }
        }

        [Fact]
        public void SystemCard6730_WrittenForTheClickedDoorController()
        {
            frmMain6730 f = Open6730();
            try
            {
                PutCard(0x0E0E0E0E);
                Answering(() => Handle(f, "picSystemCard_Click", null, EventArgs.Empty), d =>
                {
                    if (ReadCard(d)) return true;
                    TreeView tv = C<TreeView>(d, "tvData");
                    if (tv.Nodes.Count == 0) return false;
                    // This dialog picks the controller by clicking a node rather than ticking it.
                    ClickNode(d, "tvData_NodeMouseClick", tv.Nodes[0].Nodes[0].Nodes[0]);   // 01幢1单元[2]
                    AccountReportTests.Click(d, "btnSignCard");
                    return true;
                }, DialogResult.OK);   // 写系统卡成功
                // Expects 'I' in byte 0 of block 2 and the clicked unit's ReaderID 2 written as
                // the eight ASCII digits 00000002 from byte 3.
                Assert.Equal("I00000002", (char)MyReader.csRD800.Card.Blocks[2][0] + Encoding.ASCII.GetString(MyReader.csRD800.Card.Blocks[2], 3, 8));
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Start6730_CreatesCardRightsTable_ReportListsResidentsWithTheirCards()
        {
            // The rights table is dropped before the window opens; the query below only succeeds
            // if the window recreates it.
            frmMain6730 f = Open6730("Drop table mAffirmData2014");
            try
            {
                Assert.Equal(0, Q("Select * from mAffirmData2014").Rows.Count);
                string rows = null;
                Answering(() => C<ToolStripMenuItem>(f, "tmReportEmployee").PerformClick(), d =>
                {
                    DataGridView dg = C<DataGridView>(d, "dgData");
                    // The report grid fills after the dialog opens, so the callback waits for
                    // rows.
                    if (dg.Rows.Count == 0) return false;
                    rows = string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colEmployeeName"].Value + "/" + r.Cells["colCardIDx"].Value));
                    d.Close();
                    return true;
                });
                // A resident whose CardID equals the account is listed with an empty card.
                Assert.Equal("住户甲/,住户乙/1234ABCD", rows);
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Card6730_LockedAndUnlocked_LockedCardsWrittenToBlacklistCard()
        {
            frmMain6730 f = Open6730();
            try
            {
                ClickNode(f, "tvData_NodeMouseClick", Unit(f));
                // Each lock or unlock asks first, then confirms.
                Answering(() => Cell(f, 1, "colLock"), Yes, DialogResult.OK);
                // Locking sets Status to G; unlocking sets it back to N. The card is locked again
                // at the end so the blacklist has an entry.
                Assert.Equal("G", Q("Select Status from sEmployee Where Account = 10000002").Rows[0][0]);
                Answering(() => Cell(f, 1, "colUnLock"), Yes, DialogResult.OK);
                Assert.Equal("N", Q("Select Status from sEmployee Where Account = 10000002").Rows[0][0]);
                Answering(() => Cell(f, 1, "colLock"), Yes, DialogResult.OK);

                PutCard(0x55667788);
                Answering(() => Handle(f, "picBlackCard_Click", C<PictureBox>(f, "picBlackCard"), EventArgs.Empty), ReadCard, Yes, DialogResult.OK);   // 确定制作 / 写黑名单卡完成
                // The assertion expects 'H' in byte 0 of block 2 and 1 in byte 15, with one locked
                // card.
                Assert.Equal(new byte[] { (byte)'H', 1 }, new[] { MyReader.csRD800.Card.Blocks[2][0], MyReader.csRD800.Card.Blocks[2][15] });
                // The locked resident's card 1234ABCD appears as raw bytes at the start of block
                // 4.
                Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD }, MyReader.csRD800.Card.Blocks[4].Take(4));
            }
            finally { Leave(f); }
        }

        [Fact]
        public void Residents6730_TwoTicked_ExactlyThoseDeleted()
        {
            // A third resident without a card is added after the seed, so the unit holds three
            // rows.
            frmMain6730 f = Open6730("Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(10000003,'0110103','住户丙','011','10000003','N')");
            try
            {
                ClickNode(f, "tvData_NodeMouseClick", Unit(f));
                DataGridView dg = C<DataGridView>(f, "dgData");
                // Rows 0 and 2 are ticked; the card holder in row 1 is not.
                dg.Rows[0].Cells["colChecked"].Value = dg.Rows[2].Cells["colChecked"].Value = true;   // 住户甲, 住户丙
                Answering(() => C<Button>(f, "btnEmployeeDelete").PerformClick(), Yes);
                Assert.Equal("住户乙", string.Join(",", Q("Select * from sEmployee Order by Account").Rows.Cast<DataRow>().Select(r => r["EmployeeName"])));
                // The grid is reloaded to match the table, holding only the card holder.
                Assert.Equal("住户乙", dg.Rows.Cast<DataGridViewRow>().Single().Cells["colEmployeeName"].Value);
            }
            finally { Leave(f); }
        }
    }
}
