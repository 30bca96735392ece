/*
 * Disk-space alarm pushed by the terminal. It derives from PacketRespEx and carries two uint
 * values between the shared head and tail: the current free space and the alarm threshold, in the
 * unit given by the summary. Encode and Decode use that same order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 终端机主动上传磁盘空间告警(单位M)
    /// </summary>
    public class PacketDiskAlarm : PacketRespEx
    {
        /// <summary>
        /// Example: CurrSpace 200 with AlarmSpace 500 reports 200 free against a threshold of 500.
        /// </summary>
        private uint _currSpace;
        private uint _alarmSpace;

        /// <summary>当前空闲磁盘大小</summary>
        public uint CurrSpace
        {
            get { return _currSpace; }
            set { _currSpace = value; }
        }

        /// <summary>告警磁盘大小</summary>
        public uint AlarmSpace
        {
            get { return _alarmSpace; }
            set { _alarmSpace = value; }
        }

        public PacketDiskAlarm()
        {
            CmdEx = PacketCS.CMD_DISK_ALARM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _currSpace);
            Packet.EncodeValue(data, _alarmSpace);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the total bytes consumed, head through tail, or a negative code from the head or
        /// tail check.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += Packet.DecodeValue(data, index, ref _currSpace);
            index += Packet.DecodeValue(data, index, ref _alarmSpace);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
