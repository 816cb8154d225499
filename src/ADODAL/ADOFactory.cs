/*
 * Runs SQL against either a server database or a local password-protected database file.
 * `gFunction.Reg.isNet_DataBase()` is checked on each call, and when it returns true the whole
 * call is handed to `SQLDAL.SQLFactory`. The local path opens an OleDb connection from
 * `ADOHelper.CONN_ACCESS`. The statement-running methods there wrap their work in a transaction
 * that commits on success and rolls back and rethrows on an exception. `DAOExecSQL` and
 * `GetRecordset` skip the server check and go to the local file directly. The only state kept
 * between calls is the pair of static DAO fields, which each `DAOExecSQL` call overwrites.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ADODAL
{
    /// <summary>
    /// 数据库连接对象工厂类。
    /// </summary>
    public class ADOFactory
    {
        /// <summary>
        /// Static, so every instance shares them; each `DAOExecSQL` call replaces both with a new
        /// engine and database object.
        /// </summary>
        static DAO.DBEngine DBE;
        static DAO.Database DB;

       
        /// <summary>
        ///  初始化数据库连接对象工厂。
        /// </summary>
        public ADOFactory()
        {


        }

        ~ADOFactory()
        {

        }

        /// <summary>
        /// Runs each string in order on one DAO database and returns 0 when it completes, not a row
        /// count. Null or empty entries are skipped. No transaction is used, so statements that ran
        /// before a failing one stay applied when the exception propagates.
        /// </summary>
        public int DAOExecSQL(string[] tSQLs)
        {
            DBE = new DAO.DBEngine();
            string dbName = ADOHelper.GetDbName();
            // The password goes in the connect-string form `;PWD=...`. The two false arguments ask
            // `OpenDatabase` for a shared, read-write open.
            DB = DBE.OpenDatabase(dbName, false, false, ";PWD=" + ADOHelper.GetUserPwd());

            foreach (string tSQL in tSQLs)
            {
                if (string.IsNullOrEmpty(tSQL))
                {
                    continue;
                }
                DB.Execute(tSQL, System.Type.Missing);
            }

            DB.Close();


            return 0;
        }

        /// <summary>
        /// Single-statement form that returns the count reported by `ExecuteSQL`; for example, an
        /// UPDATE touching 3 rows returns 3.
        /// </summary>
        public int DAOExecSQL(string tSQL)
        {
            DBE = new DAO.DBEngine();
            string dbName = ADOHelper.GetDbName();
            DB = DBE.OpenDatabase(dbName, false, false, ";PWD=" + ADOHelper.GetUserPwd());

            int recordsAffected = 0;

            recordsAffected += DB.ExecuteSQL(tSQL);
           
            DB.Close();


            return recordsAffected;
        }

      

        /// <summary>
        /// 连接测试。确定servername,user，password 创建一个默认的dataBase连接。
        /// </summary>
        /// <returns></returns>
        public bool IsCanConnected()
        {
            //如果是sql数据库 执行
            if (gFunction.Reg.isNet_DataBase())
            {
                // In server mode the call is delegated entirely, so the OleDb branch below is only
                // ever tried against the local file.
                return new SQLDAL.SQLFactory().IsCanConnected();
            }
            else
            {             
                OleDbConnection conn = new OleDbConnection();
                try
                {
                    // True means only that the connection opened; no query is run. Any exception,
                    // such as a missing file or a wrong password, yields false.
                    conn.ConnectionString = ADOHelper.CONN_ACCESS;
                    conn.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    // Runs after either return; closing an OleDbConnection that never opened is
                    // allowed.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 取得数据集。
        /// </summary> 
        /// <param name="MyText">InsertSQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string MyText)
        {
            // Created before the mode check, but in server mode the `SQLFactory` result is
            // returned and this set is left unused.
            DataSet ds = new DataSet();

            //如果是sql数据库 执行
            if (gFunction.Reg.isNet_DataBase()) return new SQLDAL.SQLFactory().GetDataSet(MyText); 
   
                OleDbConnection conn = new OleDbConnection();
                try
                {
                    conn.ConnectionString = ADOHelper.CONN_ACCESS;
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = MyText;
                    cmd.CommandType = CommandType.Text;
                    OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                    // `Fill` loads each result set of the command as a table, so the first query's
                    // rows land in `ds.Tables[0]`, which callers index directly.
                    da.Fill(ds);
                    conn.Close();
                    return ds;
                }
                catch (Exception ex)
                {
                    // Any open or fill error reaches the caller; the finally block still closes
                    // the connection.
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
        }

        /// <summary>
        /// 取得Recordset。
        /// </summary> 
        /// <param name="cmdType">CommandType枚举值之一</param>
        /// <param name="cmdText">InsertSQL语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>DataReader</returns>
        public OleDbDataReader GetRecordset(System.Data.CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {

            // Always targets the local OleDb file, whatever `isNet_DataBase` returns. The reader
            // owns its connection, so the caller must close or dispose it to release that
            // connection.
            OleDbDataReader dataReader = ADOHelper.ExecuteReader(ADOHelper.CONN_ACCESS, cmdType, cmdText, cmdParms);

            return dataReader;

        }

        /// <summary>
        /// 更新Recordset。
        /// </summary> 
        /// <param name="MyText">InsertSQL语句</param>
        /// <returns>int</returns>
        public int UpdateRecordset(string MyText)
        {


            //如果是sql数据库 执行
            if (gFunction.Reg.isNet_DataBase()) return new SQLDAL.SQLFactory().UpdateRecordset(MyText);

            // Runs one statement in its own transaction and returns the affected-row count from
            // `ExecuteNonQuery`.
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // The null argument arrives as a null parameter array, so `PrepareCommand`
                        // adds no parameters.
                        int val = ADOHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, MyText, null);
                        trans.Commit();
                        conn.Close();
                        return val;
                    }
                    catch (Exception e)
                    {
                        // The rollback undoes the statement before the exception goes to the
                        // caller; the using blocks then dispose the transaction and the
                        // connection.
                        trans.Rollback();
                        conn.Close();
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 执行SQL语句。
        /// </summary> 
        /// <param name="MyText">InsertSQL语句</param>
        /// <returns>int</returns>
        public int ExecSQL(string MyText)
        {

            //如果是sql数据库 执行
            if (gFunction.Reg.isNet_DataBase()) return new SQLDAL.SQLFactory().ExecSQL(MyText);

            // Same local flow as `UpdateRecordset`: one statement, one transaction, row count
            // returned, rollback and rethrow on failure.
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        int val = ADOHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, MyText, null);
                        trans.Commit();
                        conn.Close();
                        return val;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        conn.Close();
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 执行SQL语句。
        /// </summary> 
        /// <param name="tSQLs">SQL语句数组</param> 

        public int ExecSQL(string[] tSQLs)
        {


            //如果是sql数据库 执行
            if (gFunction.Reg.isNet_DataBase()) return new SQLDAL.SQLFactory().ExecSQL(tSQLs);

            // All statements share one transaction: either every non-empty statement commits, or
            // the first failure rolls back the earlier ones and rethrows.
            using (OleDbConnection conn = new OleDbConnection(ADOHelper.CONN_ACCESS))
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    int recordsAffected = 0;
                    try
                    {
                        foreach (string tSQL in tSQLs)
                        {
                            if (string.IsNullOrEmpty(tSQL))
                            {
                                continue;
                            }
                            // Counts are summed; for example, an UPDATE of 2 rows followed by a
                            // DELETE of 1 row returns 3.
                            recordsAffected += ADOHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, tSQL, null);
                        }
                        trans.Commit();
                        conn.Close();
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        recordsAffected = 0;
                        conn.Close();
                        throw e;
                    }

                    return recordsAffected;
                }
            }

        }

    }
}
