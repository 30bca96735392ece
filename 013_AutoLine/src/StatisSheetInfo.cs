namespace AutoLine
{
    /// <summary>
    /// 统计表的一行: 一个通道一个工步的开始与结束值(电压 V, 电流 mA, 容量 mAh, 能量 mWh)
    /// </summary>
    public class StatisSheetInfo
    {
        /// <summary>夹具配置序号(同工步内按它排序)</summary>
        public int itemIndex;
        public string Barcode;
        /// <summary>通道号 设备-单元-通道</summary>
        public string strChlNumbel;
        /// <summary>工步号(数字文本)</summary>
        public string StepID;
        public string StepMode;
        public double StartVoltage;
        public double StartCurrent;
        public double StartCap;
        public double StartEnergy;
        public string StartTime;
        public double EndVoltage;
        public double EndCurrent;
        public double EndCap;
        public double EndEnergy;
        public string EndTime;
    }
}
