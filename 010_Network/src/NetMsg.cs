namespace Network
{
    /// <summary>
    /// 联机消息的处理函数(OnLineEx.OnLineMsg 事件)
    /// </summary>
    public delegate void NetMsg(NetEvent e);
}
