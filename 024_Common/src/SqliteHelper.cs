/*
 * Runs SQLite statements against a database file, either given per call or taken from the static
 * Path, and opens a new connection for each call. Conn turns the path into a connection string and
 * first creates an empty database file when none exists, so any call with a new path also creates
 * that file. Failures are stored in the shared ErrorCode and reported as -1, null or an empty
 * DataView; they are logged unless the caller suppresses it. DataBaseExists checks sqlite_master
 * for a table by name.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Data;

namespace Common
{
    public class SqliteHelper
    {
        /// <summary>
        /// Default database file for every overload without a path; shared by all callers.
        /// </summary>
        public static string Path { get => _path; set => _path = value; }
        private static string _path = string.Empty;        //数据库路径

        private static string _errorCode = string.Empty;    //SQL执行错误时的错误信息

        public static string ErrorCode { get { return _errorCode; } }

        private static int _CommandTimeout = 600;
        /// <summary>
        /// An instance property over a static field, so setting it on any instance changes the
        /// timeout for every static method. The value is in seconds.
        /// </summary>
        public int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        #region 静态方法
        private static string Conn()
        {
            return Conn(_path);
        }

        private static string Conn(string strPath)
        {
            // An empty or blank path is logged and yields an empty connection string. The caller's
            // open attempt then fails and lands in its catch.
            if (string.IsNullOrWhiteSpace(strPath))
            {
                LogFile.LogErr($"sqlite数据库路径为空!");
                return string.Empty;
            }
            // A missing file is created as an empty database before connecting. A mistyped path
            // therefore produces a new empty file, and queries report missing tables rather than a
            // missing file.
            if (!File.Exists(strPath))
            {
                SQLiteConnection.CreateFile(strPath);
            }
            return "Data Source=" + strPath + ";Initial Catalog=sqlite;";
        }

        #region 执行无返回值存储过程
        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>受影响的行数,错误返回-1,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string cmdText)
        {
            return ExecuteNonQuery(_path, cmdText);
        }

        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strPath">sqlite文件路径</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>受影响的行数,错误返回-1,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strPath, string cmdText)
        {
            using (new FuncTime(cmdText, 10000))
            {
                // No parameters are bound on this path, so any values must already be in cmdText.
                SQLiteParameter[] commandParameters = null;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = String.Empty;
                using (SQLiteConnection conn = new SQLiteConnection())
                {
                    try
                    {
                        // Conn is called inside the try, so a failure to create the file is caught
                        // and reported as -1.
                        conn.ConnectionString = Conn(strPath);
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        int val = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return val;
                    }
                    catch (Exception Err)
                    {
                        _errorCode = Err.Message;
                        // Long statements are logged truncated: a 5000-character batch logs its
                        // first 1024 characters followed by "...".
                        if (cmdText.Length < 1024)
                        {
                            LogFile.LogErr(String.Format("路径:{0},执行SQLite语句{1}失败：{2}", strPath, cmdText, Err.ToString()));
                        }
                        else
                        {
                            LogFile.LogErr(String.Format("路径:{0},执行SQLite语句{1}...失败：{2}", strPath, cmdText.Substring(0, 1024), Err.ToString()));
                        }
                        // -1 is this helper's failure marker; ErrorCode holds the message.
                        return -1;
                    }
                }
            }
        }

        #region 查询
        private static SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] commandParameters)
        {
            return ExecuteReader(_path, cmdText, commandParameters);
        }

        /// <summary>
        /// Reader path. CommandBehavior.CloseConnection ties closing the connection to closing the
        /// reader. On failure the method closes the connection, logs and returns null.
        /// </summary>
        private static SQLiteDataReader ExecuteReader(string strPath, string cmdText, params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = String.Empty;
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                try
                {
                    conn.ConnectionString = Conn(strPath);
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
                catch (Exception Err)
                {
                    conn.Close();
                    _errorCode = Err.Message;
                    LogFile.LogErr(String.Format("路径:{0},执行SQLite语句{1}失败：{2}", strPath, cmdText, Err.ToString()));
                    return null;
                }
            }
        }
        #endregion
        #endregion

        #region 有返回值的存储过程

        #region 获取存储过程返回值

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string cmdText, bool bNoLog = false)
        {
            // bNoLog passes through to GetDataSet, where it suppresses only the log entry.
            return Execute(_path, cmdText, bNoLog);
        }

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="strPath">数据库路径</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string strPath, string cmdText, bool bNoLog = false)
        {
            try
            {
                _errorCode = String.Empty;
                DataSet ds = GetDataSet(strPath, cmdText, bNoLog, null);
                // null from GetDataSet (a failure) and a result with no tables both become an
                // empty view, so callers never see null.
                if (ds == null || ds.Tables.Count <= 0)
                {
                    return new DataView();
                }
                return ds.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                // This catch only records the message; failures inside GetDataSet were already
                // logged there unless bNoLog was set.
                _errorCode = ex.Message;
                return new DataView();
            }
        }

        public static DataSet GetDataSet(string cmdText, bool bNoLog, params SQLiteParameter[] commandParameters)
        {
            return GetDataSet(_path, cmdText, bNoLog, commandParameters);
        }
        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="strPath">数据库路径</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>返回结果DataSet</returns>
        public static DataSet GetDataSet(string strPath, string cmdText, bool bNoLog, params SQLiteParameter[] commandParameters)
        {
            // Same sequence as the Oracle query path: build the connection string, open it, fill,
            // clear the parameters, close.
            using (new FuncTime(cmdText, 10000))
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = String.Empty;
                using (SQLiteConnection conn = new SQLiteConnection())
                {
                    try
                    {
                        // Conn runs inside the try, so a file-creation failure is caught, recorded
                        // and returned as null.
                        conn.ConnectionString = Conn(strPath);
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter();

                        adapter.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // PrepareCommand opened the connection and Fill leaves it open, which is
                        // why Close is called explicitly.
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception Err)
                    {
                        _errorCode = Err.Message;
                        // bNoLog skips only the log entry; ErrorCode is still set and null is
                        // still returned.
                        if (!bNoLog)
                        {
                            LogFile.LogErr(String.Format("路径:{0},执行SQLite语句{1}失败：{2}", strPath, cmdText, Err.ToString()));
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Works on a connection the caller supplies and leaves it open. PrepareCommand opens it
        /// only if it is not already open, so closing it stays with the caller.
        /// </summary>
        private static object ExecuteScalar(SQLiteConnection connection, string cmdText, params SQLiteParameter[] commandParameters)
        {
            SQLiteCommand cmd = new SQLiteCommand() { CommandTimeout = _CommandTimeout };
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
        #endregion
        #endregion

        #region 连接
        /// <summary>
        /// 如果连接没有处于打开状态，则打开准备连接并且进行读写操作或者其它操作
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            // Opens only when needed. One failed Open is retried once, and a second failure
            // propagates to the caller's catch.
            if (conn.State != ConnectionState.Open)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception)
                {
                    conn.Open();
                }
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = CommandType.Text;

            // A null array adds nothing, as on the ExecuteNonQuery path.
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }
        #endregion
        #region 辅助方法函数

        /// <summary>
        /// 使用默认路径的SQL语句检查数据库表是否存在
        /// </summary>
        /// <param name="strTableName">被检查的表名称</param>
        /// <returns></returns>
        public static bool DataBaseExists(string strTableName)
        {
            // Checks for a table in the file at the default Path.
            return DataBaseExists(_path, strTableName);
        }

        /// <summary>
        /// 检查数据库表是否存在
        /// </summary>
        /// <param name="strPath">数据库路径</param>
        /// <param name="strTableName">被检查的表名称</param>
        /// <returns></returns>
        public static bool DataBaseExists(string strPath, string strTableName)
        {
            try
            {
                // The name is bound as @name, so quotes in it need no escaping. The comparison is
                // exact, so letter case must match the stored name.
                string strSql = "SELECT * FROM sqlite_master where type='table' and name=@name ";
                using (new FuncTime("DataBaseExists", 10000))
                {

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandTimeout = _CommandTimeout;
                    _errorCode = String.Empty;
                    // The path goes to the constructor, so Conn runs outside the inner try. A
                    // file-creation failure is therefore caught by the outer catch, which logs
                    // only the exception.
                    using (SQLiteConnection conn = new SQLiteConnection(Conn(strPath)))
                    {
                        try
                        {
                            PrepareCommand(cmd, conn, null, strSql, new SQLiteParameter[] { new SQLiteParameter("@name", strTableName) });
                            SQLiteDataAdapter adapter = new SQLiteDataAdapter();

                            adapter.SelectCommand = cmd;
                            DataSet ds = new DataSet();
                            adapter.Fill(ds);
                            cmd.Parameters.Clear();
                            conn.Close();
                            // Any row with type 'table' and this name means the table exists; the
                            // type filter leaves out views and indexes.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                return true;
                            }
                            return false;
                        }
                        catch (Exception Err)
                        {
                            // Query failures are recorded and logged with the path and statement,
                            // then reported as false, the same as a missing table.
                            _errorCode = Err.Message;
                            LogFile.LogErr(String.Format("路径:{0},执行SQLite语句{1}失败：{2}", strPath, strSql, Err.ToString()));
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
        #endregion

    }
}
