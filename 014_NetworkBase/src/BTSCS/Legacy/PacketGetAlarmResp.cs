/*
 * Response listing the alarm state of channels. Its body is a ushort count followed by AlarmChl
 * entries of unit, channel and alarm bytes. Decode clears and rebuilds ListChl, and returns the
 * total bytes consumed or a negative head or tail code.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取声光报警回应
    /// </summary>
    public class PacketGetAlarmResp : PacketRespEx
    {
        private List<AlarmChl> _listChl = new List<AlarmChl>();

        public List<AlarmChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketGetAlarmResp()
        {
            CmdEx = PacketCS.RESP_GET_ALARM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is cast to ushort, so a list of 65536 channels would be announced as 0.
            Packet.EncodeValue(data, (ushort)_listChl.Count);
            foreach (AlarmChl item in _listChl)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListChl = 0;
            index += Packet.DecodeValue(data, index, ref countListChl);
            // Clearing first means that after Decode the list holds only the channels from this
            // packet.
            _listChl.Clear();
            for (int i = 0; i < countListChl; i++)
            {
                AlarmChl item = new AlarmChl();
                // AlarmChl.Decode reports the bytes it read, which moves index to the next entry.
                index += item.Decode(data, index);
                _listChl.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
