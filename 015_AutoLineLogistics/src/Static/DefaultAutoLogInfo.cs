/*
 * Implements ILogInfo by routing both SendTip and SendDpl through one Write that prefixes the
 * fixture ID.
 */
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Static
{
    /// <summary>
    /// 默认的日志输出: 自动线窗口接管 ConfigVariable.logInfo 之前, 提示和物流日志写入日志文件 (空白文本不写)
    /// </summary>
    public class DefaultAutoLogInfo : ILogInfo
    {
        public void SendTip(int fixtureID, Log.Leaver leaver, string msg)
        {
            Write(fixtureID, leaver, msg);
        }

        public void SendDpl(int fixtureID, Log.Leaver leaver, string msg)
        {
            Write(fixtureID, leaver, msg);
        }

        /// <summary>
        /// For fixture 3 and the message "done", the file line is "[3] done" at the given level.
        /// </summary>
        private static void Write(int fixtureID, Log.Leaver leaver, string msg)
        {
            if (!string.IsNullOrWhiteSpace(msg))
            {
                LogFile.GetInstance().WriteLine(leaver, string.Format("[{0}] {1}", fixtureID, msg));
            }
        }
    }
}
