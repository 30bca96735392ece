/*
 * Login reply that can be split over several packets. Each packet carries an end-flag byte and a
 * ushort-length chunk between the shared head and tail. DecodeBuf walks one running index through
 * the joined chunks: a group count, each UGroupInfo (which in turn walks its GROUP_CHL list), then
 * a user count and each UserInfo. The nested classes hold fixed-size byte buffers whose setters
 * keep those sizes, and each record's Decode returns the bytes it consumed.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取权限回应，权限数据可分多包发送，各包的 DataBuf 拼接到 EndFlag 为 eEnd 的包后用 DecodeBuf 解析
    /// </summary>
    public class PacketGetPopedomResp : PacketRespEx
    {
        /// <summary>
        /// Encoded as a single byte; Decode casts whatever byte arrives, so unknown values are kept
        /// as they are.
        /// </summary>
        private endFlag _endFlag;
        private byte[] _dataBuf = new byte[0];

        public endFlag EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
        }

        /// <summary>本包的权限数据</summary>
        public byte[] DataBuf
        {
            get { return _dataBuf; }
            set { _dataBuf = value; }
        }

        public PacketGetPopedomResp()
        {
            CmdEx = PacketCS.RESP_GET_POPEDOM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, (byte)_endFlag);
            // The chunk length travels as a ushort, so one packet carries at most 65535 data
            // bytes.
            Packet.EncodeValue(data, (ushort)_dataBuf.Length);
            Packet.EncodeValue(data, _dataBuf);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            byte btEndFlag = 0;
            index += Packet.DecodeValue(data, index, ref btEndFlag);
            _endFlag = (endFlag)btEndFlag;
            ushort lenDataBuf = 0;
            index += Packet.DecodeValue(data, index, ref lenDataBuf);
            // Allocated from the length prefix before the byte-array decode fills it; a zero
            // length gives an empty chunk.
            _dataBuf = new byte[lenDataBuf];
            index += Packet.DecodeValue(data, index, ref _dataBuf);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 结束标记
        /// </summary>
        public enum endFlag : byte
        {
            /// <summary>后面还有数据</summary>
            eNotEnd = 0,
            /// <summary>最后一包</summary>
            eEnd = 1,
        }

        /// <summary>
        /// 解析各包 DataBuf 拼接后的数据：用户组个数(u16)、各用户组、用户个数(u16)、各用户
        /// </summary>
        public static void DecodeBuf(byte[] buf, ref List<UGroupInfo> listGroup, ref List<UserInfo> listUser)
        {
            // One index runs through the whole buffer, and each record's Decode returns its byte
            // count to move the index forward.
            int index = 0;
            ushort count = 0;
            // Groups and users are appended to the lists without clearing them, so callers should
            // pass empty, non-null lists to get only this buffer's contents.
            index += Packet.DecodeValue(buf, index, ref count);
            for (int i = 0; i < count; i++)
            {
                UGroupInfo group = new UGroupInfo();
                index += group.Decode(buf, index);
                listGroup.Add(group);
            }
            // count is reused for the user total and is overwritten here before the second loop.
            index += Packet.DecodeValue(buf, index, ref count);
            for (int i = 0; i < count; i++)
            {
                UserInfo user = new UserInfo();
                index += user.Decode(buf, index);
                listUser.Add(user);
            }
        }

        /// <summary>
        /// 用户组及其权限
        /// </summary>
        public class UGroupInfo
        {
            /// <summary>
            /// Fixed-size buffers: a 32-byte UserGroup and a 64-byte Popedom; the setters rebuild
            /// them at these sizes.
            /// </summary>
            private byte[] _userGroup = new byte[32];
            private bool _isAdmin;
            private byte[] _popedom = new byte[64];
            private List<GROUP_CHL> _listChls = new List<GROUP_CHL>();

            public byte[] UserGroup
            {
                get { return _userGroup; }
                set
                {
                    // Copies into a new 32-byte array: shorter input is zero-padded, longer input
                    // is cut at 32 bytes, and null throws on value.Length.
                    _userGroup = new byte[32];
                    Array.Copy(value, _userGroup, Math.Min(value.Length, 32));
                }
            }

            public bool IsAdmin
            {
                get { return _isAdmin; }
                set { _isAdmin = value; }
            }

            /// <summary>权限码</summary>
            public byte[] Popedom
            {
                get { return _popedom; }
                set
                {
                    // Same rule at 64 bytes; for example, a 10-byte value fills bytes 0 to 9 and
                    // leaves 54 zeros.
                    _popedom = new byte[64];
                    Array.Copy(value, _popedom, Math.Min(value.Length, 64));
                }
            }

            /// <summary>各通道的权限</summary>
            public List<GROUP_CHL> ListChls
            {
                get { return _listChls; }
                set { _listChls = value; }
            }

            /// <summary>
            /// The field order, with the ushort list count last, forms the wire layout and must
            /// match Decode.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _userGroup);
                // IsAdmin sits between the two buffers and is written with the same Packet call
                // that Decode uses to read it.
                Packet.EncodeValue(data, _isAdmin);
                Packet.EncodeValue(data, _popedom);
                Packet.EncodeValue(data, (ushort)_listChls.Count);
                foreach (GROUP_CHL item in _listChls)
                    item.Encode(data);
            }

            /// <summary>
            /// Walks the fixed fields, then the counted GROUP_CHL list, and returns index minus
            /// iPos so that DecodeBuf can continue with the next group.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _userGroup);
                index += Packet.DecodeValue(data, index, ref _isAdmin);
                index += Packet.DecodeValue(data, index, ref _popedom);
                ushort countListChls = 0;
                index += Packet.DecodeValue(data, index, ref countListChls);
                // Cleared so that decoding into a reused group does not append to earlier channel
                // entries.
                _listChls.Clear();
                for (int i = 0; i < countListChls; i++)
                {
                    GROUP_CHL item = new GROUP_CHL();
                    index += item.Decode(data, index);
                    _listChls.Add(item);
                }
                return index - iPos;
            }
        }

        /// <summary>
        /// 用户
        /// </summary>
        public class UserInfo
        {
            /// <summary>
            /// Five fixed buffers of 32, 32, 32, 100 and 64 bytes; the setters keep these sizes.
            /// </summary>
            private byte[] _user = new byte[32];
            private byte[] _pwd = new byte[32];
            private byte[] _userGroup = new byte[32];
            private byte[] _mark = new byte[100];
            private byte[] _email = new byte[64];

            public byte[] User
            {
                get { return _user; }
                set
                {
                    // Rebuilds a 32-byte array from value, padding with zeros or truncating at 32
                    // bytes; null throws.
                    _user = new byte[32];
                    Array.Copy(value, _user, Math.Min(value.Length, 32));
                }
            }

            public byte[] Pwd
            {
                get { return _pwd; }
                set
                {
                    _pwd = new byte[32];
                    Array.Copy(value, _pwd, Math.Min(value.Length, 32));
                }
            }

            public byte[] UserGroup
            {
                get { return _userGroup; }
                set
                {
                    _userGroup = new byte[32];
                    Array.Copy(value, _userGroup, Math.Min(value.Length, 32));
                }
            }

            public byte[] Mark
            {
                get { return _mark; }
                set
                {
                    // Mark uses 100 bytes: a 120-byte value keeps its first 100, and a 20-byte one
                    // leaves 80 zeros.
                    _mark = new byte[100];
                    Array.Copy(value, _mark, Math.Min(value.Length, 100));
                }
            }

            public byte[] Email
            {
                get { return _email; }
                set
                {
                    _email = new byte[64];
                    Array.Copy(value, _email, Math.Min(value.Length, 64));
                }
            }

            /// <summary>用户名</summary>
            public string UserStr
            {
                // Converts the raw 32-byte user buffer to a string through StrChg each time it is
                // read; nothing is cached.
                get { return StrChg.ByteToStr(_user, true); }
            }

            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _user);
                Packet.EncodeValue(data, _pwd);
                Packet.EncodeValue(data, _userGroup);
                Packet.EncodeValue(data, _mark);
                Packet.EncodeValue(data, _email);
            }

            /// <summary>
            /// Reads the five buffers in Encode's order and returns the bytes consumed from iPos;
            /// no length prefixes come before them on the wire.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _user);
                index += Packet.DecodeValue(data, index, ref _pwd);
                index += Packet.DecodeValue(data, index, ref _userGroup);
                index += Packet.DecodeValue(data, index, ref _mark);
                index += Packet.DecodeValue(data, index, ref _email);
                return index - iPos;
            }
        }

        /// <summary>
        /// 用户组在某个通道上的权限，Server_IP为空时适用于所有服务器
        /// </summary>
        public class GROUP_CHL
        {
            /// <summary>
            /// Fixed buffers: a 16-byte Server_IP, a 64-byte Popedom and a 32-byte UserGroup, with
            /// three int IDs between the first two on the wire.
            /// </summary>
            private byte[] _server_IP = new byte[16];
            private int _dev_id;
            private int _unit_id;
            private int _chl_id;
            private byte[] _popedom = new byte[64];
            private byte[] _userGroup = new byte[32];

            public byte[] Server_IP
            {
                get { return _server_IP; }
                set
                {
                    // Same fixed-size copy at 16 bytes; for example, a 13-byte value leaves 3
                    // trailing zeros.
                    _server_IP = new byte[16];
                    Array.Copy(value, _server_IP, Math.Min(value.Length, 16));
                }
            }

            public int Dev_id
            {
                get { return _dev_id; }
                set { _dev_id = value; }
            }

            public int Unit_id
            {
                get { return _unit_id; }
                set { _unit_id = value; }
            }

            public int Chl_id
            {
                get { return _chl_id; }
                set { _chl_id = value; }
            }

            /// <summary>权限码</summary>
            public byte[] Popedom
            {
                get { return _popedom; }
                set
                {
                    // Follows the same 64-byte copy rule as the group-level Popedom.
                    _popedom = new byte[64];
                    Array.Copy(value, _popedom, Math.Min(value.Length, 64));
                }
            }

            public byte[] UserGroup
            {
                get { return _userGroup; }
                set
                {
                    _userGroup = new byte[32];
                    Array.Copy(value, _userGroup, Math.Min(value.Length, 32));
                }
            }

            public string strServer_IP
            {
                // Converts the 16-byte buffer to a string through StrChg on every read.
                get { return StrChg.ByteToStr(_server_IP, true); }
            }

            /// <summary>
            /// The order is Server_IP, the three ints, Popedom, then UserGroup; Decode reads the
            /// same sequence.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _server_IP);
                Packet.EncodeValue(data, _dev_id);
                Packet.EncodeValue(data, _unit_id);
                Packet.EncodeValue(data, _chl_id);
                Packet.EncodeValue(data, _popedom);
                Packet.EncodeValue(data, _userGroup);
            }

            /// <summary>
            /// Returns index minus iPos so that UGroupInfo.Decode can move past this channel entry.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _server_IP);
                index += Packet.DecodeValue(data, index, ref _dev_id);
                index += Packet.DecodeValue(data, index, ref _unit_id);
                index += Packet.DecodeValue(data, index, ref _chl_id);
                index += Packet.DecodeValue(data, index, ref _popedom);
                index += Packet.DecodeValue(data, index, ref _userGroup);
                return index - iPos;
            }
        }
    }
}
