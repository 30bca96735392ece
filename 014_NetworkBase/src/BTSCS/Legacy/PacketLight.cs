/*
 * Asks to light or clear channel fault lamps across several units. The body is a 16-bit entry
 * count, followed by one unit byte and one 64-bit channel bitmap for each entry. Decode rebuilds
 * ListChls by reading the same fields in the same order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 点亮(熄灭)通道异常灯，每个单元一项：单元号及通道位图
    /// </summary>
    public class PacketLight : PacketSendEx
    {
        /// <summary>
        /// Example entry: (3, 0x1) addresses channel 1 of unit 3.
        /// </summary>
        private List<Tuple<byte, ulong>> _listChls = new List<Tuple<byte, ulong>>();

        /// <summary>Item1 单元号，Item2 通道位图(第i位为第i+1个通道)</summary>
        public List<Tuple<byte, ulong>> ListChls
        {
            get { return _listChls; }
            set { _listChls = value; }
        }

        public PacketLight()
        {
            CmdEx = PacketCS.CMD_LIGHT;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so only the low 16 bits of Count are written; an empty
            // list writes 0 and no entries.
            Packet.EncodeValue(data, (ushort)_listChls.Count);
            foreach (Tuple<byte, ulong> item in _listChls)
            {
                Packet.EncodeValue(data, item.Item1);
                Packet.EncodeValue(data, item.Item2);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort count = 0;
            index += Packet.DecodeValue(data, index, ref count);
            // Clearing first stops entries from an earlier Decode on the same object from staying
            // in front of the new ones.
            _listChls.Clear();
            for (int i = 0; i < count; i++)
            {
                byte btUnitID = 0;
                ulong chl = 0;
                // The unit byte is read before the bitmap, matching the order Encode writes each
                // tuple.
                index += Packet.DecodeValue(data, index, ref btUnitID);
                index += Packet.DecodeValue(data, index, ref chl);
                _listChls.Add(new Tuple<byte, ulong>(btUnitID, chl));
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
