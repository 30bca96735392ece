/*
 * Re-exposes SELNEVEX.PacketPlusResp under the Network namespace, passing each constructor's
 * command code and protocol object unchanged to the base.
 */
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议回应帧在 Network 命名空间中的名字，帧本身见 SELNEVEX.PacketPlus
    /// </summary>
    public class PacketPlusResp : SELNEVEX.PacketPlusResp
    {
        public PacketPlusResp()
        {
        }

        public PacketPlusResp(ushort cmd)
            : base(cmd)
        {
        }

        public PacketPlusResp(ushort cmd, ProtoInterface proto)
            : base(cmd, proto)
        {
        }
    }
}
