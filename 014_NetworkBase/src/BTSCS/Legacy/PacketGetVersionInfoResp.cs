/*
 * Holds the reply to the version-information request and converts it to and from bytes. The body
 * is the test ID, five fixed-size byte arrays, a 16-bit count with that many AuxXwjVersion
 * records, and a 16-bit count with that many function bytes. Encode and Decode walk these fields
 * in the same order, so any field that is added or moved must change in both. Nested records
 * encode themselves, and their Decode reports how many bytes it consumed so the outer decode can
 * advance its index.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取版本信息回应，TestID为0时为设备信息
    /// </summary>
    public class PacketGetVersionInfoResp : PacketRespEx
    {
        private uint _testID;
        /// <summary>
        /// Each array starts at its wire length (50, 50, 30, 32, 30), and the matching setter keeps
        /// that length.
        /// </summary>
        private byte[] _serverVer = new byte[50];
        private byte[] _curServerVer = new byte[50];
        private byte[] _zwjVer = new byte[30];
        private byte[] _zwjSn = new byte[32];
        private byte[] _mainXwjVer = new byte[30];
        private List<AuxXwjVersion> _listAuxXwjVersion = new List<AuxXwjVersion>();
        private List<byte> _listZwjFunc = new List<byte>();

        public uint TestID
        {
            get { return _testID; }
            set { _testID = value; }
        }

        public byte[] ServerVer
        {
            get { return _serverVer; }
            // The setter copies at most 50 bytes into a fresh zeroed array. A 10-byte value gives
            // 10 bytes then 40 zeros, a 60-byte value loses its last 10, and a null value throws
            // on value.Length.
            set
            {
                _serverVer = new byte[50];
                Array.Copy(value, _serverVer, Math.Min(value.Length, 50));
            }
        }

        public byte[] CurServerVer
        {
            get { return _curServerVer; }
            set
            {
                _curServerVer = new byte[50];
                Array.Copy(value, _curServerVer, Math.Min(value.Length, 50));
            }
        }

        public byte[] ZwjVer
        {
            get { return _zwjVer; }
            set
            {
                _zwjVer = new byte[30];
                Array.Copy(value, _zwjVer, Math.Min(value.Length, 30));
            }
        }

        public byte[] ZwjSn
        {
            get { return _zwjSn; }
            set
            {
                _zwjSn = new byte[32];
                Array.Copy(value, _zwjSn, Math.Min(value.Length, 32));
            }
        }

        public byte[] MainXwjVer
        {
            get { return _mainXwjVer; }
            set
            {
                _mainXwjVer = new byte[30];
                Array.Copy(value, _mainXwjVer, Math.Min(value.Length, 30));
            }
        }

        public List<AuxXwjVersion> ListAuxXwjVersion
        {
            get { return _listAuxXwjVersion; }
            set { _listAuxXwjVersion = value; }
        }

        /// <summary>中位机功能码</summary>
        public List<byte> ListZwjFunc
        {
            get { return _listZwjFunc; }
            set { _listZwjFunc = value; }
        }

        public PacketGetVersionInfoResp()
        {
            CmdEx = PacketCS.RESP_GET_VERSION_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, _testID);
            Packet.EncodeValue(data, _serverVer);
            Packet.EncodeValue(data, _curServerVer);
            Packet.EncodeValue(data, _zwjVer);
            Packet.EncodeValue(data, _zwjSn);
            Packet.EncodeValue(data, _mainXwjVer);
            // The count comes before the records so that Decode knows how many AuxXwjVersion
            // entries to read.
            Packet.EncodeValue(data, (ushort)_listAuxXwjVersion.Count);
            foreach (AuxXwjVersion item in _listAuxXwjVersion)
                item.Encode(data);
            // The function bytes follow the records, also behind their own 16-bit count.
            Packet.EncodeValue(data, (ushort)_listZwjFunc.Count);
            foreach (byte item in _listZwjFunc)
                Packet.EncodeValue(data, item);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // The order here must match Encode exactly, and each call adds its byte count to
            // index.
            index += Packet.DecodeValue(data, index, ref _testID);
            index += Packet.DecodeValue(data, index, ref _serverVer);
            index += Packet.DecodeValue(data, index, ref _curServerVer);
            index += Packet.DecodeValue(data, index, ref _zwjVer);
            index += Packet.DecodeValue(data, index, ref _zwjSn);
            index += Packet.DecodeValue(data, index, ref _mainXwjVer);
            ushort countListAuxXwjVersion = 0;
            index += Packet.DecodeValue(data, index, ref countListAuxXwjVersion);
            // The list is cleared before refilling so that repeated decodes on one instance don't
            // accumulate records.
            _listAuxXwjVersion.Clear();
            for (int i = 0; i < countListAuxXwjVersion; i++)
            {
                AuxXwjVersion item = new AuxXwjVersion();
                // The record reads from the current index and returns only its own length, which
                // is added to index.
                index += item.Decode(data, index);
                _listAuxXwjVersion.Add(item);
            }
            ushort countListZwjFunc = 0;
            index += Packet.DecodeValue(data, index, ref countListZwjFunc);
            _listZwjFunc.Clear();
            for (int i = 0; i < countListZwjFunc; i++)
            {
                byte item = 0;
                index += Packet.DecodeValue(data, index, ref item);
                _listZwjFunc.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// One auxiliary version record: an ID byte and a 30-byte version, encoded back to back
        /// with no count or header of its own.
        /// </summary>
        public class AuxXwjVersion
        {
            private byte _xwjID;
            private byte[] _version = new byte[30];

            public byte XwjID
            {
                get { return _xwjID; }
                set { _xwjID = value; }
            }

            public byte[] Version
            {
                get { return _version; }
                // This is the same fixed-length copy as the outer setters, at 30 bytes.
                set
                {
                    _version = new byte[30];
                    Array.Copy(value, _version, Math.Min(value.Length, 30));
                }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _xwjID);
                Packet.EncodeValue(data, _version);
            }

            /// <summary>
            /// Returns the bytes consumed rather than the end position. For example, starting at 40
            /// and ending at 71 returns 31.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _xwjID);
                index += Packet.DecodeValue(data, index, ref _version);
                return index - iPos;
            }
        }
    }
}
