/*
 * Wraps a connection string for a second database and runs functions there through DBHelper's
 * shared procedure code.
 */
using System.Data;
using System.Data.SqlClient;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// 连接另一个数据库的 DBHelper
    /// </summary>
    public class DBHelper2
    {
        readonly string _connectionString;

        public DBHelper2(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// 执行存储过程（PostgreSQL 函数），输出参数的值写回 parameters
        /// </summary>
        public DataSet RunProcedure(string storedProcName, SqlParameter[] parameters, string tableName)
        {
            // The SqlParameter array is passed as IDataParameter[], and output values are written
            // back into these same parameter objects.
            return DBHelper.RunProcedure(_connectionString, storedProcName, parameters, tableName);
        }
    }
}
