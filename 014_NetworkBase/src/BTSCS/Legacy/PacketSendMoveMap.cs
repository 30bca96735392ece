/*
 * Builds and parses the move-map request: a 16-byte Guid, a source channel, a target channel and
 * an auxiliary flag, placed between the shared head and tail in that fixed order. Encode and
 * Decode follow the same field sequence. The two private channel helpers keep the per-channel byte
 * layout identical in both directions, so a layout change must be made in both helpers.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 调序(迁移)映射：源通道的测试迁移到目标通道，回应 PacketSendMoveMapResp。
    /// 每个通道为 设备类型(1) 设备号(2) 单元号(1) 通道号(2)。
    /// </summary>
    public class PacketSendMoveMap : PacketSendEx
    {
        private byte[] _guid = new byte[16];
        private Channel _moveFromChl = new Channel();
        private Channel _moveToChl = new Channel();
        private bool _isMoveAux;

        /// <summary>
        /// The setter always stores a new 16-byte array: a shorter input leaves the trailing bytes
        /// zero, and a 20-byte input keeps only its first 16 bytes. The getter returns the stored
        /// array itself.
        /// </summary>
        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                _guid = new byte[16];
                Array.Copy(value, _guid, Math.Min(value.Length, 16));
            }
        }

        /// <summary>源通道</summary>
        public Channel MoveFromChl
        {
            get { return _moveFromChl; }
            set { _moveFromChl = value; }
        }

        /// <summary>目标通道</summary>
        public Channel MoveToChl
        {
            get { return _moveToChl; }
            set { _moveToChl = value; }
        }

        /// <summary>同时迁移辅助通道</summary>
        public bool IsMoveAux
        {
            get { return _isMoveAux; }
            set { _isMoveAux = value; }
        }

        public PacketSendMoveMap()
        {
            CmdEx = PacketCS.CMD_SEND_MOVE_MAP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _guid);
            EncodeChl(data, _moveFromChl);
            EncodeChl(data, _moveToChl);
            Packet.EncodeValue(data, _isMoveAux);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed from head to tail, or the negative code from DecodeHead
        /// or DecodeTail. Fields must be read in exactly the order Encode writes them. If the tail
        /// fails, the body fields are already overwritten.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _guid);
            // Decoding goes into new Channel objects, so a channel taken from the getters before
            // Decode keeps its old values.
            _moveFromChl = new Channel();
            index += DecodeChl(data, index, _moveFromChl);
            _moveToChl = new Channel();
            index += DecodeChl(data, index, _moveToChl);
            index += Packet.DecodeValue(data, index, ref _isMoveAux);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        private static void EncodeChl(List<byte> data, Channel chl)
        {
            Packet.EncodeValue(data, (byte)chl.DevType);
            Packet.EncodeValue(data, chl.DevID);
            Packet.EncodeValue(data, chl.UnitID);
            Packet.EncodeValue(data, (ushort)chl.ChlID);
        }

        /// <summary>
        /// Returns the bytes it consumed, which the caller adds to its running index. DevType and
        /// ChlID pass through byte and ushort locals because their stored types differ from those
        /// wire widths.
        /// </summary>
        private static int DecodeChl(byte[] data, int iPos, Channel chl)
        {
            int index = iPos;
            byte btDevType = 0;
            ushort sChlID = 0;
            index += Packet.DecodeValue(data, index, ref btDevType);
            index += Packet.DecodeValue(data, index, ref chl.DevID);
            index += Packet.DecodeValue(data, index, ref chl.UnitID);
            index += Packet.DecodeValue(data, index, ref sChlID);
            chl.DevType = (DevType.type)btDevType;
            chl.ChlID = sChlID;
            return index - iPos;
        }
    }
}
