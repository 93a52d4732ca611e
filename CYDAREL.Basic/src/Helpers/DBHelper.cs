/*
 * Runs SQL and PostgreSQL functions through Npgsql, and backs up or restores the database with the
 * pg_dump and psql tools. Each query method opens its own connection from the one cached
 * connection string and disposes it before returning. RunProcedure reads a function's first result
 * row, writes output values back into the caller's parameters, and fetches each returned cursor
 * inside the same transaction. Backup and restore take the host, port, user, database and password
 * from that same string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Diagnostics;
using System.IO;
using Npgsql;

namespace CYDAREL.Basic.Helpers
{
    /// <summary>
    /// 数据库访问（PostgreSQL / Npgsql），连接字符串取自配置 GWOAEntities 的 provider connection string
    /// </summary>
    public static class DBHelper
    {
        static string _connectionString;

        /// <summary>
        /// Computed on first use and kept for the process. The config entry is an Entity Framework
        /// string, and the builder extracts the plain Npgsql part from it.
        /// </summary>
        static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                    _connectionString = new EntityConnectionStringBuilder(
                        ConfigurationManager.ConnectionStrings["GWOAEntities"].ConnectionString).ProviderConnectionString;
                return _connectionString;
            }
        }

        /// <summary>
        /// 执行SQL语句（可以是以分号分隔的多条语句），返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var cmd = new NpgsqlCommand(SQLString, connection))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行SQL脚本，出错时回滚并抛出异常
        /// </summary>
        public static int ExecuteSqlTran(string sqlScript)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var tran = connection.BeginTransaction())
                using (var cmd = new NpgsqlCommand(sqlScript, connection, tran))
                {
                    // If this throws, the using block disposes the transaction without Commit, so
                    // the whole script is rolled back and the exception reaches the caller.
                    var rows = cmd.ExecuteNonQuery();
                    tran.Commit();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet（不返回记录的语句得到空的DataSet）
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                var ds = new DataSet();
                // Fill opens and closes the connection itself, and the rows land in a table named
                // "ds".
                new NpgsqlDataAdapter(SQLString, connection).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行存储过程（PostgreSQL 函数），输出参数的值写回 parameters，游标的记录放入 tableName 表
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            return RunProcedure(ConnectionString, storedProcName, parameters, tableName);
        }

        /// <summary>
        /// Takes the connection string as a parameter so that DBHelper2 can run functions on
        /// another database through the same code.
        /// </summary>
        internal static DataSet RunProcedure(string connectionString, string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                // 函数返回的 refcursor 只在事务内有效
                using (var tran = connection.BeginTransaction())
                {
                    var cursors = new List<string>();
                    using (var cmd = new NpgsqlCommand(storedProcName, connection, tran) { CommandType = CommandType.StoredProcedure })
                    {
                        // Only Input and InputOutput parameters are sent, with any leading @
                        // removed so a name such as @id matches the function argument id; a null
                        // value becomes DBNull.
                        foreach (var p in parameters)
                            if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                                cmd.Parameters.AddWithValue(p.ParameterName.TrimStart('@'), p.Value ?? DBNull.Value);
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Only the first result row is read. Each refcursor column gives a
                            // cursor name, and every other column is copied into the non-input
                            // parameter whose name matches it case-insensitively.
                            if (reader.Read())
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    if (reader.GetDataTypeName(i) == "refcursor")
                                        cursors.Add(reader.GetString(i));
                                    else
                                        foreach (var p in parameters)
                                            if (p.Direction != ParameterDirection.Input && string.Equals(p.ParameterName.TrimStart('@'), reader.GetName(i), StringComparison.OrdinalIgnoreCase))
                                                p.Value = reader.GetValue(i);
                                }
                        }
                    }
                    var ds = new DataSet();
                    foreach (var cursor in cursors)
                    {
                        // The cursor name is put in double quotes with embedded quotes doubled, so
                        // mixed-case names work as identifiers. The command needs the transaction,
                        // because the cursor exists only inside it.
                        var adapter = new NpgsqlDataAdapter("FETCH ALL FROM \"" + cursor.Replace("\"", "\"\"") + "\"", connection);
                        adapter.SelectCommand.Transaction = tran;
                        // Filling with one table name adds every cursor's rows to the same table.
                        adapter.Fill(ds, tableName);
                    }
                    tran.Commit();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 备份数据库（pg_dump）到目录下的 数据库名_时间.bak
        /// </summary>
        public static bool BackupDatabase(string folderPath)
        {
            var builder = new NpgsqlConnectionStringBuilder(ConnectionString);
            var file = Path.Combine(folderPath, string.Format("{0}_{1:yyyyMMddHHmmss}.bak", builder.Database, DateTime.Now));
            // --clean --if-exists writes drop statements ahead of each object, so restoring the
            // file replaces existing objects; --no-owner leaves ownership out.
            return RunTool("pg_dump", builder, "--clean --if-exists --no-owner -f \"" + file + "\"");
        }

        /// <summary>
        /// 用备份文件还原数据库（psql）
        /// </summary>
        public static bool RestoreDatabase(string backupFilePath)
        {
            if (!File.Exists(backupFilePath))
                return false;
            // ON_ERROR_STOP=1 makes psql exit non-zero at the first failing statement, which
            // RunTool reports as false.
            return RunTool("psql", new NpgsqlConnectionStringBuilder(ConnectionString), "-q -v ON_ERROR_STOP=1 -f \"" + backupFilePath + "\"");
        }

        static bool RunTool(string fileName, NpgsqlConnectionStringBuilder builder, string arguments)
        {
            try
            {
                // The password is kept out of the arguments; the tools read it from PGPASSWORD,
                // which is set below.
                var info = new ProcessStartInfo(fileName, string.Format("-h {0} -p {1} -U \"{2}\" -d \"{3}\" {4}",
                    builder.Host, builder.Port, builder.Username, builder.Database, arguments))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                info.EnvironmentVariables["PGPASSWORD"] = builder.Password ?? "";
                using (var process = Process.Start(info))
                {
                    // Both pipes are redirected, so both must be drained. Standard output is read
                    // in the background while standard error is read here, which keeps the tool
                    // from blocking on a full pipe before WaitForExit.
                    process.StandardOutput.ReadToEndAsync();
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                // Any failure, such as the tool not being found, is reported only as false.
                return false;
            }
        }
    }
}
