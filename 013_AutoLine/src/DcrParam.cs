using System;

namespace AutoLine
{
    /// <summary>
    /// Holds one cell's multi-step DC internal-resistance result. DCIR and DCIR2 are computed on
    /// every read and cannot be set. They are |ΔV/ΔI × 1000|, so the sign and the order of
    /// subtraction do not matter. For example, V1=3.65, V2=3.60, I1=0, I2=-10 gives DV=0.05, DI=10
    /// and DCIR=5. If a current difference is zero, the value becomes Infinity, or NaN when the
    /// voltages are also equal, and no exception is thrown. Result uses 0–5 and Result2 uses 0–2,
    /// as listed on those properties.
    /// </summary>
    public class DcrParam
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevID { get; set; }

        /// <summary>
        /// 对应柜子上设备的机箱ID
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// 柜子上设备的通道号
        /// </summary>
        public string ChlID { get; set; }

        /// <summary>
        /// 测试时间
        /// </summary>
        public string TestTime { get; set; }

        /// <summary>
        /// 四段式测试第一段电压值
        /// </summary>
        public double OpenVolt { get; set; }

        /// <summary>
        /// 四段式测试第二段电流值
        /// </summary>
        public double I1 { get; set; }

        /// <summary>
        /// 使用时长
        /// </summary>
        public double DChgTime1 { get; set; }

        /// <summary>
        /// 第二段电压值
        /// </summary>
        public double V1 { get; set; }

        /// <summary>
        /// 第三段电流值
        /// </summary>
        public double I2 { get; set; }

        /// <summary>
        /// 使用时长
        /// </summary>
        public double DChgTime2 { get; set; }

        /// <summary>
        /// 第三段电压值
        /// </summary>
        public double V2 { get; set; }

        /// <summary>
        /// 第四段电压值
        /// </summary>
        public double V3 { get; set; }

        /// <summary>
        /// 第五段电压值
        /// </summary>
        public double V4 { get; set; }

        /// <summary>
        /// 第四段电流值
        /// </summary>
        public double I3 { get; set; }

        /// <summary>
        /// 第五段电流值
        /// </summary>
        public double I4 { get; set; }

        /// <summary>
        /// 第二段与第三段电压差
        /// </summary>
        public double DV => V1 - V2;

        /// <summary>
        /// 第二段与第三段电流差
        /// </summary>
        public double DI => I1 - I2;

        /// <summary>
        /// 前面4段测试算出的IR
        /// </summary>
        public double DCIR => Math.Abs(DV / DI * 1000);

        /// <summary>
        /// 第五段与第四段电压差
        /// </summary>
        public double DV2 => V4 - V3;

        /// <summary>
        /// 第五段与第四段电流差
        /// </summary>
        public double DI2 => I4 - I3;

        /// <summary>
        /// 第5个端测试计算出的IR
        /// </summary>
        public double DCIR2 => Math.Abs(DV2 / DI2 * 1000);

        /// <summary>
        /// 按温度修正后的Dcr值
        /// </summary>
        public double TempDCIR { get; set; }


        /// <summary>
        /// 判定值，0:正在测试，1:合格，2:电压超下限，3:电压超上限，4:DCIR超下限，5:DCIR超上限
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// 充电容量
        /// </summary>
        public double ChargingCapacity { get; set; }

        /// <summary>
        /// 放电容量
        /// </summary>
        public double DischargeCapacity { get; set; }

        /// <summary>
        /// 充电能量
        /// </summary>
        public double ChargingEnergy { get; set; }

        /// <summary>
        /// 放电能量
        /// </summary>
        public double DischargeEnergy { get; set; }

        /// <summary>
        /// 第二段电压的计算时间点
        /// </summary>
        public double V1Time { get; set; }

        /// <summary>
        /// 第四段电压的计算时间点
        /// </summary>
        public double V2Time { get; set; }

        /// <summary>
        /// Temperature
        /// </summary>
        public string Temp { get; set; }

        /// <summary>
        /// 第五段电压的计算时间点
        /// </summary>
        public double V3Time { get; set; }
        /// <summary>
        /// 第六段度电压的计算时间点
        /// </summary>
        public double V4Time { get; set; }

        /// <summary>
        /// OCV电压判定标准，0 合格， 1下限， 2上限
        /// </summary>
        public int Result2 { get; set; }

    }
    
}
