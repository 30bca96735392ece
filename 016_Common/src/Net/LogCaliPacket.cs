/*
 * Logs calibration packet text through a private, lazily created instance. LogHit is the only
 * entry point, and it always writes at the Hit level. Write adds a millisecond timestamp and the
 * level text, writes and flushes the line under the base class's write lock, and swallows any
 * write error.
 */
using System;

namespace Common
{
    /// <summary>
    /// 校准包日志(LogCaliPacket): 每行一个收发的校准包(十六进制)、时间、包类型和收发标记
    /// </summary>
    public class LogCaliPacket : Log
    {
        private static LogCaliPacket _instance;
        private static readonly object _instanceLock = new object();

        private LogCaliPacket()
        {
            LogFileName = "LogCaliPacket";
        }

        private static LogCaliPacket GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogCaliPacket();
                }
                return _instance;
            }
        }

        public static void LogHit(string strMsg)
        {
            // Write is private, so outside callers can log only at the Hit level.
            GetInstance().Write(Leaver.Hit, strMsg);
        }

        private void Write(Leaver leaver, string strMsg)
        {
            string strLine = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} {2}", DateTime.Now, WorkValueToTypeTable[leaver], strMsg);
            try
            {
                lock (m_WriteMutex)
                {
                    // LogCreateFile runs under the lock before every write, so the writer used on
                    // the next line is in place.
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
