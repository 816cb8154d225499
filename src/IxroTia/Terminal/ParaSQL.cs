using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace IxroTia.Terminal
{
    /// <summary>
    /// 带参数的SQL语句：参数依次命名为 @P0、@P1……，Access 与 SQL Server 两种数据库
    /// </summary>
    public static class ParaSQL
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
                    SqlCommand cmd = new SqlCommand(strSql, conn);
                    for (int i = 0; i < values.Length; i++)
                    {
                        SqlParameter para = new SqlParameter("@P" + i, SqlDbType.VarChar);
                        para.Value = values[i];
                        cmd.Parameters.Add(para);
                    }
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            OleDbParameter[] paras = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                paras[i] = new OleDbParameter("@P" + i, OleDbType.VarChar);
                paras[i].Value = values[i];
            }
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
                {
                    SqlCommand cmd = new SqlCommand(strSql, conn);
                    for (int i = 0; i < values.Length; i++)
                    {
                        SqlParameter para = new SqlParameter("@P" + i, SqlDbType.VarChar);
                        para.Value = values[i];
                        cmd.Parameters.Add(para);
                    }
                    new SqlDataAdapter(cmd).Fill(ds);
                }
                return ds;
            }
            using (OleDbConnection conn = new OleDbConnection(ADODAL.ADOHelper.CONN_ACCESS))
            {
                OleDbCommand cmd = new OleDbCommand(strSql, conn);
                for (int i = 0; i < values.Length; i++)
                {
                    OleDbParameter para = new OleDbParameter("@P" + i, OleDbType.VarChar);
                    para.Value = values[i];
                    cmd.Parameters.Add(para);
                }
                new OleDbDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }
    }
}
