/*
 * Runs SQL against MySQL servers chosen per call by host, using credentials and character sets
 * kept in static shared state: SetUserInfo fills per-host users, and DicCharSet maps "host-port"
 * keys to charsets, with DbName, Port and AllowZeroTime applying to every call. Each public call
 * builds a connection string through a Conn overload and BuildConn, opens a new pooled connection,
 * and then has PrepareCommand open it and bind the SQL and parameters. Failures are not thrown to
 * the caller: they are logged through LogFile.LogErr, their message is stored in ErrorCode, and
 * the method returns -1, null, false or an empty DataView.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace Common
{
    /// <summary>
    /// All members that do the work are static, so every caller and every derived type shares the
    /// same user table, default database, port, charset map and last error.
    /// </summary>
    public abstract class MySqlHelper
    {
        #region Update by 2017/02/25

        /// <summary>
        /// Holds one login. Both fields start empty rather than null, so a UserInfo that was never
        /// set yields empty UserID and Password strings in BuildConn.
        /// </summary>
        private class UserInfo
        {
            string _userName = string.Empty;
            string _pwd = string.Empty;

            public string UserName { get => _userName; set => _userName = value; }
            public string Pwd { get => _pwd; set => _pwd = value; }
        }

        /// <summary>
        /// 保存用户列表
        /// </summary>
        private static Dictionary<string, UserInfo> _dicUserInfo = new Dictionary<string, UserInfo>();

        /// <summary>
        /// 系统默认用户
        /// </summary>
        private static UserInfo _defaultUser = new UserInfo();

        /// <summary>
        /// Used as the default database by Conn(strIP), GetDataSet(strIP, ...) and
        /// DataBaseExists(strIP). If it is set to null, BuildConn leaves Database unset and the
        /// connection opens with no default schema.
        /// </summary>
        public static string DbName { get => _dbName; set => _dbName = value; }

        /// <summary>
        /// 默认的数据库名
        /// </summary>
        private static string _dbName = string.Empty;

        /// <summary>
        /// 字符集设置，键为“IP-端口”
        /// </summary>
        public static Dictionary<string, string> DicCharSet { get => _dicCharSet; set => _dicCharSet = value; }

        /// <summary>
        /// 存储字符集
        /// </summary>
        private static Dictionary<string, string> _dicCharSet = new Dictionary<string, string>();

        /// <summary>
        /// 允许时间为0,Mysql的空值采用了0，时间为0时需要用到此设置
        /// </summary>
        public static bool AllowZeroTime { get => _allowZeroTime; set => _allowZeroTime = value; }

        private static bool _allowZeroTime = false;


        /// <summary>
        /// Used by every overload that takes no port argument. It is also the port half of the
        /// charset key in Conn(strIP) and in the four-argument Conn overload.
        /// </summary>
        public static string Port { get => _port; set => _port = value; }

        /// <summary>
        /// 默认端口
        /// </summary>
        private static string _port = "3306";

        /// <summary>
        /// Every operation clears this shared field first and sets it to the exception message on
        /// failure. Because it is static, it holds whatever the most recent call wrote, whichever
        /// thread made that call.
        /// </summary>
        public static string ErrorCode => _errorCode;
        private static string _errorCode = string.Empty;

        /// <summary>
        /// An instance property that reads and writes the static field, so changing it through any
        /// instance changes the timeout of every command created afterwards. The 600-second default
        /// is copied into each new MySqlCommand.
        /// </summary>
        public int CommandTimeout { get => _CommandTimeout; set => _CommandTimeout = value; }
        private static int _CommandTimeout = 600;
        /// <summary>
        /// 设置用户
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        public static void SetUserInfo(string strIP, string strUserName, string strPwd)
        {
            // Writers take the lock so that the check-then-insert on the dictionary and the two
            // field assignments are not interleaved by another writer.
            lock (_lock)
            {
                // A null or blank host sets the fallback user that GetUser returns for any host
                // without a usable entry of its own.
                if (string.IsNullOrWhiteSpace(strIP))
                {
                    _defaultUser.UserName = strUserName;
                    _defaultUser.Pwd = strPwd;
                    return;
                }

                UserInfo user;
                // An existing entry is updated in place rather than replaced, so a UserInfo
                // reference already returned by GetUser sees the new values.
                if (_dicUserInfo.ContainsKey(strIP))
                {
                    user = _dicUserInfo[strIP];
                }
                else
                {
                    user = new UserInfo();
                    _dicUserInfo[strIP] = user;
                }

                user.UserName = strUserName;
                user.Pwd = strPwd;
            }
        }

        /// <summary>
        /// 获取用户
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        private static UserInfo GetUser(string strIP)
        {
            // Returns the host's own entry only when its UserName is not blank. For example, after
            // SetUserInfo("hostA", "", "p"), GetUser("hostA") returns the default user, and so
            // does any host never registered.
            if (_dicUserInfo.ContainsKey(strIP))
            {
                if (!string.IsNullOrWhiteSpace(_dicUserInfo[strIP].UserName))
                {
                    return _dicUserInfo[strIP];
                }
                return _defaultUser;
            }
            return _defaultUser;
        }
        /// <summary>
        /// Guards SetUserInfo only; GetUser reads the dictionary without taking it.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion

        /// <summary>
        /// 组装数据库连接字符串
        /// </summary>
        /// <returns></returns>
        private static string Conn(string strIP)
        {
            // Credentials come from the per-host table with fallback to the default user; the
            // database comes from DbName and the port from Port.
            var user = GetUser(strIP);

            //新版本的连接数据库方式，需要该方式才能正常读取大量数据，其中charset字符集中，根据用户需求，支持utf8或latin1
            string charSet = "latin1";
            // The charset key is host and port joined by a hyphen. For example, host "dbhost" with
            // Port "3306" looks up "dbhost-3306"; if that key is absent, latin1 is used.
            string key = string.Format("{0}-{1}", strIP, _port);
            if (_dicCharSet.ContainsKey(key))
            {
                charSet = _dicCharSet[key];
            }

            // Always requests SslMode=Preferred and passes the current AllowZeroTime, so changing
            // those statics affects the next connection string built.
            return BuildConn(strIP, _dbName, user.UserName, user.Pwd, charSet, _port, true, AllowZeroTime);
        }

        /// <summary>
        /// 通过MySqlConnectionStringBuilder生成连接字符串
        /// </summary>
        /// <returns></returns>
        private static string BuildConn(string strIP, string strDbName, string strUserName, string strPwd, string strCharSet, string strPort, bool bSslPreferred, bool bAllowZeroTime)
        {
            // Builds every connection string in this class, so driver options are set in one
            // place.
            var builder = new MySqlConnectionStringBuilder();
            // A null database name leaves Database out entirely, which is how CreateDb and
            // DataBaseExists connect without selecting a schema that may not exist yet.
            if (strDbName != null)
            {
                builder.Database = strDbName;
            }
            // Null host, user, password and charset are turned into empty strings before they are
            // assigned to the builder.
            builder.Server = strIP ?? string.Empty;
            builder.UserID = strUserName ?? string.Empty;
            builder.Password = strPwd ?? string.Empty;
            builder.CharacterSet = strCharSet ?? string.Empty;
            // With pooling on, disposing a connection returns it to the driver's pool, so opening
            // a new MySqlConnection per call does not open a new socket each time.
            builder.Pooling = true;
            // The port is assigned through the keyword indexer as a string, so the driver parses
            // it when the builder is set.
            builder["port"] = strPort;
            if (bSslPreferred)
            {
                // SslMode is only added when asked for; CreateDb passes false and so leaves the
                // driver's default SSL mode.
                builder["SslMode"] = "Preferred";
            }
            if (bAllowZeroTime)
            {
                // Lets the driver read zero dates such as 0000-00-00 instead of failing; it is
                // only set when AllowZeroTime is true and the caller requests it.
                builder["allow zero datetime"] = true;
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// 组装数据库连接字符串
        /// </summary>
        /// <returns></returns>
        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
        {
            //新版本的连接数据库方式，需要该方式才能正常读取大量数据，其中charset字符集中，根据用户需求，支持utf8或latin1,到项目中进行配置或者继续使用相应编码
            string charSet = "latin1";
            // Same host-port charset lookup as Conn(strIP), but the credentials and database come
            // from the arguments, and a null database becomes an empty string.
            string key = string.Format("{0}-{1}", strIP, _port);
            if (_dicCharSet.ContainsKey(key))
            {
                charSet = _dicCharSet[key];
            }

            return BuildConn(strIP, strDbName ?? string.Empty, strUserName, strPwd, charSet, _port, true, AllowZeroTime);
        }
        /// <summary>
        /// 组装数据库连接字符串
        /// </summary>
        /// <returns></returns>
        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string strCharSet = "")
        {
            //新版本的连接数据库方式，需要该方式才能正常读取大量数据，其中charset字符集中，根据用户需求，支持utf8或latin1,到项目中进行配置或者继续使用相应编码
            if (string.IsNullOrWhiteSpace(strCharSet))
            {
                // An explicit strCharSet wins; only a null or blank one falls back to the charset
                // map and then to latin1.
                strCharSet = "latin1";
                // The key here uses the port argument, not the static Port, so a map entry for
                // "dbhost-3307" applies only to calls that pass port 3307.
                string key = string.Format("{0}-{1}", strIP, strPort);
                if (_dicCharSet.ContainsKey(key))
                {
                    strCharSet = _dicCharSet[key];
                }
            }


            return BuildConn(strIP, strDbName ?? string.Empty, strUserName, strPwd, strCharSet, strPort, true, AllowZeroTime);
        }


        #region 基类方法...

        #region 创建数据库

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strDbName"></param>
        /// <returns></returns>
        public static int CreateDb(string strIP, string strDbName)
        {
            // Uses the host's registered user, or the default user when the host has none.
            var user = GetUser(strIP);

            return CreateDb(strIP, strDbName, user.UserName, user.Pwd);
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strDbName"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <returns></returns>
        public static int CreateDb(string strIP, string strDbName, string strUserName, string strPwd)
        {
            // Falls back to the static Port.
            return CreateDb(strIP, strDbName, strUserName, strPwd,_port);
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strDbName"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <returns></returns>
        public static int CreateDb(string strIP, string strDbName, string strUserName, string strPwd,string port)
        {
            //新版本的连接数据库方式，需要该方式才能正常读取大量数据，其中charset字符集中，根据用户需求，支持utf8或latin1,到项目中进行配置或者继续使用相应编码
            string charSet = "latin1";
            // The charset key uses the port argument.
            string key = string.Format("{0}-{1}", strIP, port);
            if (_dicCharSet.ContainsKey(key))
            {
                charSet = _dicCharSet[key];
            }

            // Database is null so the server can be reached before the target schema exists; SSL
            // preference and zero-date reading are both off for this call.
            var strConn = BuildConn(strIP, null, strUserName, strPwd, charSet, port, false, false);
            // The name is wrapped in backticks, with each backtick inside it doubled so it stays
            // one identifier. For example, a`b becomes `a``b`. A null name becomes empty
            // backticks.
            string sql = "CREATE DATABASE IF NOT EXISTS `" + (strDbName ?? string.Empty).Replace("`", "``") + "`";

            using (MySqlConnection conn = new MySqlConnection(strConn))
            {
                try
                {
                    MySqlParameter[] myParas = null;
                    MySqlCommand cmd = new MySqlCommand
                    {
                        CommandTimeout = _CommandTimeout
                    };
                    // The error is cleared only after the connection string has been built, so an
                    // exception before this point leaves the previous ErrorCode.
                    _errorCode = string.Empty;
                    PrepareCommand(cmd, conn, null, sql, myParas);
                    int value = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    return value;
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed open inside PrepareCommand, ends here and
                    // returns -1, which can be told apart from a real affected-row count.
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, sql, ex.ToString()));
                    return -1;
                }
            }
        }
        #endregion

        #region 运行SQL语句

        /// <summary>
        /// 运行SQL语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strIP, string cmdText)
        {
            // The FuncTime object is disposed when this block exits, including when the method
            // returns from inside the try or the catch.
            using (new FuncTime(cmdText, 1000 * 10, true))
            {

                MySqlParameter[] myParas = null;
                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                // Cleared before the connection string is built and the connection opened, so a
                // stale error from an earlier call is not reported for this one.
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, myParas);
                        int value = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        return value;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        // Long statements are cut to their first 1024 characters in the log. For
                        // example, a 5000-character INSERT logs 1024 characters followed by "...".
                        if (cmdText.Length < 1024)
                        {
                            LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}...失败：{2}", strIP, cmdText.Substring(0, 1024), ex.ToString()));
                        }
                        // Returns -1 on any exception. Unlike the other overloads, this one
                        // truncates the logged SQL.
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 运行SQL语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string cmdText)
        {
            using (new FuncTime(cmdText, 1000 * 10, true))
            {
                MySqlParameter[] myParas = null;
                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                _errorCode = string.Empty;
                // Uses explicit credentials and database with the static Port and the charset from
                // the map.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, myParas);
                        int value = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        return value;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return -1;
                    }
                }
            }
        }
        /// <summary>
        /// 运行SQL语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
        {
            using (new FuncTime(cmdText, 1000 * 10, true))
            {
                MySqlParameter[] myParas = null;
                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                _errorCode = string.Empty;
                // The port argument is used for both the connection and the charset key.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, myParas);
                        int value = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        return value;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return -1;
                    }
                }
            }
        }
        /// <summary>
        /// 运行SQL语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet)
        {
            using (new FuncTime(cmdText, 1000 * 10, true))
            {
                MySqlParameter[] myParas = null;
                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                _errorCode = string.Empty;
                // A non-blank strCharSet overrides the charset map for this call only.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, myParas);
                        int value = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                        return value;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return -1;
                    }
                }
            }
        }

        #endregion

        #region 实体方法

        /// <summary>
        /// 运行DataReader
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        private static MySqlDataReader ExecuteReader(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            MySqlDataReader value;

            MySqlCommand cmd = new MySqlCommand
            {
                CommandTimeout = _CommandTimeout
            };
            _errorCode = string.Empty;
            // The connection is not in a using block, because it must stay open after return for
            // the caller to read from the reader.
            MySqlConnection conn = new MySqlConnection(Conn(strIP));
            try
            {
                PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                // CloseConnection makes closing the returned reader close this connection too, so
                // the caller owns both and must close the reader.
                value = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();

                return value;
            }
            catch (Exception ex)
            {
                // On failure no reader exists to close the connection, so it is closed here before
                // null is returned.
                conn.Close();
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));

                return null;
            }
        }
        /// <summary>
        /// Runs cmdText, which the caller supplies, and appends column 0 of each row to
        /// listAllTableName. The list must be non-null and is not cleared first, so repeated calls
        /// accumulate names.
        /// </summary>
        public static bool GetAllTableNames(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, ref List<string> listAllTableName)
        {
            MySqlCommand cmd = new MySqlCommand
            {
                CommandTimeout = _CommandTimeout
            };
            _errorCode = string.Empty;
            string logAllTableName = string.Empty;
            using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
            {
                try
                {
                    // No parameters are bound, so cmdText is sent exactly as given.
                    PrepareCommand(cmd, conn, null, cmdText, null);
                    MySqlDataReader dr = cmd.ExecuteReader();
                    if(dr.HasRows)
                    {
                        while(dr.Read())
                        {
                            string tableName = dr.GetString(0);
                            // Each value is read with GetString(0), so the first column must be a
                            // string.
                            listAllTableName.Add(tableName);
                            // Every name is followed by a full-width comma, so a result of t1 and
                            // t2 logs "t1，t2，".
                            logAllTableName = logAllTableName + tableName + "，";
                        }
                    }

                    // The hit log is written even when no rows come back, with an empty list of
                    // names.
                    LogFile.LogHit(string.Format("数据库中所有表名为：{0}", logAllTableName));

                    dr.Close();
                    cmd.Parameters.Clear();

                    // Returns true when the query succeeds, whether or not it returned rows.
                    return true;
                }
                catch (Exception ex)
                {
                    conn.Close();
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));

                    return false;
                }
               
            }
        }
        /// <summary>
        /// Sends cmdText through ExecuteReader and closes the reader at once without reading it, so
        /// any rows returned are discarded. The result is true on success and false on an
        /// exception.
        /// </summary>
        public static bool DeleteTableNames(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
        {
            MySqlCommand cmd = new MySqlCommand
            {
                CommandTimeout = _CommandTimeout
            };
            _errorCode = string.Empty;
            using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, null);
                    MySqlDataReader dr = cmd.ExecuteReader();
                    
                    dr.Close();
                    cmd.Parameters.Clear();

                    return true;
                }
                catch (Exception ex)
                {
                    conn.Close();
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));

                    return false;
                }

            }
        }
        /// <summary>
        /// 运行SQL语句获取DataView对象
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataView Execute(string strIP, string cmdText, bool bNoLog = false)
        {
            try
            {
                _errorCode = string.Empty;
                DataSet ds = GetDataSet(strIP, cmdText, bNoLog, null);
                // A null DataSet, meaning failure, and a DataSet with no tables both give an empty
                // DataView, so callers never receive null.
                if (ds == null || ds.Tables.Count <= 0)
                {
                    return new DataView();
                }

                // Only the first result set is exposed; later tables from a multi-statement query
                // are dropped.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                return new DataView();
            }
        }

        /// <summary>
        /// 运行SQL语句获取DataView对象
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string cmdText, bool bNoLog = false)
        {
            try
            {
                _errorCode = string.Empty;
                // If GetDataSet fails it returns null, the Tables access then throws, and the
                // catch below logs again and sets ErrorCode to that second exception's message,
                // whatever bNoLog says.
                return GetDataSet(strIP, strDbName, strUserName, strPwd, cmdText, bNoLog, null).Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }
        }
        /// <summary>
        /// 运行SQL语句获取DataView对象
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet = "")
        {
            try
            {
                _errorCode = string.Empty;
                DataSet dataSet= GetDataSetPort(strIP, strDbName, strUserName, strPwd, strPort, cmdText, strCharSet, null);
                // Only a null DataSet is checked; a DataSet with no tables throws at Tables[0],
                // and the catch turns that into an empty DataView.
                if(dataSet==null)
                {
                    return new DataView();
                }
                return dataSet.Tables[0].DefaultView;
                 
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }
        }
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strIP, string cmdText, bool bNoLog, params MySqlParameter[] commandParameters)
        {
            // Resolves the host's user, or the default one, and uses the static DbName.
            var user = GetUser(strIP);
            return GetDataSet(strIP, _dbName, user.UserName, user.Pwd, cmdText, bNoLog, commandParameters);
        }

        /// <param name="cmdText"></param>
        /// <returns></returns>
        private static DataSet GetDataSet(string strIP, string strDbName, string strUserName, string strPwd, string cmdText, bool bNoLog, params MySqlParameter[] commandParameters)
        {
            // Passing null for the params array leaves commandParameters null, and PrepareCommand
            // then binds nothing.
            using (new FuncTime(cmdText, 1000 * 10, true))
            {
                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        MySqlDataAdapter adapter = new MySqlDataAdapter
                        {
                            SelectCommand = cmd
                        };
                        DataSet ds = new DataSet();
                        // Fill adds one DataTable per result set returned by cmdText, in order.
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        // Closing explicitly before return hands the connection back to the pool;
                        // the using block's Dispose afterwards does nothing more.
                        conn.Close();

                        return ds;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;

                        // bNoLog suppresses only the log entry; ErrorCode is still set and null is
                        // still returned.
                        if (!bNoLog)
                        {
                            LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        }

                        return null;
                    }
                }
            }

        }
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataSet GetDataSetPort(string strIP, string strDbName, string strUserName, string strPwd,string strPort, string cmdText,string strCharSet="", params MySqlParameter[] commandParameters)
        {
            // Same as the private GetDataSet, except that it takes an explicit port and charset
            // and always logs failures.
            using (new FuncTime(cmdText, 1000 * 10, true))
            {

                MySqlCommand cmd = new MySqlCommand
                {
                    CommandTimeout = _CommandTimeout
                };
                _errorCode = string.Empty;
                // An empty strCharSet, the default, means the host-port charset map and then
                // latin1.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        MySqlDataAdapter adapter = new MySqlDataAdapter
                        {
                            SelectCommand = cmd
                        };
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();

                        return ds;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        // There is no bNoLog option here, so every failure is logged.
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return null;
                    }
                }
            }

        }
        /// <summary>
        /// 运行SQL语句返回首行首列的值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        private static object ExecuteScalar(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            object value;

            MySqlCommand cmd = new MySqlCommand
            {
                CommandTimeout = _CommandTimeout
            };
            _errorCode = string.Empty;
            using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // Returns the first column of the first row. Under ADO.NET rules that is null
                    // when there are no rows and DBNull.Value for an SQL NULL.
                    value = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();

                    return value;
                }
                catch (Exception ex)
                {
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                    // null is also the failure result, so a caller has to check ErrorCode to tell
                    // an empty result from an error.
                    return null;
                }
            }
        }


        /// <summary>
        /// Runs on a connection the caller supplies and owns. PrepareCommand opens it if needed and
        /// leaves it open; exceptions are not caught here and ErrorCode is not touched.
        /// </summary>
        private static object ExecuteScalar(MySqlConnection connection, string cmdText, params MySqlParameter[] commandParameters)
        {
            MySqlCommand cmd = new MySqlCommand
            {
                CommandTimeout = _CommandTimeout
            };
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();

            return val;
        }

        #endregion
        #endregion

        #region
        /// <summary>
        /// Maps a cache key to a parameter array. The synchronized wrapper makes each single read
        /// or write thread-safe.
        /// </summary>
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Stores the array under its key, replacing any array stored earlier under the same key.
        /// </summary>
        private static void CacheParameters(string cacheKey, params MySqlParameter[] commandParameters)
        {
            parmCache[cacheKey] = commandParameters;
        }

        /// <summary>
        /// Returns null for an unknown key; otherwise it returns fresh copies, not the cached
        /// objects.
        /// </summary>
        private static MySqlParameter[] GetCachedParameters(string cacheKey)
        {
            MySqlParameter[] cachedParms = (MySqlParameter[])parmCache[cacheKey];

            if (cachedParms == null)
                return null;

            // Each parameter is cloned, so a caller can set values on the returned parameters or
            // add them to a command without changing the cached set.
            MySqlParameter[] clonedParms = new MySqlParameter[cachedParms.Length];

            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (MySqlParameter)((ICloneable)cachedParms[i]).Clone();

            return clonedParms;
        }

        /// <summary>
        /// Binds the SQL text, an optional transaction and parameters to cmd, after making sure
        /// conn is open. Every execute path in this class calls it inside its own try block.
        /// </summary>
        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, string cmdText, MySqlParameter[] cmdParms)
        {
            // An already open connection, such as one passed to the connection-based
            // ExecuteScalar, is reused as it is.
            if (conn.State != ConnectionState.Open)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception)
                {
                    // A failed open is tried once more; if that also fails, the exception reaches
                    // the caller's catch, which reports the failure.
                    conn.Open();
                }
            }

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // The transaction is assigned only when one is passed; every caller in this class
            // passes null.
            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;

            // Parameters are added in array order; a null array adds none.
            if (cmdParms != null)
            {
                foreach (MySqlParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        #endregion

        #region 判断是否存在数据库
        /// <summary>
        /// Checks for the static DbName on the static Port using the host's user. This path passes
        /// no charset, so the default "latin1" applies and the charset map is not consulted.
        /// </summary>
        public static bool DataBaseExists(string strIP)
        {
            var user = GetUser(strIP);
            // DbName and Port are read here through their properties; a null DbName becomes a NULL
            // @dbName value in the query.
            return DataBaseExists(strIP, user.UserName, user.Pwd, Port, DbName);
        }
        /// <summary>
        /// 判断是否存在数据库
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <param name="strPort"></param>
        /// <param name="strDbName"></param>
        /// <returns></returns>
        public static bool DataBaseExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string strCharSet="latin1")
        {
            try
            {
                //新版本的连接数据库方式，需要该方式才能正常读取大量数据，其中charset字符集中，根据用户需求，支持utf8或latin1,到项目中进行配置或者继续使用相应编码
                if (string.IsNullOrWhiteSpace(strCharSet))
                {
                    // The charset map is consulted only when a caller explicitly passes a blank
                    // charset; the default argument "latin1" skips this block.
                    strCharSet = "latin1";
                    string key = string.Format("{0}-{1}", strIP, strPort);
                    if (_dicCharSet.ContainsKey(key))
                    {
                        strCharSet = _dicCharSet[key];
                    }
                }
                // Database is null, so this check works even when the schema being looked up does
                // not exist.
                string strConn = BuildConn(strIP, null, strUserName, strPwd, strCharSet, strPort, true, false);
                // The name is bound as @dbName, so it never becomes part of the SQL text.
                string strSelect = "SELECT* FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @dbName";

                using (new FuncTime("DataBaseExists", 1000 * 10, true))
                {
                    MySqlCommand cmd = new MySqlCommand
                    {
                        CommandTimeout = _CommandTimeout
                    };
                    _errorCode = string.Empty;
                    using (MySqlConnection conn = new MySqlConnection(strConn))
                    {
                        try
                        {

                            // A new parameter array is built on each call; PrepareCommand opens
                            // the connection and adds the parameter.
                            PrepareCommand(cmd, conn, null, strSelect, new MySqlParameter[] { new MySqlParameter("@dbName", strDbName) });
                            MySqlDataAdapter adapter = new MySqlDataAdapter
                            {
                                SelectCommand = cmd
                            };
                            DataSet ds = new DataSet();
                            adapter.Fill(ds);
                            cmd.Parameters.Clear();
                            conn.Close();
                            // The schema exists when information_schema.SCHEMATA returns at least
                            // one row for the name.
                            if(ds.Tables[0].Rows.Count>0)
                            {
                                return true;
                            }
                            return false;
                        }
                        catch (Exception ex)
                        {
                            _errorCode = ex.Message;
                            LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, strSelect, ex.ToString()));
                            return false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The outer catch covers exceptions raised outside the inner try, such as from
                // BuildConn. They are logged without the SQL text and without setting ErrorCode.
                LogFile.LogErr(ex.ToString());
                return false;
            }
            
        }

        #endregion
    }
}
