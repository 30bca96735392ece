/*
 * Negative-pressure log category whose single, lazily created instance can only be reached through
 * LogError, which writes at Error level.
 */
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// 负压/工装(校准、清洗)日志: LogData\NegaPress\NegaPressyyyyMMdd.log, 每行带调用的方法名
    /// </summary>
    public class LogNegaPress : LogLine
    {
        private static LogNegaPress _instance;
        private static readonly object _instanceLock = new object();

        private LogNegaPress() : base("NegaPress")
        {
        }

        private static LogNegaPress GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogNegaPress();
                }
                return _instance;
            }
        }

        public static void LogError(string strMsg)
        {
            // Frame 1 is the method that called LogError, which gives a prefix like
            // "Namespace.Type.Method ". When the frame, method or declaring type is unavailable,
            // the prefix is empty rather than an error.
            StackFrame frame = new StackTrace().GetFrame(1);
            string strCaller = frame == null || frame.GetMethod() == null || frame.GetMethod().DeclaringType == null ? string.Empty
                : string.Format("{0}.{1} ", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
            GetInstance().WriteLine(Leaver.Error, strCaller + strMsg);
        }
    }
}
