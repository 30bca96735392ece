/*
 * DPL log category, a LogLine named "DPL". Its single instance is created on first GetInstance
 * call, under a lock so concurrent callers get the same object.
 */
namespace Common
{
    /// <summary>
    /// DPL(物流)日志: LogData\DPL\DPLyyyyMMdd.log
    /// </summary>
    public class LogDPL : LogLine
    {
        private static LogDPL _instance;
        private static readonly object _instanceLock = new object();

        private LogDPL() : base("DPL")
        {
        }

        public static LogDPL GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogDPL();
                }
                return _instance;
            }
        }
    }
}
