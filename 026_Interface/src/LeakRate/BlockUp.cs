namespace Interface.LeakRate
{
    /// <summary>
    /// 测堵窗口: 夹具的测堵工序。与测漏走同一套抽真空、稳压、保压流程 (LeakRate), 抽不到真空或保压不过即为堵,
    /// 由 errCode/errFloorState 报出; 自动线按 currProgress 判断完成
    /// </summary>
    public class BlockUp : LeakRate
    {
        public BlockUp(Common.SystemSet.StartMode startMode) : base(startMode)
        {
        }
    }
}
