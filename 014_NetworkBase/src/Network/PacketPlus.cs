using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议帧在 Network 命名空间中的名字，帧本身见 SELNEVEX.PacketPlus。
    /// (Network 中的文件常同时引入 SELNEVEX 和 BTSCS，两者都有 PacketPlus，这里的名字优先)
    /// </summary>
    public class PacketPlus : SELNEVEX.PacketPlus
    {
        public PacketPlus()
        {
        }

        public PacketPlus(ushort cmd, ProtoInterface proto)
            : base(cmd, proto)
        {
        }
    }
}
