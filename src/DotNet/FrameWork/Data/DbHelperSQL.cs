using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace DotNet.FrameWork.Data
{
    /// <summary>
    /// 数据访问类：每条语句经 T-SQL 转换后交给 MariaDB 执行
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// 数据库连接字符串(web.config 中的 ConnectionString)
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            // Each call opens and disposes its own connection, so no connection or transaction is
            // shared between two calls.
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列(无结果时为 null)
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// 执行带参数的查询，返回第一行第一列(无结果时为 null)
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                // No row and SQL NULL both come back as null, so callers cannot tell them apart.
                if (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value))
                {
                    return null;
                }
                return obj;
            }
        }

        /// <summary>
        /// 判断查询结果(第一行第一列)是否非零
        /// </summary>
        public static bool GetExists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            // A null result gives false. A non-integer value counts as existing. For example, 0
            // gives false, 5 gives true and "abc" gives true.
            if (obj == null || !int.TryParse(obj.ToString(), out cmdresult))
            {
                return obj != null;
            }
            return cmdresult != 0;
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet GetDataSet(string SQLString)
        {
            return GetDataSet(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet
        /// </summary>
        public static DataSet GetDataSet(string SQLString, params SqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // The table is named "ds". Callers read it as Tables[0].
                da.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行查询语句，返回已读入内存的 IDataReader(不占用连接)
        /// </summary>
        public static IDataReader ExecuteReader(string strSQL)
        {
            // The whole result is loaded into memory before the reader is returned, so the
            // connection is already closed.
            return GetDataSet(strSQL).Tables[0].CreateDataReader();
        }

        private static MySqlCommand PrepareCommand(MySqlConnection conn, string cmdText, SqlParameter[] cmdParms)
        {
            // The connection is opened here, so callers only have to dispose it.
            conn.Open();
            // The text is translated from T-SQL before execution. Parameter names keep their "@"
            // prefix.
            MySqlCommand cmd = new MySqlCommand(SqlServerStandIn.TSqlBridge.Translate(cmdText), conn);
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // Only the name and value of each SqlParameter are used, and a null value is
                    // sent as DBNull. A null cmdParms array adds no parameters.
                    cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
                }
            }
            return cmd;
        }
    }
}
