namespace Network
{
    /// <summary>
    /// 历史续测成功的消息：MoveFrom* 是历史通道，HisTestID 是它的测试ID
    /// </summary>
    public class NetEventHisContinue : NetEventMove
    {
        public uint HisTestID;
    }
}
