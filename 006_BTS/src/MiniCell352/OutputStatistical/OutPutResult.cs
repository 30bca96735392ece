namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// 产量统计的一个工步名(一盘)的汇总: 取该工步名第一条记录的夹具/单元/时间, ChlCount 为记录(通道)数
    /// </summary>
    public class OutPutResult
    {
        public string FormationName { get; set; }
        public int FixID { get; set; }
        public int UnitID { get; set; }
        /// <summary>
        /// 开始时间(文本, 可由 Convert.ToDateTime 解析)
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 记录所在的月表名 OutputStatistics_yyyyMM
        /// </summary>
        public string TableName { get; set; }
        public int ChlCount { get; set; }
        /// <summary>
        /// 其中结果为 OK 的记录数(良率统计)
        /// </summary>
        public int OKChlCount { get; set; }
    }
}
