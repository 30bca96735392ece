/*
 * Response to sending barcodes; it adds no body fields of its own.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送电芯条码回应
    /// </summary>
    public class PacketSendBarcodeResp : PacketRespEx
    {
        public PacketSendBarcodeResp()
        {
            CmdEx = PacketCS.RESP_SEND_BARCODE;
        }
    }
}
