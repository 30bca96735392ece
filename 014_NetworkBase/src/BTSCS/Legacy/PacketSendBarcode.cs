/*
 * Sends cell barcodes to the device. The body is a 64-bit channel bitmap, a 16-byte identifier, a
 * 16-bit entry count, and for each entry a unit number, a 16-bit channel number, a retest flag and
 * a fixed-width barcode field. Decode rebuilds each BarcodeDefine and stamps it with the packet's
 * own DevType and DevID, because those two values are not repeated per entry on the wire.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送实验电芯一维码：启动的通道位图、启动Guid、各通道的条码(每个条码 BarcodeLen 字节，不足补0)
    /// </summary>
    public class PacketSendBarcode : PacketSendEx
    {
        /// <summary>条码定长字节数</summary>
        public const int BarcodeLen = 64;

        private ulong _channelID;
        /// <summary>
        /// Always kept at exactly 16 bytes so the identifier field has a fixed width on the wire.
        /// </summary>
        private byte[] _guid = new byte[16];
        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();

        /// <summary>通道位图，第i位为单元内第i+1个通道</summary>
        public ulong ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                // Assigning a shorter array leaves the remaining bytes zero, and a longer one is
                // cut to its first 16 bytes. A null value throws when its Length is read. Decode
                // fills _guid through a ref argument, so this padding applies only to values that
                // callers assign.
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        public List<BarcodeDefine> ListBarcode
        {
            get { return _listBarcode; }
            set { _listBarcode = value; }
        }

        public PacketSendBarcode()
        {
            CmdEx = PacketCS.CMD_SEND_BARCODE;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _channelID);
            Packet.EncodeValue(data, _guid);
            Packet.EncodeValue(data, (ushort)_listBarcode.Count);
            foreach (BarcodeDefine item in _listBarcode)
            {
                Packet.EncodeValue(data, item.UnitID);
                // ChlID is written as 16 bits, and Decode reads it back into a ushort before
                // storing it.
                Packet.EncodeValue(data, (ushort)item.ChlID);
                Packet.EncodeValue(data, item.Retest);
                // Each barcode is converted to a BarcodeLen-byte field, so every entry has the
                // same width on the wire.
                Packet.EncodeValue(data, StrChg.CharTobyte(item.Barcode, BarcodeLen));
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _channelID);
            index += Packet.DecodeValue(data, index, ref _guid);
            ushort countListBarcode = 0;
            index += Packet.DecodeValue(data, index, ref countListBarcode);
            _listBarcode.Clear();
            for (int i = 0; i < countListBarcode; i++)
            {
                BarcodeDefine item = new BarcodeDefine();
                // DevType and DevID come from the packet's own properties, not from the entry
                // bytes.
                item.DevType = DevType;
                item.DevID = DevID;
                ushort sChlID = 0;
                // The buffer is sized to BarcodeLen to match the fixed-width field that Encode
                // writes for each barcode.
                byte[] barcode = new byte[BarcodeLen];
                index += Packet.DecodeValue(data, index, ref item.UnitID);
                index += Packet.DecodeValue(data, index, ref sChlID);
                index += Packet.DecodeValue(data, index, ref item.Retest);
                index += Packet.DecodeValue(data, index, ref barcode);
                item.ChlID = sChlID;
                // The raw bytes are converted to a string only after the whole entry has been
                // read, so the index has already moved past the field.
                item.Barcode = StrChg.ByteToStr(barcode, true);
                _listBarcode.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
