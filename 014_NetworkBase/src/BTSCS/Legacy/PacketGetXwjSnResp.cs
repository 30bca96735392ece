/*
 * Holds the reply carrying per-Xwj serial and calibration records, and converts it to and from
 * bytes. After the shared head, the body holds the test ID, a 16-bit record count, then that many
 * XwjSn records, followed by the shared tail. Each XwjSn writes its fields one after another with
 * no per-record header, expanding every SYSTEMTIME into its eight members. Its Decode returns how
 * many bytes it read so the outer loop can step to the next record. Because nothing on the wire
 * names a field, Encode and Decode in both classes must list the fields in identical order.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取下位机序列号回应(6_19-4)，TestID为0时为设备信息
    /// </summary>
    public class PacketGetXwjSnResp : PacketRespEx
    {
        private uint _testID;
        /// <summary>
        /// Starts empty, so encoding a fresh reply writes a count of 0 and no records.
        /// </summary>
        private List<XwjSn> _listXwjSn = new List<XwjSn>();

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        /// <summary>
        /// Assigning stores the caller's list reference. A null list makes Encode throw when it
        /// reads Count.
        /// </summary>
        public List<XwjSn> ListXwjSn
        {
            get { return _listXwjSn; }
            set { _listXwjSn = value; }
        }

        /// <summary>
        /// The constructor only sets the reply command code; all other fields start at zero or
        /// empty.
        /// </summary>
        public PacketGetXwjSnResp()
        {
            CmdEx = PacketCS.RESP_GET_XWJ_SN;
        }

        /// <summary>
        /// The layout is head, test ID, count, records, tail, and the decoder expects exactly this
        /// sequence.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _testID);
            // The count precedes the records so the reader knows how many to decode.
            Packet.EncodeValue(data, (ushort)_listXwjSn.Count);
            foreach (XwjSn item in _listXwjSn)
                item.Encode(data);
            EncodeTail(data);
        }

        /// <summary>
        /// A negative head or tail result is returned unchanged. Otherwise the return is the head
        /// end plus all records plus the tail result. For example, a head ending at 12, a 4-byte
        /// test ID, a 2-byte count, two 160-byte records and a 2-byte tail return 340.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Fields are read back in the order Encode wrote them.
            index += Packet.DecodeValue(data, index, ref _testID);
            ushort countListXwjSn = 0;
            index += Packet.DecodeValue(data, index, ref countListXwjSn);
            // Clearing first lets one instance be decoded again without mixing old records with
            // new ones.
            _listXwjSn.Clear();
            for (int i = 0; i < countListXwjSn; i++)
            {
                XwjSn item = new XwjSn();
                // Each record starts where the previous one ended. Its return value is its own
                // length, which advances index.
                index += item.Decode(data, index);
                _listXwjSn.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 下位机序列号，XwjID从0开始
        /// </summary>
        public class XwjSn
        {
            /// <summary>
            /// Fields are declared in wire order. The record has no length prefix, so its size is
            /// the sum of what each field's encoding takes.
            /// </summary>
            private byte _xwjID;
            /// <summary>
            /// Guid at 16 bytes, SN at 13 bytes and LatestCaliWorker at 32 bytes are fixed lengths
            /// kept by the setters.
            /// </summary>
            private byte[] _guid = new byte[16];
            /// <summary>
            /// Each time value goes on the wire as its eight members rather than as one block, in
            /// the order year, month, day of week, day, hour, minute, second, milliseconds.
            /// </summary>
            private SystemTime.SYSTEMTIME _guidTime;
            private byte[] _sN = new byte[13];
            private SystemTime.SYSTEMTIME _productionTime;
            private SystemTime.SYSTEMTIME _effectiveUserOf;
            /// <summary>
            /// Encoded as one 32-bit value; the language bit described on the property is not
            /// separated out here.
            /// </summary>
            private uint _xwjFuncTion;
            private uint _kbChangeCount;
            private SystemTime.SYSTEMTIME _firstCaliTime;
            private SystemTime.SYSTEMTIME _latestCaliTime;
            private uint _latestCaliSoftWareVer;
            private uint _latestCaliToolingVer;
            private byte[] _latestCaliWorker = new byte[32];
            /// <summary>
            /// Cnp and its paired time are the last two fields of the record on the wire.
            /// </summary>
            private uint _cnp;
            private SystemTime.SYSTEMTIME _cnpTime;

            /// <summary>
            /// Written first, ahead of the Guid bytes.
            /// </summary>
            public byte XwjID
            {
                get { return _xwjID; }
                set { _xwjID = value; }
            }

            public byte[] Guid
            {
                get { return _guid; }
                // Copies into a fresh 16-byte array: shorter input is zero-padded, longer input is
                // truncated, and null throws on value.Length.
                set
                {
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
                // SN is held at 13 bytes. A 20-byte value keeps its first 13, and an 8-byte value
                // gets 5 trailing zeros.
                set
                {
                    _sN = new byte[13];
                    Array.Copy(value, _sN, Math.Min(value.Length, 13));
                }
            }

            public SystemTime.SYSTEMTIME ProductionTime
            {
                get { return _productionTime; }
                set { _productionTime = value; }
            }

            /// <summary>
            /// EffectiveUserOf is the third time value in the record, after ProductionTime.
            /// </summary>
            public SystemTime.SYSTEMTIME EffectiveUserOf
            {
                get { return _effectiveUserOf; }
                set { _effectiveUserOf = value; }
            }

            /// <summary>功能字，位31为语言(0中文,1英文)</summary>
            public uint XwjFuncTion
            {
                get { return _xwjFuncTion; }
                set { _xwjFuncTion = value; }
            }

            public uint KbChangeCount
            {
                get { return _kbChangeCount; }
                set { _kbChangeCount = value; }
            }

            public SystemTime.SYSTEMTIME FirstCaliTime
            {
                get { return _firstCaliTime; }
                set { _firstCaliTime = value; }
            }

            public SystemTime.SYSTEMTIME LatestCaliTime
            {
                get { return _latestCaliTime; }
                set { _latestCaliTime = value; }
            }

            public uint LatestCaliSoftWareVer
            {
                get { return _latestCaliSoftWareVer; }
                set { _latestCaliSoftWareVer = value; }
            }

            public uint LatestCaliToolingVer
            {
                get { return _latestCaliToolingVer; }
                set { _latestCaliToolingVer = value; }
            }

            public byte[] LatestCaliWorker
            {
                get { return _latestCaliWorker; }
                // This is the same fixed-length copy as Guid, at 32 bytes. The getter hands out
                // the live array, so edits made through it change what Encode writes.
                set
                {
                    _latestCaliWorker = new byte[32];
                    Array.Copy(value, _latestCaliWorker, Math.Min(value.Length, 32));
                }
            }

            /// <summary>
            /// Cnp is a plain 32-bit value paired with CnpTime.
            /// </summary>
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

            /// <summary>
            /// Writes every field in declaration order. Nothing marks field boundaries, so the
            /// receiver depends on this exact sequence.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _xwjID);
                Packet.EncodeValue(data, _guid);
                // Each SYSTEMTIME is split into its members, with day of week written between
                // month and day.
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
                Packet.EncodeValue(data, _effectiveUserOf.wYear);
                Packet.EncodeValue(data, _effectiveUserOf.wMonth);
                Packet.EncodeValue(data, _effectiveUserOf.wDayOfWeek);
                Packet.EncodeValue(data, _effectiveUserOf.wDay);
                Packet.EncodeValue(data, _effectiveUserOf.wHour);
                Packet.EncodeValue(data, _effectiveUserOf.wMinute);
                Packet.EncodeValue(data, _effectiveUserOf.wSecond);
                Packet.EncodeValue(data, _effectiveUserOf.wMilliseconds);
                // XwjFuncTion and KbChangeCount sit between the third time value and the
                // calibration times.
                Packet.EncodeValue(data, _xwjFuncTion);
                Packet.EncodeValue(data, _kbChangeCount);
                // Two calibration times follow, then the calibration software and tooling versions
                // and the worker bytes.
                Packet.EncodeValue(data, _firstCaliTime.wYear);
                Packet.EncodeValue(data, _firstCaliTime.wMonth);
                Packet.EncodeValue(data, _firstCaliTime.wDayOfWeek);
                Packet.EncodeValue(data, _firstCaliTime.wDay);
                Packet.EncodeValue(data, _firstCaliTime.wHour);
                Packet.EncodeValue(data, _firstCaliTime.wMinute);
                Packet.EncodeValue(data, _firstCaliTime.wSecond);
                Packet.EncodeValue(data, _firstCaliTime.wMilliseconds);
                Packet.EncodeValue(data, _latestCaliTime.wYear);
                Packet.EncodeValue(data, _latestCaliTime.wMonth);
                Packet.EncodeValue(data, _latestCaliTime.wDayOfWeek);
                Packet.EncodeValue(data, _latestCaliTime.wDay);
                Packet.EncodeValue(data, _latestCaliTime.wHour);
                Packet.EncodeValue(data, _latestCaliTime.wMinute);
                Packet.EncodeValue(data, _latestCaliTime.wSecond);
                Packet.EncodeValue(data, _latestCaliTime.wMilliseconds);
                Packet.EncodeValue(data, _latestCaliSoftWareVer);
                Packet.EncodeValue(data, _latestCaliToolingVer);
                Packet.EncodeValue(data, _latestCaliWorker);
                // Cnp and its time close the record.
                Packet.EncodeValue(data, _cnp);
                Packet.EncodeValue(data, _cnpTime.wYear);
                Packet.EncodeValue(data, _cnpTime.wMonth);
                Packet.EncodeValue(data, _cnpTime.wDayOfWeek);
                Packet.EncodeValue(data, _cnpTime.wDay);
                Packet.EncodeValue(data, _cnpTime.wHour);
                Packet.EncodeValue(data, _cnpTime.wMinute);
                Packet.EncodeValue(data, _cnpTime.wSecond);
                Packet.EncodeValue(data, _cnpTime.wMilliseconds);
            }

            /// <summary>
            /// Returns the number of bytes read from iPos, not the new position. For example,
            /// starting at 100 and ending at 260 gives 160.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                // This must mirror Encode step for step; a field added on one side only shifts
                // every later read.
                index += Packet.DecodeValue(data, index, ref _xwjID);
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
                // Production time comes right after SN, as in Encode.
                index += Packet.DecodeValue(data, index, ref _productionTime.wYear);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _productionTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _productionTime.wDay);
                index += Packet.DecodeValue(data, index, ref _productionTime.wHour);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _productionTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _productionTime.wMilliseconds);
                // The third time value is read before XwjFuncTion and KbChangeCount.
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wYear);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wMonth);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wDay);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wHour);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wMinute);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wSecond);
                index += Packet.DecodeValue(data, index, ref _effectiveUserOf.wMilliseconds);
                // Reads the two 32-bit values from the same slot where Encode placed them.
                index += Packet.DecodeValue(data, index, ref _xwjFuncTion);
                index += Packet.DecodeValue(data, index, ref _kbChangeCount);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wYear);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wDay);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wHour);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _firstCaliTime.wMilliseconds);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wYear);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wDay);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wHour);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _latestCaliTime.wMilliseconds);
                index += Packet.DecodeValue(data, index, ref _latestCaliSoftWareVer);
                index += Packet.DecodeValue(data, index, ref _latestCaliToolingVer);
                index += Packet.DecodeValue(data, index, ref _latestCaliWorker);
                index += Packet.DecodeValue(data, index, ref _cnp);
                // This is the final block. After it, index marks the end of this record and the
                // start of the next one, if any.
                index += Packet.DecodeValue(data, index, ref _cnpTime.wYear);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMonth);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wDayOfWeek);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wDay);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wHour);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMinute);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wSecond);
                index += Packet.DecodeValue(data, index, ref _cnpTime.wMilliseconds);
                return index - iPos;
            }
        }
    }
}
