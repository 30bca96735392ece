/*
 * Status report uploaded by the terminal for the needle (press) bed. It carries one status byte,
 * six ushort pressure readings and one trailing parameter byte. It derives from the response base
 * class PacketRespEx even though its command code is CMD_BON_STATUS78. Encode and Decode walk the
 * same eight fields in the same order, between the head and the tail.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 终端机上传针床(压床)状态
    /// </summary>
    public class PacketBonStatus78 : PacketRespEx
    {
        private byte _bonStatus;
        private ushort _pressure1;
        private ushort _pressure2;
        private ushort _pressure3;
        private ushort _pressure4;
        private ushort _pressure5;
        private ushort _pressure6;
        private byte _param;

        public byte BonStatus
        {
            get { return _bonStatus; }
            set { _bonStatus = value; }
        }

        public ushort Pressure1
        {
            get { return _pressure1; }
            set { _pressure1 = value; }
        }

        public ushort Pressure2
        {
            get { return _pressure2; }
            set { _pressure2 = value; }
        }

        public ushort Pressure3
        {
            get { return _pressure3; }
            set { _pressure3 = value; }
        }

        public ushort Pressure4
        {
            get { return _pressure4; }
            set { _pressure4 = value; }
        }

        public ushort Pressure5
        {
            get { return _pressure5; }
            set { _pressure5 = value; }
        }

        public ushort Pressure6
        {
            get { return _pressure6; }
            set { _pressure6 = value; }
        }

        public byte Param
        {
            get { return _param; }
            set { _param = value; }
        }

        public PacketBonStatus78()
        {
            CmdEx = PacketCS.CMD_BON_STATUS78;
        }

        /// <summary>
        /// Fields go out as BonStatus, then Pressure1 through Pressure6, then Param. Decode reads
        /// them back in exactly this order, so reordering one side alone shifts every later field.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _bonStatus);
            Packet.EncodeValue(data, _pressure1);
            Packet.EncodeValue(data, _pressure2);
            Packet.EncodeValue(data, _pressure3);
            Packet.EncodeValue(data, _pressure4);
            Packet.EncodeValue(data, _pressure5);
            Packet.EncodeValue(data, _pressure6);
            Packet.EncodeValue(data, _param);
            EncodeTail(data);
        }

        /// <summary>
        /// A negative result from DecodeHead is returned as is. Otherwise each DecodeValue call
        /// advances index by the size it read. The final index plus the DecodeTail result is the
        /// total length consumed, unless the tail result is negative, in which case that code is
        /// returned instead.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _bonStatus);
            index += Packet.DecodeValue(data, index, ref _pressure1);
            index += Packet.DecodeValue(data, index, ref _pressure2);
            index += Packet.DecodeValue(data, index, ref _pressure3);
            index += Packet.DecodeValue(data, index, ref _pressure4);
            index += Packet.DecodeValue(data, index, ref _pressure5);
            index += Packet.DecodeValue(data, index, ref _pressure6);
            index += Packet.DecodeValue(data, index, ref _param);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
