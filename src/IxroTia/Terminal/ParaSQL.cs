using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 带参数的SQL语句：参数依次命名为 @P0、@P1……，Access 与 SQL Server 两种数据库
    /// </summary>
    static class ParaSQL
    {
        /// <summary>
        /// 执行SQL语句，返回影响的行数
        /// </summary>
        public static int ExecSQL(string strSql, params object[] values)
        {
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection conn = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                {
                    conn.Open();
                    return SqlCmd(strSql, conn, values).ExecuteNonQuery();
                }
            }
            OleDbParameter[] paras = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++) paras[i] = new OleDbParameter("@P" + i, values[i]);
            return ADODAL.ADOHelper.ExecuteNonQuery(ADODAL.ADOHelper.CONN_ACCESS, CommandType.Text, strSql, paras);
        }

        /// <summary>
        /// 取得数据集
        /// </summary>
        public static DataSet GetDataSet(string strSql, params object[] values)
        {
            DataSet ds = new DataSet();
            if (gFunction.Reg.isNet_DataBase())
            {
                using (SqlConnection conn = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                    new SqlDataAdapter(SqlCmd(strSql, conn, values)).Fill(ds);
                return ds;
            }
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand(strSql, conn);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
                new OleDbDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        private static SqlCommand SqlCmd(string strSql, SqlConnection conn, object[] values)
        {
            SqlCommand cmd = new SqlCommand(strSql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            return cmd;
        }
    }
}
