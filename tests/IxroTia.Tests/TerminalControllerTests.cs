using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxroTia.Controller;
using IxroTia.Terminal;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>
    /// The shared collection keeps these tests from running in parallel with others in it, since
    /// they all change the same tables.
    /// </summary>
    [Collection("Database")]
    public class TerminalControllerTests
    {
        /// <summary>
        /// One data-access factory serves every test and the constructor, so all of them read and
        /// write the same database.
        /// </summary>
        static ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// Searches child controls at every depth, so controls inside panels or tabs are found. A
        /// name with no match throws at the [0] index instead of returning null.
        /// </summary>
        internal static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        /// <summary>
        /// Returns only the first table of the result, which is all a single Select produces.
        /// </summary>
        static DataTable Q(string sql) { return dal.GetDataSet(sql).Tables[0]; }

        /// <summary>Answers the next modal form that answer accepts (returns true for).</summary>
        internal static void OnModal(Func<Form, bool> answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog runs its own message loop. It must be started before the click that opens the
            // dialog, because that click does not return until the dialog closes.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // ToList takes a snapshot because answer may close a form, which would change
                // OpenForms during enumeration. While answer returns false for every modal form,
                // the timer keeps polling every 50 ms, so a handler can wait until a dialog has
                // loaded its data.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && answer(f)) { t.Stop(); return; }
            };
            t.Start();
        }

        /// <summary>Closes the next message box with the given result.</summary>
        internal static void OnMessageBox(DialogResult r)
        {
            // The message box is matched by its runtime type name because its form type is not
            // referenced here. Setting DialogResult on a modal form closes it and makes that value
            // the box's result.
            OnModal(f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = r; return true; });
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test in the
        /// class. Deletes come first so the inserts cannot collide with rows left by earlier runs,
        /// and later tests rely on controller 20001 having exactly doors 1 and 2.
        /// </summary>
        public TerminalControllerTests()
        {
            // 只把本类用到的表和记录恢复成新建数据库的样子
            dal.ExecSQL(new[] { "Delete from sHoliday", "Delete from sGroupDoor", "Delete from mDoorOftenStatus Where TerminalNum = 20001",
                "Delete from sTimeArea Where TerminalNum = 20001", "Delete from mDoorSuperPwd Where TerminalNum = 20001", "Delete from sTerminal Where TerminalNum in (20001,20011,30001)", "Delete from sDoor Where TerminalNum in (20001,20011,30001)", "Delete from sReader Where TerminalNum = 20011",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,ListenPortNum,InnerVersion) Values(20001,'一号控制器','127.0.0.1',20001,20002,'2201')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(20001,1,'1号门')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(20001,2,'2号门')" });
        }

        [Fact]
        public void HolidayList_AddsHolidayForEveryController()
        {
            // Show rather than ShowDialog keeps the form non-blocking, so the test can set
            // controls and click buttons directly.
            frmHolidayList f = new frmHolidayList();
            f.Show();
            C<DateTimePicker>(f, "dtpStart").Value = new DateTime(2026, 5, 1);
            C<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2026, 5, 3);
            C<Button>(f, "btnAdd").PerformClick();
            DataRow r = Q("Select * from sHoliday").Rows.Cast<DataRow>().Single();
            // Only one row is expected: the range 1 May to 3 May is stored once, and the grid
            // shows that single row.
            Assert.Equal(5, Convert.ToDateTime(r["StartDate"]).Month);      // 同步时的取法 (Trade 25)
            Assert.Equal(3, Convert.ToDateTime(r["EndDate"]).Day);
            Assert.Equal(1, C<DataGridView>(f, "dgData").Rows.Count);
            f.Close();
        }

        [Fact]
        public void OftenList_SetsDoorOftenOpenAndKeepsOtherDoors()
        {
            frmOftenList f = new frmOftenList { TerminalNum = 20001, DoorNum = 2, DoorControl = 1 };
            f.Show();
            C<DateTimePicker>(f, "dtpStart").Value = DateTime.Today.AddHours(8);
            C<DateTimePicker>(f, "dtpEnd").Value = DateTime.Today.AddHours(18);
            C<CheckBox>(f, "chkWeek1").Checked = true;
            C<CheckBox>(f, "chkHoliday").Checked = true;
            C<Button>(f, "btnAdd").PerformClick();
            DataRow r = Q("Select * from mDoorOftenStatus Where TerminalNum = 20001").Rows.Cast<DataRow>().Single();
            // The start 08:00 and end 18:00 are stored as their digits joined, 0800 and 1800,
            // giving 8001800.
            Assert.Equal(8001800, Convert.ToInt32(r["OftenTime"]));
            // 0x81 has two bits set, one for each checked box, chkWeek1 and chkHoliday.
            Assert.Equal(0x81, Convert.ToInt32(r["WeekHoliday"]));
            // Each door takes two bits, with door n starting at bit 2(n-1). Door 2 with 01 gives
            // 01 shifted left by 2, which is 4.
            Assert.Equal(4, Convert.ToInt32(r["DoorNumCmb"]));               // 2号门 01 常开

            // Writing 5 puts 01 in door 1's bits 0-1 and keeps 01 in door 2's bits 2-3. The edit
            // below must then change only door 2's pair and clear dFlag.
            dal.ExecSQL("Update mDoorOftenStatus Set DoorNumCmb = 5, dFlag = 1");    // 1号门也常开，已同步
            f.Close();
            f = new frmOftenList { TerminalNum = 20001, DoorNum = 2, DoorControl = 2 };
            f.Show();
            DataGridView dg = C<DataGridView>(f, "dgData");
            // The private CellClick handler is invoked by reflection with the current cell on row
            // 0, which loads that row into the edit controls.
            dg.CurrentCell = dg.Rows[0].Cells[1];
            f.GetType().GetMethod("dgData_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { dg, null });
            // Index 1 of cmbStatus gives the state the check below expects as 10 for door 2.
            C<ComboBox>(f, "cmbStatus").SelectedIndex = 1;
            C<Button>(f, "btnSave").PerformClick();
            r = Q("Select * from mDoorOftenStatus").Rows[0];
            // 9 is door 1's 01 (1) plus door 2's 10 shifted by 2 (8). dFlag goes back to 0, so the
            // changed row counts as not yet synchronized.
            Assert.Equal(9, Convert.ToInt32(r["DoorNumCmb"]));               // 2号门 10 常闭，1号门不变
            Assert.Equal(0, Convert.ToInt32(r["dFlag"]));
            Assert.Equal(8001800, Convert.ToInt32(r["OftenTime"]));
            f.Close();
        }

        [Fact]
        public void GroupDoor_CreatesGroupAndAddsDoor()
        {
            // SetGroupName holds "id,name". "," gives an empty id and name, which opens the form
            // to create a group, while the edit below passes an existing id.
            frmGroupDoor f = new frmGroupDoor { SetGroupName = "," };
            f.Show();
            C<TextBox>(f, "txtGroupName").Text = "大厅";
            // Armed before btnAddDoor, whose click blocks while the controller picker is open. The
            // handler returns false until the tree has a node for controller 20001, so the timer
            // tries again on later ticks.
            OnModal(d =>
            {
                if (!(d is frmTerminalList)) return false;
                TreeView tv = C<TreeView>(d, "tvData");
                TreeNode t = tv.Nodes.Count == 0 ? null : tv.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.StartsWith("20001"));
                if (t == null) return false;
                // Nodes[1] is the second door under the controller, door 2, which matches the
                // member 20001-2 asserted below.
                tv.Nodes[0].Checked = t.Checked = t.Nodes[1].Checked = true;     // 根、控制器、2号门（点击时逐级勾选）
                C<Button>(d, "btnOk").PerformClick();
                return true;
            });
            C<Button>(f, "btnAddDoor").PerformClick();
            Assert.Equal(1, C<ListView>(f, "lvDoor").Items.Count);
            C<Button>(f, "btnSave").PerformClick();
            // The member is stored as terminal-door, and ParentGroupID 0 marks a top-level group.
            Assert.Equal(DialogResult.OK, f.DialogResult);
            DataRow r = Q("Select * from sGroupDoor").Rows.Cast<DataRow>().Single();
            Assert.Equal("大厅", r["DoorGroupName"]);
            Assert.Equal("20001-2", r["DoorGroupMember"]);
            Assert.Equal(0, Convert.ToInt32(r["ParentGroupID"]));

            f = new frmGroupDoor { SetGroupName = r["DoorGroupID"] + ",大厅" };   // 编辑该组：改名并移除门
            f.Show();
            C<ListView>(f, "lvDoor").Items[0].Selected = true;
            // After the only door is removed, the member list is stored as an empty string rather
            // than null. The same single row is renamed; no second row is added.
            C<Button>(f, "btnRemoveDoor").PerformClick();
            C<TextBox>(f, "txtGroupName").Text = "前厅";
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            r = Q("Select * from sGroupDoor").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "前厅", "" }, new[] { r["DoorGroupName"], r["DoorGroupMember"] });
        }

        [Fact]
        public void GroupDoor_ManagesNestedGroupsAndStaysOpen()
        {
            // With no SetGroupName, saving keeps the form open, so several groups can be created
            // in one session, as the Visible check confirms.
            frmGroupDoor f = new frmGroupDoor();
            f.Show();
            C<TextBox>(f, "txtGroupName").Text = "一楼";
            C<Button>(f, "btnSave").PerformClick();
            C<TextBox>(f, "txtGroupName").Text = "东区";
            // Index 1 is the group saved just before, and the new group then appears as its child
            // in tvGroup.
            C<ComboBox>(f, "cmbParent").SelectedIndex = 1;                  // 上级组：一楼
            C<Button>(f, "btnSave").PerformClick();
            Assert.True(f.Visible);
            TreeView tv = C<TreeView>(f, "tvGroup");
            Assert.Equal("东区", tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "一楼").Nodes[0].Text);
            f.Close();
        }

        [Fact]
        public void TimeList_PicksTimeZone()
        {
            // A second range of 00:00 to 00:00 is written so that the grid's display of an unused
            // range can be checked.
            dal.ExecSQL("Insert into sTimeArea(TerminalNum,TimeNum,Week1,sTime1,eTime1,sTime2,eTime2) Values(20001,3,1,'08:00','12:00','00:00','00:00')");
            frmTimeList f = new frmTimeList();
            f.Show();
            DataGridView dg = C<DataGridView>(f, "dgData");
            // Cells 11 and 12 hold the first and second time range. A range from 00:00 to 00:00 is
            // shown as an empty string, not "00:00-00:00".
            Assert.Equal("08:00-12:00", dg.Rows[0].Cells[11].Value);      // frmTimeSet 按位置读取
            Assert.Equal("", dg.Rows[0].Cells[12].Value);
            // Any cell of the row selects it, and btnOk then returns that row's TimeNum through
            // CurrTimeNum.
            dg.CurrentCell = dg.Rows[0].Cells[2];
            C<Button>(f, "btnOk").PerformClick();
            Assert.Equal(3, f.CurrTimeNum);
        }

        [Fact]
        public void TimeList_NewTimeZoneThroughTimeSet()
        {
            frmTimeList f = new frmTimeList();
            f.Show();
            // Armed before the private menu handler is invoked, because that handler blocks while
            // frmTimeSet is open. The dialog gets only range 1 on week day 1, and 17.5 hours after
            // midnight is 17:30, shown as 09:00-17:30.
            OnModal(d =>
            {
                if (!(d is frmTimeSet)) return false;
                C<TextBox>(d, "txtTerminalNum").Text = "20001";
                C<CheckBox>(d, "chkWeek1").Checked = C<CheckBox>(d, "chkArea1").Checked = true;
                C<DateTimePicker>(d, "dtpArea11").Value = DateTime.Today.AddHours(9);
                C<DateTimePicker>(d, "dtpArea12").Value = DateTime.Today.AddHours(17.5);
                C<Button>(d, "btnSave").PerformClick();
                return true;
            });
            f.GetType().GetMethod("mnuNewTime_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, null });
            DataGridViewRow r = C<DataGridView>(f, "dgData").Rows.Cast<DataGridViewRow>().Single(x => x.Cells["TerminalNum"].Value.ToString() == "20001");
            Assert.Equal("2", r.Cells["TimeNum"].Value.ToString());                 // 第一个空闲的时段编号
            Assert.Equal("09:00-17:30", r.Cells["Time1"].Value);
            f.Close();
        }

        [Fact]
        public void Terminal7878_AddsControllerWithDoorsAndReaders()
        {
            frmTerminal7878 f = new frmTerminal7878();
            f.Show();
            C<TextBox>(f, "txtTerminalNum").Text = "20011";
            C<TextBox>(f, "txtIP").Text = "127.0.0.1";
            C<TextBox>(f, "txtPortNum").Text = "20001";
            C<TextBox>(f, "txtListenPortNum").Text = "20002";
            C<TextBox>(f, "txtInnerVersion").Text = "2201";
            OnMessageBox(DialogResult.OK);
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.Ret);
            Assert.Equal("127.0.0.1", Q("Select * from sTerminal Where TerminalNum = 20011").Rows[0]["tComID"]);
            Assert.Equal(2, Q("Select * from sDoor Where TerminalNum = 20011").Rows.Count);     // 编号首位为门数
            Assert.Equal(4, Q("Select * from sReader Where TerminalNum = 20011").Rows.Count);

            frmTerminal7878 s = new frmTerminal7878();   // 串口页：版本号保持 0，不经网络读取
            s.Show();
            C<TabControl>(s, "tabControl1").SelectedIndex = 1;
            C<TextBox>(s, "txtTerminalNum").Text = "20012";
            C<TextBox>(s, "txtComListenPortNum").Text = "20002";
            OnMessageBox(DialogResult.OK);
            C<Button>(s, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, s.Ret);
            Assert.Equal("0", Q("Select * from sTerminal Where TerminalNum = 20012").Rows[0]["InnerVersion"]);
        }

        [Fact]
        public void SuperOpenPwd_AddsPasswordForOneDoor()
        {
            frmSuperOpenPwdSetting f = new frmSuperOpenPwdSetting();
            f.Show();
            C<TextBox>(f, "txtTerminalNum").Text = "20001";
            C<TextBox>(f, "txtSuperOpenPwd").Text = "123456";
            C<CheckBox>(f, "chkDoor2Enabled").Checked = true;
            OnMessageBox(DialogResult.No);                                  // 不再继续添加
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            frmSuperOpenPwdList l = new frmSuperOpenPwdList();
            l.Show();
            DataGridViewRow r = C<DataGridView>(l, "dgData").Rows.Cast<DataGridViewRow>().Single(x => x.Cells["TerminalNum"].Value.ToString() == "20001");
            Assert.Equal("123456", r.Cells["SuperPwd"].Value);
            Assert.Equal(new object[] { 0, 1 }, new[] { r.Cells["Door1Enabled"].Value, r.Cells["Door2Enabled"].Value }.Select(Convert.ToInt32).Cast<object>());
            l.Close();
        }

        [Fact]
        public void WarrantSet_GrantsDoorInTimeZonePickedFromTimeList()
        {
            // The employee needs a valid department, so the first department under root code '000'
            // is used, with "001" as a fallback when none exists.
            DataTable root = Q("Select * from sDepartment Where ParentID = '000'");
            dal.ExecSQL(new[] { "Delete from mWarrant Where Account = 27601", "Delete from sEmployee Where Account = 27601",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,CardID,DepartmentID,Status) Values(27601,'E27601','王五','0000027601','" + (root.Rows.Count > 0 ? root.Rows[0]["DepartmentID"] : "001") + "','A')",
                "Insert into sTimeArea(TerminalNum,TimeNum,Week1,sTime1,eTime1) Values(20001,3,1,'08:00','12:00')" });
            frmWarrantSet f = new frmWarrantSet();
            f.Show();
            TreeView doors = C<TreeView>(f, "tvGroupDoor"), people = C<TreeView>(f, "tvData");
            // The door tree fills in while the form runs, so the loop pumps messages for up to 10
            // seconds until it has nodes.
            for (DateTime end = DateTime.Now.AddSeconds(10); doors.Nodes.Count == 0 && DateTime.Now < end; Application.DoEvents()) { }
            System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            f.GetType().GetMethod("mnuPerDepartment_Click", bf).Invoke(f, new object[] { null, null });
            TreeNode t = doors.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("20001"));
            doors.SelectedNode = t;
            // GetCurrItems is called directly with the node and its Name, as a click on the
            // controller would, to list its doors in lvDoor with tags of the form terminal-door.
            f.GetType().GetMethod("GetCurrItems", bf).Invoke(f, new object[] { t, t.Name });   // 点击控制器：列出其门
            C<ListView>(f, "lvDoor").Items.Cast<ListViewItem>().Single(i => i.Tag.ToString() == "20001-2").Selected = true;
            Func<TreeNodeCollection, TreeNode> find = null;
            // The recursive search maps each node to itself when its Tag starts with "27601-", and
            // otherwise to the first match among its children. It keeps the first non-null result,
            // so it finds the employee at any depth, and the loop then checks that node and each
            // ancestor up to the root.
            find = ns => ns.Cast<TreeNode>().Select(n => n.Tag.ToString().StartsWith("27601-") ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            for (TreeNode n = find(people.Nodes); n != null; n = n.Parent) n.Checked = true;   // 勾选人员及其上级（点击时逐级勾选）

            // The three message boxes arrive in this order, and each takes the next answer; box
            // counts how many have been answered.
            DialogResult[] boxes = { DialogResult.Yes, DialogResult.Yes, DialogResult.No };     // 以该时段设置？保存？立即同步？
            int box = 0;
            // One handler serves both the time list and the message boxes. It answers frmTimeList
            // by picking time zone 3 of controller 20001. It returns true only after the last box,
            // so the timer keeps running until all three are answered.
            OnModal(d =>
            {
                if (d is frmTimeList)
                {
                    DataGridView dg = C<DataGridView>(d, "dgData");
                    dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["TerminalNum"].Value.ToString() == "20001").Cells[2];
                    C<Button>(d, "btnOk").PerformClick();
                }
                else if (d.GetType().Name == "MessageBoxForm") d.DialogResult = boxes[box++];
                return box == boxes.Length;
            });
            C<Button>(f, "btnTime").PerformClick();
            Assert.True(f.Enabled);   // 时段列表以 Close 结束：权限设置窗口可再用
            DataRow w = Q("Select * from mWarrant Where Account = 27601").Rows.Cast<DataRow>().Single();
            // The row carries terminal 20001, door 2, the time zone 3 picked in the list, and the
            // employee's card number. Warrant 2 is the value the form writes.
            Assert.Equal(new object[] { 20001, 2, 3, 2, "0000027601" },
                new[] { w["TerminalNum"], w["DoorNum"], w["TimeNum"], w["Warrant"] }.Select(Convert.ToInt32).Cast<object>().Concat(new[] { w["CardID"] }));
            f.Close();
        }

        [Fact]
        public void TempertureParaSet_ReturnsLimitsAsCallerReadsThem()
        {
            // The form hands its three values back as one comma-separated string in
            // AccessibleDescription, in the order upper limit, lower limit, standard, and 0.25
            // must survive the round trip through that string.
            frmTempertureParaSet f = new frmTempertureParaSet();
            f.Show();
            C<NumericUpDown>(f, "nudUp").Value = 40;
            C<NumericUpDown>(f, "nudDown").Value = -5;
            C<NumericUpDown>(f, "nudStandard").Value = 0.25m;
            C<Button>(f, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            string[] v = f.AccessibleDescription.Split(',');
            Assert.Equal(40, Convert.ToInt32(v[0]));
            Assert.Equal(-5, Convert.ToInt32(v[1]));
            Assert.Equal(0.25m, Convert.ToDecimal(v[2]));
        }

        [Fact]
        public void Elevator_SavesControllerWithOneDoorPerFloor_AdminChangesFloors()
        {
            // All connection and login fields are set before Show, and admin is the password whose
            // stored form is checked below.
            frmElevator f = new frmElevator { terminalNum = 30001, terminalName = "电梯", terminalIP = "127.0.0.1", portNum = 20001, listenPortNum = 20002, innerVersion = "8501", userName = "admin", userPwd = "admin" };
            f.Show();
            C<NumericUpDown>(f, "nudUp").Value = 3;
            C<NumericUpDown>(f, "nudDown").Value = 2;
            OnMessageBox(DialogResult.OK);
            // Three floors up and two down give five doors, ordered with the two basement floors
            // first and then floors 1 to 3.
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            DataRow t = Q("Select * from sTerminal Where TerminalNum = 30001").Rows[0];
            Assert.Equal(3, Convert.ToInt32(t["UPElevatorNum"]));
            // The stored password is decrypted from its first 16 characters, and trailing NUL
            // characters are trimmed before comparing.
            Assert.Equal("admin", (gFunction.EncryptDecryptNew.Decrypt(t["UserPwd"].ToString().Substring(0, 16))).Trim('\0'));
            Assert.Equal(new[] { "地下1层", "地下2层", "1层", "2层", "3层" },
                Q("Select DoorName from sDoor Where TerminalNum = 30001 Order by DoorNum").Rows.Cast<DataRow>().Select(d => d[0].ToString()));

            frmElevatorAdmin a = new frmElevatorAdmin { TerminalNum = 30001 };
            a.Show();
            // The admin form reads the floor counts back from the saved controller. Setting the
            // lower count to 0 and saving removes the two basement doors and keeps floors 1 to 3.
            Assert.Equal(2, C<NumericUpDown>(a, "nudDown").Value);
            C<NumericUpDown>(a, "nudDown").Value = 0;
            C<Button>(a, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, a.DialogResult);
            Assert.Equal(new[] { "1层", "2层", "3层" },
                Q("Select DoorName from sDoor Where TerminalNum = 30001 Order by DoorNum").Rows.Cast<DataRow>().Select(d => d[0].ToString()));
        }

        [Fact]
        public void WarrantSet78787_SavesAGroupWarrant_ThenSyncListsItsControllerOnce()
        {
            // mWarrant is emptied so the only warrant afterwards is the one this test saves, and
            // the group is recreated with no members.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sGroup Where GroupName = '七八组'", "Insert into sGroup(GroupName,GroupMember) Values('七八组','')" });
            frmWarrantSet78787 f = new frmWarrantSet78787();
            // The form is shown with ShowDialog, so its steps run from the callback passed to
            // MainFormTests.When, whose condition waits until tvData has nodes. The first save,
            // with nothing selected, must raise the prompt that is answered first.
            MainFormTests.When(d => d is frmWarrantSet78787 && C<TreeView>(d, "tvData").Nodes.Count > 0, d =>
            {
                MainFormTests.AnswerMessageBox("OK");                      // 请选择待设置权限的人员或组信息！
                C<Button>(d, "btnSaveWarrant").PerformClick();
                TreeView tv = C<TreeView>(d, "tvData");
                tv.SelectedNode = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "七八组");
                C<ListView>(d, "lvDoor").Items.Cast<ListViewItem>().Single(i => "20001-1".Equals(i.Tag)).Checked = true;
                MainFormTests.AnswerMessageBox("OK");                      // 权限保存完毕！
                C<Button>(d, "btnSaveWarrant").PerformClick();
                C<Button>(d, "btnInstep").PerformClick();
            });
            // ShowDialog returns OK after btnInstep. TerminalNumList names controller 20001 once,
            // and the group warrant is stored with Account 0 and dFlag 0 for door 1.
            Assert.Equal(DialogResult.OK, f.ShowDialog());
            Assert.Equal("20001", f.TerminalNumList);
            Assert.Equal(1, Q("Select * from mWarrant Where Account = 0 And dFlag = 0 And TerminalNum = 20001 And DoorNum = 1").Rows.Count);
            // The group and the warrants are removed again because the class constructor resets
            // neither.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sGroup Where GroupName = '七八组'" });
        }
    }

    /// <summary>Controller settings sent to the device stand-in.</summary>
    [Collection("Device")]
    public class TerminalDeviceTests
    {
        [Fact]
        public void TransType_SetsAndQueriesUploadMode()
        {
            DataTable t = new DataTable();
            foreach (string c in new[] { "TerminalNum", "tComID", "PortNum", "BaudRate", "InnerVersion" }) t.Columns.Add(c);
            frmTransType f = new frmTransType { CurrRow = t.Rows.Add(20009, "127.0.0.1", DeviceFixture.Port, "", "2201") };
            f.Show();
            TerminalControllerTests.C<RadioButton>(f, "rbUDPTCP").Checked = true;
            TerminalControllerTests.OnMessageBox(DialogResult.OK);
            TerminalControllerTests.C<Button>(f, "btnSet").PerformClick();
            // Choosing rbClose only on screen and then querying proves the mode comes back from
            // the device. The query must select rbUDPTCP again from the value btnSet stored.
            TerminalControllerTests.C<RadioButton>(f, "rbClose").Checked = true;
            TerminalControllerTests.C<Button>(f, "btnQuery").PerformClick();
            Assert.True(TerminalControllerTests.C<RadioButton>(f, "rbUDPTCP").Checked);
            f.Close();
        }

        /// <summary>
        /// Polls the grid for controller 20001 for up to 20 seconds while pumping messages, since
        /// search results arrive while the form runs. It also makes colSnr the current cell so
        /// later handlers act on that row.
        /// </summary>
        static DataGridViewRow Found(DataGridView dg)
        {
            DataGridViewRow r = null;
            for (DateTime end = DateTime.Now.AddSeconds(20); r == null && DateTime.Now < end; Application.DoEvents())
                r = dg.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Cells["colTerminalNum"].Value.ToString() == "20001");
            dg.CurrentCell = r.Cells["colSnr"];
            return r;
        }

        /// <summary>
        /// Calls the private double-click handler with event args for that row, column 0, the left
        /// button and a click count of 2.
        /// </summary>
        static void DoubleClick(MyTerminal.frmDeviceSearch f, DataGridView dg, DataGridViewRow r)
        {
            f.GetType().GetMethod("dgData_CellMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { dg, new DataGridViewCellMouseEventArgs(0, r.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
        }

        [Fact]
        public void DeviceSearch_FindsControllerConfiguresAndPicksIt()
        {
            MyTerminal.frmDeviceSearch f = new MyTerminal.frmDeviceSearch();
            f.Show();
            DataGridView dg = TerminalControllerTests.C<DataGridView>(f, "dgData");
            DataGridViewRow r = Found(dg);
            Assert.Equal("127.0.0.1", r.Cells["colDeviceIP"].Value);
            string mac = r.Cells["colDeviceMAC"].Value.ToString(), shown = null;
            // The configuration dialog opens from the double-click and blocks it, so the handler
            // is armed first. It records the MAC the dialog shows and saves without changing the
            // address.
            TerminalControllerTests.OnModal(d =>
            {
                if (!(d is frmNetDeviceConfig)) return false;
                shown = TerminalControllerTests.C<TextBox>(d, "txtMac").Text;
                // Armed inside the handler so it catches the message box that the save opens.
                TerminalControllerTests.OnMessageBox(DialogResult.OK);
                TerminalControllerTests.C<Button>(d, "btnSave").PerformClick();   // 同一地址保存
                return true;
            });
            DoubleClick(f, dg, r);                      // 双击：修改通讯配置，保存后重新搜索
            Assert.Equal(mac, shown);
            // isKanKan switches the form to picking. The row is looked up again because the save
            // triggered a new search that rebuilds the grid.
            f.isKanKan = true;
            DoubleClick(f, dg, Found(dg));              // 选取模式：双击选取
            // CurrDevice begins with terminal number, IP and port joined by commas, and only that
            // prefix is checked.
            Assert.StartsWith("20001,127.0.0.1," + DeviceFixture.Port + ",", f.CurrDevice);
        }

        [Fact]
        public void NetDeviceConfig_LogsInSetsAddressAndRestarts()
        {
            // A detached grid supplies CurrRow, with column names matching what the form reads.
            DataGridView dg = new DataGridView();
            foreach (string c in new[] { "xTerminalNum", "xIP", "xMac", "xPort", "xGateWay", "xSubNet", "xDesIP", "xDesIP2", "xDesPort" }) dg.Columns.Add(c, c);
            dg.Rows.Add("20001", "127.0.0.1", "0.1.2.3.4.5", DeviceFixture.Port, "127.0.0.1", "255.0.0.0", "127.0.0.1", "0.0.0.0", "20002");
            frmNetDeviceConfig f = new frmNetDeviceConfig { CurrRow = dg.Rows[0] };
            f.Show();
            Assert.Equal("0.1.2.3.4.5", TerminalControllerTests.C<TextBox>(f, "txtMac").Text);
            TerminalControllerTests.OnMessageBox(DialogResult.OK);
            TerminalControllerTests.C<Button>(f, "btnSave").PerformClick();      // 同一地址：不改变其他测试所用的设备
            Assert.Equal(DialogResult.OK, f.DialogResult);
        }

        [Fact]
        public void NetDeviceList_FindsSce3211AndSetsItsDataPort()
        {
            frmNetDeviceList7878 f = new frmNetDeviceList7878();
            f.Show();                                                           // timer1：广播搜索
            DataGridView dg = TerminalControllerTests.C<DataGridView>(f, "dgData");
            // Finds the first row whose device type is SCE3211. It is called again after each
            // change because a new search rebuilds the grid.
            Func<DataGridViewRow> sce = () => dg.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => "SCE3211".Equals(x.Cells["xDeviceType"].Value));
            for (DateTime end = DateTime.Now.AddSeconds(20); sce() == null && DateTime.Now < end; ) Application.DoEvents();
            dg.CurrentCell = sce().Cells["xIP"];
            Assert.Equal("1001", sce().Cells["xPort"].Value);
            TerminalControllerTests.OnModal(d =>
            {
                // Any other modal form is closed and ends the handler, so only one dialog is ever
                // answered.
                if (!(d is frmNetDeviceConfig7878)) { d.Close(); return true; }
                TerminalControllerTests.C<TextBox>(d, "txtPort").Text = "1003";   // IP 仍为 127.0.0.1
                TerminalControllerTests.OnMessageBox(DialogResult.OK);
                TerminalControllerTests.C<Button>(d, "btnSave").PerformClick();
                return true;
            });
            // The double-click is raised through reflection, and the dialog then changes only the
            // data port, from 1001 to 1003.
            f.GetType().GetMethod("dgData_DoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { dg, EventArgs.Empty });
            Assert.Equal("1003", sce().Cells["xPort"].Value);                   // 保存后重新搜索
            f.Close();
        }
    }
}
