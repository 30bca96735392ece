/*
 * Builds SQL Server connection strings and runs queries, non-query statements, bulk inserts and
 * existence checks, each on a new connection that is disposed when the method returns. DoSelect,
 * doInsert, doDelete and doUpdate read the shared static server, database, user and password
 * fields, so InitName or the property setters must run first; DoSelect also takes its SQL from the
 * static SqlState field. The remaining methods build a connection string from their own arguments
 * on each call. Every method catches exceptions, passes them to LogFile.LogErr, and returns false,
 * -1, an empty DataTable or an empty DataView instead; six of them also copy the message into
 * ErrorCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Common
{
    /// <summary>
    /// Sql数据库辅助类
    /// </summary>
    public class SqlServerHelper
    {
        /// <summary>
        /// Default server for Conn(); it stays in effect until InitName or the ServerID setter
        /// replaces it.
        /// </summary>
        private static string _serverID = "127.0.0.1";
        private static string _userName = string.Empty;
        private static string _pwd = string.Empty;
        private static string _dbName = string.Empty;
        private static string _port = "1433";
        private static string _errorCode = string.Empty;
        /// <summary>
        /// Timeout in seconds, because SqlCommand.CommandTimeout is measured in seconds. Most of
        /// the methods that take explicit credentials copy it onto their command. With the default
        /// of 3, a statement running longer raises a timeout exception, and the method's catch
        /// handles it.
        /// </summary>
        private static int _CommandTimeout = 3;

        public static string ServerID
        {
            get { return (_serverID); }
            set { _serverID = value; }
        }

        public static string UserName
        {
            get { return (_userName); }
            set { _userName = value; }
        }

        public static string Pwd
        {
            get { return (_pwd); }
            set { _pwd = value; }
        }

        public static string DbName
        {
            get { return (SqlServerHelper._dbName); }
            set { SqlServerHelper._dbName = value; }
        }

        public static string Port
        {
            get { return (SqlServerHelper._port); }
            set { SqlServerHelper._port = value; }
        }

        /// <summary>
        /// Holds the e.Message of the most recent failure in the methods that assign it. Nothing
        /// clears it on success, so the value can come from an earlier call.
        /// </summary>
        public static string ErrorCode
        {
            get { return (_errorCode); }
        }

        public static int CommandTimeout
        {
            get
            { return _CommandTimeout; }
            set
            { _CommandTimeout = value; }
        }
        /// <summary>
        /// SQL text that DoSelect executes, so assign it before calling DoSelect. Being static, it
        /// is shared by every caller.
        /// </summary>
        public static string SqlState = string.Empty;

        /// <summary>
        /// Sets the four fields that Conn() reads. The port is not part of this call.
        /// </summary>
        public static void InitName(string strIP, string strDbName, string strUserName, string strPwd)
        {
            _serverID = strIP;
            _dbName = strDbName;
            _userName = strUserName;
            _pwd = strPwd;
        }

        /// <summary>
        /// Concatenates the static fields into key = value pairs. For example, server "host" and
        /// database "db" give "Data Source = host; Initial Catalog = db; User ID = ...". No port is
        /// appended, so SqlClient resolves the server name on its own.
        /// </summary>
        private static string Conn()
        {
            return "Data Source = " + _serverID + "; Initial Catalog = " + _dbName + "; User ID = " + _userName + "; Password = " + _pwd;
        }

        /// <summary>
        /// Same as Conn(), except that the server comes from the argument and the database and
        /// credentials still come from the static fields.
        /// </summary>
        private static string Conn(string strIP)
        {
            return "Data Source = " + strIP + "; Initial Catalog = " + _dbName + "; User ID = " + _userName + "; Password = " + _pwd;
        }

        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
        {
            return "Data Source = " + strIP + "; Initial Catalog = " + strDbName + "; User ID = " + strUserName + "; Password = " + strPwd;
        }
        /// <summary>
        /// Writes the server as "host,port" (for example "host,1433"), which is the comma form
        /// SqlClient accepts for an explicit TCP port.
        /// </summary>
        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, int nPort)
        {
            return string.Format("Data Source = {0},{1}; Initial Catalog = {2}; User ID = {3}; Password = {4}", strIP, nPort, strDbName, strUserName, strPwd);
        }

        /// <summary>
        /// 查询操作返回datatable
        /// </summary>
        /// <returns></returns>
        public static DataTable DoSelect()
        {
            // The connection string is built outside the try block. An exception from opening the
            // connection or filling the table is caught and produces an empty table, so a caller
            // cannot tell a failure from a query that returned no rows.
            string connStr = Conn();
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    // The adapter is built from the SqlState text and the already open connection.
                    // Because the connection was opened beforehand, Fill leaves it open, and the
                    // using block closes it.
                    SqlDataAdapter da = new SqlDataAdapter(SqlServerHelper.SqlState, conn);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    conn.Close();
                    return dt;
                }              
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("查询数据库错误：" + e.Message));
                return new DataTable();
            }
        }
        //向表中插入数据
        public static bool doInsert(string sql, List<SqlParameter[]> newAnimal)
        {
            // Runs the same sql once for each parameter array in newAnimal, all over one
            // connection. An empty list opens the connection and returns true without executing
            // anything. No transaction wraps the loop, so rows written in earlier iterations
            // remain if a later one fails.
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                try
                {
                    conn.Open();
                    foreach (SqlParameter[] per in newAnimal)
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        // A null entry runs sql with no parameters bound.
                        if (per != null)
                        {
                            foreach (SqlParameter sqlPara in per)
                            {
                                cmd.Parameters.Add(sqlPara);
                            }
                        }
                        // ExecuteNonQuery returns -1 when the statement reports no row count, for
                        // example under SET NOCOUNT ON. That ends the loop with false even though
                        // the statement ran.
                        if (cmd.ExecuteNonQuery() < 0)
                        {
                            conn.Close();
                            return false;
                        }
                        // An SqlParameter can belong to only one parameter collection at a time.
                        // Clearing detaches these parameters so the caller can add the same
                        // objects to another command later.
                        cmd.Parameters.Clear();
                        cmd.Dispose();
                    }
                    conn.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("插入数据库错误：" + e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Binds the optional parameters, runs sql, and returns true only if at least one row was
        /// affected. Zero rows, a -1 count and an exception all give false.
        /// </summary>
        public static bool doDelete(string sql, SqlParameter[] deleteParameter)
        {
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                try
                {
                    if (deleteParameter != null)
                    {
                        foreach (SqlParameter per in deleteParameter)
                        {
                            cmd.Parameters.Add(per);
                        }
                    }
                    conn.Open();
                    int result = cmd.ExecuteNonQuery();
                    conn.Close();
                    if (result > 0) return true;
                    else return false;
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("删除数据库错误：" + e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Works the same way as doDelete. An update that matches no rows returns false, just as a
        /// failure does.
        /// </summary>
        public static bool doUpdate(string sql, SqlParameter[] updateParameter)
        {
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                try
                {
                    if (updateParameter != null)
                    {
                        foreach (SqlParameter per in updateParameter)
                        {
                            cmd.Parameters.Add(per);
                        }
                    }
                    conn.Open();
                    int result = cmd.ExecuteNonQuery();
                    conn.Close();
                    if (result > 0) return true;
                    else return false;
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("更新数据库错误：" + e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery and returns -1 on an exception.
        /// ExecuteNonQuery can itself return -1, so -1 alone does not prove the call failed.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string sql)
        {
            var conn = Conn(strIP, strDbName, strUserName, strPwd);
            try
            {
                // The FuncTime scope covers opening the connection and executing the statement. It
                // is disposed on the way out, including when an exception leaves the block for the
                // catch.
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection sqlConn = new SqlConnection(conn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlConn);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlConn.Open();
                        int nResult = cmd.ExecuteNonQuery();
                        sqlConn.Close();
                        return nResult;
                    }
                }

            }
            catch (Exception e)
            {
                SqlServerHelper._errorCode = e.Message;
                // Logs e.ToString(), which includes the stack trace. The Execute overloads log
                // only e.Message.
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, e.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Fills a DataTable and returns its DefaultView. On failure it returns a DataView with no
        /// table behind it.
        /// </summary>
        public static System.Data.DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string sql)
        {
            var conn = Conn(strIP, strDbName, strUserName, strPwd);
            try
            {
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection sqlconn = new SqlConnection(conn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlconn);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlconn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        sqlconn.Close();
                        return dt.DefaultView;
                    }
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, e.Message));
                SqlServerHelper._errorCode = e.Message;
                return new System.Data.DataView();
            }
        }


        /// <summary>
        /// Unlike the overload without a port, this one returns 0 on success whatever the row
        /// count, so callers see only 0 or -1.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string sql)
        {
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection sqlConn = new SqlConnection(conn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlConn);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlConn.Open();
                        cmd.ExecuteNonQuery();
                        sqlConn.Close();
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                SqlServerHelper._errorCode = e.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, e.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Runs the statements in list order on one open connection, reusing a single command by
        /// swapping its CommandText. This command never gets _CommandTimeout, so SqlCommand's
        /// default of 30 seconds applies. Execution stops at the first exception, and statements
        /// already run stay applied. An empty list opens the connection and returns 0.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, int nPort, List<string> sqls)
        {
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                // The statements are joined with CRLF only to build the label text for the
                // FuncTime scope.
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SQL语句{0};", string.Join("\r\n", sqls)), 1000, true))
                {
                    using (SqlConnection sqlConn = new SqlConnection(conn))
                    {
                        sqlConn.Open();
                        using (var cmd = sqlConn.CreateCommand())
                        {
                            foreach (var sql in sqls)
                            {
                                cmd.CommandText = sql;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        sqlConn.Close();
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                SqlServerHelper._errorCode = e.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, string.Join("\r\n", sqls), e.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Same as the Execute overload without a port, except that the server is addressed as
        /// "host,port".
        /// </summary>
        public static System.Data.DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string sql)
        {
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection sqlconn = new SqlConnection(conn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlconn);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlconn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        sqlconn.Close();
                        return dt.DefaultView;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, e.Message));
                SqlServerHelper._errorCode = e.Message;
                return new System.Data.DataView();
            }
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strDbName"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <param name="nPort"></param>
        /// <param name="tablename"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static bool SqlBulkCopy(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string tablename, System.Data.DataTable dataTable)
        {
            // Bulk-copies every row of dataTable into tablename over one connection. No column
            // mappings are set, so SqlBulkCopy matches source columns to destination columns by
            // ordinal position.
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime ft = new FuncTime(string.Format("sqlserver执行SqlBulkCopy语句{0};", tablename), 10000, true))
                {
                    using (SqlConnection sqlConn = new SqlConnection(conn))
                    {
                        sqlConn.Open();
                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConn))
                        {
                            bulkCopy.DestinationTableName = tablename;
                            // Sets the batch size to the row count, so the whole table goes to the
                            // server as one batch. For example, 5000 rows means one batch of 5000.
                            // An empty table gives 0, which SqlBulkCopy also treats as a single
                            // batch.
                            bulkCopy.BatchSize = dataTable.Rows.Count;                            
                            bulkCopy.WriteToServer(dataTable);
                        }
                        sqlConn.Close();
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SqlServerHelper._errorCode = e.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SqlBulkCopy语句{1}失败：{2}", strIP, tablename, e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 数据库是否在数据库服务上。
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <param name="strPort"></param>
        /// <param name="strDbName"></param>
        /// <returns></returns>
        public static bool DataBaseExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            try
            {
                // The database name is bound as @name rather than concatenated into the text, so
                // quotes in the name cannot change the statement.
                string sql = "select * From master.dbo.sysdatabases where name=@name";
                using (FuncTime ft = new FuncTime("DataBaseExists", 10000, true))
                {
                    // A blank strPort selects the connection string without a port; otherwise
                    // int.Parse reads the port. A non-numeric port throws FormatException, which
                    // the catch turns into false. Because Initial Catalog is strDbName itself,
                    // opening the connection fails when that database is missing or unreachable,
                    // and the method returns false in that case too.
                    using (SqlConnection sqlconn = new SqlConnection(string.IsNullOrWhiteSpace(strPort) ? Conn(strIP, strDbName, strUserName, strPwd) : Conn(strIP, strDbName, strUserName, strPwd, int.Parse(strPort))))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlconn);
                        cmd.Parameters.AddWithValue("@name", strDbName ?? string.Empty);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlconn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        sqlconn.Close();

                        // Any matching row counts as existence. The query returns at most one row
                        // per database name.
                        if (ds.Tables[0].Rows.Count > 0)
                            return true;

                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 数据库表是否存在
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <param name="strPort"></param>
        /// <param name="strDbName"></param>
        /// <param name="strTable"></param>
        /// <returns></returns>
        public static bool TableExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string strTable)
        {
            try
            {
                // Looks up user tables (type 'u') in the database named in the connection string,
                // matching on name only. A table with that name in any schema therefore returns
                // true.
                string sql = "select * from sys.tables where name=@name and type='u';";
                using (FuncTime ft = new FuncTime("TableExists", 10000, true))
                {
                    // The port handling follows DataBaseExists: a blank port uses the string
                    // without a port, and an unparseable one ends in false.
                    using (SqlConnection sqlconn = new SqlConnection(string.IsNullOrWhiteSpace(strPort) ? Conn(strIP, strDbName, strUserName, strPwd) : Conn(strIP, strDbName, strUserName, strPwd, int.Parse(strPort))))
                    {
                        SqlCommand cmd = new SqlCommand(sql, sqlconn);
                        cmd.Parameters.AddWithValue("@name", strTable ?? string.Empty);
                        cmd.CommandTimeout = SqlServerHelper._CommandTimeout;
                        sqlconn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        sqlconn.Close();

                        // true only if sys.tables returned a row. A missing table and a failed
                        // connection both return false.
                        if (ds.Tables[0].Rows.Count > 0)
                            return true;

                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return false;
            }
        }
    }
}
