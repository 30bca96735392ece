namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// 产量统计月表 OutputStatistics_yyyyMM 的一行(一个通道的一次测试)
    /// </summary>
    public class OutPutResultItem
    {
        public string FormationName { get; set; }
        public int FixID { get; set; }
        public int Result { get; set; }
        /// <summary>
        /// 结果等于设定的 OK 值(良率统计)
        /// </summary>
        public bool IsOK { get; set; }
        public int DevID { get; set; }
        /// <summary>
        /// 单元号(列 unit_id)
        /// </summary>
        public int UintID { get; set; }
        public string StartTime { get; set; }
        public string TableName { get; set; }
    }
}
