/*
 * Logs calibration timing lines through a private, lazily created instance. LogHit formats a
 * timestamp and the message with no level text, writes the line straight through the instance's
 * writer under its write lock, and swallows any failure.
 */
using System;

namespace Common
{
    /// <summary>
    /// 校准计时日志: 校准/精度任务的用时, 按天写到 LogData\LogNCTemp*.log
    /// </summary>
    public class LogNCTemp : Log
    {
        private static LogNCTemp _instance;
        private static readonly object _instanceLock = new object();

        private LogNCTemp()
        {
            LogFileName = "LogNCTemp";
        }

        private static LogNCTemp GetInstance()
        {
            lock (_instanceLock)
            {
                // The null-coalescing assignment builds the instance once inside the lock, the
                // same as the if-check in the other loggers.
                return _instance ?? (_instance = new LogNCTemp());
            }
        }

        public static void LogHit(string strMsg)
        {
            LogNCTemp log = GetInstance();
            try
            {
                lock (log.m_WriteMutex)
                {
                    log.LogCreateFile();
                    log.LogFileWriter.WriteLine(string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1}", DateTime.Now, strMsg));
                    log.LogFileWriter.Flush();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
