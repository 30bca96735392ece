namespace AutoLine
{
    /// <summary>
    /// 一个辅助通道的电压与温度 (显示文本)
    /// </summary>
    public class AuxVoltTemp
    {
        public string cellVol { get; set; }
        public string cellTemp { get; set; }
    }
}
