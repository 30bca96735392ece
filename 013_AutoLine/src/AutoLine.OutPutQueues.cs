namespace AutoLine
{
    /// <summary>
    /// 产能统计写库队列 (RunThreadSaveOutPut 取出): 各队列的锁与最近排队的工装
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>_listNOutPutSql 的锁</summary>
        private readonly object _lockNOutPutSql = new object();

        /// <summary>_listOutPutCapSql 的锁</summary>
        private readonly object _lockOutPutCapSql = new object();

        /// <summary>最近一次排入 _listOutPutSql 的工装 (写库后的自动锁定/报警判断针对它); 用 _lockOutPutSql 保护</summary>
        private FixtureStatus SaveOutFix;
    }
}
