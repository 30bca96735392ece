namespace SELNEVEX
{
    /// <summary>
    /// 道半协议命令码(与 BTSCS.PacketPlus 的常量同值)
    /// </summary>
    public static class Command
    {
        public const ushort NONE = 0;
        public const ushort BED_CONTROL = 0x0227;   //压床/托盘控制，经分选板控制命令下发
    }
}
