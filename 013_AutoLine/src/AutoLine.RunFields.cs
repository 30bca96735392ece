using System.Collections.Generic;
using System.Threading;

namespace AutoLine
{
    /// <summary>
    /// 运行状态字段: N2 门/烟雾状态缓存, 导出线程槽, WCF 结果等待等
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>工装号 -> 上次发给 PLC 的门指令 (只在变化时重发)</summary>
        private Dictionary<int, int> _dicN2DoorInstruction = new Dictionary<int, int>();

        /// <summary>工装号 -> 上次的烟雾报警状态 (只在变化时处理)</summary>
        private Dictionary<int, int> _dicN2Smoke = new Dictionary<int, int>();

        /// <summary>导出数据时的锁 (同一时刻只导出一个工装)</summary>
        private readonly object _lockCurrExportFixID = new object();

        /// <summary>吸嘴工装 IP -> 等待它回复的工装号</summary>
        private Dictionary<string, int> ZWJIPToFixSuctionNozzle = new Dictionary<string, int>();

        /// <summary>报表导出线程槽</summary>
        private Thread[] _threadReports = new Thread[SendSingleStartCmdTimeOut];

        /// <summary>解析抛出线程槽</summary>
        private Thread[] _AnalyticThrowThreads = new Thread[SendSingleStartCmdTimeOut];

        /// <summary>出货机导出的时间戳 (yyyyMMddHHmmss), 一盘导出完后清空</summary>
        private string strTime = "";

        /// <summary>ActScan 调度下发的最新结果, 在 GetReslutResp 置位前写入</summary>
        private Bramedor.BTS.Service.TELLETIA.MesResult FixResultData;

        /// <summary>收到 ActScan 结果时置位</summary>
        private AutoResetEvent GetReslutResp = new AutoResetEvent(false);

        /// <summary>定时任务是否写调试日志</summary>
        public bool DebugLog
        {
            get { return _bDebugLog; }
            set { _bDebugLog = value; }
        }
    }
}
