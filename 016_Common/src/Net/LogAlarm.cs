/*
 * Appends alarm messages to a log through one lazily created instance. Each line carries a
 * timestamp, the level text from WorkValueToTypeTable and the message, and is written and flushed
 * under the base class's write lock. Unlike the other loggers here, GetInstance is public, and
 * InitLog can change the file name at run time.
 */
using System;

namespace Common
{
    /// <summary>
    /// 告警日志(AlarmWnd): 每条告警一行，按天写到 LogData\&lt;主日志名&gt;Alarm*.log
    /// </summary>
    public class LogAlarm : Log
    {
        private static LogAlarm _instance;
        private static readonly object _instanceLock = new object();

        private LogAlarm()
        {
            LogFileName = "LogAlarm";
        }

        public static LogAlarm GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogAlarm();
                }
                return _instance;
            }
        }

        public void InitLog(string strFileName)
        {
            LogFileName = strFileName;
            // LogCreateFile is called right after the name changes rather than waiting for the
            // next write; unlike WriteLine, this call is made without taking m_WriteMutex.
            LogCreateFile();
        }

        public void WriteLine(Leaver leaver, string strMsg)
        {
            // The line is formatted before the lock is taken, so the lock covers only the file
            // write.
            string strLine = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} {2}", DateTime.Now, WorkValueToTypeTable[leaver], strMsg);
            try
            {
                // Write failures are swallowed by the empty catch, so a failed write only loses
                // this line.
                lock (m_WriteMutex)
                {
                    LogCreateFile();
                    LogFileWriter.WriteLine(strLine);
                    LogFileWriter.Flush();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
