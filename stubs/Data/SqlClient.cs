// Stand-in for System.Data.SqlClient (Microsoft SQL Server), which does not run here. Only the
// members the program calls, over the same SQLite engine as the OleDb stand-in (SqliteEngine.cs).
using System.Collections.Generic;
using System.Data.SqliteEngine;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;
        public string ConnectionString { get; set; }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }
        public ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }
        public void Open() { Inner = Engine.Open(ConnectionString, true); }
        public void Close() { if (Inner != null) Inner.Dispose(); Inner = null; }
        public void Dispose() { Close(); }
        public SqlTransaction BeginTransaction() { return new SqlTransaction(this); }
    }

    public sealed class SqlTransaction : IDisposable
    {
        internal SqliteTransaction Inner;
        public SqlConnection Connection { get; private set; }
        internal SqlTransaction(SqlConnection conn) { Connection = conn; Inner = conn.Inner.BeginTransaction(); }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Direction is stored but never read. An Output parameter's Value is not filled after
        /// execution, as the real SqlCommand does.
        /// </summary>
        public ParameterDirection Direction { get; set; }
        public SqlParameter() { }
        public SqlParameter(string name, object value) { ParameterName = name; Value = value; }
        /// <summary>
        /// The SqlDbType and size are dropped, unlike in the real SqlParameter.
        /// </summary>
        public SqlParameter(string name, SqlDbType type) { ParameterName = name; }
        public SqlParameter(string name, SqlDbType type, int size) { ParameterName = name; }
    }

    public sealed class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter Add(string name, SqlDbType type, int size)
        {
            SqlParameter p = new SqlParameter(name, type, size);
            Add(p);
            return p;
        }

        public SqlParameter AddWithValue(string name, object value)
        {
            SqlParameter p = new SqlParameter(name, value);
            Add(p);
            return p;
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlParameterCollection Parameters { get; private set; }
        public SqlCommand() { Parameters = new SqlParameterCollection(); }
        public SqlCommand(string text, SqlConnection conn) : this() { CommandText = text; Connection = conn; }
        public SqlCommand(string text, SqlConnection conn, SqlTransaction trans) : this(text, conn) { Transaction = trans; }

        internal SqliteCommand Make()
        {
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            foreach (SqlParameter p in Parameters) values.Add(new KeyValuePair<string, object>(p.ParameterName, p.Value));
            return Engine.Command(CommandText, Connection.Inner, Transaction == null ? null : Transaction.Inner, true, values);
        }

        public int ExecuteNonQuery() { using (SqliteCommand cmd = Make()) return Engine.NonQuery(cmd); }
        public void Dispose() { }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        readonly SqlCommand select;
        public SqlDataAdapter(SqlCommand selectCommand) { select = selectCommand; }

        /// <summary>
        /// The real SqlDataAdapter.Fill opens a closed connection and closes it again. This stub
        /// needs the connection already open, because Make uses its Inner SQLite connection.
        /// </summary>
        public int Fill(DataSet ds)
        {
            using (SqliteCommand cmd = select.Make())
            using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                return da.Fill(ds);
        }

        public void Dispose() { }
    }
}
