using SELNEVEX;

namespace BTSCS
{
    /// <summary>
    /// 旧版 protobuf 协议帧(BTSCS.Protoc* 消息)，帧格式与道半协议帧相同(见 Network.Packet)
    /// </summary>
    public class PacketProto : SELNEVEX.PacketPlus
    {
        public PacketProto()
        {
        }

        public PacketProto(ushort cmd, ProtoInterface proto)
            : base(cmd, proto)
        {
        }
    }
}
