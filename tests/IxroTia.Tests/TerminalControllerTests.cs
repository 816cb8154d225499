using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxroTia.Controller;
using IxroTia.Terminal;
using Xunit;

namespace IxroTia.Tests
{
    [Collection("Database")]
    public class TerminalControllerTests
    {
        static ADODAL.ADOFactory dal = new ADODAL.ADOFactory();

        static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        static DataTable Q(string sql) { return dal.GetDataSet(sql).Tables[0]; }

        /// <summary>Answers the next modal form that answer accepts (returns true for).</summary>
        static void OnModal(Func<Form, bool> answer)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && answer(f)) { t.Stop(); return; }
            };
            t.Start();
        }

        /// <summary>Closes the next message box with the given result.</summary>
        static void OnMessageBox(DialogResult r)
        {
            OnModal(f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = r; return true; });
        }

        public TerminalControllerTests()
        {
            // 只把本类用到的表和记录恢复成新建数据库的样子
            dal.ExecSQL(new[] { "Delete from sHoliday", "Delete from sGroupDoor", "Delete from mDoorOftenStatus Where TerminalNum = 20001",
                "Delete from sTimeArea Where TerminalNum = 20001", "Delete from sTerminal Where TerminalNum in (20001,30001)", "Delete from sDoor Where TerminalNum in (20001,30001)",
                "Insert into sTerminal(TerminalNum,TerminalName,tComID,PortNum,ListenPortNum,InnerVersion) Values(20001,'一号控制器','127.0.0.1',20001,20002,'2201')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(20001,1,'1号门')",
                "Insert into sDoor(TerminalNum,DoorNum,DoorName) Values(20001,2,'2号门')" });
        }

        [Fact]
        public void HolidayList_AddsHolidayForEveryController()
        {
            frmHolidayList f = new frmHolidayList();
            f.Show();
            C<DateTimePicker>(f, "dtpStart").Value = new DateTime(2026, 5, 1);
            C<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2026, 5, 3);
            C<Button>(f, "btnAdd").PerformClick();
            DataRow r = Q("Select * from sHoliday").Rows.Cast<DataRow>().Single();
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
            Assert.Equal(8001800, Convert.ToInt32(r["OftenTime"]));
            Assert.Equal(0x81, Convert.ToInt32(r["WeekHoliday"]));
            Assert.Equal(4, Convert.ToInt32(r["DoorNumCmb"]));               // 2号门 01 常开

            dal.ExecSQL("Update mDoorOftenStatus Set DoorNumCmb = 5, dFlag = 1");    // 1号门也常开，已同步
            f.Close();
            f = new frmOftenList { TerminalNum = 20001, DoorNum = 2, DoorControl = 2 };
            f.Show();
            DataGridView dg = C<DataGridView>(f, "dgData");
            dg.CurrentCell = dg.Rows[0].Cells[1];
            f.GetType().GetMethod("dgData_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { dg, null });
            C<ComboBox>(f, "cmbStatus").SelectedIndex = 1;
            C<Button>(f, "btnSave").PerformClick();
            r = Q("Select * from mDoorOftenStatus").Rows[0];
            Assert.Equal(9, Convert.ToInt32(r["DoorNumCmb"]));               // 2号门 10 常闭，1号门不变
            Assert.Equal(0, Convert.ToInt32(r["dFlag"]));
            Assert.Equal(8001800, Convert.ToInt32(r["OftenTime"]));
            f.Close();
        }

        [Fact]
        public void GroupDoor_CreatesGroupAndAddsDoor()
        {
            frmGroupDoor f = new frmGroupDoor { SetGroupName = "," };
            f.Show();
            C<TextBox>(f, "txtGroupName").Text = "大厅";
            OnModal(d =>
            {
                if (!(d is frmTerminalList)) return false;
                TreeView tv = C<TreeView>(d, "tvData");
                TreeNode t = tv.Nodes.Count == 0 ? null : tv.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.StartsWith("20001"));
                if (t == null) return false;
                t.Checked = true;
                t.Nodes[1].Checked = true;             // 2号门
                C<Button>(d, "btnOk").PerformClick();
                return true;
            });
            C<Button>(f, "btnAddDoor").PerformClick();
            Assert.Equal(1, C<ListView>(f, "lvDoor").Items.Count);
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            DataRow r = Q("Select * from sGroupDoor").Rows.Cast<DataRow>().Single();
            Assert.Equal("大厅", r["DoorGroupName"]);
            Assert.Equal("20001-2", r["DoorGroupMember"]);
            Assert.Equal(0, Convert.ToInt32(r["ParentGroupID"]));
        }

        [Fact]
        public void TimeList_PicksTimeZone()
        {
            dal.ExecSQL("Insert into sTimeArea(TerminalNum,TimeNum,Week1,sTime1,eTime1,sTime2,eTime2) Values(20001,3,1,'08:00','12:00','00:00','00:00')");
            frmTimeList f = new frmTimeList();
            f.Show();
            DataGridView dg = C<DataGridView>(f, "dgData");
            Assert.Equal("08:00-12:00", dg.Rows[0].Cells[11].Value);      // frmTimeSet 按位置读取
            Assert.Equal("", dg.Rows[0].Cells[12].Value);
            dg.CurrentCell = dg.Rows[0].Cells[2];
            C<Button>(f, "btnOk").PerformClick();
            Assert.Equal(3, f.CurrTimeNum);
        }

        [Fact]
        public void TempertureParaSet_ReturnsLimitsAsCallerReadsThem()
        {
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
            frmElevator f = new frmElevator { terminalNum = 30001, terminalName = "电梯", terminalIP = "127.0.0.1", portNum = 20001, listenPortNum = 20002, innerVersion = "8501", userName = "admin", userPwd = "admin" };
            f.Show();
            C<NumericUpDown>(f, "nudUp").Value = 3;
            C<NumericUpDown>(f, "nudDown").Value = 2;
            OnMessageBox(DialogResult.OK);
            C<Button>(f, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            DataRow t = Q("Select * from sTerminal Where TerminalNum = 30001").Rows[0];
            Assert.Equal(3, Convert.ToInt32(t["UPElevatorNum"]));
            Assert.Equal("admin", (gFunction.EncryptDecryptNew.Decrypt(t["UserPwd"].ToString().Substring(0, 16))).Trim('\0'));
            Assert.Equal(new[] { "地下1层", "地下2层", "1层", "2层", "3层" },
                Q("Select DoorName from sDoor Where TerminalNum = 30001 Order by DoorNum").Rows.Cast<DataRow>().Select(d => d[0].ToString()));

            frmElevatorAdmin a = new frmElevatorAdmin { TerminalNum = 30001 };
            a.Show();
            Assert.Equal(2, C<NumericUpDown>(a, "nudDown").Value);
            C<NumericUpDown>(a, "nudDown").Value = 0;
            C<Button>(a, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, a.DialogResult);
            Assert.Equal(new[] { "1层", "2层", "3层" },
                Q("Select DoorName from sDoor Where TerminalNum = 30001 Order by DoorNum").Rows.Cast<DataRow>().Select(d => d[0].ToString()));
        }
    }
}
