/*
 * Drives frmMain's communication menu items end to end against the device fixture. It then checks
 * each result in the database through ADOFactory, or by sending one command straight to the
 * fixture. The constructor reseeds four controllers and their door 1, then opens the main form.
 * Run selects a tree node, clicks a menu item and pumps messages while a 50 ms WinForms timer
 * answers each modal dialog, recording message box texts in Boxes. Answer and Fill are read on
 * every tick, so a test sets them before the Run they should affect. Seeding helpers such as
 * Warrants, Person and GroupSync replace whole employee and warrant tables before a test's jobs
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static IxroTia.Tests.Dialogs;

namespace IxroTia.Tests
{
    /// <summary>frmMain's communication jobs, run from their menu items with the controller selected in the tree,
    /// against the device stand-in (seeded in DeviceFixture: 21001's clock in 2010 and two records, 22001 one record, 21002 two records).</summary>
    [Collection("Device")]
    public class CommTests : IDisposable
    {
        /// <summary>
        /// Default controller number, used by Device, Run and the seeding SQL unless a test passes
        /// another.
        /// </summary>
        const int Num = 21001;
        /// <summary>
        /// Used both to seed rows and to count them afterwards, so assertions read the same
        /// database the form writes.
        /// </summary>
        readonly ADODAL.ADOFactory dal = new ADODAL.ADOFactory();
        readonly frmMain f;
        /// <summary>
        /// Grows across every Run in one test and is never cleared, so tests read the newest entry
        /// with Boxes.Last() or the first with Boxes[0].
        /// </summary>
        readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Returned by every message box; tests set No before mnuInstepWarrant so its first
        /// question picks a fresh full download.
        /// </summary>
        DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Tried after the known dialog types and before the catch-all, so when it returns false
        /// the dialog is closed and its type name added to Boxes.
        /// </summary>
        Func<Form, bool> Fill = d => false;           // answers a job's own dialog (true when it did)

        public CommTests()
        {
            foreach (int n in new[] { Num, 22001, 21002, 26001 })
                dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = " + n, "Delete from sDoor Where TerminalNum = " + n, "Delete from mData Where TerminalNum = " + n,
                    "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,InnerVersion) Values(" + n + ",'通讯','127.0.0.1'," + DeviceFixture.Port + ",'2201')",
                    "Insert into sDoor(TerminalNum,DoorNum,DoorName,DoorDelay) Values(" + n + ",1,'大门',10)" });
            // Runs after the loop, overriding the '2201' version the loop just inserted for 26001.
            dal.ExecSQL("Update sTerminal Set InnerVersion = '8501' Where TerminalNum = 26001");    // elevator controller, through CastleBZ
            // Opened only after seeding, so whatever the form loads at start-up already sees these
            // controllers.
            f = OpenMain();
        }

        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own frmMain and disposes it
        /// here.
        /// </summary>
        public void Dispose() { f.Dispose(); }

        TreeNode Node(int num)
        {
            // Searches only the second tree level, matching the number plus a dash, so 21001 finds
            // "21001-通讯" but not a 210010 node; First throws when no controller matches.
            return Get<TreeView>(f, "tvData").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(num + "-"));
        }

        // What the stand-in now holds, read with one command of its own.
        internal static string Device(byte code, int snr = 0, int num = Num)
        {
            // Filled by reference in Send and discarded; only the reply string is returned.
            byte[] d = null;
            MyTrans2013.ToSocket s = DeviceTests.Connect(num);
            // The reply comes back as hex text, for example "0000" or "00020000", which the tests
            // compare directly.
            string r = DeviceTests.Send(s, num, code, snr, null, ref d);
            // Each call opens and closes its own connection, so it never shares a socket with the
            // job the form ran.
            s.csjDisConnectSocket();
            return r;
        }

        /// <summary>
        /// Row count of the first result table, so a query selecting zero rows gives 0.
        /// </summary>
        int Count(string sql) { return dal.GetDataSet(sql).Tables[0].Rows.Count; }

        // Selects the controller (or its first door), clicks the item, answers its message boxes (kept in Boxes)
        // and password box, and returns what txtResult shows once the job ends.
        string Run(string item, bool door = false, int num = Num, bool wait = true)
        {
            // Door-level items such as open, lock and reset need the controller's first child node
            // selected, not the controller itself.
            Get<TreeView>(f, "tvData").SelectedNode = door ? Node(num).Nodes[0] : Node(num);
            Control result = Get<Control>(f, "txtResult");
            // Cleared so the wait loop below does not stop on the "通讯结束" left by the previous job.
            result.Text = "";
            // A WinForms timer ticks on the UI thread, also inside the modal loop a blocking
            // ShowDialog runs, which is how it reaches dialogs opened during PerformClick.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                // The snapshot with ToArray keeps the loop valid while answered forms close; the
                // DialogResult None checks stop a dialog answered on one tick from being handled
                // again before it goes.
                foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
                    if (d.Modal && d.GetType().Name == "MessageBoxForm" && d.DialogResult == DialogResult.None)
                    {
                        // The box text is read from a private field by reflection; appending ""
                        // turns a null into an empty string.
                        Boxes.Add(d.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d) + "");
                        // Setting DialogResult on a modal form ends its ShowDialog and returns
                        // this value to the job.
                        d.DialogResult = Answer;
                    }
                    else if (d.Modal && d is Tools.frmInputBox && d.DialogResult == DialogResult.None)
                    {
                        // Every password prompt gets 123456.
                        d.Controls.Find("txtInput", true)[0].Text = "123456";
                        d.DialogResult = DialogResult.OK;
                    }
                    else if (d.Modal && d is frmStartIndexLength && d.DialogResult == DialogResult.None)
                    {
                        ((NumericUpDown)d.Controls.Find("nudStartIndex", true)[0]).Value = 2;   // the second record only
                        ((NumericUpDown)d.Controls.Find("nudLength", true)[0]).Value = 1;
                        d.DialogResult = DialogResult.OK;
                    }
                    else if (d.Modal && d != f && d.DialogResult == DialogResult.None && Fill(d)) { }
                    else if (d.Modal && d != f && d.DialogResult == DialogResult.None)
                    {
                        // Any other dialog is logged by type name and closed, so a test can assert
                        // that, for example, frmCompareWarrant appeared.
                        Boxes.Add(d.GetType().Name);
                        d.Close();
                    }
            };
            t.Start();
            // May block until the job finishes, with dialogs answered by the timer meanwhile.
            Get<ToolStripMenuItem>(f, item).PerformClick();
            // Polls for up to 20 s until txtResult shows "通讯结束"; with wait false it returns right
            // after the click, and a timeout does not fail, it just returns the text so far.
            for (DateTime end = DateTime.Now.AddSeconds(20); wait && !result.Text.Contains("通讯结束") && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            // After this, no dialog is answered any more.
            t.Dispose();
            return result.Text;
        }

        [Fact]
        public void SetClock_QueryTimeShowsThePcDate()
        {
            Run("mnuQueryTime");
            // The 2010 clock seeded in the fixture shows up in the query's message box.
            Assert.Contains("2010-01-01", Boxes.Last());
            Run("mnuInstepTime");
            Run("mnuQueryTime");
            // After mnuInstepTime, a new query must report today's PC date.
            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd"), Boxes.Last());
        }

        [Fact]
        public void ReceiveData_StoresRecordsInmData_AndEmptiesTheDevice()
        {
            Run("mnuQueryDataCount");
            // The record count is reported in a message box.
            Assert.Contains("2", Boxes.Last());
            Run("mnuReceiveData");
            Assert.Equal(2, Count("Select * from mData Where TerminalNum = " + Num));
            // Command 0x31 must reply "0000" here, against "0002" in the top-N test where the
            // device keeps its records.
            Assert.Equal("0000", Device(0x31));
        }

        [Fact]
        public void ReceiveDataTopN_StoresTheChosenRecord_AndKeepsTheDevicesRecords()
        {
            // The frmStartIndexLength answer in Run, start 2 and length 1, limits the job to the
            // second of 21002's two records.
            Run("mnuReceiveDataTopN", false, 21002);
            Assert.Equal(1, Count("Select * from mData Where CardID Like '%654321' And TerminalNum = 21002"));
            // Only that one record reaches mData, not both.
            Assert.Equal(1, Count("Select * from mData Where TerminalNum = 21002"));
            Assert.Equal("0002", Device(0x31, 0, 21002));
        }

        [Fact]
        public void ClearData_EmptiesTheDevice()
        {
            Run("mnuClearData", false, 22001);
            Assert.Equal("0000", Device(0x31, 0, 22001));
        }

        /// <summary>
        /// Clears mWarrant, sEmployee and mInnerWarrant2013 entirely, then seeds two employees with
        /// 8-digit cards, each warranted on door 1 of Num.
        /// </summary>
        void Warrants()
        {
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee", "Delete from mInnerWarrant2013",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(91,'C91','甲','001','00112233','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(92,'C92','乙','001','00445566','N')",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(91,'00112233'," + Num + ",1,1)",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(92,'00445566'," + Num + ",1,1)" });
        }

        [Fact]
        public void InstepWarrant_Full_ReadBackIntoDB_ThenClearOnDevice()
        {
            Warrants();
            Answer = DialogResult.No;                     // 全新下载
            Run("mnuInstepWarrant");
            // After a full download of the two warrants the reply to 0x3B is "00020000"; it drops
            // to "00000000" after clearing below.
            Assert.Equal("00020000", Device(0x3B));
            Answer = DialogResult.Yes;
            // Yes answers the read-back's questions; the comparison form it opens is closed by
            // Run's catch-all and logged by type name.
            Run("tmReadWarrantFromHard");
            Assert.Equal("frmCompareWarrant", Boxes.Last());
            Assert.Equal(2, Count("Select Distinct CardID from mInnerWarrant2013 Where TerminalNum = " + Num));   // a row per card and door
            // Clearing the device's warrants is checked by the same 0x3B reply.
            Run("tmClearWarrantInHard");
            Assert.Equal("00000000", Device(0x3B));
        }

        [Fact]
        public void InstepWarrantBatch_DownloadsTheWarrantsOfEachCheckedController()
        {
            Warrants();
            // A third warrant puts card 00112233 on 21002, so the two controllers hold different
            // counts.
            dal.ExecSQL("Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(91,'00112233',21002,1,1)");
            // Both controllers and their parent group are checked, since batch items act on
            // checked nodes.
            Node(Num).Checked = Node(21002).Checked = Node(Num).Parent.Checked = true;
            // Command 0x12 is sent to each controller before the batch; its reply is not checked.
            Device(0x12);
            Device(0x12, 0, 21002);
            Run("mnuInstepWarrantBatch");
            // Adds the two 4-hex-digit halves of the 0x3B reply, for example "00020000" gives 2 +
            // 0 = 2.
            Func<int, int> held = n => { string r = Device(0x3B, 0, n); return Convert.ToInt32(r.Substring(0, 4), 16) + Convert.ToInt32(r.Substring(4), 16); };
            Assert.Equal(2, held(Num));
            Assert.Equal(1, held(21002));
        }

        [Fact]
        public void ElevatorWarrants_DownloadThroughCastleBZ_ReadBackShowsTheCards()
        {
            Warrants();
            // Moves every seeded warrant to the elevator controller 26001.
            dal.ExecSQL("Update mWarrant Set TerminalNum = 26001");
            // Neither Run here waits for the end marker; both read txtResult as it stands when the
            // click returns.
            Run("mnuInstepWarrant", false, 26001, false);
            string shown = Run("tmReadWarrantFromHard", false, 26001, false);
            Assert.Contains("排序权限：2条[DLL]", shown);
            // The 8-digit card 00445566 appears zero-padded to 16 digits.
            Assert.Contains("卡号：0000000000445566 帐户状态：有效", shown);
        }

        [Fact]
        public void OfflineCards_CountThenReadEachWarrant()
        {
            Warrants();
            Answer = DialogResult.No;
            Run("mnuInstepWarrant");
            Run("mnuQueryOfflineCardCount");
            Assert.Contains("2 张脱机卡", Boxes.Last());
            Assert.Contains("卡号：0000000000445566", Run("mnuQueryOfflineWarrant"));
            // Counted before cleanup, and the delete runs before the Assert so the rows go even
            // when the count is wrong.
            int added = Count("Select Account from sEmployee Where EmployeeName = '脱机卡'");   // unknown cards join as employees
            dal.ExecSQL("Delete from sEmployee Where EmployeeName = '脱机卡'");                // their date 2000-00-00 breaks later reads
            Assert.Equal(2, added);
        }

        [Fact]
        public void ClearDuressCard_IsAcknowledged()
        {
            // The job's line appears in txtResult and its outcome in a message box.
            Assert.Contains("清除胁迫卡", Run("mnuClearDuressCard"));
            Assert.Equal("操作成功！", Boxes.Last());
        }

        [Fact]
        public void ClearWarrantInDB_DeletesTheControllersRows()
        {
            Warrants();
            // Yes confirms the delete prompt; only rows of Num are expected to go.
            Answer = DialogResult.Yes;
            Run("bmClearWarrantInDB", false, Num, false);
            Assert.Equal(0, Count("Select * from mWarrant Where TerminalNum = " + Num));
        }

        [Fact]
        public void AutoGiveBatch_SetsThenClearsUploadModeOnTheCheckedControllers()
        {
            Node(Num).Checked = Node(Num).Parent.Checked = true;
            // Enabling reads back "01" from 0x94, and disabling below reads "03".
            Run("mnuEnabledAutoGiveBatchTCP");
            Assert.Equal("01", Device(0x94));
            Run("mnuUnabledAutoGiveBatch");
            Assert.Equal("03", Device(0x94));
        }

        [Fact]
        public void InstepTimeBatch_SetsTheClockOfTheCheckedControllers()
        {
            Node(22001).Checked = Node(22001).Parent.Checked = true;
            Run("mnuInstepTimeBatch", false, 22001);
            // The reply to 0x30 must start with today's date as yyMMdd.
            Assert.StartsWith(DateTime.Now.ToString("yyMMdd"), Device(0x30, 0, 22001));
        }

        [Fact]
        public void InitTerminal_WritesTheFactoryExitDelay()
        {
            Run("mnuInitTerminal", false, 22001);
            // Hex 000F is 15, which matches 30 * 5 / 10.
            Assert.Equal("000F", Device(0x40, 0, 22001));     // door 1: 3 s, passed in tenths and sent as 30 * 5 / 10 (Trade 34)
        }

        [Fact]
        public void CloudDevice_SetInfoWritesDoorsAndPersons_GetInfoReadsThem()
        {
            Warrants();
            Run("tsmSetInfoToDevice");
            // Two persons written by SetInfo give a 0xDA reply of "000002".
            Assert.Equal("000002", Device(0xDA));
            string got = Run("tsmGetInfoFromDevice");
            Assert.Contains("445566", got);
            // Reading the info back must show a card number and the door name from sDoor.
            Assert.Contains("1号门名称 {大门}", got);   // 中文门名经 Encoding.Default（zh_CN.UTF-8 区域设置下为 GB18030）往返
        }

        [Fact]
        public void OpenDoor_Lock_Reset()
        {
            // Each item runs with door 1 selected; open and lock each set their reply to "01".
            Run("mnuOpenDoor", true);
            Assert.Equal("01", Device(0x37));
            Run("mnuLock", true);
            Assert.Equal("01", Device(0xB3));
            Run("mnuReset", true);
            // After reset both replies are "00", so the concatenation is "0000".
            Assert.Equal("0000", Device(0xB3) + Device(0x37));
        }

        [Fact]
        public void InstepTerminal_SetsDoorDelay_CallTerminalShowsIt_UploadWritesItBack()
        {
            Run("mnuInstepTerminal");
            Assert.Contains("开门延时→门1：1", Run("mnuCallTerminal"));    // sDoor.DoorDelay 10 is sent as 5, shown as 5/5 s
            // DoorDelay is set to 4 in the database, so the restored 10 after uploading can only
            // have come from the controller.
            dal.ExecSQL("Update sDoor Set DoorDelay = 4 Where TerminalNum = " + Num);
            Run("mnuUploadTimernal");
            Assert.Equal(10, Convert.ToInt32(dal.GetDataSet("Select DoorDelay from sDoor Where TerminalNum = " + Num).Tables[0].Rows[0][0]));
        }

        [Fact]
        public void PinCodes_SendsTheSpecMarkTable_ReadShowsEachEntry()
        {
            // The pin code table is replaced with exactly two SpecMark entries.
            dal.ExecSQL(new[] { "Delete from mCCSet", "Insert into mCCSet(SpecMark) Values('1234')", "Insert into mCCSet(SpecMark) Values('5678')" });
            Assert.Contains("需同步【2】条拼号表信息", Run("tmPinCode"));
            Assert.Equal("02", Device(0x62));
            string shown = Run("tmReadPinCode");
            Assert.Contains("共有【2】条拼号信息", shown);
            // Entry 5678 is shown as its two bytes followed by FF.
            Assert.Contains("56 78 FF", shown);
        }

        [Fact]
        public void Temperature_SetLimitsThroughItsForm_ReadLimitsAndTemperature()
        {
            // Fills the temperature form with an upper limit of 40, a lower limit of -5 and a 0.25
            // correction, then clicks OK.
            Fill = d =>
            {
                if (!(d is Terminal.frmTempertureParaSet)) return false;
                ((NumericUpDown)d.Controls.Find("nudUp", true)[0]).Value = 40;
                ((NumericUpDown)d.Controls.Find("nudDown", true)[0]).Value = -5;
                ((NumericUpDown)d.Controls.Find("nudStandard", true)[0]).Value = 0.25m;
                ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick();
                return true;
            };
            Run("tmTemperatureParaSet");
            Run("tmTemperatureParaQuery");
            // The limits come back in one message box, one per line with "\r\n" separators.
            Assert.Contains("最高温度：40 度\r\n最低温度：-5 度\r\n温度修正值：0.25 度", Boxes.Last());
            Run("tmTemperatureQuery");
            // The 25.00 reading is the fixture's value; this test does not set it.
            Assert.Contains("当前温度： 25.00 度", Boxes.Last());
        }

        [Fact]
        public void SpecialMode_OpenThenClose()
        {
            Run("tmSpecialOpen");
            // Command 0x87 replies "01" with the special mode on and "00" once it is closed.
            Assert.Equal("01", Device(0x87));
            Run("tmSpecialClose");
            Assert.Equal("00", Device(0x87));
        }

        [Fact]
        public void LedBatch_SendsTheScreenTextToEachCheckedController()
        {
            // Two controllers are checked, so the batch should send once to each.
            Node(Num).Checked = Node(22001).Checked = Node(Num).Parent.Checked = true;
            Fill = d =>
            {
                if (!(d is Tools.frmLedControl)) return false;
                // The form's private row table is replaced with one line: its text and speed 10.
                System.Data.DataTable dtLed = Get<System.Data.DataTable>(d, "dtLed");
                dtLed.Rows.Clear();
                dtLed.Rows.Add("批量屏显", 10);
                Get<Button>(d, "btnOK").PerformClick();
                return true;
            };
            string shown = Run("mnuLedBatch", false, Num, false);
            // Splitting on the success text yields one more piece than occurrences; for example "a
            // X b X c" gives 3 pieces, so 2 sends.
            Assert.Equal(2, shown.Split(new[] { "屏显1发送成功！" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ReceiveDataBatch_AndTimerAtAutoReceiveTime_CollectTheCheckedControllers()
        {
            Node(22001).Checked = Node(22001).Parent.Checked = true;
            // Adds one new record to 22001 on the fixture.
            DeviceFixture.Type("22001 record 777001 2025-07-01 09:00:00 0 0");
            Run("mnuReceiveDataBatch", false, 22001, false);
            Assert.Equal(1, Count("Select * from mData Where CardID Like '%777001' And TerminalNum = 22001"));
            DeviceFixture.Type("22001 record 777002 2025-07-01 09:05:00 0 0");
            // Sets the private auto-receive time to the current minute and calls timer1_Tick
            // directly, so the automatic collection runs without waiting for the form's timer.
            typeof(frmMain).GetField("AutoReceiveTime1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, DateTime.Now.ToString("HH:mm"));
            typeof(frmMain).GetMethod("timer1_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            Assert.Equal(1, Count("Select * from mData Where CardID Like '%777002' And TerminalNum = 22001"));
        }

        [Fact]
        public void Monitor_ReadsTheSwipeMadeWhileItRuns()
        {
            Node(22001).Checked = Node(22001).Parent.Checked = true;
            // Clicking the control button starts monitoring; a second click stops it.
            Button control = Get<Button>(f, "btnControl");
            Func<object> last = () => { object d = Get<object>(f, "CurrData"); return d.GetType().GetField("CardID").GetValue(d); };   // the last event read
            // Runs on the UI thread while the first click's monitoring loop keeps pumping
            // messages.
            DateTime start = DateTime.Now;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 500 };
            t.Tick += delegate
            {
                // Tag doubles as a flag that the swipe was already typed, so it is added only
                // once.
                if (control.Tag == null && DateTime.Now > start.AddSeconds(2))          // after the first round, which only counts
                {
                    control.Tag = 1;
                    DeviceFixture.Type("22001 record 888001 2025-07-02 10:00:00 0 0");
                }
                else if ("0000000000888001".Equals(last()) || DateTime.Now > start.AddSeconds(20)) { t.Stop(); control.PerformClick(); }
            };
            t.Start();
            control.PerformClick();                                  // runs until the second click
            Assert.Equal("0000000000888001", last());
        }

        [Fact]
        public void SyncFingerSingle_ClearsTheLibraryThenSendsEachTemplate()
        {
            // Seeds one person with enroll number 5 and a single 4-byte fingerprint template,
            // warranted on Num.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee", "Delete from zEnrollNumber", "Delete from zFinger",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(93,'C93','丙','001','00778899','N')",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(93,'00778899'," + Num + ",1,1)",
                "Insert into zEnrollNumber(Account,EnrollNumber) Values(93,5)",
                "Insert into zFinger(EnrollNumber,DataLength,BackupNumber,FingerName,EnrollData) Values(5,4,0,'右手食指',X'01020304')" });
            string shown = Run("tsmSyncFingerSingle", false, Num, false);
            Assert.Contains("清空指纹库：√", shown);
            Assert.Contains("同步 ∷丙 - 0号指纹信息 √", shown);
        }

        [Fact]
        public void InstepWarrant_BatchPacked_DownloadsAllInD1Packets()
        {
            Warrants();
            Get<CheckBox>(f, "chkBatch").Checked = true;           // 选项 → 批量打包下载 (with 常连接)
            // Fires once, since it stops itself before setting the form's private StopComm flag by
            // reflection.
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 15000 };   // ends a download that retries for ever
            stop.Tick += delegate { stop.Stop(); typeof(frmMain).GetField("StopComm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, true); };
            stop.Start();
            Answer = DialogResult.No;
            string shown = Run("mnuInstepWarrant");
            // Disposed so it cannot fire into a later test.
            stop.Dispose();
            Assert.Contains("已下载 [2] 条权限信息！交易全部完成！", shown);
            // The packed download must leave the same "00020000" reply as the plain download.
            Assert.Equal("00020000", Device(0x3B));
        }

        [Fact]
        public void Led_AfterAnotherCommand_SendsEachScreenUnderItsNumber()
        {
            // led is beside the running program, built is beside the test assembly; the LED job
            // reads its config from the first.
            string led = Path.Combine(Application.StartupPath, "LedConfig"), built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LedConfig");
            if (Directory.Exists(led)) Directory.Delete(led, true);   // the folder as the build leaves it beside the program
            Directory.CreateDirectory(led);
            // Copies the build's LedConfig files in when that folder exists.
            if (Directory.Exists(built)) foreach (string file in Directory.GetFiles(built)) File.Copy(file, Path.Combine(led, Path.GetFileName(file)));
            // Runs another command first, so the LED job starts after an earlier job on the same
            // controller.
            Run("mnuQueryTime");
            Fill = d =>
            {
                if (!(d is Tools.frmLedControl)) return false;
                System.Data.DataTable dtLed = Get<System.Data.DataTable>(d, "dtLed");
                dtLed.Rows.Clear();
                // Twelve screens, S01 to S12, each at speed 10.
                for (int i = 1; i <= 12; i++) dtLed.Rows.Add("S" + i.ToString("00"), 10);
                Get<Button>(d, "btnOK").PerformClick();
                return true;
            };
            Assert.Contains("屏显12发送成功！", Run("mnuLed", false, Num, false));
            // The form must be enabled again when the job ends.
            Assert.True(f.Enabled);
            // Gives the fixture time to add the last packets to its log.
            Thread.Sleep(200);
            string log = string.Join("\n", DeviceFixture.Log);
            // For i = 1, text S01 is ASCII 53 30 31, so the expected packet is "00030A00" +
            // "533031".
            for (int i = 1; i <= 12; i++)                          // length 3, speed 10, screen i - 1, "Snn"
                Assert.Contains("[" + Num + "] 01 00030A" + (i - 1).ToString("X2") + "53" + BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(i.ToString("00"))).Replace("-", "") + " -> 0533", log);
        }

        // Only this person and its door-1 warrant on Num, as 人员管理 and 权限设置 write them (16-digit card, no password: FFFFFF).
        void Person(int account, string card)
        {
            // Replaces all employees and warrants with this one person, storing the encrypted
            // FFFFFF password and an active date of 2030-12-31.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,OpenPwd,ActiveDate,Status) Values(" + account + ",'C" + account + "','丁','001','" + card + "','" + gFunction.EncryptDecrypt.Encrypt("FFFFFF") + "','2030-12-31','N')",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,Warrant) Values(" + account + ",'" + card + "'," + Num + ",1,1)" });
        }

        [Fact]
        public void OfflineWarrant_CardOnlyOnTheDeviceJoinsAsPerson_NextSyncSendsItAgain()
        {
            Person(94, "0000000000778899");
            Answer = DialogResult.No;
            Run("mnuInstepWarrant");
            // With the database rows gone, only the device knows the card.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee" });   // the card is now held only by the device
            // Querying offline warrants adds the unknown card back to sEmployee; its row is read
            // before the next download.
            Run("mnuQueryOfflineWarrant");
            System.Data.DataRow p = dal.GetDataSet("Select * from sEmployee Where CardID = '0000000000778899'").Tables[0].Rows[0];
            Run("mnuInstepWarrant");
            // Cleanup runs before the asserts so it also happens when they fail.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee" });
            Assert.Equal("N", p["Status"]);
            // The re-download sends the card again, so 0x3B reports one warrant.
            Assert.Equal("00010000", Device(0x3B));
        }

        [Fact]
        public void ReadWarrantFromHard_CompareFindsNoDifference_WhenTheDeviceHoldsTheSyncedWarrants()
        {
            Person(95, "0000000000445566");
            Answer = DialogResult.No;
            Run("mnuInstepWarrant");
            string info = null;
            // Reads the comparison form's status line, then closes it so Run's catch-all never
            // sees it.
            Fill = d =>
            {
                if (!(d is Report.frmCompareWarrant)) return false;
                info = Get<ToolStripStatusLabel>(d, "tsInfo").Text;
                d.Close();
                return true;
            };
            Answer = DialogResult.Yes;
            Run("tmReadWarrantFromHard");
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee" });
            // One synced warrant, none of them different from the controller.
            Assert.Contains("共 1 条权限，其中 0 条与控制器不一致", info);
            Assert.True(f.Enabled);
        }

        // 门卫组 (张三, 李四) × doors 1 and 2 through 78787 权限设置 (保存权限, 立即同步), then 同步权限 as a full download
        // on Num reporting version; each member's record as the controller holds it, last 5 bytes.
        string[] GroupSync(string version)
        {
            // Sets Num's reported version on the fixture, then restores it to 2201 after the
            // download.
            DeviceFixture.Type(Num + " version " + version);
            string pwd = gFunction.EncryptDecrypt.Encrypt("FFFFFF");
            // Also adds door 2 for Num; the constructor removes it again before the next test.
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee", "Delete from sGroup Where GroupName = '门卫组'", "Delete from sGroupDoor", "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(" + Num + ",2,'二门')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,OpenPwd,ActiveDate,Status) Values(97,'C97','张三','001','0000000000970001','" + pwd + "','2030-12-31','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,OpenPwd,ActiveDate,Status) Values(98,'C98','李四','001','0000000000980001','" + pwd + "','2030-12-31','N')",
                "Insert into sGroup(GroupName,GroupMember) Values('门卫组','97,98')" });
            Controller.frmWarrantSet78787 w = new Controller.frmWarrantSet78787();
            // The action runs once the form is shown and its tree has loaded.
            MainFormTests.When(d => d == w && Get<TreeView>(d, "tvData").Nodes.Count > 0, d =>
            {
                Get<TreeView>(d, "tvData").SelectedNode = Get<TreeView>(d, "tvData").Nodes.Cast<TreeNode>().Single(n => n.Text == "门卫组");
                // Only doors whose Tag starts with "21001-" are checked, that is both doors of
                // Num.
                foreach (ListViewItem i in Get<ListView>(d, "lvDoor").Items) i.Checked = i.Tag.ToString().StartsWith(Num + "-");
                MainFormTests.AnswerMessageBox("OK");                      // 权限保存完毕！
                Get<Button>(d, "btnSaveWarrant").PerformClick();
                Get<Button>(d, "btnInstep").PerformClick();                // 立即同步：主窗口同步所列控制器
            });
            // Blocks until the form closes.
            w.ShowDialog();
            Answer = DialogResult.No;                     // 全新下载
            Run("mnuInstepWarrant");
            dal.ExecSQL(new[] { "Delete from mWarrant", "Delete from sEmployee", "Delete from sGroup Where GroupName = '门卫组'" });
            DeviceFixture.Type(Num + " version 2201");
            // After instant sync, the form's controller list must hold only Num.
            Assert.Equal(Num.ToString(), w.TerminalNumList);
            // Reads records 0 and 1 with 0xC0 and keeps the last 10 hex digits of each reply.
            return new[] { 0, 1 }.Select(i => Device(0xC0, i)).Select(r => r.Substring(r.Length - 10)).ToArray();
        }

        [Fact]
        public void WarrantSet78787_GroupOnTwoDoors_SyncSendsEachMemberBothDoors()
        {
            Assert.Equal(new[] { "0101000005", "0101000005" }, GroupSync("2201"));   // 每人：1、2 号门时段 1，自由通行
        }

        [Fact]
        public void WarrantSet78787_GroupOnAnInOutController_SendsEachMemberBothDoorsEntries()
        {
            Assert.Equal(new[] { "0100010011", "0100010011" }, GroupSync("2901"));   // 进出模式：1 号门进、2 号门进各时段 1
        }

        [Fact]
        public void SpecialModeQuery_ShowsTheControllersMode()
        {
            Run("tmSpecialOpen");
            // This query answers in a message box, so Boxes is checked, not txtResult.
            Run("tmSpecialQuery");
            Assert.Contains("特殊工作模式", Boxes.Last());            // 按节点查询：答复在消息框中，txtResult 在 picMark 之下
            Run("tmSpecialClose");
            Run("tmSpecialQuery");
            Assert.Contains("普通工作模式", Boxes.Last());
        }

        [Fact]
        public void BatchEmployee_CollectsTheDoubleClickedDoorsController_ThenListsItsNewCards()
        {
            // Two new swipes on Num, so the collected list has new cards to register.
            DeviceFixture.Type(Num + " record 531001 2025-07-03 09:00:00 0 0");
            DeviceFixture.Type(Num + " record 531002 2025-07-03 09:01:00 0 0");
            dal.ExecSQL(new[] { "Delete from sEmployee Where EmployeeID Like 'ZZ%'",   // 工号已进位：按文字 ZZ99999999 最大，按长度 ZZ100000000 最大
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(5301,'ZZ99999999','满','001','00530001','N')",
                "Insert into sEmployee(Account,EmployeeID,EmployeeName,DepartmentID,CardID,Status) Values(5302,'ZZ100000000','进位','001','00530002','N')" });
            string listed = null, registered = null, left = null;
            Fill = d =>
            {
                // The name is set once, so later ticks only return true; Save is queued with
                // BeginInvoke so it runs after this tick.
                if (d is Account.frmEmployee && Get<TextBox>(d, "txtEmployeeName").Text != "登记")   // 登记所双击的卡
                {
                    Get<TextBox>(d, "txtEmployeeName").Text = "登记";
                    d.BeginInvoke(new Action(() => Get<Button>(d, "btnSave").PerformClick()));
                }
                // Returning true for every frmEmployee keeps Run's catch-all from closing it.
                if (d is Account.frmEmployee) return true;
                if (!(d is Account.frmGetDataFromDevice)) return false;
                // Focused marks that the double-click was already queued, so door "21001-1" is
                // collected only once.
                ListViewItem door = Get<ListView>(d, "lvDoor").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag.Equals(Num + "-1"));
                if (door != null && !door.Focused)   // 双击门：确定采集数据？
                {
                    door.Focused = true;
                    // Queued through BeginInvoke so its confirm box opens outside this tick; Run
                    // answers it with Yes, making it Boxes[0].
                    d.BeginInvoke(new Action(() => d.GetType().GetMethod("lvDoor_DoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d, new object[] { door.ListView, EventArgs.Empty })));
                }
                return true;
            };
            // Triggers when the form shows collected rows.
            MainFormTests.When(d => d is Account.frmGetDataFromDevice && Get<DataGridView>(d, "dgData").Rows.Count > 0, d =>   // shown again
            {
                DataGridView dg = Get<DataGridView>(d, "dgData");
                listed = string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CardID"].Value));
                registered = dg.Rows[0].Cells["CardID"].Value + "";   // 双击第一张（不是最后一张）登记
                // Double-clicking row 0 opens frmEmployee, which Fill renames and saves.
                d.GetType().GetMethod("dgData_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d, new object[] { dg, new DataGridViewCellEventArgs(0, 0) });
                left = string.Join(",", dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CardID"].Value));
                Get<Button>(d, "btnSave").PerformClick();   // 保存所有卡信息：其余的卡各得一个新工号
                d.Close();
            });
            Run("mnuBatchEmployee", false, Num, false);
            Assert.Equal("确定采集数据？", Boxes[0]);
            Assert.Equal(1, Count("Select * from mData Where CardID Like '%531001' And TerminalNum = " + Num));
            Assert.Contains("0000000000531001", listed.Split(','));
            // The registered card must now belong to the employee named 登记.
            Assert.Equal(1, Count("Select * from sEmployee Where EmployeeName = '登记' And CardID = '" + registered + "'"));
            // The registered first card leaves the list; the rest stay in order.
            Assert.Equal(string.Join(",", listed.Split(',').Skip(1)), left);   // 登记的卡离开列表，其余的留下
            Assert.Equal(1, Count("Select * from sEmployee Where EmployeeID = 'ZZ100000000'"));
            // The next new EmployeeID follows ZZ100000000, by length rather than by text, giving
            // ZZ100000001.
            Assert.Equal(1, Count("Select * from sEmployee Where EmployeeID = 'ZZ100000001'"));
            // The form must be enabled again when the job ends.
            Assert.True(f.Enabled);
        }
    }
}
