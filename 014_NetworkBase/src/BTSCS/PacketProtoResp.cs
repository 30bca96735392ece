/*
 * Its constructors pass the command, and optionally the protobuf message, straight to
 * SELNEVEX.PacketPlusResp; it adds no fields or encoding of its own.
 */
using SELNEVEX;

namespace BTSCS
{
    /// <summary>
    /// 旧版 protobuf 协议回应帧，命令 = 请求命令 | 0x8000
    /// </summary>
    public class PacketProtoResp : SELNEVEX.PacketPlusResp
    {
        public PacketProtoResp()
        {
        }

        public PacketProtoResp(ushort cmd)
            : base(cmd)
        {
        }

        public PacketProtoResp(ushort cmd, ProtoInterface proto)
            : base(cmd, proto)
        {
        }
    }
}
