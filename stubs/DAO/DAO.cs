// Stand-in for Microsoft DAO (COM interop, DAO.DBEngine / DAO.Database), which needs Jet on
// Windows. It runs the statements on the .mdb through the OleDb stand-in (SQLite).
using System.Data.OleDb;

namespace DAO
{
    public class DBEngine
    {
        public Database OpenDatabase(string name, object exclusive, object readOnly, object connect)
        {
            return new Database(name);
        }
    }

    public class Database
    {
        readonly OleDbConnection conn;

        internal Database(string name)
        {
            conn = new OleDbConnection("Data Source=" + name);
            conn.Open();
        }

        public void Execute(string query, object options)
        {
            ExecuteSQL(query);
        }

        public int ExecuteSQL(string SQL)
        {
            return new OleDbCommand(SQL, conn).ExecuteNonQuery();
        }

        public void Close()
        {
            conn.Close();
        }
    }
}
