/*
 * Runs SQL text against the connection string in SQLHelper.CONN_SQL, opening a new connection for
 * each call. IsCanConnected reports whether a connection opens. GetDataSet fills a DataSet from a
 * query. The ExecSQL overloads send every statement, whether single or in an array, through one
 * transaction that commits only when all of them succeed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SQLDAL
{
    /// <summary>
    /// SQL Server 数据库连接对象工厂类。
    /// </summary>
    public class SQLFactory
    {
        /// <summary>
        /// 连接测试。
        /// </summary>
        public bool IsCanConnected()
        {
            // An empty connection string is accepted here and only makes Open fail, so that case
            // is reported as false.
            SqlConnection conn = new SqlConnection(SQLHelper.CONN_SQL);
            try
            {
                conn.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Close runs after the return value is chosen, so the test connection is not left
                // open.
                conn.Close();
            }
        }

        /// <summary>
        /// 取得数据集。
        /// </summary>
        public DataSet GetDataSet(string MyText)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(SQLHelper.CONN_SQL))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(MyText, conn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill puts each result set returned by the text into its own table in ds.
                da.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 更新Recordset。
        /// </summary>
        public int UpdateRecordset(string MyText)
        {
            // Same path as ExecSQL(string): one statement in its own transaction.
            return ExecSQL(new string[] { MyText });
        }

        /// <summary>
        /// 执行SQL语句。
        /// </summary>
        public int ExecSQL(string MyText)
        {
            return ExecSQL(new string[] { MyText });
        }

        /// <summary>
        /// 在一个事务中执行SQL语句数组，跳过空语句，出错则回滚。
        /// </summary>
        public int ExecSQL(string[] tSQLs)
        {
            using (SqlConnection conn = new SqlConnection(SQLHelper.CONN_SQL))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    int recordsAffected = 0;
                    try
                    {
                        foreach (string tSQL in tSQLs)
                        {
                            // Null or empty entries are skipped, so { "", sql } runs only one
                            // statement. Whitespace-only text is still executed.
                            if (string.IsNullOrEmpty(tSQL))
                            {
                                continue;
                            }
                            // Affected-row counts add up, so two updates touching 3 and 2 rows
                            // return 5.
                            recordsAffected += SQLHelper.ExecuteNonQuery(trans, CommandType.Text, tSQL, null);
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        // The batch is rolled back first, so no statement in it persists, and then
                        // the caller sees the original exception.
                        throw;
                    }
                    return recordsAffected;
                }
            }
        }
    }
}
