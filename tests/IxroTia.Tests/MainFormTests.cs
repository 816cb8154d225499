/*
 * Drives the main window through its menus, tree and buttons, then checks the database rows and
 * tree nodes that result. A click that opens a dialog blocks the test until that dialog closes, so
 * each test first arms When with a match and an action. A WinForms timer ticking inside the
 * dialog's modal loop then finds the dialog and fills, saves or closes it, after which the click
 * returns and the test asserts. AddController writes a controller and its door into the database
 * before the window opens, so the tree built on load shows them. Tests delete their own rows by
 * controller number before seeding, and share the xUnit "Device" collection, so they do not run in
 * parallel with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>The main window frmMain (edition 7878) on the program's database, its menus driven by PerformClick;
    /// dialogs are answered from a second thread.</summary>
    [Collection("Device")]
    public class MainFormTests
    {
        /// <summary>
        /// One factory shared by Count and the tests for seeding SQL and row checks.
        /// </summary>
        static readonly ADOFactory dal = new ADOFactory();

        // Runs act on the first modal form that match accepts, from a timer on the test's thread: its ticks come
        // from the modal loop the caller sits in, so the form's loop is already running (a Close posted earlier is lost).
        internal static void When(Func<Form, bool> match, Action<Form> act)
        {
            // Counts empty polls: at 100 ms a tick, the limit of 300 gives up after about 30
            // seconds, and act is then never run.
            int ticks = 0;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // Modal excludes the main window and other modeless forms, and the first match in
                // OpenForms order wins.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && match(o));
                // Keeps waiting while nothing matches; on the 300th empty tick it falls through
                // with f still null, so only the timer is disposed.
                if (f == null && ++ticks < 300) return;
                // Disposed before act because act usually clicks something that opens a nested
                // modal loop, where this timer would keep ticking and could run act a second time.
                t.Dispose();
                if (f != null) act(f);
            };
            t.Start();
        }

        // Clicks one button on each of the next message boxes, in turn.
        internal static void AnswerMessageBox(params string[] buttons)
        {
            // Message boxes are recognised by their runtime type name.
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                // First throws if no button has this exact caption, so the text must be the
                // button's caption, such as "OK" or "Yes".
                f.Controls.OfType<Button>().First(b => b.Text == buttons[0]).PerformClick();
                // Arms one new When per remaining caption, so ("OK", "Yes") clicks OK on the next
                // box and then Yes on the box after it.
                if (buttons.Length > 1) AnswerMessageBox(buttons.Skip(1).ToArray());
            });
        }

        internal static TreeNode Node(frmMain f, string text)
        {
            // Flattens the top-level nodes and their direct children, each child before its
            // parent, so a controller under a top node is found, but nothing deeper than that. It
            // returns null when no text matches.
            return Dialogs.Get<TreeView>(f, "tvData").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).FirstOrDefault(n => n.Text == text);
        }

        internal static void AddController(int num, string name)
        {
            // Deletes first so that running a test twice with the same number leaves one
            // controller, reached at DeviceFixture.Port with InnerVersion '2201', with one door
            // numbered 1, shown in the tree as "1-大门".
            new ADOFactory().ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = " + num, "Delete from sDoor Where TerminalNum = " + num,
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,InnerVersion) Values(" + num + ",'" + name + "','127.0.0.1'," + DeviceFixture.Port + ",'2201')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(" + num + ",1,'大门')" });
        }

        /// <summary>
        /// Counts the rows of the first result table, so an empty result gives 0.
        /// </summary>
        int Count(string sql) { return dal.GetDataSet(sql).Tables[0].Rows.Count; }

        [Fact]
        public void Start_SeedsParametersAndEventCodes_TreeShowsControllers()
        {
            // Both tables are emptied so that opening the window must write them again; the
            // assertions then expect PCVersion to equal the assembly version, and 52 event codes
            // both in the table and in dtOperaResult.
            dal.ExecSQL(new[] { "Delete from sSystemPara", "Delete from sEventCode" });
            AddController(16001, "一号控制器");
            using (frmMain f = Dialogs.OpenMain())
            {
                Assert.Equal(typeof(frmMain).Assembly.GetName().Version.ToString(), dal.GetDataSet("Select PCVersion from sSystemPara").Tables[0].Rows[0][0]);
                Assert.Equal(52, Count("Select * from sEventCode"));
                Assert.Equal(52, frmMain.dtOperaResult.Rows.Count);
                Assert.StartsWith("已设置〈", Dialogs.Get<TreeView>(f, "tvData").Nodes[0].Text);
                // Controllers are labelled "number-name" and doors "doorNumber-doorName".
                Assert.Equal("1-大门", Node(f, "16001-一号控制器").Nodes[0].Text);
            }
        }

        [Fact]
        public void NewControllerFromMenu_ReadsFirmwareFromDevice_AppearsInTree()
        {
            // Readers are cleared along with the terminal and doors so that the save starts from
            // no rows for 26001.
            dal.ExecSQL(new[] { "Delete from sTerminal Where TerminalNum = 26001", "Delete from sDoor Where TerminalNum = 26001", "Delete from sReader Where TerminalNum = 26001" });
            using (frmMain f = Dialogs.OpenMain())
            {
                // Armed before the menu click, because that click does not return until the dialog
                // has closed.
                When(d => d.Name == "frmTerminal7878", d =>
                {
                    Dialogs.Get<TextBox>(d, "txtTerminalNum").Text = "26001";
                    Dialogs.Get<TextBox>(d, "txtTerminalName").Text = "新控制器";
                    Dialogs.Get<Control>(d, "txtIP").Text = "127.0.0.1";
                    Dialogs.Get<TextBox>(d, "txtPortNum").Text = DeviceFixture.Port.ToString();
                    // Saving shows a message box, so its answer is armed before Save is clicked.
                    AnswerMessageBox("OK");
                    Dialogs.Get<Button>(d, "btnSave").PerformClick();
                });
                Dialogs.Get<ToolStripMenuItem>(f, "mnuNewT").PerformClick();
                Assert.True(f.Enabled);   // 对话框保存后自行关闭，主窗口可再用
                // The form never sets the doors or the version, so these values come from what the
                // save read from the controller at the given port.
                Assert.Equal(new[] { "1-1号门", "2-2号门" }, Node(f, "26001-新控制器").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("2201", dal.GetDataSet("Select InnerVersion from sTerminal Where TerminalNum = 26001").Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void DeleteController_RemovesItsRowsAndNode()
        {
            AddController(16002, "待删除");
            using (frmMain f = Dialogs.OpenMain())
            {
                Dialogs.Get<TreeView>(f, "tvData").SelectedNode = Node(f, "16002-待删除");
                // Deleting asks for confirmation in a message box, which is answered OK here.
                AnswerMessageBox("OK");
                Dialogs.Get<ToolStripMenuItem>(f, "mnuDeleteSelectNodeDepartment").PerformClick();
                Assert.Equal(0, Count("Select * from sTerminal Where TerminalNum = 16002") + Count("Select * from sDoor Where TerminalNum = 16002"));
                Assert.Null(Node(f, "16002-待删除"));
            }
        }

        [Fact]
        public void RenameController_InTheTree_StoresTheNameAfterTheDash()
        {
            AddController(16003, "旧名");
            using (frmMain f = Dialogs.OpenMain())
            {
                // Calls the private label-edit handler directly with a null sender. The new label
                // "16003-新名" must be stored as only the part after the dash.
                typeof(frmMain).GetMethod("tvData_AfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new NodeLabelEditEventArgs(Node(f, "16003-旧名"), "16003-新名") });
                Assert.Equal("新名", dal.GetDataSet("Select TerminalName from sTerminal Where TerminalNum = 16003").Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void GroupedView_ShowsDeviceGroupsWithTheirDoors_AndBack()
        {
            AddController(16004, "分组控制器");
            // Adds a group "一楼" whose member "16004-1" names controller 16004, door 1, with
            // ParentGroupID 0.
            dal.ExecSQL(new[] { "Delete from sGroupDoor Where DoorGroupName = '一楼'", "Insert into sGroupDoor(DoorGroupName,DoorGroupMember,ParentGroupID) Values('一楼','16004-1',0)" });
            using (frmMain f = Dialogs.OpenMain())
            {
                Button btnRefresh = Dialogs.Get<Button>(f, "btnRefresh");
                // The first click switches to the grouped view and changes the button's caption;
                // the second click returns to the plain tree.
                btnRefresh.PerformClick();
                Assert.Equal("不按分组显示", btnRefresh.Text);
                TreeNode group = Dialogs.Get<TreeView>(f, "tvData").Nodes.Cast<TreeNode>().Single(n => n.Text == "一楼");
                Assert.Equal("1-大门", group.Nodes.Cast<TreeNode>().Single(n => n.Text == "16004-分组控制器").Nodes[0].Text);
                btnRefresh.PerformClick();
                Assert.NotNull(Node(f, "16004-分组控制器"));
            }
        }

        [Fact]
        public void Search_FindsTheControllerByNumber()
        {
            AddController(16005, "查找控制器");
            using (frmMain f = Dialogs.OpenMain())
            {
                Dialogs.Get<TextBox>(f, "txtSearchInfo").Text = "16005";
                // The search selects the matching controller node rather than filtering the tree.
                Dialogs.Get<Button>(f, "btnSearch").PerformClick();
                Assert.Equal("16005-查找控制器", Dialogs.Get<TreeView>(f, "tvData").SelectedNode.Text);
            }
        }

        [Fact]
        public void OperatorOfRole1_LogsIn_MainWindowHidesAndDisablesTheRestrictedMenus()
        {
            // Creates an operator with role 1, whose restricted menus the main window must disable
            // or hide.
            dal.ExecSQL(new[] { "Delete from sOperator Where OperaName = '值班员'", "Insert into sOperator(OperaName,OperaPwd,OperaRole) Values('值班员','1',1)" });
            frmLogin login = new frmLogin();
            // Armed before ShowDialog, which blocks until the login form closes.
            When(d => d == login, d =>
            {
                ComboBox cmb = Dialogs.Get<ComboBox>(d, "cmbOperaName");
                // The combo's items are bound DataRowViews, so the index is found by the row's
                // OperaName.
                cmb.SelectedIndex = cmb.Items.Cast<System.Data.DataRowView>().ToList().FindIndex(r => r["OperaName"].Equals("值班员"));
                Dialogs.Get<TextBox>(d, "txtOperaPwd").Text = "1";
                Dialogs.Get<Button>(d, "btnOK").PerformClick();
            });
            try
            {
                Assert.Equal(DialogResult.OK, login.ShowDialog());
                using (frmMain f = Dialogs.OpenMain())
                {
                    Assert.EndsWith("值班员", f.Text);
                    Assert.False(Dialogs.Get<ToolStripMenuItem>(f, "mnuUser").Enabled);
                    Assert.False(Dialogs.Get<ToolStripMenuItem>(f, "mnuOptions").Enabled);
                    Assert.False(Dialogs.Get<ToolStripMenuItem>(f, "mnuCommunication").Available);
                    Assert.False(Dialogs.Get<ToolStripMenuItem>(f, "mnuDeleteSelectNodeDepartment").Available);
                }
            }
            finally
            {
                // The role is a static field that outlives this test, so it is reset to 0 and the
                // operator removed even when an assertion fails.
                typeof(frmLogin).GetField("CurrOperaRole", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
                dal.ExecSQL(new[] { "Delete from sOperator Where OperaName = '值班员'" });
            }
        }

        [Fact]
        public void Led_SavesTheScreenTextThroughItsForm_SendsItToTheController()
        {
            AddController(16007, "条屏控制器");
            using (frmMain f = Dialogs.OpenMain())
            {
                Dialogs.Get<TreeView>(f, "tvData").SelectedNode = Node(f, "16007-条屏控制器");
                When(d => d.GetType().Name == "frmLedControl", d =>
                {
                    // The form's private dtLed table is replaced with a single line of text before
                    // OK sends it.
                    System.Data.DataTable dtLed = Dialogs.Get<System.Data.DataTable>(d, "dtLed");
                    dtLed.Rows.Clear();
                    dtLed.Rows.Add("欢迎光临", 10);
                    Dialogs.Get<Button>(d, "btnOK").PerformClick();
                });
                Dialogs.Get<ToolStripMenuItem>(f, "mnuLed").PerformClick();
                // The send result is written to the main window's txtResult.
                Assert.Contains("屏显1发送成功！", Dialogs.Get<Control>(f, "txtResult").Text);
            }
        }

        [Fact]
        public void Options_Saved_CloseAndMainWindowUsable()
        {
            using (frmMain f = Dialogs.OpenMain())
            {
                When(d => d.Name == "frmOptions", d =>
                {
                    // Saving confirms with a message box, and the dialog must close itself for the
                    // click to return.
                    AnswerMessageBox("OK");   // 参数保存成功！
                    Dialogs.Get<Button>(d, "btnSave").PerformClick();
                });
                Dialogs.Get<ToolStripMenuItem>(f, "mnuOptions").PerformClick();
                Assert.True(f.Enabled);
            }
        }

        // 短信模块 starts MessagesSet.exe beside the program (its stand-in) and stays hidden until it exits.
        [Fact]
        public void MessageModule_StartsMessagesSet_MainWindowHiddenUntilItExits()
        {
            using (frmMain f = Dialogs.OpenMain())
            {
                // Both flags are written from other code paths while the menu click blocks, and
                // are read only after the click returns.
                bool hidden = false, failed = false;
                new System.Threading.Thread(() =>
                {
                    // Scans about ten seconds of process lists, matching the helper by its /proc
                    // command line. It records whether the main window was hidden at that moment,
                    // and kills the helper so the main window can come back.
                    for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(100))
                        foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
                            if (File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("MessagesSet.exe"))
                            {
                                hidden = !f.Visible;
                                p.Kill();
                                return;
                            }
                }).Start();
                using (Timer t = new Timer { Interval = 100 })   // 短信模块无法启用！
                {
                    // Any modal form here is the error box, so it is recorded as a failure and
                    // closed, which lets the click return.
                    t.Tick += delegate { Form b = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal); if (b != null) { failed = true; b.Close(); } };
                    t.Start();
                    Dialogs.Get<ToolStripMenuItem>(f, "mnuMessage").PerformClick();
                }
                Assert.False(failed);
                // Passes only if the window was hidden while the helper ran and is visible again
                // after it exited.
                Assert.True(hidden && f.Visible);
            }
        }

        // One row per handler shape: the rest open their form with new + ShowDialog as mnuProfController does.
        [Theory]
        [InlineData("mnuAccount", "frmAccount")]
        [InlineData("mnuWarrantSetting", "frmWarrantSet")]
        [InlineData("mnuWarrantInstep", "frmWarrantList")]
        [InlineData("mnuDeviceSetting", "frmNetDeviceList7878")]
        [InlineData("mnuFirstCard", "frmFirstCard")]
        [InlineData("mnuOptions", "frmOptions")]
        [InlineData("mnuDeviceGroup", "frmGroupDoor")]
        [InlineData("mnuProfController", "frmProfController")]
        public void MenuItem_OpensItsForm(string item, string form)
        {
            // The controller is seeded on every row, which is harmless for the forms that do not
            // need it.
            AddController(16006, "菜单控制器");   // frmProfController closes at once, with a message, on no controller
            using (frmMain f = Dialogs.OpenMain())
            {
                string opened = null;
                // Closing the form lets the menu click return; opened stays null if no form with
                // that type name showed within the wait.
                When(d => d.GetType().Name == form, d => { opened = d.GetType().Name; d.Close(); });
                Dialogs.Get<ToolStripMenuItem>(f, item).PerformClick();
                Assert.Equal(form, opened);
            }
        }
    }
}
