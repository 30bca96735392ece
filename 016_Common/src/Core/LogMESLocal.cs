/*
 * Local MES log category, a LogLine named "MESLocal". GetInstance creates the single instance on
 * first use under a lock, so concurrent first calls still receive the same object.
 */
namespace Common
{
    /// <summary>
    /// MES本地日志: LogData\MESLocal\MESLocalyyyyMMdd.log
    /// </summary>
    public class LogMESLocal : LogLine
    {
        private static LogMESLocal _instance;
        private static readonly object _instanceLock = new object();

        private LogMESLocal() : base("MESLocal")
        {
        }

        public static LogMESLocal GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogMESLocal();
                }
                return _instance;
            }
        }
    }
}
