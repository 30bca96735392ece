/*
 * Production-line log category, a LogLine named "AutoLine". GetInstance creates the single
 * instance on first use under a lock, so concurrent first calls still receive the same object.
 */
namespace Common
{
    /// <summary>
    /// 产线日志: LogData\AutoLine\AutoLineyyyyMMdd.log
    /// </summary>
    public class LogMiniCell : LogLine
    {
        private static LogMiniCell _instance;
        private static readonly object _instanceLock = new object();

        private LogMiniCell() : base("AutoLine")
        {
        }

        public static LogMiniCell GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogMiniCell();
                }
                return _instance;
            }
        }
    }
}
