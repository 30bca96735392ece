/*
 * Runs Oracle SQL through the ODP.NET managed driver, using process-wide static settings as
 * defaults. Each overload chain adds one explicit value per step (IP, then user and password, then
 * port, then service name) and fills the rest from the statics. The chain ends in a full overload
 * that builds an inline TNS descriptor, opens a fresh connection through PrepareCommand and
 * disposes it when done. Failures are logged, their message is stored in the shared ErrorCode, and
 * they are reported by sentinel values: -2 for non-queries, and a null DataSet or an empty
 * DataView for queries.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;

namespace Common
{
    public static class OracleHelper
    {
        /// <summary>
        /// 数据库IP
        /// </summary>
        private static string _strIP = string.Empty;
        /// <summary>
        /// 数据库IP
        /// </summary>
        public static string StrIP
        {
            get { return _strIP; }
            set { _strIP = value; }
        }

        /// <summary>
        /// 数据库连接用户名
        /// </summary>
        private static string _userName = string.Empty;
        /// <summary>
        /// 数据库连接用户名
        /// </summary>
        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 数据库连接密码
        /// </summary>
        private static string _pwd = string.Empty;
        /// <summary>
        /// 数据库连接密码
        /// </summary>
        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 服务名
        /// </summary>
        private static string _serviceName = string.Empty;
        /// <summary>
        /// 服务名
        /// </summary>
        public static string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        private static string _port = "1521";
        /// <summary>
        /// 端口号
        /// </summary>
        public static string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        private static string _dbName = string.Empty;
        /// <summary>
        /// 数据库名
        /// </summary>
        public static string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        /// <summary>
        /// SQL执行错误代码
        /// </summary>
        private static string _errorCode = string.Empty;
        public static string ErrorCode { get { return _errorCode; } }

        /// <summary>
        /// Applied to every OracleCommand created here. The unit is seconds, so the default allows
        /// ten minutes per statement.
        /// </summary>
        private static int _CommandTimeout = 600;
        public static int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }
        #region 静态方法

        /// <summary>
        /// Each Conn overload replaces one more static with an argument: IP, then user and
        /// password, then port, then service name. The Data Source is an inline TNS descriptor, so
        /// no tnsnames.ora entry is needed. For example, host dbhost, port 1521 and service ORCL
        /// give ...(HOST=dbhost)(PORT=1521)...(SERVICE_NAME=ORCL).
        /// </summary>
        private static string Conn()
        {
            return "User ID=" + _userName + ";Password=" + _pwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + _strIP + ")(PORT=" + _port + ")))(CONNECT_DATA=(SERVICE_NAME=" + _serviceName + ")))";
        }

        /// <summary>
        /// 根据输入的IP判断连接字显示
        /// </summary>
        /// <param name="strIP">IP</param>
        /// <returns></returns>
        private static string Conn(string strIP)
        {
            // Used only by ExecuteReader: the IP comes from the caller and everything else from
            // the statics.
            return "User ID=" + _userName + ";Password=" + _pwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + strIP + ")(PORT=" + _port + ")))(CONNECT_DATA=(SERVICE_NAME=" + _serviceName + ")))";
        }

        private static string Conn(string strIP, string strUserName, string strPwd)
        {
            return "User ID=" + strUserName + ";Password=" + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + strIP + ")(PORT=" + _port + ")))(CONNECT_DATA=(SERVICE_NAME=" + _serviceName + ")))";
        }

        private static string Conn(string strIP, string strUserName, string strPwd, string strPort)
        {
            return "User ID=" + strUserName + ";Password=" + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + strIP + ")(PORT=" + strPort + ")))(CONNECT_DATA=(SERVICE_NAME=" + _serviceName + ")))";
        }

        private static string Conn(string strIP, string strUserName, string strPwd, string strPort, string serviceName)
        {
            // The form reached by every ExecuteNonQuery and GetDataSet chain, because by then all
            // five values are resolved.
            return "User ID=" + strUserName + ";Password=" + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" + strIP + ")(PORT=" + strPort + ")))(CONNECT_DATA=(SERVICE_NAME=" + serviceName + ")))";
        }

        #region 执行无返回值存储过程
        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            // Shortest entry point; only cmdText, arrayBindCount and the parameters come from the
            // caller, and they pass unchanged down the chain.
            return ExecuteNonQuery(_strIP, cmdText, arrayBindCount, commandParameters);
        }

        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strIP, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, _userName, _pwd, cmdText, arrayBindCount, commandParameters);
        }

        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, strUserName, strPwd, _port, cmdText, arrayBindCount, commandParameters);
        }

        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, strUserName, strPwd, strPort, _serviceName, cmdText, arrayBindCount, commandParameters);
        }

        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="serviceName">服务名</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort, string serviceName, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            // The text of the statement is handed to FuncTime together with 10000; the scope
            // closes when the method returns, on success or failure.
            using (new FuncTime(cmdText, 10000))
            {
                OracleCommand cmd = new OracleCommand();
                // The command is created before the connection and bound to it later by
                // PrepareCommand.
                cmd.CommandTimeout = _CommandTimeout;
                // Reset before the attempt so that a successful call leaves ErrorCode empty.
                _errorCode = String.Empty;
                using (OracleConnection conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        // Opens the connection, retrying once, and attaches the text and any
                        // parameters. An open that fails twice lands in the catch below.
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        // With 0 the statement runs once. With N > 0 ODP.NET array binding runs it
                        // N times, each parameter's Value holding an array of N elements; for
                        // example, three rows are inserted from parameters whose values are
                        // 3-element arrays.
                        cmd.ArrayBindCount = arrayBindCount;
                        int val = cmd.ExecuteNonQuery();
                        // Detaches the caller's parameter objects from this command so they are no
                        // longer tied to it when reused in a later call.
                        cmd.Parameters.Clear();
                        return val;
                    }
                    catch (Exception Err)
                    {
                        _errorCode = Err.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, Err.ToString()));
                        // -2 is the failure marker. The message is in ErrorCode and the full
                        // exception, with the IP and statement, is in the log.
                        return -2;
                    }
                }
            }
        }


        /// <summary>
        /// 执行无返回值存储过程（用于更新、插入、删除数据）
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="serviceName">服务名</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>受影响的行数,错误返回-2,存储过程ErrorCode里会返回错误信息</returns>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort, string serviceName, string[] cmdText, OracleParameter[] commandParameters = null)
        {

            // Runs an array of statements on one connection inside one transaction.
            using (new FuncTime("批量ExecuteNonQuery", 10000))
            {
                OracleCommand cmd = new OracleCommand();
                cmd.CommandTimeout = _CommandTimeout;
                int val = 0;
                _errorCode = String.Empty;
                using (OracleConnection conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        // A first Open failure is retried once; a second failure propagates to the
                        // outer catch and the call returns -2.
                        try
                        {
                            conn.Open();
                        }
                        catch (Exception)
                        {
                            conn.Open();
                        }
                        // Commit is reached only after every statement succeeded, in array order.
                        // An exception from any statement skips Commit and returns -2.
                        OracleTransaction trans = conn.BeginTransaction();
                        cmd.Transaction = trans;
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        foreach (string cmdTemp in cmdText)
                        {
                            cmd.CommandText = cmdTemp;
                            int val1 = cmd.ExecuteNonQuery();
                            // Affected-row counts are summed: statements touching 2, 0 and 5 rows
                            // return 7. An empty array commits an empty transaction and returns 0.
                            val += val1;
                        }
                        trans.Commit();
                        return val;
                    }
                    catch (Exception Err)
                    {
                        _errorCode = Err.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, Err.ToString()));
                        return -2;
                    }
                }
            }
        }


        #region 查询
        /// <summary>
        /// Reader path: the given IP is combined with the static user, password, port and service.
        /// </summary>
        private static OracleDataReader ExecuteReader(string strIP, string cmdText, params OracleParameter[] commandParameters)
        {
            OracleCommand cmd = new OracleCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = String.Empty;
            using (OracleConnection conn = new OracleConnection(Conn(strIP)))
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // CommandBehavior.CloseConnection ties closing the connection to closing the
                    // reader.
                    OracleDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
                catch (Exception Err)
                {
                    // On failure the connection is closed here, the message is recorded, and null
                    // is returned.
                    conn.Close();
                    _errorCode = Err.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, Err.ToString()));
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
        public static DataView Execute(string cmdText)
        {
            // The Execute overloads follow the same fallback chain as ExecuteNonQuery and return
            // an empty view rather than null on failure, so callers can test Count directly.
            return Execute(_strIP, cmdText);
        }

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string strIP, string cmdText)
        {
            return Execute(strIP, _userName, _pwd, cmdText);
        }

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string strIP, string strUserName, string strPwd, string cmdText)
        {
            return Execute(strIP, strUserName, strPwd, _port, cmdText);
        }

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string strIP, string strUserName, string strPwd, string strPort, string cmdText)
        {
            return Execute(strIP, strUserName, strPwd, strPort, _serviceName, cmdText);
        }

        /// <summary>
        /// 执行存储过程，返回DataView
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="serviceName">服务名</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <returns>返回结果DataView</returns>
        public static DataView Execute(string strIP, string strUserName, string strPwd, string strPort, string serviceName, string cmdText)
        {
            try
            {
                _errorCode = String.Empty;
                DataSet ds = GetDataSet(strIP, strUserName, strPwd, strPort, serviceName, cmdText, null);
                // GetDataSet returns null on any driver failure and has already logged it and set
                // ErrorCode; here that becomes an empty view.
                if (ds == null)
                {
                    return new DataView();
                }
                // Only the first table filled by the adapter is exposed. If Fill created no table,
                // the index throws and the catch below returns an empty view.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }
        }
        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程的参数</param>
        /// <returns>返回结果DataSet</returns>
        public static DataSet GetDataSet(string cmdText, params OracleParameter[] commandParameters)
        {
            // The public GetDataSet overloads take params, so callers can list parameters inline.
            // The chain continues through private overloads to the full one.
            return GetDataSet(_strIP, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程的参数</param>
        /// <returns>返回结果DataSet</returns>
        public static DataSet GetDataSet(string strIP, string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, _userName, _pwd, cmdText, commandParameters);
        }
        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>返回结果DataSet</returns>
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, strUserName, strPwd, _port, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>返回结果DataSet</returns>
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string strPort, string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, strUserName, strPwd, strPort, _serviceName, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strUserName">数据库用户名</param>
        /// <param name="strPwd">数据库用户密码</param>
        /// <param name="strPort">端口号</param>
        /// <param name="serviceName">服务名</param>
        /// <param name="cmdText">存储过程的名字或者 T-SQL 语句</param>
        /// <param name="commandParameters">存储过程参数</param>
        /// <returns>返回结果DataSet</returns>
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string strPort, string serviceName, string cmdText, params OracleParameter[] commandParameters)
        {
            using (new FuncTime(cmdText, 10000))
            {
                OracleCommand cmd = new OracleCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = String.Empty;
                using (OracleConnection conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        // PrepareCommand opens the connection first. The adapter finds it already
                        // open and leaves it that way, which is why Close is called after Fill.
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        OracleDataAdapter adapter = new OracleDataAdapter();

                        adapter.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // Fill adds one DataTable per result set returned by the command.
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception Err)
                    {
                        _errorCode = Err.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, Err.ToString()));

                        // null, not an empty DataSet, marks failure; Execute turns it into an
                        // empty view.
                        return null;
                    }
                }
            }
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
        private static void PrepareCommand(OracleCommand cmd, OracleConnection conn, OracleTransaction trans, string cmdText, OracleParameter[] cmdParms)
        {
            // Opens only when needed, so a connection the caller already opened is used as it is.
            // One failed Open is retried once, and a second failure propagates to the caller's
            // catch.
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
            // No method here passes a transaction, so this branch is not taken by the paths shown.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            // Always Text, so cmdText is sent as SQL or PL/SQL statement text.
            cmd.CommandType = CommandType.Text;

            // A null array, as passed by Execute, adds no parameters.
            if (cmdParms != null)
            {
                foreach (OracleParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }
        #endregion
        #endregion
    }
}
