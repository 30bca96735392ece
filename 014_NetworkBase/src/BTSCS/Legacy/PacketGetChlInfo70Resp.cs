/*
 * Carries the reply that lists range information for each channel. The body is a ushort count
 * followed by that many ChlInfo records, each of which encodes and decodes itself. The outer
 * Encode and Decode handle only the count and hand each record to its own methods, all inside the
 * shared head and tail. Each ChlInfo ends in its own counted list of float current steps, so
 * records vary in length and must be read in sequence.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取子设备的通道信息(量程)回应
    /// </summary>
    public class PacketGetChlInfo70Resp : PacketRespEx
    {
        private List<ChlInfo> _listChlInfo = new List<ChlInfo>();

        public List<ChlInfo> ListChlInfo
        {
            get { return _listChlInfo; }
            set { _listChlInfo = value; }
        }

        public PacketGetChlInfo70Resp()
        {
            CmdEx = PacketCS.RESP_GET_CHL_INFO70;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count travels as a ushort, so at most 65535 records fit, and Decode reads the
            // same prefix back.
            Packet.EncodeValue(data, (ushort)_listChlInfo.Count);
            foreach (ChlInfo item in _listChlInfo)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListChlInfo = 0;
            index += Packet.DecodeValue(data, index, ref countListChlInfo);
            // Clearing first means a reused packet holds only the records from the latest buffer,
            // not earlier ones.
            _listChlInfo.Clear();
            for (int i = 0; i < countListChlInfo; i++)
            {
                ChlInfo item = new ChlInfo();
                // Each record returns how many bytes it consumed, which moves index to the start
                // of the next record.
                index += item.Decode(data, index);
                _listChlInfo.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// One channel's record: two ID bytes, two float ranges, a uint VoltRange, then a counted
        /// list of float current steps.
        /// </summary>
        public class ChlInfo
        {
            private byte _subDevID;
            private byte _chlID;
            private float _chgRange;
            private float _dChgRange;
            private uint _voltRange;
            private List<float> _currStepRange = new List<float>();

            public byte SubDevID
            {
                get { return _subDevID; }
                set { _subDevID = value; }
            }

            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            /// <summary>充电电流量程</summary>
            public float ChgRange
            {
                get { return _chgRange; }
                set { _chgRange = value; }
            }

            /// <summary>放电电流量程</summary>
            public float DChgRange
            {
                get { return _dChgRange; }
                set { _dChgRange = value; }
            }

            public uint VoltRange
            {
                get { return _voltRange; }
                set { _voltRange = value; }
            }

            /// <summary>电流档位</summary>
            public List<float> CurrStepRange
            {
                get { return _currStepRange; }
                set { _currStepRange = value; }
            }

            public byte CurrStepRangeCount
            {
                get { return (byte)_currStepRange.Count; }
            }

            /// <summary>
            /// The write order is the wire layout and must stay identical to Decode.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _subDevID);
                Packet.EncodeValue(data, _chlID);
                Packet.EncodeValue(data, _chgRange);
                Packet.EncodeValue(data, _dChgRange);
                Packet.EncodeValue(data, _voltRange);
                // The step list is prefixed by its own ushort count so that a reader knows where
                // this record ends.
                Packet.EncodeValue(data, (ushort)_currStepRange.Count);
                foreach (float item in _currStepRange)
                    Packet.EncodeValue(data, item);
            }

            /// <summary>
            /// Reads a record starting at iPos and returns the bytes consumed. For example, iPos 20
            /// with a final index of 41 returns 21, which the caller adds to its own index.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _subDevID);
                index += Packet.DecodeValue(data, index, ref _chlID);
                index += Packet.DecodeValue(data, index, ref _chgRange);
                index += Packet.DecodeValue(data, index, ref _dChgRange);
                index += Packet.DecodeValue(data, index, ref _voltRange);
                ushort countCurrStepRange = 0;
                index += Packet.DecodeValue(data, index, ref countCurrStepRange);
                // Cleared before refilling, so decoding into a reused record does not append to
                // the old steps.
                _currStepRange.Clear();
                for (int i = 0; i < countCurrStepRange; i++)
                {
                    float item = 0;
                    index += Packet.DecodeValue(data, index, ref item);
                    _currStepRange.Add(item);
                }
                return index - iPos;
            }
        }
    }
}
