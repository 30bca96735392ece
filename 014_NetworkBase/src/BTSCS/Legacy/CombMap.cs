/*
 * Records one mapping from a combined device's device, unit and channel numbers to a real device's
 * device, unit and channel numbers, plus the device type. It serializes these as seven single-byte
 * fields. Encode and Decode walk the fields in the same order: type, then the comb device, unit
 * and channel, then the real device, unit and channel. That order is the entry layout inside
 * PacketDelCombMap's list.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 超级映射：超级设备(Comb)的单元-通道对应的实际设备(Real)的单元-通道，DevType为实际设备类型
    /// </summary>
    public class CombMap
    {
        private byte _devType;
        private byte _combDevID;
        private byte _combUnitID;
        private byte _combChlID;
        private byte _realDevID;
        private byte _realUnitID;
        private byte _realChlID;

        public byte DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        public byte CombDevID
        {
            get { return _combDevID; }
            set { _combDevID = value; }
        }

        public byte CombUnitID
        {
            get { return _combUnitID; }
            set { _combUnitID = value; }
        }

        public byte CombChlID
        {
            get { return _combChlID; }
            set { _combChlID = value; }
        }

        public byte RealDevID
        {
            get { return _realDevID; }
            set { _realDevID = value; }
        }

        public byte RealUnitID
        {
            get { return _realUnitID; }
            set { _realUnitID = value; }
        }

        public byte RealChlID
        {
            get { return _realChlID; }
            set { _realChlID = value; }
        }

        /// <summary>
        /// MemberwiseClone gives a fully independent copy here because every field is a byte value,
        /// so the copy shares no references with the original.
        /// </summary>
        public CombMap Clone()
        {
            return (CombMap)MemberwiseClone();
        }

        /// <summary>
        /// Each line here fixes one position in the wire layout. Changing the order or type of any
        /// field must be mirrored in Decode, or entries read back shifted.
        /// </summary>
        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, _devType);
            Packet.EncodeValue(data, _combDevID);
            Packet.EncodeValue(data, _combUnitID);
            Packet.EncodeValue(data, _combChlID);
            Packet.EncodeValue(data, _realDevID);
            Packet.EncodeValue(data, _realUnitID);
            Packet.EncodeValue(data, _realChlID);
        }

        /// <summary>
        /// Returns the number of bytes consumed from iPos rather than an absolute index.
        /// PacketDelCombMap.Decode relies on this to advance through a list of entries.
        /// </summary>
        public int Decode(byte[] data, int iPos)
        {
            int index = iPos;
            index += Packet.DecodeValue(data, index, ref _devType);
            index += Packet.DecodeValue(data, index, ref _combDevID);
            index += Packet.DecodeValue(data, index, ref _combUnitID);
            index += Packet.DecodeValue(data, index, ref _combChlID);
            index += Packet.DecodeValue(data, index, ref _realDevID);
            index += Packet.DecodeValue(data, index, ref _realUnitID);
            index += Packet.DecodeValue(data, index, ref _realChlID);
            return index - iPos;
        }
    }
}
