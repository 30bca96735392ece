namespace Network
{
    /// <summary>
    /// 复位到指定步骤的结果：Msg4 为工步，Msg5 为启动信息
    /// </summary>
    public class NetEventResetStep : NetEvent
    {
    }
}
