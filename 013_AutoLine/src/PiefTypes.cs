namespace AutoLine
{
    /// <summary>
    /// PIEF 通道状态(表 channelstatus 的一行): 全局通道号、工步号、状态(LOCK/CC/CV/DC/DV/PROTECT/STOP/FINISH/--)
    /// </summary>
    public class PIEFChannelStatus
    {
        public int ChlID;
        public uint StepID;
        public string Status;
    }

    /// <summary>
    /// 发往 BIS/PIEF/TransfPIEFBaseData 的过程数据记录(调用处只建列表、整体发送): 每个启动过的通道一条
    /// </summary>
    public class PIEFBaseData
    {
        public int FixtureID;
        public string ChlName;
        public string CellName;
        public uint TestID;
        public string FormationName;
        public string TrayCode;
    }
}
