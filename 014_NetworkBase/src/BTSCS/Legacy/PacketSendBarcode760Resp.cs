/*
 * Response for the v760-compatible barcode command; it sets only its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送电芯条码回应(v760和v70兼容)
    /// </summary>
    public class PacketSendBarcode760Resp : PacketRespEx
    {
        public PacketSendBarcode760Resp()
        {
            CmdEx = PacketCS.RESP_SEND_BARCODE760;
        }
    }
}
