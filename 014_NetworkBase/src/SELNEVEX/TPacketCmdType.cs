namespace SELNEVEX
{
    /// <summary>
    /// 道半协议命令码(与 BTSCS.PacketPlus 的常量同值)
    /// </summary>
    public enum TPacketCmdType : ushort
    {
        ePlcCtrl = 0x0227,      //下发分选板控制命令
        ePlcResult = 0x0229,    //分选板层板组合命令
    }
}
