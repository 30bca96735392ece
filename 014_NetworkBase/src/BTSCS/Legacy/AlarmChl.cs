/*
 * Holds the unit number, channel number and alarm byte for one channel's audible/visual alarm, and
 * writes or reads them as three fields in that fixed order inside a larger packet body. FreeAlarm
 * clears only the alarm value and keeps the channel identity.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 通道的声光报警状态
    /// </summary>
    public class AlarmChl
    {
        private byte _unitID;
        private byte _chlID;
        private byte _alarm;

        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }

        /// <summary>0 = 无报警</summary>
        public byte Alarm
        {
            get { return _alarm; }
            set { _alarm = value; }
        }

        /// <summary>
        /// 释放报警
        /// </summary>
        public void FreeAlarm()
        {
            _alarm = 0;
        }

        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, _unitID);
            Packet.EncodeValue(data, _chlID);
            Packet.EncodeValue(data, _alarm);
        }

        /// <summary>
        /// Reads the three fields starting at iPos and returns how many bytes were consumed, not
        /// the new position. A list decoder such as PacketGetAlarmResp adds that count to its own
        /// running index.
        /// </summary>
        public int Decode(byte[] data, int iPos)
        {
            int index = iPos;
            index += Packet.DecodeValue(data, index, ref _unitID);
            index += Packet.DecodeValue(data, index, ref _chlID);
            index += Packet.DecodeValue(data, index, ref _alarm);
            return index - iPos;
        }
    }
}
