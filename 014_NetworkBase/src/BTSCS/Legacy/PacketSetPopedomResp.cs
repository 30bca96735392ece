using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置权限回应
    /// </summary>
    public class PacketSetPopedomResp : PacketRespEx
    {
        public PacketSetPopedomResp()
        {
            CmdEx = PacketCS.RESP_SET_POPEDOM;
        }
    }
}
