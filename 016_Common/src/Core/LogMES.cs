/*
 * MES interaction log category with one eagerly created instance. LogHit writes at Hit level,
 * putting the interface type's enum name before the message.
 */
namespace Common
{
    /// <summary>
    /// MES 交互日志: LogData\LogMES\LogMESyyyyMMdd.log, 每条带接口类型
    /// </summary>
    public class LogMES : LogLine
    {
        private static readonly LogMES objInstance = new LogMES();

        private LogMES() : base("LogMES")
        {
        }

        /// <summary>记录一条 MES 交互</summary>
        public static void LogHit(SystemSet.InterfaceType flag, string strMsg)
        {
            objInstance.WriteLine(Leaver.Hit, string.Format("{0} {1}", flag, strMsg));
        }
    }
}
