namespace SELNEVEX
{
    /// <summary>
    /// 道半协议命令码(与 BTSCS.PacketPlus 的常量同值)
    /// </summary>
    public enum CmdUID : ushort
    {
        CMD_SET_AUX_MAP = 0x020D,   //设置辅助通道与主通道的配合关系
        CMD_CLIENT_HEART = 0x0211,  //心跳包
    }
}
