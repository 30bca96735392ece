/*
 * SQL backup log with one eagerly created instance that sets only the file name "MySqlDataBackup".
 * Each entry carries a timestamp, server IP and SQL text.
 */
using System;

namespace Common
{
    /// <summary>
    /// 修改数据库结构和数据的SQL日志(程序目录 LogData\MySqlDataBackup年月日.log), 便于在备份库上重做
    /// </summary>
    public class MySqlDataBackupLog : Log
    {
        private static readonly MySqlDataBackupLog _instance = new MySqlDataBackupLog();

        private MySqlDataBackupLog()
        {
            LogFileName = "MySqlDataBackup";
        }

        /// <summary>
        /// 记一条SQL: [时间] 服务器IP SQL
        /// </summary>
        public static void LogHit(string strIP, string strSql)
        {
            string strMsg = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} {2}", DateTime.Now, strIP, strSql);
            try
            {
                // The file is prepared before the write mutex is taken, and every line is flushed
                // at once; errors are swallowed so the database code never sees them.
                _instance.LogCreateFile();
                lock (_instance.m_WriteMutex)
                {
                    _instance.LogFileWriter.WriteLine(strMsg);
                    _instance.LogFileWriter.Flush();
                }
            }
            catch (Exception)
            {
                // 日志写不了时不影响数据库操作
            }
        }
    }
}
