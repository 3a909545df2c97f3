/*
 * Static SQL Server helpers that CardPwds, Logs, ProductClass and ProductGame call for all their
 * queries. Each call opens its own SqlConnection from the appSettings connection string, runs one
 * command text, and disposes the connection when the using block ends. PrepareCommand is the
 * shared step: it opens the connection, sets the text and attaches the parameters, mapping null
 * values to DBNull. ExecuteSql, GetSingle and Query differ only in what they read back: an
 * affected-row count, the first scalar, or a filled DataSet.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility
{
    /// <summary>
    /// 数据访问基础类(基于SQLServer)
    /// </summary>
    public abstract class DbHelperSQL
    {
        //数据库连接字符串(App.config中appSettings的ConnectionString)
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
        public DbHelperSQL()
        { }

        #region 公用方法
        /// <summary>
        /// 得到最大ID(最大值+1)
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // The field and table names are concatenated into the text, so they must be literal
            // identifiers. On an empty table max is NULL, GetSingle returns null, and this method
            // returns 1.
            string strsql = "select max(" + FieldName + ")+1 from " + TableName;
            object obj = GetSingle(strsql);
            if (obj == null)
            {
                return 1;
            }
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 是否存在(count(1)大于0)
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if (obj == null)
            {
                cmdresult = 0;
            }
            else
            {
                // Expects a query whose scalar is an integer such as count(1); any nonzero value
                // counts as true.
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult != 0;
        }
        #endregion

        #region 执行带参数的SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    // Detaches the parameters so the same SqlParameter objects can be added to
                    // another command; ADO.NET rejects a parameter that already belongs to a
                    // collection.
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果(object)，空值返回null
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    // ExecuteScalar reads the first column of the first row. No rows gives null
                    // and a SQL NULL gives DBNull; both come back as null, so callers need only
                    // one check.
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return null;
                    }
                    return obj;
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Each result set becomes one table, the first named "ds" and any later ones
                    // ds1, ds2 and so on; callers read Tables[0].
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, string cmdText, SqlParameter[] cmdParms)
        {
            // Every caller passes a new, closed connection, so this opens it on each call.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // SqlClient treats a parameter whose Value is null as not supplied, and the
                    // command fails. Input values of null are therefore sent as DBNull, i.e. SQL
                    // NULL, which the isnull defaults in the insert statements rely on.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion
    }
}
