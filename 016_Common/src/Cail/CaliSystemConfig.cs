/*
 * Holds the settings that steer a calibration run: modes, which calibration and precision types
 * and ranges to do, precision point and segment tables, meter and current-meter connections,
 * retest counts, tolerances, wire-sequence limits, wait times and peripheral address lists.
 * CaliPeriod reads precisionSelectType, listPrecisionPointCustom and CaliSegmGather_1 from it. The
 * rest are plain values whose defaults are set in their initializers. CaliTypeSelect,
 * LaboratoryConfig and MultimeterDefine are the small types its fields use.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// 校准系统配置 (校准窗口持有, 自动线按工位设置)
    /// </summary>
    public class CaliSystemConfig
    {
        /// <summary>
        /// 多工装模式 (无锡: 一个工位用多个工装)
        /// </summary>
        public bool MultiToolMode { get; set; }

        /// <summary>校准方式</summary>
        public NwCaliEnum.AutoCaliMode autoCaliMode = NwCaliEnum.AutoCaliMode.SelfCali;
        /// <summary>辅助通道校准方式</summary>
        public CailEnum.AuxAutoCali AuxEquipAdjustMode = CailEnum.AuxAutoCali.NoAdjust;
        public SysConfigParam.Language_Tpye Language = SysConfigParam.Language_Tpye.Chinese;
        /// <summary>校准软件的标题(版本)</summary>
        public string BtsTitleName = string.Empty;
        public bool IsProduceMode;
        /// <summary>CE 6通道工装</summary>
        public bool IsCESixDev;

        // 校准/精度的类型选择: 默认(全部) 或 按选择
        public bool CalTypeDefault = true;
        public CaliTypeSelect CaliTypeSel = new CaliTypeSelect();
        public bool PrecisDefault = true;
        public CaliTypeSelect PrecTypeSel = new CaliTypeSelect();
        /// <summary>精度点: 系统 / 自定义</summary>
        public CailEnum.SelectType precisionSelectType = CailEnum.SelectType.System;
        /// <summary>
        /// CaliPeriod reads these rows only when precisionSelectType is Custom. Each row's nRangeID
        /// is one-based.
        /// </summary>
        public List<PrecisionPoint> listPrecisionPointCustom = new List<PrecisionPoint>();
        /// <summary>校准分段参数</summary>
        public List<CaliSegmParamValue> CaliSegmGather_1 = new List<CaliSegmParamValue>();
        /// <summary>需打表(校准)的量程号, 从1起</summary>
        public List<int> listEquipAdjustNeedCaliRange = new List<int>();
        /// <summary>需测精度的量程号, 从1起</summary>
        public List<int> listCaliAccuNeedCaliRange = new List<int>();

        // 万用表
        public MultimeterDefine.Multimetertype Multimetertype = MultimeterDefine.Multimetertype.keysight;
        public CailEnum.MeterPrecision DVPrecision = CailEnum.MeterPrecision.NPLC_10;
        /// <summary>万用表直接测电流</summary>
        public bool IsGetDCI;
        /// <summary>无工装时万用表读分流器电压</summary>
        public bool MultReadShuntVolt;
        /// <summary>无工装时每个量程的分流电阻(Ω)</summary>
        public Dictionary<int, double> DicNoToolImpedance = new Dictionary<int, double>();
        public string VISA_InterfaceID = "GPIB0";
        public int VISA_Address = 22;
        public bool IsGetChl1OppositeMutiValue;
        public bool IsGetChl2OppositeMutiValue;

        // DLB-1000D 电流表
        public bool IsTCPConnect_DLB;
        public string SerialPort_DLB = "COM1";
        public string BaudRate_DLB = "9600";
        public string IPAddr_DLB = "127.0.0.1";
        public int IPPort_DLB = 5000;

        // 采样与复测
        public int MaxRetestCount = 3;
        public int nTestOKCount = 1;
        public int nTestOKInterval = 100;
        public int RetestWaitTimeInter = 500;
        public int nCranialCount = 1;
        public bool ToolErrPassAdjust;
        public bool WriteErrorKB;

        // 精度范围(基本单位)
        public double voltagePrecisRange = 0.001;
        public double currentPrecisRange = 0.001;
        /// <summary>温度精度范围(℃)</summary>
        public double TemperaturePrecisRange = 1;

        // 线序测试
        public bool CheckWireSeqTestByCC;
        public double WireSeqVoltSetValue = 3;
        public double WireSeqCurSetValue = 1;
        public double WireSeqLimitScale = 0.1;
        public double WireSeqLowRangeLimitValue;
        public double WireSeqHighRangeLimitValue;
        public double WireSeq2LowRangeLimitValueCC;
        public double WireSeq2HighRangeLimitValueCC;
        public double Seq2CurrJudgePerc = 10;

        // 等待时间(ms)
        public int ToolWaitTime = 500;
        public int ChlSwitchWaitTime = 200;
        public int VoltOutputWaitTime = 500;

        /// <summary>设备通道(CaliChannel.ToString()) → 工装通道号</summary>
        public Dictionary<string, int> dicDevChlAndToolChlMap = new Dictionary<string, int>();
        public LaboratoryConfig laboratoryConfig = new LaboratoryConfig();

        // 外设地址: 配置的与 ping 通的
        public List<string> listZwjIP = new List<string>();
        public List<string> listMultIP = new List<string>();
        public List<string> listOKMultIP = new List<string>();
        public List<string> listTempIP = new List<string>();
        /// <summary>温度校验仪的端口</summary>
        public int TempCalibratorPort = 5025;
        public List<string> listOKTempIP = new List<string>();
        public List<string> listIGBT_ToolIp = new List<string>();
        public List<string> listOKIGBT_ToolIp = new List<string>();
        public List<string> listOKDLBSerialPorts = new List<string>();
        /// <summary>监控服务器模式</summary>
        public bool bMSeverIP;
        public bool bOnlySpeciZwjIP;
    }

    /// <summary>校准/精度要做的类型</summary>
    public class CaliTypeSelect
    {
        /// <summary>
        /// CV, DV, CC and DC are selected by default. The negative, auxiliary and temperature types
        /// start off.
        /// </summary>
        public bool bCV = true;
        public bool bDV = true;
        public bool bCC = true;
        public bool bDC = true;
        public bool bNCV;
        public bool bNDV;
        public bool bAuxDV;
        public bool bAuxTemp;
    }

    /// <summary>实验室环境(写入校准记录)</summary>
    public class LaboratoryConfig
    {
        public double Temperature = 25;
        public double Humidity = 50;
        public string CalibrationEngineer = string.Empty;
    }

    /// <summary>万用表品牌</summary>
    public class MultimeterDefine
    {
        public enum Multimetertype
        {
            keysight,
            fluke,
        }
    }
}
