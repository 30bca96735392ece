/*
 * Fire-alarm log category, a LogLine whose folder and file name are "FireAlarm". GetInstance
 * checks and creates under a lock, so concurrent first calls still share one instance.
 */
namespace Common
{
    /// <summary>
    /// 火警日志: LogData\FireAlarm\FireAlarmyyyyMMdd.log
    /// </summary>
    public class Log1230Msg : LogLine
    {
        private static Log1230Msg _instance;
        private static readonly object _instanceLock = new object();

        private Log1230Msg() : base("FireAlarm")
        {
        }

        public static Log1230Msg GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new Log1230Msg();
                }
                return _instance;
            }
        }
    }
}
