namespace SELNEVEX
{
    /// <summary>
    /// 道半协议帧的公共定义(ClientSelneVex 以 using static 引入)
    /// </summary>
    public static class TPacket
    {
        /// <summary>回应命令 = 请求命令 | RespFlag</summary>
        public const ushort RespFlag = 0x8000;
    }
}
