// Stand-in for System.Data.OleDb (Microsoft Jet 4.0 provider: Access .mdb and the Excel driver),
// which Mono does not implement. Only the members the program calls, over SQLite (SqliteEngine.cs).
using System.Collections.Generic;
using System.Data.SqliteEngine;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;
        public string ConnectionString { get; set; }
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }
        public ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }
        public void Open() { Inner = Engine.Open(ConnectionString, false); }
        public void Close() { if (Inner != null) Inner.Dispose(); Inner = null; }
        public void Dispose() { Close(); }
        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(this); }
        /// <summary>
        /// Both arguments are ignored here, and this stub returns the tables and views every time.
        /// The real GetOleDbSchemaTable returns whichever schema the Guid names, filtered by the
        /// restrictions.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions) { return Engine.Tables(Inner); }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction Inner;
        public OleDbConnection Connection { get; private set; }
        internal OleDbTransaction(OleDbConnection conn) { Connection = conn; Inner = conn.Inner.BeginTransaction(); }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OleDbParameter : ICloneable
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        /// <summary>
        /// The OleDbType is dropped here, and so is the size in the next overload. The real
        /// OleDbParameter keeps both. Only the name and Value reach SQLite.
        /// </summary>
        public OleDbParameter(string name, OleDbType type) { ParameterName = name; }
        public OleDbParameter(string name, OleDbType type, int size) { ParameterName = name; }
        public object Clone() { return MemberwiseClone(); }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        /// <summary>
        /// Make never reads CommandType, so the text always runs as SQL. The real OleDbCommand
        /// calls a stored procedure when CommandType is StoredProcedure.
        /// </summary>
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }
        public OleDbCommand() { Parameters = new OleDbParameterCollection(); }
        public OleDbCommand(string text, OleDbConnection conn) : this() { CommandText = text; Connection = conn; }
        public OleDbCommand(string text, OleDbConnection conn, OleDbTransaction trans) : this(text, conn) { Transaction = trans; }

        internal SqliteCommand Make()
        {
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            foreach (OleDbParameter p in Parameters) values.Add(new KeyValuePair<string, object>(p.ParameterName, p.Value));
            return Engine.Command(CommandText, Connection.Inner, Transaction == null ? null : Transaction.Inner, false, values);
        }

        public int ExecuteNonQuery() { using (SqliteCommand cmd = Make()) return Engine.NonQuery(cmd); }
        public object ExecuteScalar() { using (SqliteCommand cmd = Make()) return cmd.ExecuteScalar(); }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(Make().ExecuteReader(behavior)); }
        public void Dispose() { }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        readonly SqliteDataReader inner;
        internal OleDbDataReader(SqliteDataReader reader) { inner = reader; }
        public bool Read() { return inner.Read(); }
        public object this[string name] { get { return inner[name]; } }
        public object this[int i] { get { return inner[i]; } }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        readonly OleDbCommand select;
        public OleDbDataAdapter(OleDbCommand selectCommand) { select = selectCommand; }
        public OleDbDataAdapter(string sql, OleDbConnection conn) { select = new OleDbCommand(sql, conn); }
        public OleDbDataAdapter(string sql, string connectionString) { select = new OleDbCommand(sql, new OleDbConnection(connectionString)); }

        public int Fill(DataSet ds) { return Run(da => da.Fill(ds)); }
        public int Fill(DataTable dt) { return Run(da => da.Fill(dt)); }

        int Run(Func<SqliteDataAdapter, int> fill)
        {
            bool open = select.Connection.State == ConnectionState.Open;
            if (!open) select.Connection.Open();
            try
            {
                using (SqliteCommand cmd = select.Make())
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                    return fill(da);
            }
            finally
            {
                if (!open) select.Connection.Close();
            }
        }

        public void Dispose() { }
    }
}
