using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace IxroTia.Tools
{
    /// <summary>
    /// 执行带参数的SQL语句（SQLServer 或 Access），供操作员、事件码等维护窗口使用。
    /// </summary>
    static class ParaSQL
    {
        /// <summary>
        /// nameValues 依次为参数名、参数值，例如 "@OperaName", "admin", "@OperaRole", 0；
        /// Access 按出现顺序取参数，故应与语句中的顺序一致。
        /// </summary>
        public static int ExecSQL(string tSQL, params object[] nameValues)
        {
            int n = nameValues.Length / 2;
            if (gFunction.Reg.isNet_DataBase())
            {
                SqlParameter[] sqlParas = new SqlParameter[n];
                for (int i = 0; i < n; i++) sqlParas[i] = new SqlParameter((string)nameValues[2 * i], nameValues[2 * i + 1]);
                using (SqlConnection conn = new SqlConnection(SQLDAL.SQLHelper.CONN_SQL))
                {
                    conn.Open();
                    using (SqlTransaction trans = conn.BeginTransaction())
                    {
                        int val = SQLDAL.SQLHelper.ExecuteNonQuery(trans, CommandType.Text, tSQL, sqlParas);
                        trans.Commit();
                        return val;
                    }
                }
            }
            OleDbParameter[] oleParas = new OleDbParameter[n];
            for (int i = 0; i < n; i++) oleParas[i] = new OleDbParameter((string)nameValues[2 * i], nameValues[2 * i + 1]);
            return ADODAL.ADOHelper.ExecuteNonQuery(ADODAL.ADOHelper.CONN_ACCESS, CommandType.Text, tSQL, oleParas);
        }
    }
}
