/*
 * Defines the protocol response frame, which only adds constructors over PacketPlus; the
 * single-argument form passes a null proto to the base.
 */
namespace SELNEVEX
{
    /// <summary>
    /// 道半协议回应帧，命令 = 请求命令 | 0x8000，ResultEx 为结果(0 成功)
    /// </summary>
    public class PacketPlusResp : PacketPlus
    {
        public PacketPlusResp()
        {
        }

        public PacketPlusResp(ushort cmd)
            : base(cmd, null)
        {
        }

        public PacketPlusResp(ushort cmd, ProtoInterface proto)
            : base(cmd, proto)
        {
        }
    }
}
