using Network;

namespace BTSCS
{
    /// <summary>
    /// BTS82/83 通过 PacketProto 发送的命令号(回应 = 命令 | 0x8000)
    /// </summary>
    public class PacketType : PacketDefine
    {
        /// <summary>跳转到有效工步(BTS83)</summary>
        public const ushort CMD_SEND_VALIDSTEP_JUMP = PacketCS.CMD_JUMP83;
        /// <summary>单通道控制</summary>
        public const ushort CMD_SEND_CTRL_CHL = PacketCS.CMD_CHL_CTRL;
        /// <summary>下发全局保护参数</summary>
        public const ushort CMD_PRT_PARAM_GLOBAL = PacketCS.CMD_SEND_GLOBAL_PRT;
    }
}
