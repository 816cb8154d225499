/*
 * Holds the SQL Server connection string and runs non-query commands inside a caller's
 * transaction. CONN_SQL is read from the registry through gFunction.Reg once, when the class is
 * first used. Registry changes made after that are not picked up unless the field is reassigned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SQLDAL
{
    public abstract class SQLHelper
    {
        public static string CONN_SQL = SQLHelper.GetConnectionString();

        #region 公共方法

        public static string GetConnectionString()
        {
            // An empty item asks for the whole stored string; the result is "" when nothing is
            // stored.
            return gFunction.Reg.getRegValue("", "SQLConnString");
        }

        /// <summary>
        /// 执行非查询(事务)
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            SqlCommand cmd = new SqlCommand();
            // The connection is taken from the transaction, so the command always runs on the
            // transaction's own connection.
            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, cmdParms);
            int val = cmd.ExecuteNonQuery();
            // Clearing the parameters lets the same SqlParameter objects be added to another
            // command later, since a parameter can belong to only one collection.
            cmd.Parameters.Clear();
            return val;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 执行命令前的准备工作
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            // Connections passed in from ExecSQL are already open, so Open is called only for a
            // closed one.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = cmdType;

            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }

        #endregion
    }
}
