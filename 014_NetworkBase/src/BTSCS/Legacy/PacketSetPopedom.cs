/*
 * Builds and parses the request that changes user permissions and accounts. The body is a ushort
 * count followed by UserInfo records. Each record is one operation-type byte and three fixed
 * 32-byte fields: group, user name and password. The fixed sizes keep every record the same
 * length, so Decode can walk the records in sequence with one shared index.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置权限(修改用户信息)
    /// </summary>
    public class PacketSetPopedom : PacketSendEx
    {
        private List<UserInfo> _listUserInfo = new List<UserInfo>();

        public List<UserInfo> ListUserInfo
        {
            get { return _listUserInfo; }
            set { _listUserInfo = value; }
        }

        public PacketSetPopedom()
        {
            CmdEx = PacketCS.CMD_SET_POPEDOM;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Every UserInfo adds the same number of bytes, so the body grows in step with this
            // count.
            Packet.EncodeValue(data, (ushort)_listUserInfo.Count);
            foreach (UserInfo item in _listUserInfo)
                item.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            ushort countListUserInfo = 0;
            index += Packet.DecodeValue(data, index, ref countListUserInfo);
            // Any earlier entries are dropped before the decoded users are added.
            _listUserInfo.Clear();
            for (int i = 0; i < countListUserInfo; i++)
            {
                UserInfo item = new UserInfo();
                index += item.Decode(data, index);
                _listUserInfo.Add(item);
            }
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }

        /// <summary>
        /// 修改的用户
        /// </summary>
        public class UserInfo
        {
            /// <summary>
            /// The raw byte is kept as it was sent; casting to this enum does not check that the
            /// value is one of the four named operations.
            /// </summary>
            private type _operateType;
            /// <summary>
            /// These arrays start at 32 bytes, so a record that was never assigned still encodes as
            /// all zeros of the full width.
            /// </summary>
            private byte[] _userGroup = new byte[32];
            private byte[] _user = new byte[32];
            private byte[] _pwd = new byte[32];

            public type OperateType
            {
                get { return _operateType; }
                set { _operateType = value; }
            }

            public byte[] UserGroup
            {
                get { return _userGroup; }
                // Copies at most 32 bytes into a new zero-filled array. A shorter value is padded
                // with zeros and a longer one is cut to 32. The value must not be null, because
                // its Length is read.
                set
                {
                    _userGroup = new byte[32];
                    Array.Copy(value, _userGroup, Math.Min(value.Length, 32));
                }
            }

            public byte[] User
            {
                // The getter returns the internal array, so changing it in place changes what gets
                // encoded, without the 32-byte check the setter does.
                get { return _user; }
                set
                {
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

            /// <summary>
            /// 操作类型
            /// </summary>
            public enum type : byte
            {
                /// <summary>修改自己的密码</summary>
                chgOwnPwd = 0,
                /// <summary>添加用户(用户管理)</summary>
                addUser = 1,
                /// <summary>修改用户的密码和用户组(用户管理)</summary>
                modifyUser = 2,
                /// <summary>删除用户(用户管理)</summary>
                delUser = 3,
            }

            public void Encode(List<byte> data)
            {
                // The fields are written in this order: type, group, user, password. Decode reads
                // them in the same order.
                Packet.EncodeValue(data, (byte)_operateType);
                Packet.EncodeValue(data, _userGroup);
                Packet.EncodeValue(data, _user);
                Packet.EncodeValue(data, _pwd);
            }

            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                byte btOperateType = 0;
                index += Packet.DecodeValue(data, index, ref btOperateType);
                // A value outside 0 to 3 still becomes a type value; it just matches no named
                // member.
                _operateType = (type)btOperateType;
                index += Packet.DecodeValue(data, index, ref _userGroup);
                index += Packet.DecodeValue(data, index, ref _user);
                index += Packet.DecodeValue(data, index, ref _pwd);
                // Returns only this record's byte count, which the caller adds to its own index.
                return index - iPos;
            }
        }
    }
}
