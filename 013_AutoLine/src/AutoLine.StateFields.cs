using System;
using System.Collections.Generic;
using System.Threading;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 线程、队列、映射等运行状态字段, 以及界面订阅的事件
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>气压保护锁库位: 通道事件回调放入, 检测线程每 2 秒取出</summary>
        private List<Channel> listChlStatus = new List<Channel>();

        /// <summary>扎钉机停机流程的线程槽 (同时最多 8 个工装)</summary>
        private Thread[] _threadStopLineNeedle = new Thread[8];

        /// <summary>待写入的设备利用率 SQL (在 _lockUtilizationRateSql 下存取)</summary>
        private List<string> listStart = new List<string>();

        /// <summary>工装号 -> 防呆类型 (重复条码), 由 PreventTypeRefresh 建立</summary>
        private Dictionary<int, FixtureStatus.PreventType> PreventTypeGather;

        /// <summary>负压校准工装 IP -> 等待它的工装号</summary>
        private Dictionary<string, int> NegativeIPToFix = new Dictionary<string, int>();

        /// <summary>ZENVAREN 数据写库的锁</summary>
        private readonly object lockZENVARENDataSql = new object();

        /// <summary>WCF 服务已启动</summary>
        private bool IsWCFStartServer;

        /// <summary>发现重复条码时通知界面</summary>
        public event PreventTypeEventDelegate PreventTypeEvent;

        /// <summary>流量测试窗口未建时, 由界面建立 fix.FlowRateTestWnd</summary>
        public event Action<FixtureStatus> InitBlackLeakEvent;
    }
}
