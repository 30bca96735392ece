/*
 * Send packet that asks a press-bed layer to open or close. Its body is a single control byte
 * placed between the shared head and tail. Decode passes back a negative head or tail result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 压床打开或闭合
    /// </summary>
    public class PacketBonCtrl74 : PacketSendEx
    {
        /// <summary>
        /// Worked example from the layout in the property comment: 0x31 asks layer 3 to open, and
        /// 0x30 asks the same layer to close.
        /// </summary>
        private byte _layerNumCtrl;

        /// <summary>高4位为层号，第0位为1打开、0闭合</summary>
        public byte LayerNumCtrl
        {
            get { return _layerNumCtrl; }
            set { _layerNumCtrl = value; }
        }

        public PacketBonCtrl74()
        {
            CmdEx = PacketCS.CMD_BON_CTRL74;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _layerNumCtrl);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total number of bytes consumed, head through tail, or the negative code from
        /// DecodeHead or DecodeTail.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _layerNumCtrl);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
