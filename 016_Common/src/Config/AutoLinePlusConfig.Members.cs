using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Members of the AutoLinePlus model that the process library (015_AutoLineLogistics) uses:
    /// PLC link state per fixture, the start parameters handed from CheckCanStart to SendStartTest,
    /// the per-channel results, the channel-count limits and the template choices.
    /// </summary>
    public partial class AutoLinePlusConfig
    {
        public partial class AutoLineConfigPlus
        {
            /// <summary>每个夹具的通道数</summary>
            [IniConventionalAttributes]
            public int FixChlCount { get; set; }

            /// <summary>本地条码文件的模板</summary>
            [IniConventionalAttributes]
            public GetTemplate.GetBarcodeTemplate GetBarcodeTemplateContent { get; set; }

            /// <summary>本地工步文件的模板</summary>
            [IniConventionalAttributes]
            public GetTemplate.GetStepTemplate GetStepTemplateContent { get; set; }

            /// <summary>R7 MES 的用户号</summary>
            [IniConventionalAttributes]
            public int MESuserID_R7MES { get; set; }

            /// <summary>保护 + 停止的通道数达到 MaxProtectChlCount 时停夹具</summary>
            [IniConventionalAttributes]
            public bool IsMaxProtectChlCount { get; set; }
            [IniConventionalAttributes]
            public int MaxProtectChlCount { get; set; }

            /// <summary>保护通道数达到 protectionChlCount 时停夹具</summary>
            [IniConventionalAttributes]
            public bool IsProtectionChlCount { get; set; }
            [IniConventionalAttributes]
            public int protectionChlCount { get; set; }

            /// <summary>停止通道数达到 stopChlCount 时停夹具</summary>
            [IniConventionalAttributes]
            public bool IsStopChlCount { get; set; }
            [IniConventionalAttributes]
            public int stopChlCount { get; set; }
        }

        public partial class FixStatusPlus
        {
            /// <summary>与各设备 PLC 的连接状态 (键: 设备号)</summary>
            public PlcConnectState PlcState { get; set; } = new PlcConnectState();

            /// <summary>各通道的判定结果</summary>
            public List<FormationResult> listFormationResult { get; set; } = new List<FormationResult>();

            /// <summary>CheckCanStart 准备好的启动参数, SendStartTest 发送</summary>
            public SendStartParam sendStartParam { get; set; }
        }

        public partial class CoolFixStatusPlus
        {
            /// <summary>与 PLC 的连接状态 (键: 夹具号)</summary>
            public PlcConnectState PlcState { get; set; } = new PlcConnectState();
        }

        /// <summary>
        /// PLC 连接状态: 各连接是否连通、断开原因, 以及最近一次与 PLC 交互的时间
        /// </summary>
        public class PlcConnectState
        {
            public Dictionary<int, bool> bPlcConnection { get; set; } = new Dictionary<int, bool>();
            public Dictionary<int, string> dicDisconnectionReason { get; set; } = new Dictionary<int, string>();
            public DateTime LastPlcConnectionTime { get; set; } = DateTime.Now;
        }

        /// <summary>
        /// 启动测试的参数: 设备类型、工步, 以及每台设备的条码与单炉参数
        /// </summary>
        public class SendStartParam
        {
            public DevType.type devType;
            public Step step;
            public Dictionary<ushort, List<BarcodeDefine>> btDevIDAndListBarcode = new Dictionary<ushort, List<BarcodeDefine>>();
            public Dictionary<ushort, List<StepDefine>> btDevIDAndStepDefine;
        }
    }

    /// <summary>
    /// 本地条码/工步文件的模板
    /// </summary>
    public static class GetTemplate
    {
        public enum GetBarcodeTemplate
        {
            Default = 0,
            DalronoCustomize,
        }

        public enum GetStepTemplate
        {
            正常工步模板 = 0,
            深圳比得定制工步模板,
        }
    }

    /// <summary>
    /// 一个通道的化成/分容判定结果
    /// </summary>
    public class FormationResult
    {
        /// <summary>通道号 (从 1 起)</summary>
        public int ChlNo { get; set; }
        public int ChlID { get; set; }
        public string strBarcode { get; set; } = string.Empty;
        /// <summary>判定结果代码</summary>
        public int TestResult { get; set; }
    }
}
