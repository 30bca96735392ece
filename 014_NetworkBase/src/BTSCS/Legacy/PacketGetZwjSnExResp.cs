/*
 * Holds the extended Zwj serial reply and converts it to and from bytes. The body is the test ID
 * followed by one ZwjSnInfo block, with no count in front of the block. ZwjSnInfo writes its Guid,
 * three time values split into eight members each, the serial bytes, Cnp and two single bytes. Its
 * Decode returns how many bytes it read so the outer Decode can reach the tail. Both Encode
 * methods and both Decode methods must keep the same field order.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机序列号回应(6_19-3)，TestID为0时为设备信息
    /// </summary>
    public class PacketGetZwjSnExResp : PacketRespEx
    {
        private uint _testID;
        /// <summary>
        /// Created up front so that Encode and Decode work on a fresh reply without a separate
        /// assignment. The setter stores the given instance as is.
        /// </summary>
        private ZwjSnInfo _zwjSn = new ZwjSnInfo();

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public ZwjSnInfo ZwjSn
        {
            get { return _zwjSn; }
            set { _zwjSn = value; }
        }

        public PacketGetZwjSnExResp()
        {
            CmdEx = PacketCS.RESP_GET_ZWJ_SN_EX;
        }

        /// <summary>
        /// The layout is head, test ID, the info block, then tail; the block writes itself into the
        /// same list.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _testID);
            _zwjSn.Encode(data);
            EncodeTail(data);
        }

        /// <summary>
        /// Negative head or tail codes pass through. Otherwise the head end, test ID, info block
        /// length and tail result add up; for example, 12 + 4 + 140 + 2 returns 158.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _testID);
            // Decodes into the existing instance, overwriting its fields. The return is the
            // block's length, not its end.
            index += _zwjSn.Decode(data, index);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 中位机序列号
        /// </summary>
        public class ZwjSnInfo
        {
            /// <summary>
            /// Fields are in wire order. Unlike XwjSn there is no ID byte, and SN is 32 bytes
            /// rather than 13.
            /// </summary>
            private byte[] _guid = new byte[16];
            /// <summary>
            /// Each time value is sent as eight members: year, month, day of week, day, hour,
            /// minute, second, milliseconds.
            /// </summary>
            private SystemTime.SYSTEMTIME _guidTime;
            private byte[] _sN = new byte[32];
            private SystemTime.SYSTEMTIME _productionTime;
            private uint _cnp;
            private SystemTime.SYSTEMTIME _cnpTime;
            /// <summary>
            /// These two single bytes close the block, after the Cnp time.
            /// </summary>
            private byte _cnpLanguate;
            private byte _compatibility;

            public byte[] Guid
            {
                get { return _guid; }
                set
                {
                    // Copies up to 16 bytes into a new zeroed array. A null value throws on
                    // value.Length.
                    _guid = new byte[16];
                    Array.Copy(value, _guid, Math.Min(value.Length, 16));
                }
            }

            public SystemTime.SYSTEMTIME GuidTime
            {
                get { return _guidTime; }
                set { _guidTime = value; }
            }

            public byte[] SN
            {
                get { return _sN; }
                set
                {
                    // Fixed at 32 bytes: a 40-byte value keeps its first 32, and a 10-byte one
                    // gets 22 trailing zeros.
                    _sN = new byte[32];
                    Array.Copy(value, _sN, Math.Min(value.Length, 32));
                }
            }

            public SystemTime.SYSTEMTIME ProductionTime
            {
                get { return _productionTime; }
                set { _productionTime = value; }
            }

            public uint Cnp
            {
                get { return _cnp; }
                set { _cnp = value; }
            }

            public SystemTime.SYSTEMTIME CnpTime
            {
                get { return _cnpTime; }
                set { _cnpTime = value; }
            }

            public byte CnpLanguate
            {
                get { return _cnpLanguate; }
                set { _cnpLanguate = value; }
            }

            public byte Compatibility
            {
                get { return _compatibility; }
                set { _compatibility = value; }
            }

            /// <summary>
            /// Writes the block with no header or length; the reader relies only on this field
            /// order.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _guid);
                // Day of week sits between month and day in both Encode and Decode.
                Packet.EncodeValue(data, _guidTime.wYear);
                Packet.EncodeValue(data, _guidTime.wMonth);
                Packet.EncodeValue(data, _guidTime.wDayOfWeek);
                Packet.EncodeValue(data, _guidTime.wDay);
                Packet.EncodeValue(data, _guidTime.wHour);
                Packet.EncodeValue(data, _guidTime.wMinute);
                Packet.EncodeValue(data, _guidTime.wSecond);
                Packet.EncodeValue(data, _guidTime.wMilliseconds);
                Packet.EncodeValue(data, _sN);
                Packet.EncodeValue(data, _productionTime.wYear);
                Packet.EncodeValue(data, _productionTime.wMonth);
                Packet.EncodeValue(data, _productionTime.wDayOfWeek);
                Packet.EncodeValue(data, _productionTime.wDay);
                Packet.EncodeValue(data, _productionTime.wHour);
                Packet.EncodeValue(data, _productionTime.wMinute);
                Packet.EncodeValue(data, _productionTime.wSecond);
                Packet.EncodeValue(data, _productionTime.wMilliseconds);
                // Cnp and its time follow the production time.
                Packet.EncodeValue(data, _cnp);
                Packet.EncodeValue(data, _cnpTime.wYear);
                Packet.EncodeValue(data, _cnpTime.wMonth);
                Packet.EncodeValue(data, _cnpTime.wDayOfWeek);
                Packet.EncodeValue(data, _cnpTime.wDay);
                Packet.EncodeValue(data, _cnpTime.wHour);
                Packet.EncodeValue(data, _cnpTime.wMinute);
                Packet.EncodeValue(data, _cnpTime.wSecond);
                Packet.EncodeValue(data, _cnpTime.wMilliseconds);
                // The two single bytes come last.
                Packet.EncodeValue(data, _cnpLanguate);
                Packet.EncodeValue(data, _compatibility);
            }

            /// <summary>
            /// Returns the bytes consumed since iPos. For example, starting at 16 and ending at 156
            /// gives 140, which the caller adds to its index.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                // Reads in the same order Encode wrote, so changing one side alone shifts every
                // later field.
                index += Packet.DecodeValue(data, index, ref _guid);
                index += Packet.DecodeValue(data, index, ref _guidTime.wYear);
                index += Packet.DecodeValue(data, index, ref _guidTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _guidTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _guidTime.wDay);
                index += Packet.DecodeValue(data, index, ref _guidTime.wHour);
                index += Packet.DecodeValue(data, index, ref _guidTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _guidTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _guidTime.wMilliseconds);
                index += Packet.DecodeValue(data, index, ref _sN);
                index += Packet.DecodeValue(data, index, ref _productionTime.wYear);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _productionTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _productionTime.wDay);
                index += Packet.DecodeValue(data, index, ref _productionTime.wHour);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _productionTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMilliseconds);
                index += Packet.DecodeValue(data, index, ref _cnp);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wYear);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wDay);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wHour);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMilliseconds);
                // The last two reads leave index at the end of the block, just before the outer
                // tail.
                index += Packet.DecodeValue(data, index, ref _cnpLanguate);
                index += Packet.DecodeValue(data, index, ref _compatibility);
                return index - iPos;
            }
        }
    }
}
