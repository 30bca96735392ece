// Stand-in for OmronFinsTCP.Net.EtherNetPLC (Omron FINS over TCP client of the OmronFinsTCP.Net library): the code only declares a field of this type, so no member is given.
namespace OmronFinsTCP.Net
{
    /// <summary>
    /// 欧姆龙 PLC (FINS/TCP) 连接
    /// </summary>
    public class EtherNetPLC
    {
    }
}
