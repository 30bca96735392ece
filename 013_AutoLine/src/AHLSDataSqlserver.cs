using System;

namespace AutoLine
{
    /// <summary>
    /// AHLS 一个通道的测试数据 (写入 SQL Server 表 AHLS_Soft_data / AHLS_Shell_data, 并导出 csv).
    /// Capdata_N 为第 N 工步的容量 (mAh)
    /// </summary>
    public class AHLSDataSqlserver
    {
        public uint testID { get; set; }
        /// <summary>电池条码</summary>
        public string product_code { get; set; }
        public ushort devID { get; set; }
        public int fixID { get; set; }
        /// <summary>工装内通道号 (从 1 起)</summary>
        public int chlID { get; set; }
        public string StartTime { get; set; }
        /// <summary>报告结束时间 (空: 未结束)</summary>
        public string EndTime { get; set; }
        /// <summary>完成时间: 开始时间 + 总测试时间</summary>
        public DateTime completion_time { get; set; }
        /// <summary>1 或 2 (低温模式)</summary>
        public int Into_Cap { get; set; }
        /// <summary>1 正常, 2 复测</summary>
        public int normal_retest { get; set; }
        /// <summary>起始电压 mV</summary>
        public double StartVol { get; set; }
        /// <summary>结束电压 mV</summary>
        public double EndVol { get; set; }
        public double Capdata_2 { get; set; }
        public double Capdata_4 { get; set; }
        public string Capdata_6 { get; set; }
        public double Capdata_8 { get; set; }
        public double Capdata_12 { get; set; }
        /// <summary>首次充电容量 (第 2 工步)</summary>
        public string FirstChargeCap { get; set; }
        /// <summary>放电容量 (第 4 工步)</summary>
        public string DischargeCap { get; set; }
        /// <summary>放电能量 (第 4 工步)</summary>
        public string EngData_4 { get; set; }
        /// <summary>第 4 工步结束时的温度</summary>
        public double Temp { get; set; }
        /// <summary>充电容量合计 mAh</summary>
        public double TotalCCap { get; set; }
    }
}
