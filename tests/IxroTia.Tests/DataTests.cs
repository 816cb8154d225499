/*
 * Exercises the program's data layer against its own database file: ADOFactory for the Access
 * path, SQLDAL.SQLFactory for SQL Server, and the OleDb classes in the ADOHelper assembly, reached
 * by reflection, for binary parameters and Excel sheets. Each test first deletes the rows it tags
 * with marker keys such as 31337 and then inserts its own, so reruns start from a known state
 * without a fresh file. OleDb, Call and Scalar build objects, invoke methods chosen by runtime
 * argument types and read the first cell of a query. DataBaseManagerTests drives
 * frmDataBaseManager's button handlers while a timer answers their modal dialogs, in a collection
 * that never runs in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ADODAL;
using NPOI.SS.UserModel;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>The data layer on the database the program makes from CastleWin.sql beside itself
    /// (Access path through the Jet stand-in, SQL Server path through SQLDAL).</summary>
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new DataTests instance for each test, so this factory is never shared
        /// between tests.
        /// </summary>
        readonly ADOFactory dal = new ADOFactory();

        // The program's OleDb stand-in shares its type names with System.Data, so the test reaches it by reflection.
        static object OleDb(string type, params object[] args)
        {
            // The type is looked up by full name in the assembly holding ADOHelper, not in
            // System.Data, and the constructor is chosen by the types of args.
            return Activator.CreateInstance(typeof(ADOHelper).Assembly.GetType("System.Data.OleDb." + type), args);
        }

        static object Call(object target, string method, params object[] args)
        {
            // The overload is picked from the runtime argument types; a null argument is matched
            // as object[], which is how the schema call passes null restrictions. If no overload
            // matches, GetMethod gives null and Invoke throws.
            return target.GetType().GetMethod(method, Array.ConvertAll(args, a => a == null ? typeof(object[]) : a.GetType())).Invoke(target, args);
        }

        object Scalar(string sql)
        {
            DataTable t = dal.GetDataSet(sql).Tables[0];
            // An empty result gives null instead of throwing, so the Access test can assert that
            // its rows are gone.
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        [Fact]
        public void AccessPath_ReadsWritesInTransactionsAndRollsBack()
        {
            // Clears T10 and T11 left by an earlier run so the inserts below do not collide.
            dal.ExecSQL("Delete from sDepartment Where DepartmentID like 'T1%'");
            Assert.Equal(1, dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('T10','部门','000')"));
            // The test expects 2: one insert plus one update, with the null and empty entries
            // adding nothing.
            Assert.Equal(2, dal.ExecSQL(new string[] { "Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('T11','a','T10')", null, "",
                "Update sDepartment Set iDepartmentID = 31337 Where DepartmentID = 'T10'" }));
            // The second statement fails, so the batch must throw; T11 being read back below shows
            // that the first delete was rolled back.
            Assert.ThrowsAny<Exception>(() => dal.ExecSQL(new string[] { "Delete from sDepartment Where DepartmentID = 'T11'", "Insert into NoSuchTable Values(1)" }));
            // 't11' is lower case yet must match the 'T11' row, so key comparison is expected to
            // ignore case.
            Assert.Equal(1, dal.UpdateRecordset("Update sDepartment Set DepartmentName = 'b' Where DepartmentID = 't11'"));

            DataTable t = dal.GetDataSet("Select * from sDepartment Where DepartmentID like 'T1%' Order by DepartmentID").Tables[0];
            // iDepartmentID comes back as a long, hence 31337L; 'b' comes from the UpdateRecordset
            // call.
            Assert.Equal(new object[] { "T10", 31337L, "T11", "b" }, new[] { t.Rows[0]["DepartmentID"], t.Rows[0]["iDepartmentID"], t.Rows[1]["DepartmentID"], t.Rows[1]["DepartmentName"] });
            var reader = dal.GetRecordset(CommandType.Text, "Select * from sDepartment Where ParentID = 'T10'", null);
            Assert.True(reader.Read());
            Assert.Equal("T11", reader["DepartmentID"]);
            // The reader is closed before the DAO calls below open the same file.
            reader.Close();

            // DAO goes to the same file; the array overload reports 0 as the original does.
            Assert.Equal(2, dal.DAOExecSQL("Update sDepartment Set tNote = 'dao' Where DepartmentID like 'T1%'"));
            // The array overload reports 0 even though both rows go; the Scalar check below
            // confirms the deletion.
            Assert.Equal(0, dal.DAOExecSQL(new[] { "Delete from sDepartment Where DepartmentID like 'T1%'" }));
            Assert.Null(Scalar("Select * from sDepartment Where DepartmentID like 'T1%'"));
        }

        [Fact]
        public void SqlServerBranch_RunsTSqlThroughSQLFactory()
        {
            SQLDAL.SQLFactory sql = new SQLDAL.SQLFactory();
            // Needs a reachable server; without one the test fails here rather than in a later
            // step.
            Assert.True(sql.IsCanConnected());
            // Its count is not asserted, since no marker row may exist.
            sql.ExecSQL("Delete from [dbo].[mVideoCard] Where TerminalNum = 31337");
            Assert.Equal(1, sql.ExecSQL("Insert into mVideoCard(TerminalNum,DeviceID,DeviceName) Values(31337,1,N'卡')"));
            // The invalid column makes the batch throw, and the row must survive for the next
            // update to find exactly 1 row.
            Assert.ThrowsAny<Exception>(() => sql.ExecSQL(new[] { "Delete from mVideoCard Where TerminalNum = 31337", "Select NoSuchColumn from mVideoCard" }));
            // The inserted row has no ComID, so ISNULL gives it 3.
            Assert.Equal(1, sql.UpdateRecordset("Update mVideoCard Set ComID = ISNULL(ComID, 3) Where TerminalNum = 31337"));
            // A table-qualified star plus getdate() checks that T-SQL reaches the server as
            // written.
            DataRow r = sql.GetDataSet("Select dbo.mVideoCard.*, getdate() as xNow from dbo.mVideoCard Where TerminalNum = 31337").Tables[0].Rows[0];
            // The N'' literal keeps the Unicode name; ComID comes back as an int.
            Assert.Equal(new object[] { "卡", 3 }, new[] { r["DeviceName"], r["ComID"] });
        }

        [Fact]
        public void PhotoIsWrittenAsBinaryParameterAndReadBack()
        {
            byte[] photo = { 0xFF, 0xD8, 0x00, 0x27, 0xFF, 0xD9 };
            dal.ExecSQL("Delete from sEmployee Where Account = 31337");
            dal.ExecSQL("Insert into sEmployee(Account,EmployeeID,CardID) Values(31337,'E31337','0000000000031337')");
            // The parameter is built by reflection because its type lives in the program assembly;
            // the OleDbType value passed is the System.Data enum.
            object p = OleDb("OleDbParameter", "@Photo", System.Data.OleDb.OleDbType.Binary);
            p.GetType().GetProperty("Value").SetValue(p, photo);
            // A typed array of that parameter type is needed for GetMethod to match
            // ExecuteNonQuery's parameter array exactly.
            Array ps = Array.CreateInstance(p.GetType(), 1);
            ps.SetValue(p, 0);
            // A null target invokes the static method; the test expects one updated row.
            Assert.Equal(1, typeof(ADOHelper).GetMethod("ExecuteNonQuery", new[] { typeof(string), typeof(CommandType), typeof(string), ps.GetType() })
                .Invoke(null, new object[] { ADOHelper.CONN_ACCESS, CommandType.Text, "Update sEmployee set Photo = @Photo Where Account = 31337", ps }));
            // Assert.Equal compares the arrays element by element.
            Assert.Equal(photo, (byte[])Scalar("Select Photo from sEmployee Where Account = 31337"));
        }

        [Theory]
        [InlineData("xls")]
        [InlineData("xlsx")]
        public void ExcelSheetIsReadThroughJetExcelDriver(string ext)
        {
            // One fixed temp name per extension, overwritten on each run by File.Create.
            string file = Path.Combine(Path.GetTempPath(), "import31337." + ext);
            // HSSF writes .xls and XSSF writes .xlsx, yet both are read with the same Excel 8.0
            // connection string.
            IWorkbook book = ext == "xls" ? (IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            string[] head = { "编号", "姓名", "部门号", "部门", "卡号", "性别", "开门密码", "备注" };
            IRow top = sheet.CreateRow(0);
            // The header row supplies the column names the assertions index by.
            for (int i = 0; i < head.Length; i++) top.CreateCell(i).SetCellValue(head[i]);
            IRow row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue("001");
            row.CreateCell(1).SetCellValue("张三");
            // A numeric cell, yet the test expects the text "12345678" back.
            row.CreateCell(4).SetCellValue(12345678);
            // The stream is closed before the driver opens the file.
            using (FileStream fs = File.Create(file)) book.Write(fs);

            string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + "; Extended Properties=Excel 8.0;";
            DataSet ds = new DataSet();
            Call(OleDb("OleDbDataAdapter", "SELECT * FROM [Sheet1$]", conn), "Fill", ds);
            DataRow r = ds.Tables[0].Rows[0];
            // One data row is counted because the header row becomes column names; the unset 备注
            // cell reads as DBNull.
            Assert.Equal(new object[] { 1, "001", "张三", "12345678", DBNull.Value }, new[] { ds.Tables[0].Rows.Count, r["编号"], r["姓名"], r["卡号"], r["备注"] });
            object c = OleDb("OleDbConnection", conn);
            Call(c, "Open");
            // The Tables schema lists each sheet name with a trailing $.
            Assert.Equal("Sheet1$", ((DataTable)Call(c, "GetOleDbSchemaTable", System.Data.OleDb.OleDbSchemaGuid.Tables, null)).Rows[0]["TABLE_NAME"]);
            Call(c, "Close");
        }

        /// <summary>Access SQL of the code (file of origin noted) on SQLite: each statement runs and gives Jet's answer.</summary>
        [Theory]
        [InlineData("TOP n (frmMain.Replies.cs)", "Select Top 1 CardID from mData Where TerminalNum = 31337 Order by ID desc", "B")]
        [InlineData("TOP n in a sub-select (frmQueryCondition.cs)", "Select count(*) from mData Where CardID = (Select Top 1 CardID from mData Where TerminalNum = 31337 Order by ID)", "1")]
        [InlineData("cstr + '-' + cstr (frmDeadline.cs)", "Select (cstr(sDoor.TerminalNum) + '-' + cstr(sDoor.DoorNum)) from sDoor Where TerminalNum = 31337701", "31337701-2")]
        [InlineData("cstr() in an unquoted list (frmMain.WarrantData.cs)", "Select count(*) from sDoor Where cstr(DoorNum) in (2,3) and TerminalNum = 31337701", "1")]
        [InlineData("len() and left() compared with numbers (frmMain.DatabaseUpgrade.cs)", "Select count(*) from sTerminal where len(TerminalNum)=8 and left(TerminalNum,5)= 31337", "1")]
        [InlineData("fix() (frmMain.DatabaseUpgrade.cs)", "Select fix(TerminalNum/100) from sTerminal Where TerminalNum = 31337701", "313377")]
        [InlineData("cdbl() ordering (frmEmployee.cs)", "Select CardType from mCardType Where CardTypeName = 'T31337' ORDER BY cdbl(CardType)", "9")]
        [InlineData("Yes/No = true (frmFirstCard.cs)", "Select count(*) from mWarrant Where mWarrant.FirstCard = true and TerminalNum = 31337", "1")]
        [InlineData("& keeps a Null field as '' (frmMain.DatabaseUpgrade.cs)", "Update mWarrant Set ElevatorFloorWarrant1=ElevatorFloorWarrant1&'03' Where TerminalNum = 31337|Select ElevatorFloorWarrant1 from mWarrant Where TerminalNum = 31337", "03")]
        [InlineData("'00000000'+ CardID (frmMain.DatabaseUpgrade.cs)", "update mData set CardID = '00000000'+ CardID where Len(CardID)=1 and TerminalNum = 31337|Select max(CardID) from mData Where TerminalNum = 31337", "00000000B")]
        public void AccessDialect(string rule, string statements, string expected)
        {
            // Clears the marker rows from all five tables before the fixture is rebuilt.
            dal.ExecSQL(new[] { "Delete from mData Where TerminalNum = 31337", "Delete from sDoor Where TerminalNum = 31337701",
                "Delete from sTerminal Where TerminalNum = 31337701", "Delete from mCardType Where CardTypeName = 'T31337'", "Delete from mWarrant Where TerminalNum = 31337" });
            // Worked cases from this fixture: Top 1 by ID desc gives B, inserted last; Top 1 by ID
            // gives A, so the count is 1; fix(31337701/100) truncates 313377.01 to 313377; cdbl
            // puts '9' before '10', which text order would reverse.
            dal.ExecSQL(new[] { "Insert into mData(CardID,TerminalNum) Values('A',31337)", "Insert into mData(CardID,TerminalNum) Values('B',31337)",
                "Insert into sTerminal(TerminalNum,TerminalName) Values(31337701,'t')", "Insert into sDoor(TerminalNum,DoorNum) Values(31337701,2)",
                "Insert into mCardType(CardType,CardTypeName) Values('10','T31337')", "Insert into mCardType(CardType,CardTypeName) Values('9','T31337')",
                "Insert into mWarrant(Account,CardID,TerminalNum,DoorNum,FirstCard) Values(1,'C',31337,1,1)" });
            // A '|' splits a setup statement from the query whose first cell is compared.
            string[] parts = statements.Split('|');
            if (parts.Length > 1) dal.ExecSQL(parts[0]);
            // Convert.ToString compares numbers and text alike as strings and turns a null result
            // into "".
            Assert.Equal(expected, Convert.ToString(Scalar(parts[parts.Length - 1])));
        }

        [Fact]
        public void DateWrittenInMachineFormatReadsBackAndCompares()
        {
            // Drops the fractional seconds, which the stored values do not keep, so they compare
            // equal.
            DateTime n = DateTime.Now, now = new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, n.Second);
            dal.ExecSQL("Delete from mData Where TerminalNum = 31338");
            // sDateTime is written in a fixed format and rDateTime in the machine's current
            // culture format.
            dal.ExecSQL("Insert into mData(CardID,sDateTime,rDateTime,TerminalNum) Values('D','" + now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + now + "',31338)");
            // The lower bound is one minute earlier, so the new row qualifies; the added '' column
            // checks that star plus a literal parses.
            DataRow r = dal.GetDataSet("Select *,'' as xDateTime from mData Where TerminalNum = 31338 and rDateTime >= cdate('" + now.AddMinutes(-1) + "')").Tables[0].Rows[0];
            Assert.Equal(now, r["rDateTime"]);
            Assert.Equal(now, r["sDateTime"]);
        }

        /// <summary>Schema changes the upgrade code makes, and the probes that must throw when a table or column is missing.</summary>
        [Fact]
        public void AccessDdlAndProbes()
        {
            // The drop fails when no earlier run left the table, and that failure is ignored.
            try { dal.ExecSQL("drop table xT31337"); } catch { }
            // counter (1, 1) numbers rows from 1, which the ID check below relies on.
            dal.ExecSQL("Create table xT31337(ID counter (1, 1),A int,B text(16),M Memo,primary key(ID))");
            // Order matters: the columns and the composite key on A and B exist before B is
            // widened and the row is inserted.
            dal.ExecSQL(new[] { "ALTER table xT31337 add C bit null,D int null", "ALTER table xT31337 add Constraint PK PRIMARY KEY(A,B)",
                "Alter table xT31337 Alter column B text(50)", "Insert into xT31337(A,B) Values(1,'x')" });
            DataRow r = dal.GetDataSet("Select * from xT31337").Tables[0].Rows[0];
            // The unset bit column reads as false, not null.
            Assert.Equal(new object[] { 1L, false }, new[] { r["ID"], r["C"] });
            // 'X' against 'x' must violate the key on (A, B), so text keys are expected to compare
            // without case.
            Assert.ThrowsAny<Exception>(() => dal.ExecSQL("Insert into xT31337(A,B) Values(1,'X')"));
            // Adding a column that already exists must throw.
            Assert.ThrowsAny<Exception>(() => dal.ExecSQL("ALTER table xT31337 add C bit null"));
            dal.ExecSQL(new[] { "select * into xT31337_old from  xT31337", "drop table xT31337 ", "drop table xT31337_old " });
            // The WHERE clause returns no rows, so only the missing table can make this probe
            // throw.
            Assert.ThrowsAny<Exception>(() => dal.GetDataSet("Select * from xT31337 Where 1<>1"));
            Assert.ThrowsAny<Exception>(() => dal.GetDataSet("Select NoSuchColumn from sSystemPara"));
            Assert.ThrowsAny<Exception>(() => dal.ExecSQL("Alter table mInnerWarrant2013 Alter column NoSuchColumn text(50)"));
        }
    }

    /// <summary>
    /// Tests in this collection never run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Whole database file", DisableParallelization = true)]
    public class WholeDatabaseFile { }

    /// <summary>frmDataBaseManager's jobs replace the database file beside the program, so they run alone.</summary>
    [Collection("Whole database file")]
    public class DataBaseManagerTests
    {
        /// <summary>Answers the dialogs the handler opens, in order: a file dialog gets the file name, a message box its first button.</summary>
        static void Answer(string file, Action handler)
        {
            // A WinForms timer ticks through the message loop that a modal dialog runs, so it
            // fires while the handler waits in ShowDialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Answers one modal form per tick and returns; the next dialog gets a later tick.
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal) continue;
                    List<Control> all = new List<Control>();
                    // A breadth-first walk collects nested controls at every depth.
                    for (Queue<Control> q = new Queue<Control>(new[] { (Control)f }); q.Count > 0; )
                        foreach (Control c in q.Dequeue().Controls) { all.Add(c); q.Enqueue(c); }
                    // Only a file dialog has an editable drop-down combo, so for a message box
                    // name stays null and only the button is pressed.
                    ComboBox name = (ComboBox)all.Find(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null) name.Text = file;
                    (f.AcceptButton ?? (Button)all.Find(c => c is Button && ((Button)c).DialogResult == DialogResult.OK)).PerformClick();
                    return;
                }
            };
            timer.Start();
            // Disposing in finally stops the timer even when the handler throws.
            try { handler(); } finally { timer.Dispose(); }
        }

        static void Click(Form form, string handler)
        {
            // The handlers are private instance methods; null is passed as sender.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void BackupRestoreAndCompressKeepTheData()
        {
            ADOFactory dal = new ADOFactory();
            string backup = Path.Combine(Path.GetTempPath(), "backup31337.mdb");
            // Deleted first so that File.Exists proves the backup wrote the file.
            File.Delete(backup);
            dal.ExecSQL("Delete from sDepartment Where DepartmentID = 'T20'");
            dal.ExecSQL("Insert into sDepartment(DepartmentID,DepartmentName,ParentID) Values('T20','备份','000')");
            using (Tools.frmDataBaseManager form = new Tools.frmDataBaseManager())
            {
                Answer(backup, () => Click(form, "btnBackupDB_Click"));
                Assert.True(File.Exists(backup));
                // The row is removed so that only the restore can bring it back.
                dal.ExecSQL("Delete from sDepartment Where DepartmentID = 'T20'");
                Answer(backup, () => Click(form, "btnRestoreDB_Click"));
                Assert.Equal("备份", dal.GetDataSet("Select DepartmentName from sDepartment Where DepartmentID = 'T20'").Tables[0].Rows[0][0]);
                // The program's own database file is given as source; the next assertion checks
                // that the row is still there.
                Answer(Path.Combine(Application.StartupPath, "CastleWin.mdb"), () => Click(form, "btnRestoreDB_Click"));   // 源文件与目标文件相同，不可恢复
                Assert.Equal("备份", dal.GetDataSet("Select DepartmentName from sDepartment Where DepartmentID = 'T20'").Tables[0].Rows[0][0]);

                // Compression runs with the current directory at the program folder, which is
                // restored in finally; no TempDB.mdb may be left there afterwards.
                string cwd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(Application.StartupPath);
                try { Answer(null, () => Click(form, "btnCompressDB_Click")); } finally { Directory.SetCurrentDirectory(cwd); }
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "TempDB.mdb")));
                // Deleting exactly one row shows the data survived compression and removes the
                // marker row.
                Assert.Equal(1, dal.ExecSQL("Delete from sDepartment Where DepartmentID = 'T20'"));
            }
        }
    }
}
