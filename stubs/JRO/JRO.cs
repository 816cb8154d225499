// Stand-in for JRO (Jet and Replication Objects, COM ProgID "JRO.JetEngine"), whose
// CompactDatabase writes a compacted copy of a Jet database. Here the databases are SQLite files
// named by "Data Source=" in the two Jet connection strings; VACUUM INTO writes the copy and, as
// Jet does, refuses a destination that already exists.
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace JRO
{
    [ProgId("JRO.JetEngine")]
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            using (OleDbConnection conn = new OleDbConnection(SourceConnection))
            {
                conn.Open();
                string dest = System.Data.SqliteEngine.Engine.Item(DestConnection, "Data Source").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                new OleDbCommand("VACUUM INTO '" + dest.Replace("'", "''") + "'", conn).ExecuteNonQuery();
            }
        }
    }
}
