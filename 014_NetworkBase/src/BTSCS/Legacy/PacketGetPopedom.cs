/*
 * Login request made of a ushort count followed by UserInfo entries, each with an operation-type
 * byte and 32-byte user and password buffers, between the shared head and tail. Decode mirrors
 * Encode, so the same class can also parse a received request.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取权限(用户登录)，回应为 PacketGetPopedomResp
    /// </summary>
    public class PacketGetPopedom : PacketSendEx
    {
        private List<UserInfo> _listGetUserInfo = new List<UserInfo>();

        public List<UserInfo> ListGetUserInfo
        {
            get { return _listGetUserInfo; }
            set { _listGetUserInfo = value; }
        }

        public PacketGetPopedom()
        {
            CmdEx = PacketCS.CMD_GET_POPEDOM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The count comes first so that the reader knows how many entries follow.
            Packet.EncodeValue(data, (ushort)_listGetUserInfo.Count);
            foreach (UserInfo item in _listGetUserInfo)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListGetUserInfo = 0;
            index += Packet.DecodeValue(data, index, ref countListGetUserInfo);
            // Cleared so that a reused packet does not keep users from an earlier buffer.
            _listGetUserInfo.Clear();
            for (int i = 0; i < countListGetUserInfo; i++)
            {
                UserInfo item = new UserInfo();
                index += item.Decode(data, index);
                _listGetUserInfo.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 登录的用户
        /// </summary>
        public class UserInfo
        {
            private type _operateType;
            /// <summary>
            /// User and password are held in 32-byte buffers, and the setters keep that size, so
            /// every entry encodes buffers of the same length.
            /// </summary>
            private byte[] _user = new byte[32];
            private byte[] _pwd = new byte[32];

            public type OperateType
            {
                get { return _operateType; }
                set { _operateType = value; }
            }

            public byte[] User
            {
                get { return _user; }
                set
                {
                    // A fresh 32-byte array is filled from value: a 5-byte name copies 5 bytes and
                    // leaves 27 zeros, while a 40-byte one keeps only its first 32. A null value
                    // throws when its Length is read.
                    _user = new byte[32];
                    Array.Copy(value, _user, Math.Min(value.Length, 32));
                }
            }

            public byte[] Pwd
            {
                get { return _pwd; }
                set
                {
                    // Same fixed-size copy as User, so a longer password is cut to 32 bytes.
                    _pwd = new byte[32];
                    Array.Copy(value, _pwd, Math.Min(value.Length, 32));
                }
            }

            /// <summary>
            /// 操作类型
            /// </summary>
            public enum type : byte
            {
                /// <summary>登录系统</summary>
                loginSys = 0,
            }

            public void Encode(List<byte> data)
            {
                // The enum goes out as its underlying byte; Decode casts the byte back, so values
                // outside the enum still decode.
                Packet.EncodeValue(data, (byte)_operateType);
                Packet.EncodeValue(data, _user);
                Packet.EncodeValue(data, _pwd);
            }

            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                byte btOperateType = 0;
                index += Packet.DecodeValue(data, index, ref btOperateType);
                _operateType = (type)btOperateType;
                // No length prefix comes before the user or password buffers; Encode writes the
                // arrays directly, and these calls read them back in the same order.
                index += Packet.DecodeValue(data, index, ref _user);
                index += Packet.DecodeValue(data, index, ref _pwd);
                return index - iPos;
            }
        }
    }
}
