using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// N4C2 Excel 备份: 一个通道的数据(Info 表一行, Statis 表每工步一行, Record 表每条记录一行)
    /// 由 GetN4C2ExcelBackupData 填入, 写表函数读取
    /// </summary>
    public class N4C2ExcelData
    {
        /// <summary>设备资源号</summary>
        public string ResourceID { get; set; }
        public Channel Chl { get; set; }
        /// <summary>设备号(从 1 起)</summary>
        public byte DevID { get; set; }
        /// <summary>设备内的通道号(从 1 起), 表头"单元"</summary>
        public int Unit { get; set; }
        /// <summary>夹具内序号(从 1 起), 表头"通道"</summary>
        public int ChlIndex { get; set; }
        public string Barcode { get; set; }
        public string Remark { get; set; }
        public string StepFileName { get; set; }
        /// <summary>开始时间 yyyy-MM-dd HH:mm:ss</summary>
        public string StartTime { get; set; }
        /// <summary>结束时间 yyyy-MM-dd HH:mm:ss</summary>
        public string EndTime { get; set; }
        public List<N4C2ExcelStatisData> ListStepData { get; set; }
        public List<N4C2ExcelRecordData> ListRecordData { get; set; }
    }

    /// <summary>
    /// N4C2 Excel 备份 Statis 表的一行(一个循环中的一个工步), 数值为显示单位
    /// </summary>
    public class N4C2ExcelStatisData
    {
        public uint CycleID { get; set; }
        /// <summary>步次</summary>
        public int StepNo { get; set; }
        /// <summary>原始步次</summary>
        public int StepID { get; set; }
        public string StepType { get; set; }
        public double StartVolt { get; set; }
        public double EndVolt { get; set; }
        public double StartCurr { get; set; }
        public double EndCurr { get; set; }
        public double Cap { get; set; }
        /// <summary>相对时间 h:min:s.ms</summary>
        public string StepTime { get; set; }
        public double CCap { get; set; }
        public double DCap { get; set; }
        public double CEng { get; set; }
        public double DEng { get; set; }
    }

    /// <summary>
    /// N4C2 Excel 备份 Record 表的一行(一条记录), 数值为显示单位
    /// </summary>
    public class N4C2ExcelRecordData
    {
        public uint SeqID { get; set; }
        public int CycleID { get; set; }
        public int StepID { get; set; }
        public string StepType { get; set; }
        /// <summary>相对时间 h:min:s.ms</summary>
        public string RecordTime { get; set; }
        public double Curr { get; set; }
        public double Volt { get; set; }
        public double Cap { get; set; }
        public double Eng { get; set; }
        /// <summary>绝对时间 yyyy-MM-dd HH:mm:ss</summary>
        public string Time { get; set; }
        /// <summary>辅助 1 温度(℃)</summary>
        public double AuxTempT1 { get; set; }
        /// <summary>负压(Kpa)</summary>
        public double NegativePress { get; set; }
    }
}
