namespace AutoLine
{
    /// <summary>
    /// 分选文件的一行: 工步号与容量、电压、时间的上下限
    /// </summary>
    public class SortingInfo
    {
        /// <summary>
        /// Units are in the names: capacity in mAh, voltage in V, time in minutes.
        /// </summary>
        public int StepNumbel { get; set; }
        public double CapMax_mAh { get; set; }
        public double CapMin_mAh { get; set; }
        public double VolMax_V { get; set; }
        public double VolMin_V { get; set; }
        public double TimeMax_min { get; set; }
        public double TimeMin_min { get; set; }
    }
}
