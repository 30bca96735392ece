/*
 * Response listing combined-device numbers. Its body is a ushort count followed by one byte per
 * device number, between the shared head and tail. Decode rebuilds ListDevID from scratch and
 * returns bytes consumed or a negative head or tail code.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 超级映射设备列表回应，DevType为原始设备类型
    /// </summary>
    public class PacketGetAllCombDevResp : PacketRespEx
    {
        private List<byte> _listDevID = new List<byte>();

        /// <summary>超级设备号</summary>
        public List<byte> ListDevID
        {
            get { return _listDevID; }
            set { _listDevID = value; }
        }

        public PacketGetAllCombDevResp()
        {
            CmdEx = PacketCS.RESP_GET_ALL_COMB_DEV;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count is written as a ushort before the one-byte IDs. A list of 65536 IDs would
            // be announced as 0.
            Packet.EncodeValue(data, (ushort)_listDevID.Count);
            foreach (byte item in _listDevID)
                Packet.EncodeValue(data, item);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListDevID = 0;
            index += Packet.DecodeValue(data, index, ref countListDevID);
            // The list is cleared so that repeated decodes do not append earlier device numbers.
            _listDevID.Clear();
            for (int i = 0; i < countListDevID; i++)
            {
                byte item = 0;
                // Each ID is a single byte, so device numbers here range from 0 to 255.
                index += Packet.DecodeValue(data, index, ref item);
                _listDevID.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
