/*
 * Drives frmMain's door, alarm, map, video, schedule, duress and first-card features through the
 * same menu clicks a user makes. Most tests seed database rows for a controller number of their
 * own, open the main window, select a node in its tree and register a When handler before clicking
 * the menu item; the handler fills and saves the form that appears. Message-box answers are queued
 * with AnswerMessageBox before the click that raises them. Afterwards the tests check the stored
 * rows and, through CommTests.Device, what the emulated controller on DeviceFixture.Port received.
 * Tests that create their own controllers delete those rows before and after running.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using Xunit;
using static IxroTia.Tests.Dialogs;
using static IxroTia.Tests.MainFormTests;

namespace IxroTia.Tests
{
    /// <summary>frmMain's door, reader and device forms, opened from their menu items with the node selected in the tree,
    /// filled and saved as a user does, against the device stand-in.</summary>
    [Collection("Device")]
    public class DoorFormsTests
    {
        /// <summary>
        /// The program's database layer, used here to seed rows and to read back what the forms
        /// stored.
        /// </summary>
        readonly ADOFactory dal = new ADOFactory();

        // Controller num (doors 1 and 2, readers R1-A … R2-B), the main window with node chosen by pick selected,
        // item clicked and the form it opens, once ready, filled by fill and closed.
        void Job(int num, Func<TreeNode, TreeNode> pick, string item, Func<Form, bool> ready, Action<Form> fill)
        {
            // The controller's tree node text is its number followed by "-门控", which is what the
            // Node lookup below searches for.
            AddController(num, "门控");
            // Readers are deleted first so that a rerun doesn't double them. Then door 2 and four
            // readers are added, R1-A/R1-B for door 1 and R2-A/R2-B for door 2.
            dal.ExecSQL(new[] { "Delete from sReader Where TerminalNum = " + num, "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(" + num + ",2,'二门')",
                "Insert into sReader(TerminalNum,ReaderNum,ReaderName) Values(" + num + ",'R1-A','进1')", "Insert into sReader(TerminalNum,ReaderNum,ReaderName) Values(" + num + ",'R1-B','出1')",
                "Insert into sReader(TerminalNum,ReaderNum,ReaderName) Values(" + num + ",'R2-A','进2')", "Insert into sReader(TerminalNum,ReaderNum,ReaderName) Values(" + num + ",'R2-B','出2')" });
            // Disposing the main window at the end of the block keeps later tests from finding it
            // through Application.OpenForms.
            using (frmMain f = OpenMain())
            {
                // pick chooses the node: n => n keeps the controller itself, n.Nodes[0] is the
                // first door and n.Nodes[1] the second.
                Get<TreeView>(f, "tvData").SelectedNode = pick(Node(f, num + "-门控"));
                // Registered before the click so it is in place when the form appears; it fills
                // the form and then closes it.
                When(ready, d => { fill(d); d.Close(); });
                Get<ToolStripMenuItem>(f, item).PerformClick();
                // The main window must be enabled again once the opened form has closed.
                Assert.True(f.Enabled);
            }
        }

        /// <summary>
        /// Rows[0] throws on an empty result, so a missing row fails the test there.
        /// </summary>
        DataRow Row(string sql) { return dal.GetDataSet(sql).Tables[0].Rows[0]; }

        /// <summary>
        /// Buttons are found by their private field names, not by their text.
        /// </summary>
        static void Click(Form d, string button) { Get<Button>(d, button).PerformClick(); }

        [Fact]
        public void Duress_SavesTheCardForItsReader_AndDownloadsIt()
        {
            // Removes the card left by an earlier run so that btnNew adds it afresh.
            dal.ExecSQL("Delete from mDuressCard Where CardID = '00123456'");
            // Waits until the form's tree has been filled, because the reader checkbox below is
            // reached through it.
            Job(23001, n => n, "mnuDuress", d => d is Terminal.frmDuress && Get<TreeView>(d, "tvData").Nodes.Count > 0, d =>
            {
                // The typed "123456" is stored as "00123456", padded to eight digits.
                When(i => i is Tools.frmInputBox, i => { i.Controls.Find("txtInput", true)[0].Text = "123456"; i.DialogResult = DialogResult.OK; });
                Click(d, "btnNew");
                Get<ListBox>(d, "lstDuressCard").SelectedItem = "00123456";
                // Checks the first child of the first door under 23001; the stored MemberValue
                // below reads "23001-0".
                Get<TreeView>(d, "tvData").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "23001-门控").Nodes[0].Nodes[0].Checked = true;
                AnswerMessageBox("Yes", "OK");          // download now, then 下载完成
                Click(d, "btnSave");
            });
            DataRow r = Row("Select * from mDuressCard Where CardID = '00123456'");
            Assert.Equal("23001-0", r["MemberValue"]);
            Assert.Equal(1, Convert.ToInt32(r["dFlag"]));   // set once every reader acknowledged 0x77
        }

        [Fact]
        public void WarnSetting_OnTheDoorNode_StoresDoorControllerAndReaderAlarms()
        {
            // The first door node is door 1, which is the DoorNum the assertion below reads.
            Job(23002, n => n.Nodes[0], "mnuWarnSetting", d => d is Terminal.frmWarnSet, d =>
            {
                // The chained assignment ticks both boxes.
                Get<CheckBox>(d, "chkDoorOpenTooLong").Checked = Get<CheckBox>(d, "chkBreachWarn").Checked = true;
                Get<NumericUpDown>(d, "mupOpenDoorTooLong").Value = 45;
                Get<NumericUpDown>(d, "mupWarnTime").Value = 20;
                AnswerMessageBox("OK");
                Click(d, "btnSave");
            });
            Assert.Equal(45, Convert.ToInt32(Row("Select DoorOpenTooLong from sDoor Where DoorOpenTooLongFlag = 1 And DoorNum = 1 And TerminalNum = 23002")[0]));
            Assert.Equal(20, Convert.ToInt32(Row("Select WarnTime from sTerminal Where TerminalNum = 23002")[0]));
            // Breach alarms land on both readers of door 1 (R1-A and R1-B), hence 2 rows.
            Assert.Equal(2, dal.GetDataSet("Select * from sReader Where BreachWarn = 1 And ReaderNum Like 'R1-%' And TerminalNum = 23002").Tables[0].Rows.Count);
        }

        [Fact]
        public void EditDoor_OnTheSecondDoor_StoresDoorAndReader_AndSendsThemToTheController()
        {
            // The second door node maps to DoorNum 2 and to reader R2-A in the assertions.
            Job(23003, n => n.Nodes[1], "mnuEditDoor", d => d is Terminal.frmTerminalAdvance, d =>
            {
                Get<TextBox>(d, "txtDoorName").Text = "后门";
                Get<TextBox>(d, "txtReaderName1").Text = "刷卡进";
                Get<TextBox>(d, "txtForceWarnPwd").Text = "123456";
                // 3.5 seconds is stored as 35 tenths in DoorDelay.
                Get<NumericUpDown>(d, "mupDelay").Value = 3.5m;
                AnswerMessageBox("Yes");                 // sync the controller now
                Click(d, "btnSave");
            });
            Assert.Equal(35, Convert.ToInt32(Row("Select DoorDelay from sDoor Where DoorName = '后门' And DoorNum = 2 And TerminalNum = 23003")[0]));
            Assert.Equal("刷卡进", Row("Select ReaderName from sReader Where ReaderNum = 'R2-A' And TerminalNum = 23003")[0]);
            Assert.Equal("0111", CommTests.Device(0x40, 1, 23003));   // door index 1: 35 tenths, sent as 35 * 5 / 10
        }

        [Fact]
        public void ElecMap_SavesTheMapWithADoorPoint_ThePointOpensTheDoor()
        {
            // Removes the map and its points from an earlier run.
            dal.ExecSQL(new[] { "Delete from mMap Where MapName = '一楼'", "Delete from mMapDot Where MapName = '一楼'" });
            Job(23004, n => n, "mnuElecMap", d => d is Terminal.frmElecMap, d =>
            {
                // The controller list comes up when the map form opens; ticking the group, the
                // controller and its first door puts that door into the map's choices.
                When(l => l is Terminal.frmTerminalList && Get<TreeView>(l, "tvData").Nodes.Count > 0, l =>
                {
                    TreeNode t = Get<TreeView>(l, "tvData").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "23004-门控");
                    t.Parent.Checked = t.Checked = t.Nodes[0].Checked = true;
                    Click(l, "btnOk");
                });
                // "No" leaves the point without a label.
                AnswerMessageBox("No");                  // a point without label
                Get<ToolStripMenuItem>(d, "tmAddDoor").PerformClick();
                When(i => i is Tools.frmInputBox, i => { i.Controls.Find("txtInput", true)[0].Text = "一楼"; i.DialogResult = DialogResult.OK; });
                AnswerMessageBox("Yes", "OK");
                Get<ToolStripMenuItem>(d, "tmSaveMap").PerformClick();
                // Single also proves that exactly one point was placed.
                PictureBox point = Get<Panel>(d, "plMap").Controls.OfType<PictureBox>().Single();
                // Calls the private mouse-down handler directly, as a right press at (5, 5) on the
                // point would, so that tmOpenDoor acts on that point.
                typeof(Terminal.frmElecMap).GetMethod("ComponentsMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { point, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                AnswerMessageBox("OK");
                Get<ToolStripMenuItem>(d, "tmOpenDoor").PerformClick();
            });
            Assert.NotNull(Row("Select ImageData from mMap Where MapName = '一楼'")[0] as byte[]);
            Assert.Equal(1, Convert.ToInt32(Row("Select DoorNum from mMapDot Where TerminalNum = 23004 And MapName = '一楼'")[0]));
            // The open-door command must have reached the controller.
            Assert.Equal("01", CommTests.Device(0x37, 0, 23004));
        }

        [Fact]
        public void VideoCard_AddsAModuleOnTheSerialPortToTheController()
        {
            // The form keeps its modules through SQLDAL (the SQL Server database), which must know the controller.
            SQLDAL.SQLFactory sql = new SQLDAL.SQLFactory();
            sql.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 23005", "Delete from mVideoCard Where TerminalNum = 23005",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum) Values(23005,'视频控制器','127.0.0.1',20001)" });
            Job(23005, n => n, "tmVideoCard", d => d is Terminal.frmVideoCard, d =>
            {
                TreeView tv = Get<TreeView>(d, "tvDevice");
                // The tree node is keyed "T" plus the terminal number; its bounds give a point to
                // click.
                System.Drawing.Rectangle b = tv.Nodes.Find("T23005", true)[0].Bounds;
                // Invokes the private MouseUp handler with a left click 2 px inside the node.
                typeof(Terminal.frmVideoCard).GetMethod("tvDevice_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { tv, new MouseEventArgs(MouseButtons.Left, 1, b.X + 2, b.Y + 2, 0) });
                Get<TextBox>(d, "txtDeviceName").Text = "大厅摄像";
                AnswerMessageBox("OK");
                Click(d, "btnSave");
            });
            DataRow r = sql.GetDataSet("Select * from mVideoCard Where TerminalNum = 23005").Tables[0].Rows[0];
            Assert.Equal("大厅摄像", r["DeviceName"]);
            // 3 matches COM3, the serial port the fixture provides.
            Assert.Equal(3, Convert.ToInt32(r["ComID"]));
        }

        [Fact]
        public void EditDoor_OfANewControllerWithoutDuressCode_SendsTheDoorSettings()
        {
            // Clears all of controller 23006 so that frmTerminal7878 inserts it, with its doors,
            // as new.
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 23006", "Delete from sDoor Where TerminalNum = 23006", "Delete from sReader Where TerminalNum = 23006" });
            Terminal.frmTerminal7878 t = new Terminal.frmTerminal7878();     // 新增控制器 (its doors as it inserts them)
            t.Show();
            // The controller is added through the form's own fields, not by SQL.
            Get<TextBox>(t, "txtTerminalNum").Text = "23006";
            Get<TextBox>(t, "txtTerminalName").Text = "新门";
            Get<Control>(t, "txtIP").Text = "127.0.0.1";
            Get<TextBox>(t, "txtPortNum").Text = DeviceFixture.Port.ToString();
            AnswerMessageBox("OK");
            Click(t, "btnSave");
            using (frmMain f = OpenMain())
            {
                // Node 0 of the new controller is its first door.
                Get<TreeView>(f, "tvData").SelectedNode = Node(f, "23006-新门").Nodes[0];
                // The delay is set to 4 seconds, and "Yes" answers the prompt to sync the
                // controller.
                When(d => d is Terminal.frmTerminalAdvance, d => { Get<NumericUpDown>(d, "mupDelay").Value = 4; AnswerMessageBox("Yes"); Click(d, "btnSave"); d.Close(); });
                Get<ToolStripMenuItem>(f, "mnuEditDoor").PerformClick();
                Assert.True(f.Enabled);
            }
            Assert.Equal("0014", CommTests.Device(0x40, 0, 23006));     // door index 0: 40 tenths, sent as 40 * 5 / 10
            // Removes the controller again so that it doesn't appear in other tests' trees.
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 23006", "Delete from sDoor Where TerminalNum = 23006", "Delete from sReader Where TerminalNum = 23006" });
        }

        [Fact]
        public void EditDoor_OnAnElevatorFloor_SendsTheFloorSettings()
        {
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 23009", "Delete from sDoor Where TerminalNum = 23009" });
            // Opened directly, with its settings passed through the form's public fields.
            Terminal.frmElevator t = new Terminal.frmElevator { terminalNum = 23009, terminalName = "电梯", terminalIP = "127.0.0.1", portNum = DeviceFixture.Port, listenPortNum = 20002, innerVersion = "8501", userName = "admin", userPwd = "admin" };
            t.Show();
            Get<NumericUpDown>(t, "nudUp").Value = 2;            // 电梯控制器：楼层存为门
            AnswerMessageBox("OK");
            Click(t, "btnSave");
            Terminal.frmTerminalAdvance a = new Terminal.frmTerminalAdvance { TerminalNum = 23009, DoorNum = 1 };   // 修改门信息 on the first floor
            // Matches only this instance, so no other form that opens takes the handler.
            When(d => d == a, d => { Get<NumericUpDown>(d, "mupDelay").Value = 4; AnswerMessageBox("Yes"); Click(d, "btnSave"); d.Close(); });
            // ShowDialog returns once the handler has saved and closed the form.
            a.ShowDialog();
            // Same delay of 4 as for the new door controller, so the same "0014" reply is
            // expected.
            Assert.Equal("0014", CommTests.Device(0x40, 0, 23009));
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 23009", "Delete from sDoor Where TerminalNum = 23009" });
        }

        [Fact]
        public void OftenSetting_FromTheMenu_StoresTheScheduleForTheSelectedDoor()
        {
            // Rows under terminal 0 are cleared too, along with those of this controller.
            dal.ExecSQL("Delete from mDoorOftenStatus Where TerminalNum In (0,23007)");
            Job(23007, n => n.Nodes[1], "mnuOftenSetting", d => d is Terminal.frmOftenList, d =>
            {
                // The schedule runs from 08:00 to 18:00 today, with the first weekday box ticked.
                Get<DateTimePicker>(d, "dtpStart").Value = DateTime.Today.AddHours(8);
                Get<DateTimePicker>(d, "dtpEnd").Value = DateTime.Today.AddHours(18);
                Get<CheckBox>(d, "chkWeek1").Checked = true;
                Click(d, "btnAdd");
            });
            Assert.Equal(4, Convert.ToInt32(Row("Select DoorNumCmb from mDoorOftenStatus Where TerminalNum = 23007")[0]));   // 2号门 01 常开
            // Removes the schedule so that reruns start empty.
            dal.ExecSQL("Delete from mDoorOftenStatus Where TerminalNum = 23007");
        }

        [Fact]
        public void FirstCard_SavesTheCardForTheDoor_AndSyncsTheController()
        {
            AddController(23008, "首卡");
            // Seeds a department and one employee whose card is the one the assertions look up.
            dal.ExecSQL(new[] { "Delete from sEmployee Where Account = 231", "Delete from mWarrant Where TerminalNum = 23008", "Delete from sDepartment Where DepartmentID = '001'",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID) Values('001','总部','000',1)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status,ActiveDate) Values(231,'F1','首卡人','001','0000000000231001','N','2030-12-31')" });
            // Sends 0x12 first, as DownloadWarrantThenReadItBack does before its download, so that
            // the later 0x3B read is expected to give the same "00010000".
            CommTests.Device(0x12, 0, 23008);
            using (frmMain f = OpenMain())
            {
                // The employee list is handled one level down, because btnAddEmployee opens it
                // from inside the first-card form.
                When(d => d is Controller.frmFirstCard && Get<TreeView>(d, "tvData").Nodes.Count > 0, d =>
                {
                    When(l => l is Account.frmEmployeeList, l =>
                    {
                        // Employee nodes carry "Account-CardID" in their Tag.
                        Get<TreeView>(l, "tvData").Nodes[0].Nodes.Cast<TreeNode>().Single(n => "231-0000000000231001".Equals(n.Tag)).Checked = true;
                        Click(l, "btnOK");
                    });
                    Click(d, "btnAddEmployee");
                    TreeView tv = Get<TreeView>(d, "tvData");
                    // Selects the first door under 23008, the door the first card is saved for.
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "23008-首卡").Nodes[0];
                    AnswerMessageBox("Yes");                 // 立即同步权限
                    Click(d, "btnFirstCard");
                });
                Get<ToolStripMenuItem>(f, "mnuFirstCard").PerformClick();
                Assert.True(f.Enabled);
            }
            // dFlag 1 shows that the first-card right was sent to the controller.
            Assert.Equal(1, Convert.ToInt32(Row("Select dFlag from mWarrant Where FirstCard = 1 And CardID = '0000000000231001' And TerminalNum = 23008")[0]));
            Assert.Equal("00010000", CommTests.Device(0x3B, 0, 23008));
            // Removes the seeded employee and its rights after the run.
            dal.ExecSQL(new[] { "Delete from sEmployee Where Account = 231", "Delete from mWarrant Where TerminalNum = 23008" });
        }
    }
}
