/*
 * Reply carrying the channel map as a ushort count followed by ChlMap records. Each record holds a
 * sub-device byte, main and aux map bytes, a ushort RealChlID and a channel type byte. The outer
 * Encode and Decode handle only the count and hand each record to its own methods, wrapped in the
 * shared head and tail. Records are read strictly in sequence from the byte after the count, each
 * one returning how far it advanced.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取通道映射回应，AuxChlMap为0是主通道，辅助通道在其主通道之后
    /// </summary>
    public class PacketGetMap612Resp : PacketRespEx
    {
        private List<ChlMap> _listChlMap = new List<ChlMap>();

        public List<ChlMap> ListChlMap
        {
            get { return _listChlMap; }
            set { _listChlMap = value; }
        }

        public PacketGetMap612Resp()
        {
            CmdEx = PacketCS.RESP_GET_CHL_MAP612;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The ushort count limits the map to 65535 records.
            Packet.EncodeValue(data, (ushort)_listChlMap.Count);
            foreach (ChlMap item in _listChlMap)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListChlMap = 0;
            index += Packet.DecodeValue(data, index, ref countListChlMap);
            // Cleared so that a reused packet holds only the records from this buffer.
            _listChlMap.Clear();
            for (int i = 0; i < countListChlMap; i++)
            {
                ChlMap item = new ChlMap();
                index += item.Decode(data, index);
                _listChlMap.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// A single map entry; its five fields are written and read in the same fixed order.
        /// </summary>
        public class ChlMap
        {
            private byte _subDevID;
            private byte _mainChlMap;
            private byte _auxChlMap;
            private ushort _realChlID;
            private byte _chlType;

            /// <summary>单元号</summary>
            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            public byte MainChlMap
            {
                get { return _mainChlMap; }
                set { _mainChlMap = value; }
            }

            public byte AuxChlMap
            {
                get { return _auxChlMap; }
                set { _auxChlMap = value; }
            }

            public ushort RealChlID
            {
                get { return _realChlID; }
                set { _realChlID = value; }
            }

            public byte ChlType
            {
                get { return _chlType; }
                set { _chlType = value; }
            }

            /// <summary>
            /// The field order here is the wire layout; changing it requires the same change in
            /// Decode.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _subDevID);
                Packet.EncodeValue(data, _mainChlMap);
                Packet.EncodeValue(data, _auxChlMap);
                Packet.EncodeValue(data, _realChlID);
                Packet.EncodeValue(data, _chlType);
            }

            /// <summary>
            /// Reads the five fields from iPos and returns the number of bytes advanced, which the
            /// outer Decode adds to its own index.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _subDevID);
                index += Packet.DecodeValue(data, index, ref _mainChlMap);
                index += Packet.DecodeValue(data, index, ref _auxChlMap);
                // RealChlID is the only ushort field, read between the map bytes and the type
                // byte.
                index += Packet.DecodeValue(data, index, ref _realChlID);
                index += Packet.DecodeValue(data, index, ref _chlType);
                return index - iPos;
            }
        }
    }
}
