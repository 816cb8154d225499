/*
 * Runs frmMain's other menu jobs end to end. Each test seeds rows, arms When handlers for the
 * chain of dialogs a click opens, clicks the menu item, and then reads the stored result with
 * Value. Handlers are nested: the outer form's action arms the handler for the next form before
 * clicking the button that opens it, because each click blocks until its dialog closes. Some tests
 * also query the controller through CommTests.Device to check what was sent to it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using Xunit;
using static IxroTia.Tests.Dialogs;
using static IxroTia.Tests.MainFormTests;

namespace IxroTia.Tests
{
    /// <summary>frmMain's remaining jobs (edition 7878), each from its menu item with the controller selected or checked in the tree,
    /// its form filled and saved; then the database rows or the device stand-in's state.</summary>
    [Collection("Device")]
    public class MainJobsTests
    {
        readonly ADOFactory dal = new ADOFactory();

        /// <summary>
        /// Returns the first column of the first row and throws when the query returns no rows.
        /// </summary>
        object Value(string sql) { return dal.GetDataSet(sql).Tables[0].Rows[0][0]; }

        [Fact]
        public void ImportData_ReadsTheFileIntomData()
        {
            // The import file is a fresh temporary file whose first line carries the controller
            // number after "@".
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "@24001,3", "1,00000000AB12CD00000000659EDB5E80" });   // card 00AB12CD, 2025-06-15 13:45:30, reader 2
            dal.ExecSQL("Delete from mData Where TerminalNum = 24001");
            using (frmMain f = OpenMain())
            {
                When(d => d is Tools.frmImportData, d =>
                {
                    // The file dialog is found by type name; the path goes into its editable
                    // combo, the plain ComboBox with DropDown style, and then its accept button is
                    // clicked.
                    When(o => o.GetType().Name == "DialogForm", o =>
                    {
                        o.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)o.AcceptButton).PerformClick();
                    });
                    Get<Button>(d, "btnOpenFile").PerformClick();
                    // Importing shows two message boxes in turn: this handler answers the first
                    // and arms an answer for the second.
                    When(b => b.GetType().Name == "MessageBoxForm", b => { b.Controls.OfType<Button>().First(x => x.Text == "OK").PerformClick(); AnswerMessageBox("OK"); });
                    Get<Button>(d, "btnImport").PerformClick();
                    // Closing the import form is what lets the mnuImportData click return.
                    d.Close();
                });
                Get<ToolStripMenuItem>(f, "mnuImportData").PerformClick();
            }
            // The || operator joins the columns into one string, so a single Value call checks
            // card, door and time together.
            Assert.Equal("00AB12CD 2 2025-06-15 13:45:30", Value("Select CardID || ' ' || DoorNum || ' ' || sDateTime from mData Where TerminalNum = 24001"));
        }

        [Fact]
        public void ExpandTimeSetting_NewZoneForTheChosenController()
        {
            AddController(24002, "扩展时段");
            dal.ExecSQL("Delete from sTimeAreaExpand Where TerminalNum = 24002");
            using (frmMain f = OpenMain())
            {
                When(d => d is Controller.frmExpandTimeList, d =>
                {
                    When(s => s is Controller.frmExpandTimeSet, s =>
                    {
                        // Waits until the list's timer1 has stopped, so the tree is read only once
                        // the form is no longer busy with that timer.
                        When(l => l is Terminal.frmTerminalList && !Get<Timer>(l, "timer1").Enabled, l =>
                        {
                            TreeView tv = Get<TreeView>(l, "tvData");
                            // The controller is searched among the children of the first top-level
                            // node.
                            tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("24002-"));
                            Get<Button>(l, "btnOk").PerformClick();
                        });
                        Get<Button>(s, "btnSelect").PerformClick();
                        Get<DateTimePicker>(s, "dtpArea11").Text = "08:00";
                        Get<DateTimePicker>(s, "dtpArea12").Text = "12:00";
                        Get<Button>(s, "btnSave").PerformClick();
                    });
                    Get<ToolStripMenuItem>(d, "mnuNewTime").PerformClick();
                    // After the save the list must show exactly one zone row for 24002, before
                    // Cancel closes it.
                    Assert.Equal(1, Get<DataGridView>(d, "dgData").Rows.Cast<DataGridViewRow>().Count(r => "24002".Equals(r.Cells["TerminalNum"].Value + "")));
                    Get<Button>(d, "btnCancel").PerformClick();
                });
                Assert.True(Get<ToolStripMenuItem>(f, "mnuExpandTimeSetting").Available);     // sTimeAreaExpand exists
                Get<ToolStripMenuItem>(f, "mnuExpandTimeSetting").PerformClick();
                Assert.True(f.Enabled);
            }
            // Expects TimeNum 128 and the first interval exactly as entered.
            Assert.Equal("128 08:00-12:00", Value("Select TimeNum || ' ' || TimeArea11 from sTimeAreaExpand Where TerminalNum = 24002"));
        }

        [Fact]
        public void PersonGroup_SavesTheChosenPeople()
        {
            // All departments are replaced by '001', which both employees reference.
            dal.ExecSQL(new[] { "Delete from sDepartment", "Delete from sEmployee Where Account In (241,242)", "Delete from sGroup Where GroupName = '夜班'",
                "Insert into sDepartment(DepartmentID,DepartmentName,ParentID,iDepartmentID) Values('001','总部','000',1)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(241,'G1','甲','001','00240001','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(242,'G2','乙','001','00240002','N')" });
            using (frmMain f = OpenMain())
            {
                // As with the terminal list, the group form is used only after its timer1 has
                // stopped.
                When(d => d is Controller.frmGroup && !Get<Timer>(d, "timer1").Enabled, d =>
                {
                    When(l => l is Account.frmEmployeeList, l =>
                    {
                        // Checks each child of the first root whose Tag starts with "24", which
                        // selects accounts 241 and 242.
                        foreach (TreeNode n in Get<TreeView>(l, "tvData").Nodes[0].Nodes)
                            n.Checked = n.Tag.ToString().StartsWith("24");
                        Get<Button>(l, "btnOK").PerformClick();
                    });
                    Get<Button>(d, "btnGetEmployee").PerformClick();
                    Get<ComboBox>(d, "cmbGroup").Text = "夜班";
                    AnswerMessageBox("OK");
                    Get<Button>(d, "btnSave").PerformClick();
                    d.Close();
                });
                Get<ToolStripMenuItem>(f, "mnuPersonGroup").PerformClick();
            }
            // The members are stored as a comma-separated list of accounts.
            Assert.Equal("241,242", Value("Select GroupMember from sGroup Where GroupName = '夜班'"));
        }

        [Fact]
        public void TimePoints_SavedAndSentToTheController()
        {
            AddController(24003, "时间点");
            using (frmMain f = OpenMain())
            {
                Get<TreeView>(f, "tvData").SelectedNode = Node(f, "24003-时间点");
                When(d => d is Controller.frmTimeSet78786, d =>
                {
                    // A chained assignment enables both interval 1 and weekday 1.
                    Get<CheckBox>(d, "chkArea1").Checked = Get<CheckBox>(d, "chkWeek1").Checked = true;
                    Get<DateTimePicker>(d, "dtpArea11").Text = "08:30";
                    Get<DateTimePicker>(d, "dtpArea12").Text = "17:30";
                    AnswerMessageBox("OK");                          // 下载完成！
                    Get<Button>(d, "btnSave").PerformClick();
                });
                Get<ToolStripMenuItem>(f, "tsInstepTime").PerformClick();
            }
            Assert.Equal("08:30-17:30 1", Value("Select sTime1 || '-' || eTime1 || ' ' || Week1 from sTimeArea Where TerminalNum = 24003"));
            // The controller's reply for 24003 must start with the two times as HHmm digits,
            // followed by eight zeros.
            Assert.StartsWith("08301730" + "00000000", CommTests.Device(0x06, 0, 24003));
        }

        [Fact]
        public void TeamCopy_ThenPasteOnAnotherController()
        {
            AddController(24004, "组队源");
            AddController(24005, "组队目标");
            dal.ExecSQL(new[] { "Delete from mOpenDoorTeam2014 Where TerminalNum In (24004,24005)",
                "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime) Values(3,24004,'241','00240001','242','00240002','2025-01-01 08:00','2025-12-31 18:00')" });
            using (frmMain f = OpenMain())
            {
                TreeView tv = Get<TreeView>(f, "tvData");
                tv.SelectedNode = Node(f, "24004-组队源");
                // Copy takes the team rows of the selected controller; paste writes them to
                // whichever controller is selected at that moment.
                Get<ToolStripMenuItem>(f, "tmTeamCopy").PerformClick();
                tv.SelectedNode = Node(f, "24005-组队目标");
                // "No" declines viewing the result, so paste ends without opening the team form.
                AnswerMessageBox("No");                               // 粘贴完成，需要现在查看结果吗？
                Get<ToolStripMenuItem>(f, "tmTeamPaste").PerformClick();
            }
            // The pasted row keeps TeamID and both accounts, with isCopy 0.
            Assert.Equal("3 241 242 0", Value("Select TeamID || ' ' || Account1 || ' ' || Account2 || ' ' || isCopy from mOpenDoorTeam2014 Where TerminalNum = 24005"));
        }

        [Fact]
        public void DeleteAllSelected_RemovesOnlyTheCheckedControllers()
        {
            AddController(24006, "勾选删除");
            AddController(24007, "不勾选");
            using (frmMain f = OpenMain())
            {
                TreeNode node = Node(f, "24006-勾选删除");
                // Both the controller node and its parent are checked before the delete.
                node.Checked = node.Parent.Checked = true;
                AnswerMessageBox("OK");
                Get<ToolStripMenuItem>(f, "mnuDeleteAllSelectedTerminal").PerformClick();
                Assert.Null(Node(f, "24006-勾选删除"));
            }
            Assert.Equal(0L, Value("Select Count(*) from sTerminal Where TerminalNum = 24006"));
            // The unchecked controller keeps its door row.
            Assert.Equal(1L, Value("Select Count(*) from sDoor Where TerminalNum = 24007"));
        }

        [Fact]
        public void TeamPaste_ThenAddAndSync_KeepsThePastedTeam_AndSendsTheMembersCards()
        {
            AddController(24008, "组队源");
            AddController(24009, "组队目标");
            dal.ExecSQL(new[] { "Delete from mOpenDoorTeam2014 Where TerminalNum In (24008,24009)", "Delete from sEmployee Where Account In (243,244)",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(243,'T1','丙','001','0000000000123456','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(244,'T2','丁','001','0000000000ABCDEF','N')",
                "Insert into mOpenDoorTeam2014(TeamID,TerminalNum,Account1,CardID1,Account2,CardID2,sTime,eTime,dFlag) Values(0,24008,'243','0000000000123456','244','0000000000ABCDEF','2025-01-01 08:00','2025-12-31 18:00',1)" });
            // This call empties the team table held by the controller for 24009.
            CommTests.Device(0x89, 0, 24009);                          // empty team table
            using (frmMain f = OpenMain())
            {
                TreeView tv = Get<TreeView>(f, "tvData");
                tv.SelectedNode = Node(f, "24008-组队源");
                Get<ToolStripMenuItem>(f, "tmTeamCopy").PerformClick();
                tv.SelectedNode = Node(f, "24009-组队目标");
                // Answering "Yes" after the paste opens the team form, which this handler fills,
                // adds to and syncs.
                When(d => d is Terminal7202.frmTeamSet, d =>
                {
                    // Values are "account-cardID", so this second team puts 244 first.
                    Get<ComboBox>(d, "cmbEmployee1").SelectedValue = "244-0000000000ABCDEF";
                    Get<ComboBox>(d, "cmbEmployee2").SelectedValue = "243-0000000000123456";
                    Get<Button>(d, "btnAdd").PerformClick();
                    Get<Button>(d, "btnSync").PerformClick();
                    d.Close();
                });
                AnswerMessageBox("Yes");                               // 粘贴完成，需要现在查看结果吗？
                Get<ToolStripMenuItem>(f, "tmTeamPaste").PerformClick();
                Assert.True(f.Enabled);
            }
            // The pasted team 0 must survive the add, and the added team gets TeamID 1 with 244
            // first.
            Assert.Equal("0 243,1 244", Value("Select Group_Concat(TeamID || ' ' || Account1) from (Select * from mOpenDoorTeam2014 Where TerminalNum = 24009 Order by TeamID)"));
            // Each entry holds the team index followed by the last six hex digits of each card,
            // for example 0000000000123456 giving 123456.
            Assert.StartsWith("00123456ABCDEF", CommTests.Device(0x84, 0, 24009));
            Assert.StartsWith("01ABCDEF123456", CommTests.Device(0x84, 1, 24009));
            // Removes the team and employee rows this test added.
            dal.ExecSQL(new[] { "Delete from mOpenDoorTeam2014 Where TerminalNum In (24008,24009)", "Delete from sEmployee Where Account In (243,244)" });
        }
    }
}
