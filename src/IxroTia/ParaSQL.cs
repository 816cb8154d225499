/*
 * Runs parameterised SQL against either SQL Server or Access, choosing at each call from
 * gFunction.Reg.isNet_DataBase(). Values are bound by position as @P0, @P1 and so on. ExecSQL
 * returns the affected-row count and GetTable returns the first result table.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace IxroTia
{
    /// <summary>
    /// 带参数执行SQL：值依次作为 @P0、@P1…… 传入；SQL Server 或 Access 由 isNet_DataBase 决定。
    /// </summary>
    internal static class ParaSQL
    {
        public static int ExecSQL(string sql, params object[] values)
        {
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection con = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                {
                    con.Open();
                    using (SqlTransaction trans = con.BeginTransaction())
                    {
                        // If this throws, Commit is skipped and disposing the uncommitted
                        // transaction rolls it back.
                        int n = SQLDAL.SQLHelper.ExecuteNonQuery(trans, CommandType.Text, sql, SqlParas(values));
                        trans.Commit();
                        return n;
                    }
                }
            }
            // OleDb binds text-command parameters by position, not by name, so values must appear
            // in the same order as the placeholders in sql.
            return ADODAL.ADOHelper.ExecuteNonQuery(ADODAL.ADOHelper.CONN_ACCESS, CommandType.Text, sql, OleParas(values));
        }

        public static DataTable GetTable(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection con = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                {
                    SqlCommand cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddRange(SqlParas(values));
                    // Fill opens and closes the connection itself, so no Open call is needed.
                    new SqlDataAdapter(cmd).Fill(ds);
                }
            }
            else
            {
                using (OleDbConnection con = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
                {
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    cmd.Parameters.AddRange(OleParas(values));
                    new OleDbDataAdapter(cmd).Fill(ds);
                }
            }
            // sql must return at least one result set, otherwise Tables[0] throws.
            return ds.Tables[0];
        }

        private static SqlParameter[] SqlParas(object[] values)
        {
            SqlParameter[] p = new SqlParameter[values.Length];
            // Example: values ("A", 5) become @P0="A" and @P1=5.
            for (int i = 0; i < values.Length; i++) p[i] = new SqlParameter("@P" + i, values[i]);
            return p;
        }

        private static OleDbParameter[] OleParas(object[] values)
        {
            OleDbParameter[] p = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++) p[i] = new OleDbParameter("@P" + i, values[i]);
            return p;
        }
    }
}
