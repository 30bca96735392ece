/*
 * Real-time readings uploaded by the device in a wider record than PacketRtData70, with CCap,
 * DCap, CEng and DEng in place of the single Cap value. Encode writes a 16-bit record count and
 * then each record's eighteen fields in order, between the PacketRespEx head and tail. Decode
 * reads the count, empties ListRtData and rebuilds one RtData for each record, moving its offset
 * by the byte count each record returns. Records have no length prefix, so both sides must agree
 * on the field list.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设备上传的实时数据，UnitID为单元号(6_17)
    /// </summary>
    public class PacketRtData76 : PacketRespEx
    {
        private List<RtData> _listRtData = new List<RtData>();

        /// <summary>
        /// The getter returns the held list itself, so callers fill it directly before Encode.
        /// </summary>
        public List<RtData> ListRtData
        {
            get { return _listRtData; }
            set { _listRtData = value; }
        }

        public PacketRtData76()
        {
            CmdEx = PacketCS.RESP_RTDATA76;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The cast to ushort writes Count modulo 65,536 as the record count.
            Packet.EncodeValue(data, (ushort)_listRtData.Count);
            foreach (RtData item in _listRtData)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            // A negative head result is an error code returned before any list change, so a failed
            // header leaves ListRtData as it was.
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListRtData = 0;
            index += Packet.DecodeValue(data, index, ref countListRtData);
            // The list is cleared only after the head and count are read; from here on the old
            // records are gone even if DecodeTail later returns an error.
            _listRtData.Clear();
            for (int i = 0; i < countListRtData; i++)
            {
                // Each record gets its own instance so the entries do not share fields.
                RtData item = new RtData();
                // Decode returns the bytes consumed, which moves index to the first byte of the
                // next record.
                index += item.Decode(data, index);
                _listRtData.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            // On success this returns index plus DecodeTail's result; a negative tail result is
            // returned alone as the error.
            return index + result;
        }

        /// <summary>
        /// Eighteen-field record with no prefix; the order of the fields in Encode and Decode is
        /// the wire layout.
        /// </summary>
        public class RtData
        {
            private byte _chlID;
            private byte _auxChlID;
            private byte _dataFlag;
            private uint _cycle;
            private ushort _stepID;
            private byte _stepType;
            private byte _workType;
            private uint _testTime;
            private float _volt;
            private float _curr;
            private ushort _iR;
            private short _temp;
            /// <summary>
            /// The four floats from _cCap to _dEng sit between _temp and _currStepRange on the
            /// wire, the slot that holds the single _cap in PacketRtData70.RtData.
            /// </summary>
            private float _cCap;
            private float _dCap;
            private float _cEng;
            private float _dEng;
            private byte _currStepRange;
            private ushort _prtCode;

            public byte ChlID
            {
                get { return _chlID; }
                set { _chlID = value; }
            }

            /// <summary>0 = 主通道</summary>
            public byte AuxChlID
            {
                get { return _auxChlID; }
                set { _auxChlID = value; }
            }

            public byte DataFlag
            {
                get { return _dataFlag; }
                set { _dataFlag = value; }
            }

            public uint Cycle
            {
                get { return _cycle; }
                set { _cycle = value; }
            }

            public ushort StepID
            {
                get { return _stepID; }
                set { _stepID = value; }
            }

            public byte StepType
            {
                get { return _stepType; }
                set { _stepType = value; }
            }

            public byte WorkType
            {
                get { return _workType; }
                set { _workType = value; }
            }

            public uint TestTime
            {
                get { return _testTime; }
                set { _testTime = value; }
            }

            public float Volt
            {
                get { return _volt; }
                set { _volt = value; }
            }

            public float Curr
            {
                get { return _curr; }
                set { _curr = value; }
            }

            public ushort IR
            {
                get { return _iR; }
                set { _iR = value; }
            }

            public short Temp
            {
                get { return _temp; }
                set { _temp = value; }
            }

            public float CCap
            {
                get { return _cCap; }
                set { _cCap = value; }
            }

            public float DCap
            {
                get { return _dCap; }
                set { _dCap = value; }
            }

            public float CEng
            {
                get { return _cEng; }
                set { _cEng = value; }
            }

            public float DEng
            {
                get { return _dEng; }
                set { _dEng = value; }
            }

            public byte CurrStepRange
            {
                get { return _currStepRange; }
                set { _currStepRange = value; }
            }

            public ushort PrtCode
            {
                get { return _prtCode; }
                set { _prtCode = value; }
            }

            /// <summary>
            /// Writes the fields in the fixed order Decode expects. Inserting, removing or
            /// reordering one field shifts every later value in this record and in all records
            /// after it.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _chlID);
                Packet.EncodeValue(data, _auxChlID);
                Packet.EncodeValue(data, _dataFlag);
                Packet.EncodeValue(data, _cycle);
                Packet.EncodeValue(data, _stepID);
                Packet.EncodeValue(data, _stepType);
                Packet.EncodeValue(data, _workType);
                Packet.EncodeValue(data, _testTime);
                Packet.EncodeValue(data, _volt);
                Packet.EncodeValue(data, _curr);
                Packet.EncodeValue(data, _iR);
                Packet.EncodeValue(data, _temp);
                // The four capacity and energy floats go out together in this order, charge before
                // discharge for each.
                Packet.EncodeValue(data, _cCap);
                Packet.EncodeValue(data, _dCap);
                Packet.EncodeValue(data, _cEng);
                Packet.EncodeValue(data, _dEng);
                Packet.EncodeValue(data, _currStepRange);
                Packet.EncodeValue(data, _prtCode);
            }

            /// <summary>
            /// Reads from iPos and returns index - iPos, a relative byte count that the packet's
            /// Decode adds to its own offset. Example: starting at iPos 40 and ending at 90, it
            /// returns 50.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _chlID);
                index += Packet.DecodeValue(data, index, ref _auxChlID);
                index += Packet.DecodeValue(data, index, ref _dataFlag);
                index += Packet.DecodeValue(data, index, ref _cycle);
                index += Packet.DecodeValue(data, index, ref _stepID);
                index += Packet.DecodeValue(data, index, ref _stepType);
                index += Packet.DecodeValue(data, index, ref _workType);
                index += Packet.DecodeValue(data, index, ref _testTime);
                index += Packet.DecodeValue(data, index, ref _volt);
                index += Packet.DecodeValue(data, index, ref _curr);
                index += Packet.DecodeValue(data, index, ref _iR);
                index += Packet.DecodeValue(data, index, ref _temp);
                // The reads mirror Encode's order, so _cCap, _dCap, _cEng and _dEng must stay in
                // this sequence on both sides.
                index += Packet.DecodeValue(data, index, ref _cCap);
                index += Packet.DecodeValue(data, index, ref _dCap);
                index += Packet.DecodeValue(data, index, ref _cEng);
                index += Packet.DecodeValue(data, index, ref _dEng);
                index += Packet.DecodeValue(data, index, ref _currStepRange);
                index += Packet.DecodeValue(data, index, ref _prtCode);
                return index - iPos;
            }
        }
    }
}
