namespace ZwjList
{
    /// <summary>
    /// 中位机UDP配置包的命令号(com2net.CmdID). 搜索包为 com2net.cmd_search(0x0100), 写包为 com2net.cmd_write(0x0300);
    /// 中位机对搜索的应答为 0x0200
    /// </summary>
    public enum cmdid : ushort
    {
        CMD_UDP_NODE_SEARCH_ACK = 0x0200,
    }
}
