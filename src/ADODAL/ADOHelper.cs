/*
 * Holds static helpers that build and run OleDbCommand objects against a local database file whose
 * path comes from `gFunction.Reg.getRegValue`. Every execute method goes through `PrepareCommand`,
 * which opens the connection if needed, attaches an optional transaction and appends the
 * parameters. After the command runs, its parameter collection is cleared so the same
 * OleDbParameter objects can be attached to another command. A synchronized hashtable lets callers
 * store parameter arrays under a key and later get back clones of them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace ADODAL
{
    public abstract class ADOHelper
    {
        /// <summary>
        /// Built once, when the class is first used, from `GetUserPwd` and `GetDbName`. A stored
        /// database path that changes afterwards is not reflected in this string.
        /// </summary>
        public static string CONN_ACCESS = "Jet OLEDB:Database Password=" + ADOHelper.GetUserPwd() + ";" +
                                 "Data Source=" + ADOHelper.GetDbName() + ";" +
                                 "Provider=Microsoft.Jet.OLEDB.4.0;";

        // 存储不同上下文的参数
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

        #region 公共方法

        public static string GetDbName()
        {
            // Returns the "Data Source" value stored under "ADOConnString"; it is used both here
            // and by the DAO calls in `ADOFactory`.
            return gFunction.Reg.getRegValue("Data Source", "ADOConnString");
        }

        public static string GetUserPwd()
        {

            return "DB_PASSWORD_PLACEHOLDER";
        }

        /// <summary>
        /// 执行非查询
        /// </summary>
        /// <param name="connectionString">数据源</param>
        /// <param name="cmdType">SqlCommon枚举值</param>
        /// <param name="cmdText">Command命令</param>
        /// <param name="commandParameters">命令参数</param>
        /// <returns>执行结果</returns>
        public static int ExecuteNonQuery(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            // Opens its own connection, which the using block closes after the count is read, so
            // the caller is left holding nothing open.
            OleDbCommand cmd = new OleDbCommand();

            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                int val = cmd.ExecuteNonQuery();
                // Clearing detaches the parameters from this command. An OleDbParameter can sit in
                // only one collection at a time, so reusing it on another command would otherwise
                // throw.
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行非查询(已有连接)
        /// </summary>
        /// <param name="connectionString">Connection</param>
        /// <param name="cmdType">SqlCommon枚举值</param>
        /// <param name="cmdText">Command命令</param>
        /// <param name="commandParameters">命令参数</param>
        /// <returns>执行结果</returns>
        public static int ExecuteNonQuery(OleDbConnection conn, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            // Uses the caller's connection, opening it if it is closed, and leaves it open;
            // closing it is the caller's job.
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// 执行非查询(事务)
        /// </summary>
        public static int ExecuteNonQuery(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Takes the connection from the transaction so the command runs inside it; committing
            // or rolling back is left to whoever owns the transaction.
            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, cmdParms);
            int val = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// 执行查询，结果为DataReader
        /// </summary>
        public static OleDbDataReader ExecuteReader(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {

            OleDbCommand cmd = new OleDbCommand();
            // Not wrapped in using: with `CommandBehavior.CloseConnection` the connection closes
            // only when the returned reader is closed.
            OleDbConnection conn = new OleDbConnection(connString);


            try
            {

                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);

                OleDbDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // Closed here only on failure, because then no reader exists to carry the
                // connection.
                conn.Close();
                throw;
            }

        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其他行或列。返回Object类型值
        /// </summary>
        /// <param name="connectionString">数据源</param>
        /// <param name="cmdType">SqlCommon枚举值</param>
        /// <param name="cmdText">Command命令</param>
        /// <param name="commandParameters">命令参数</param>
        /// <returns>执行结果</returns>
        public static object ExecuteScalar(string connString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand();

            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
                // Returns the first column of the first row, null when there are no rows, or
                // DBNull when that cell is null.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其他行或列。返回Object类型值
        /// </summary>
        /// <param name="connectionString">Connection</param>
        /// <param name="cmdType">SqlCommon枚举值</param>
        /// <param name="cmdText">Command命令</param>
        /// <param name="commandParameters">命令参数</param>
        /// <returns>执行结果</returns>
        public static object ExecuteScalar(OleDbConnection conn, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, conn, null, cmdType, cmdText, cmdParms);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }

         

        /// <summary>
        /// 存储过程参数缓存
        /// </summary>
        /// <param name="cacheKey">参数缓存索引</param>
        /// <param name="cmdParms">参数集合</param>
        public static void CacheParameters(string cacheKey, params OleDbParameter[] cmdParms)
        {
            // Stores the array itself, not a copy; a later call with the same key replaces it.
            parmCache[cacheKey] = cmdParms;
        }

        /// <summary>
        /// 获得缓存的参数集合
        /// </summary>
        /// <param name="cacheKey">参数缓存索引</param>
        /// <returns>执行结果</returns>
        public static OleDbParameter[] GetCachedParameters(string cacheKey)
        {
            // A missing key reads as null from the Hashtable, and null is returned as is.
            OleDbParameter[] cachedParms = (OleDbParameter[])parmCache[cacheKey];

            if (cachedParms == null)
                return null;

            // Each parameter is cloned so callers can set values without changing the cached
            // array, and so the clones can join a new command's collection.
            OleDbParameter[] clonedParms = new OleDbParameter[cachedParms.Length];

            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (OleDbParameter)((ICloneable)cachedParms[i]).Clone();

            return clonedParms;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 执行命令前的准备工作
        /// </summary>
        /// <param name="cmd">SqlCommand 对象</param>
        /// <param name="conn">SqlConnection 对象</param>
        /// <param name="trans">SqlTransaction 对象</param>
        /// <param name="cmdType">SqlCommon枚举值</param>
        /// <param name="cmdText">Command命令</param>
        /// <param name="commandParameters"> SqlParameter 对象数组</param>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            // Opens only when not already open, so a connection passed in open, such as a
            // transaction's connection, is used unchanged.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = cmdType;

            // A null array, as `ADOFactory` passes, adds nothing.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }



        #endregion
    }
}
