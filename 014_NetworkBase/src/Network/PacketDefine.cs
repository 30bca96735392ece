namespace Network
{
    /// <summary>
    /// 命令码定义类(BTSCS.PacketCS、BTSCS.PacketPlus)的基类；回应命令 = 请求命令 | 0x8000
    /// </summary>
    public class PacketDefine
    {
    }
}
