/*
 * Tests the live monitoring console against controller 27001, which the constructor resets in the
 * database and configures on the device through DeviceFixture.Type commands before each test.
 * OnConsole opens frmMain, arms a When for the visible console, selects only 27001, runs the
 * test's job, and closes the console so the menu click returns. Any exception from the job is kept
 * and rethrown once the window is disposed, so that it fails the test rather than the timer tick.
 * Monitor starts watching and waits for the UDP client before asking the device for a record, and
 * Until pumps messages while waiting for the grid to fill.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static IxroTia.Tests.Dialogs;

namespace IxroTia.Tests
{
    /// <summary>The live monitoring console frmProfController (实时监控), opened from frmMain's menu, on network controller
    /// 27001 (two doors, listen port 27011; its second digit 7 makes the stand-in answer 0x51 with the 1 the console reads).</summary>
    [Collection("Device")]
    public class ProfControllerTests
    {
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public ProfControllerTests()
        {
            // The employee's CardID ends in 27A001, the card the tests later send in each record.
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 27001", "Delete from sDoor Where TerminalNum = 27001",
                "Delete from mData Where TerminalNum = 27001", "Delete from sEmployee Where Account = 27001",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,ListenPortNum,InnerVersion) Values(27001,'监控','127.0.0.1'," + DeviceFixture.Port + ",27011,'2201')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(27001,1,'正门')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,CardID,CardType) Values(27001,'E27001','王监控','000000000027A001','1')" });
            DeviceFixture.Type("27001 push 27011");   // the controller pushes its swipes to the console's port,
            DeviceFixture.Type("27001 93 00");        // over UDP (push mode 0)
        }

        // Opens the console from the menu, shows the network controllers with 27001 alone selected, runs job, closes it.
        static void OnConsole(Action<Form> job)
        {
            // Holds the job's failure until after the using block, because an exception thrown
            // inside the timer's action would not reach the test.
            Exception error = null;
            using (frmMain f = OpenMain())
            {
                MainFormTests.When(d => d.Name == "frmProfController" && d.Visible, d =>
                {
                    try
                    {
                        Get<RadioButton>(d, "rb2").Checked = true;
                        // Item text starts with the number and a line break, so the prefix
                        // "27001\r\n" does not also match a number such as 270011.
                        foreach (ListViewItem i in Get<ListView>(d, "lvTerminal").Items) i.Selected = i.Text.StartsWith("27001\r\n");
                        job(d);
                    }
                    catch (Exception e) { error = e; }
                    d.Close();
                });
                Get<ToolStripMenuItem>(f, "mnuProfController").PerformClick();
            }
            // Wraps the job's exception so that its original stack trace is kept as the inner
            // exception.
            if (error != null) throw new Exception("in the console", error);
        }

        static bool Until(Func<bool> done)
        {
            // Polls up to 100 times, 50 ms apart, which is about five seconds. DoEvents lets the
            // console handle received data between checks, and the result is the last check of
            // done.
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            return done();
        }

        static string Cell(Form d, string column)
        {
            // Reads the newest grid row; appending "" turns a null cell into an empty string.
            return Get<DataGridView>(d, "dgData").Rows.Cast<DataGridViewRow>().Last().Cells[column].Value + "";
        }

        // 实时监控 on, then a swipe at the controller; the console waits for its UDP listener before the swipe is made.
        static void Monitor(Form d, string swipe)
        {
            Get<Button>(d, "btnWatchIntime").PerformClick();
            // A non-null private udpclient field means the console is listening, so the record
            // requested next will not arrive too early.
            Assert.True(Until(() => Get<System.Net.Sockets.UdpClient>(d, "udpclient") != null));
            DeviceFixture.Type("27001 record " + swipe);
        }

        [Fact]
        public void Swipe_PushedWhileMonitoring_ShowsPersonAndDoor_StoredInmData()
        {
            // Reset in finally, because the setting outlives this test.
            dal.ExecSQL("Update sSystemPara Set enToDatabase = 1, DatabaseName = 'mData'");   // 系统设置: keep monitored swipes in mData
            string[] row = null;
            try
            {
                OnConsole(d =>
                {
                    Monitor(d, "27A001 2025-06-15 13:45:30 0 0");
                    Assert.True(Until(() => Get<DataGridView>(d, "dgData").Rows.Count > 0));
                    row = new[] { "CardID", "EmployeeID", "EmployeeName", "DoorName", "SignTime" }.Select(c => Cell(d, c)).ToArray();
                    Get<Button>(d, "btnWatchIntime").PerformClick();
                });
            }
            finally { dal.ExecSQL("Update sSystemPara Set enToDatabase = 0, DatabaseName = 'mDataTemp'"); }
            // The door column shows controller name and door name, followed by the direction.
            Assert.Equal(new[] { "000000000027A001", "E27001", "王监控", "监控-正门（进门）", "2025-06-15 13:45:30" }, row);
            System.Data.DataRow r = dal.GetDataSet("Select * from mData Where TerminalNum = 27001").Tables[0].Rows[0];
            // The stored row keeps the full card number and links the swipe to door 1 and account
            // 27001.
            Assert.Equal(new object[] { "000000000027A001", new DateTime(2025, 6, 15, 13, 45, 30), 1, 27001 }, new[] { r["CardID"], r["sDateTime"], Convert.ToInt32(r["DoorNum"]), Convert.ToInt32(r["Account"]) });
        }

        [Fact]
        public void Swipe_PushedOverTcp_ShownToo()
        {
            // Overrides the push mode the constructor set, for this test only.
            DeviceFixture.Type("27001 93 01");   // push mode 1: TCP
            string card = null;
            OnConsole(d =>
            {
                Monitor(d, "27A001 2025-06-15 13:45:30 0 0");
                Assert.True(Until(() => Get<DataGridView>(d, "dgData").Rows.Count > 0));
                card = Cell(d, "CardID") + Cell(d, "EmployeeName");
                Get<Button>(d, "btnWatchIntime").PerformClick();
            });
            Assert.Equal("000000000027A001王监控", card);
        }

        [Fact]
        public void OpenOuterDoor_DeviceDoorOne_Opens_StatusQueryShowsIt()
        {
            DeviceFixture.Type("27001 B2");   // reset: doors shut
            string opened = null, status = null;
            OnConsole(d =>
            {
                Get<Panel>(d, "plControl").Visible = true;   // the door buttons, which editions 2009 and 0801 show
                MainFormTests.AnswerMessageBox("Yes");
                Get<Button>(d, "button2").PerformClick();    // 开外门
                // Both cells of the newest row are joined, so the employee name is expected to be
                // empty and only the status text to remain.
                opened = Cell(d, "EmployeeName") + Cell(d, "OperaStatus");
                MainFormTests.AnswerMessageBox("Yes");
                Get<Button>(d, "button7").PerformClick();    // 门磁状态查询
                status = Cell(d, "OperaStatus");
            });
            Assert.Equal("远程开门成功！", opened);
            // The device's answer to 0x37 for index 0 must be "01" after the door was opened.
            Assert.Equal("01", CommTests.Device(0x37, 0, 27001));
            Assert.StartsWith("1号门：开启  1号锁：关闭  2号门：关闭", status);
        }

        [Fact]
        public void SwipeAskingConfirmation_ConfirmedFromConsole_ControllerAnswers()
        {
            string asked = null, status = null;
            OnConsole(d =>
            {
                Monitor(d, "27A001 2025-06-15 13:45:30 1 39");   // reader 1-B, event 39: asks the console to confirm
                Assert.True(Until(() => Get<Panel>(d, "plConfirm").Visible));
                asked = Get<Label>(d, "lblConfirm").Text;
                // The status is read from the newest grid row right after the click.
                Get<Button>(d, "btnConfirm").PerformClick();      // sends 0x52 to the controller
                status = Cell(d, "OperaStatus");
                Get<Button>(d, "btnWatchIntime").PerformClick();
            });
            Assert.Equal("【王监控】请求确认通过！", asked);
            Assert.Equal("请求已被确认！", status);
        }

        [Fact]
        public void Deadline_SwipeOutsideTheCardsHours_ShownAsNoRight()
        {
            // The card is allowed from 08:00 to 12:00 only, so the 09:10 swipe is inside its hours
            // and the 13:45:30 swipe is outside them.
            dal.ExecSQL(new[] { "Update sSystemPara Set enDeadline = 1", "Delete from mDeadline Where CardID = '000000000027A001'",
                "Insert into mDeadline(Account,CardID,TerminalNum,DoorNum,StartDate,EndDate,TimeArea) Values(27001,'000000000027A001',27001,1,'2000-01-01','2099-12-31','08:00-12:00')" });
            string[] shown = null;
            try
            {
                OnConsole(d =>
                {
                    Monitor(d, "27A001 2025-06-15 09:10:00 0 0");
                    DeviceFixture.Type("27001 record 27A001 2025-06-15 13:45:30 0 0");
                    DataGridView g = Get<DataGridView>(d, "dgData");
                    // Waits until both records are shown, in the order they were sent.
                    Assert.True(Until(() => g.Rows.Count == 2));
                    shown = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OperaStatus"].Value + "").ToArray();
                    Get<Button>(d, "btnWatchIntime").PerformClick();
                });
            }
            finally { dal.ExecSQL("Update sSystemPara Set enDeadline = 0"); }
            // The first row shows the text ParseOperaCode gives for code 0, and the second shows
            // the no-right message.
            Assert.Equal(new[] { new gFunction.Trade().ParseOperaCode(0), "卡无权，已过有效期" }, shown);
        }

        [Fact]
        public void SpecialMode_SetFromTheControllersMenu_WorkModeQueryReadsItBack()
        {
            DeviceFixture.Type("27001 86 00");   // normal mode
            string shown = null;
            OnConsole(d =>
            {
                Get<ToolStripMenuItem>(d, "tmSepcialModelOpen").PerformClick();   // 开启特殊模式 (0x86)
                Get<ToolStripMenuItem>(d, "tmQueryModel").PerformClick();         // 工作模式查询 (0x87)
                // Items[2] is the third line the query wrote to lstResult.
                shown = Get<ListBox>(d, "lstResult").Items[2] + "";
            });
            Assert.Equal("「监控」 工作模式：特殊工作模式", shown);
            // The device must report "01" for 0x87, the mode the menu item set.
            Assert.Equal("01", CommTests.Device(0x87, 0, 27001));
        }

        [Fact]
        public void Console_OpenedFrom72x2_OnTheProgramsNewDatabase_ShowsAndStoresTheSwipe()
        {
            System.IO.File.Delete(ADODAL.ADOHelper.GetDbName());   // 72x2 opens its main window without frmMain_Load,
            frmMain.dtOperaResult = new System.Data.DataTable();     // in a process where frmMain never ran
            Beside();
            // Reseeds the same controller with InnerVersion '7202' on the new database, and turns
            // on storing swipes in mData.
            dal.ExecSQL(new[] { "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,ListenPortNum,InnerVersion) Values(27001,'网点','127.0.0.1'," + DeviceFixture.Port + ",27011,'7202')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(27001,1,'正门')", "Update sSystemPara Set enToDatabase = 1, DatabaseName = 'mData'",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,CardID,CardType) Values(27001,'E27001','王监控','000000000027A001','1')" });
            string name = null;
            using (frmMain72x2 f = new frmMain72x2())
            {
                f.Show();
                MainFormTests.When(d => d.Name == "frmProfController" && d.Visible, d =>
                {
                    try
                    {
                        Get<RadioButton>(d, "rb2").Checked = true;
                        foreach (ListViewItem i in Get<ListView>(d, "lvTerminal").Items) i.Selected = i.Text.StartsWith("27001\r\n");
                        Monitor(d, "27A001 2025-06-15 13:45:30 0 0");
                        // A timeout leaves name null, and an exception stores its text in name, so
                        // either case fails the assertion on name.
                        if (Until(() => Get<DataGridView>(d, "dgData").Rows.Count > 0)) name = Cell(d, "EmployeeName");
                        Get<Button>(d, "btnWatchIntime").PerformClick();
                    }
                    catch (Exception e) { name = e.ToString(); }
                    d.Close();
                });
                Get<ToolStripMenuItem>(f, "tmListener").PerformClick();   // 实时监控
                Assert.True(f.Enabled);
            }
            dal.ExecSQL("Update sSystemPara Set enToDatabase = 0, DatabaseName = 'mDataTemp'");
            Assert.Equal("王监控", name);
            // Exactly one swipe row must be stored for 27001.
            Assert.Equal(1, dal.GetDataSet("Select * from mData Where TerminalNum = 27001").Tables[0].Rows.Count);
        }
    }
}
