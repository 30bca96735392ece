/*
 * Builds and parses the request that sets the mid-level unit's clock. The time is sent as separate
 * fields: year as a ushort, month, day, hour, minute and second as bytes, and milliseconds as a
 * ushort. Decode reads them back in the same order and rebuilds a DateTime only after the tail
 * checks out.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置中位机系统时间(RTC)，时间为终端机的本地时间
    /// </summary>
    public class PacketSetRtc : PacketSendEx
    {
        /// <summary>
        /// Set when the packet object is created. An instance sent later still carries that earlier
        /// moment unless Time is assigned.
        /// </summary>
        private DateTime _time = DateTime.Now;

        /// <summary>要设置的时间，默认为创建包时的本地时间</summary>
        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public PacketSetRtc()
        {
            CmdEx = PacketCS.CMD_SET_RTC;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Anything finer than whole milliseconds is dropped. For example, a time whose
            // Millisecond is 250 sends 250 in the last field.
            Packet.EncodeValue(data, (ushort)_time.Year);
            Packet.EncodeValue(data, (byte)_time.Month);
            Packet.EncodeValue(data, (byte)_time.Day);
            Packet.EncodeValue(data, (byte)_time.Hour);
            Packet.EncodeValue(data, (byte)_time.Minute);
            Packet.EncodeValue(data, (byte)_time.Second);
            Packet.EncodeValue(data, (ushort)_time.Millisecond);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort year = 0, ms = 0;
            byte month = 0, day = 0, hour = 0, minute = 0, second = 0;
            index += Packet.DecodeValue(data, index, ref year);
            index += Packet.DecodeValue(data, index, ref month);
            index += Packet.DecodeValue(data, index, ref day);
            index += Packet.DecodeValue(data, index, ref hour);
            index += Packet.DecodeValue(data, index, ref minute);
            index += Packet.DecodeValue(data, index, ref second);
            index += Packet.DecodeValue(data, index, ref ms);
            // The tail is checked before the DateTime is built, so a bad tail leaves the old value
            // in place.
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            // The DateTime constructor throws ArgumentOutOfRangeException on impossible fields,
            // such as a month of 0. The result's Kind is Unspecified, not Local.
            _time = new DateTime(year, month, day, hour, minute, second, ms);
            return index + result;
        }
    }
}
