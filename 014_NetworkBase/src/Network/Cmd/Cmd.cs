namespace Network
{
    /// <summary>
    /// 命令码：道半协议(Plus)命令 TCP_CMD_*，旧 Protoc 协议命令 CmdType
    /// (数值与 BTSCS.PacketPlus / BTSCS.PacketCS 中的常量相同)
    /// </summary>
    public static class Cmd
    {
        public const ushort TCP_CMD_VoiceWarmReset = 0x0222;            //声光报警复位(设置警报)
        public const ushort TCP_CMD_SendThermostatMap = 0x021A;         //temp map下发
        public const ushort TCP_CMD_DeleteOfflineDev = 0x021E;          //删除掉线设备
        public const ushort TCP_CMD_SelectDev = 0x021F;                 //选择试验设备
        public const ushort TCP_CMD_Rtc = 0x0223;                       //系统时间校时
        public const ushort TCP_CMD_GetAdapterConfig = 0x022A;          //获取转接板设定

        /// <summary>
        /// 旧 Protoc 协议(BTSCS.PacketProto)的命令码
        /// </summary>
        public enum CmdType : ushort
        {
            GetTempMap = 218,           //获取温箱映射
            SetSvrTftp = 229,           //设置服务端TFTP端口
            /// <summary>
            /// Written in hex unlike its neighbours: 0xEA is 234, which falls between SetSvrTftp
            /// (229) and SetOtherDevCtrl (239).
            /// </summary>
            GetLastDfTime = 0xEA,       //最后一条数据时间
            SetOtherDevCtrl = 239,      //其他设备控制
        }
    }
}
