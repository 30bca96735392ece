/*
 * Logs calibration hint and error messages together with the calling method's name, through a
 * private, lazily created instance. LogHit and LogErr each capture their caller's stack frame and
 * pass it with the level to Write. Write prefixes the message with the caller's type and method
 * and appends the line under the base class's write lock, swallowing any write error.
 */
using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// 校准(NwCali)日志: 校准通信的提示和错误, 按天写到LogData\LogNC*.log
    /// </summary>
    public class LogNC : Log
    {
        private static LogNC _instance;
        private static readonly object _instanceLock = new object();

        private LogNC()
        {
            LogFileName = "LogNC";
        }

        private static LogNC GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogNC();
                }
                return _instance;
            }
        }

        public static void LogHit(string strMsg)
        {
            // Frame 0 is LogHit itself, so GetFrame(1) is the method that called it; the
            // StackTrace has to be built here, because building it inside Write would report
            // LogHit instead.
            GetInstance().Write(Leaver.Hit, new StackTrace().GetFrame(1), strMsg);
        }

        public static void LogErr(string strMsg)
        {
            GetInstance().Write(Leaver.Error, new StackTrace().GetFrame(1), strMsg);
        }

        private void Write(Leaver leaver, StackFrame frame, string strMsg)
        {
            // A missing frame or method gives no prefix, and a method with no declaring type
            // prints as ".Name ". A call from MyNs.Cali.Send logs "MyNs.Cali.Send " before the
            // message.
            string strCaller = frame == null || frame.GetMethod() == null ? string.Empty
                : string.Format("{0}.{1} ", frame.GetMethod().DeclaringType == null ? string.Empty : frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
            string strLine = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} {2}{3}", DateTime.Now, WorkValueToTypeTable[leaver], strCaller, strMsg);
            try
            {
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
