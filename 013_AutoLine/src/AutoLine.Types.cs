using Common;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// Types nested in AutoLine that its pieces, FixtureStatus, AutoLineSysConfig and the client (MiniCell, ConfigWnd,
    /// MainFrame) name but that no piece declared.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具流程类型: 化成 / 分容. The callers use several names for the two kinds
        /// (CATHODE is shown as "formation", CH_FORM/CAP_PROCESS are the two choices of the BIS page).
        /// </summary>
        public enum FORM_TYPE
        {
            FORM = 0,
            CAP = 1,
            Form = FORM,
            FormType = FORM,
            CH_FORM = FORM,
            CATHODE = FORM,
            CapType = CAP,
            CAP_PROCESS = CAP,
        }

        /// <summary>
        /// 充放电类型 (容量/能量累加时的方向)
        /// </summary>
        public enum ChargeType
        {
            CHARGE_NORMAL = 0,
            EngChg = 1,
            EngDischg = 2,
            eUndef = CHARGE_NORMAL,
            eCharge = EngChg,
            eDisCharge = EngDischg,
        }

        /// <summary>
        /// 库位锁定状态
        /// </summary>
        public enum eLockStatus
        {
            None = 0,
            inLock = 1,
            // outLock/outInLock: the MiniCell menu's 出库锁定 / 出入库锁定, numbered after inLock in the menu's order
            outLock = 2,
            outInLock = 3,
        }

        /// <summary>
        /// 库位锁定状态的显示文本
        /// </summary>
        public static string LockText(eLockStatus status)
        {
            return status != eLockStatus.None ? "锁定" : "未锁定";
        }

        /// <summary>
        /// MES 地址的配置方式
        /// </summary>
        public enum MesUrlConfigType
        {
            /// <summary>地址前缀, 按启动方式与接口类型补全</summary>
            urlPrefix = 0,
            /// <summary>每个接口一个完整地址</summary>
            urlDetailed,
            /// <summary>按区域的地址前缀</summary>
            regionUrlPrefix,
            /// <summary>按区域的完整地址</summary>
            regionUrlDetailed,
            AA库,
            老AA库,
        }

        /// <summary>
        /// 启动方式的初始 MES 地址表 (键: 接口名, 值: 地址). The per-mode interface lists (MesUrlType) are not in
        /// the code, so the table starts empty and the configuration window fills it.
        /// </summary>
        public static Dictionary<string, string> GetInitMesUrl(SystemSet.StartMode startMode)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// 一个夹具的 PLC 流程条件 (GetProgressCnd 从设备的 PLC 状态读出)
        /// </summary>
        public class ProgressCnd
        {
            public bool bClose;
            public bool bOpen;
            public bool bHaveMaterial;
            public bool bNoMaterial;
            public bool bReq;
            public bool bReq1;
            public bool bMov2;
            public bool bFinish;
            public bool bLocatType;
            public bool bAuto;
            public bool bCheckStart;
            public bool bInplace;
            public bool bNoInplace;
            public bool bFireDoorClose;
            public bool bSolenoidClose;
            public bool bFixGetResult;
            public bool bLastRow;
            public bool bScanCodeReq;
            public bool bVoltAutoCheck;
            public bool bPretest;
            public bool barcodeBind;
            public int codeLocation;
            public int nDoorInstruction;
            public int nSmoke;
            public double dPressure;
            public int FixTestCount;
            public bool HaveTray;
            public bool EmeStop;
            public bool ManualFire;
            public bool TempOK;
            public bool PressureOK;
            public bool TempAlarm;
            public bool PressAlarm;
            public bool SmokeAlarm;
            public bool FixTempCtrlAlarm;
            public bool entrance_guard;
            public FORM_TYPE FlowType = FORM_TYPE.FORM;
            public List<int> CalibrationStatus = new List<int>();
        }

        /// <summary>
        /// 活化分容人员岗位认证 (WELNOTRO MES) 的请求
        /// </summary>
        public class CertValidate_WELNOTRO
        {
            public string operatorNo { get; set; }
            public string processCode { get; set; }
            public string centerNo { get; set; }
            public string deviceDcNo { get; set; }
            public string loginTime { get; set; }
        }

        /// <summary>
        /// WELNOTRO MES 的应答 (code 20000 为成功)
        /// </summary>
        public class MesReturnWELNOTRO
        {
            public int code { get; set; }
            public string message { get; set; }
            public object data { get; set; }
        }

        /// <summary>
        /// 最近一次认证通过的人员信息
        /// </summary>
        public static CertValidate_WELNOTRO WELNOTROValidatedInfo;
    }

    /// <summary>
    /// 本机拉线配置的 GUID: 由主程序 (MainFrame.InitGUID) 设置, 加载配置时与配置中保存的比对
    /// </summary>
    public static class GUIDInfo
    {
        /// <summary>
        /// GUID 是否来自文件 (为 false 时不比对)
        /// </summary>
        public static bool IsGUIDFromFile;

        public static string AutoLineGUID = string.Empty;
    }

    /// <summary>
    /// 夹具对应的库位 (区域, 排, 列, 层)
    /// </summary>
    [Serializable]
    public class LocationRequestInfo
    {
        public string Zone { get; set; }
        public int RowNo { get; set; }
        public int ColNo { get; set; }
        public int LayerNo { get; set; }
        public string TrayCode { get; set; }
        public int TrayType { get; set; }
        public int StatusCode { get; set; }
        public string StrMsg { get; set; }
    }

    /// <summary>
    /// 夹具的左右托盘码与是否已启动
    /// </summary>
    [Serializable]
    public class StartInfo
    {
        public string LeftTrayCode { get; set; } = string.Empty;
        public string RightTrayCode { get; set; } = string.Empty;
        public string TrayCode3 { get; set; } = string.Empty;
        public string TrayCode4 { get; set; } = string.Empty;
        public bool IsStart { get; set; }
        /// <summary>
        /// true 化成, false 分容 (开始界面的化成/分容选择)
        /// </summary>
        public bool FromOrCap { get; set; } = true;
        /// <summary>
        /// 流程文件路径
        /// </summary>
        public string StepFolder { get; set; } = string.Empty;
    }

    /// <summary>
    /// 工站信息 (JSON 保存)
    /// </summary>
    [Serializable]
    public class StationInfo
    {
        /// <summary>设备号</summary>
        public int devID { get; set; }
        /// <summary>层号</summary>
        public int layerID { get; set; }
        /// <summary>工位名字</summary>
        public string strStation { get; set; }
    }

    /// <summary>
    /// 换工步类型 (ZKHN)
    /// </summary>
    public class ChangeStepType_ZKHN
    {
        public enum type
        {
        }
    }

    /// <summary>
    /// 预测试判定
    /// </summary>
    public class PretestJudg
    {
        public enum PretestJudgType
        {
        }
    }

    /// <summary>
    /// DQ/DV 判定值
    /// </summary>
    public class DQDVJudgValue
    {
        public enum type
        {
        }
    }
}
