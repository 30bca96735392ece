/*
 * Carries protocol messages as a command code plus serialized protobuf bytes, and splits payloads
 * too large for one frame across several frames, then joins them back. SplitBuf cuts a payload
 * into pieces of at most SubBufLen bytes, and SubIndex and SubFlagg mark where a piece sits in the
 * sequence. Decode copies each received frame's payload but parses it only when the frame is a
 * lone, unsplit one. JoinSub gathers pieces in a caller-owned dictionary, keyed by device and
 * command, until a non-Sub frame completes the data.
 */
using System;
using System.Collections.Generic;
using Network;

namespace SELNEVEX
{
    /// <summary>
    /// 道半协议帧：2字节命令 + protobuf 数据(帧格式见 Network.Packet)。
    /// 超过 SubBufLen 的数据分包发送：SubIndex 从0递增，除最后一帧外 SubFlagg = Sub，
    /// 最后一帧为 End(与 kNone 同值)，所以收到非 Sub 的帧即表示数据已完整。
    /// </summary>
    public class PacketPlus : PacketSendEx
    {
        /// <summary>一帧最多携带的 protobuf 字节数</summary>
        public const int SubBufLen = 3996;

        /// <summary>
        /// Every name except Sub has the value 0, so Sub is the only flag that can be told apart,
        /// and all checks compare against Sub.
        /// </summary>
        public enum SubFlag : byte
        {
            kNone = 0,      //完整帧，或分包的最后一帧
            Sub = 1,        //分包，后面还有
            End = kNone,    //分包的最后一帧
            end = kNone,
            res = kNone,
            resp = kNone,
            Subpackage = kNone,
            PlusFollowup = kNone,
        }

        public delegate ProtoInterface DelegateParse(byte[] data);

        /// <summary>
        /// 解包时把数据解析为 protobuf 消息，如 TRespGetDeviceInfo.ParseFrom；分包帧不解析
        /// </summary>
        public DelegateParse ParseProto;

        private ProtoInterface _proto;
        private byte[] _protoBuf;

        public PacketPlus()
        {
        }

        public PacketPlus(ushort cmd, ProtoInterface proto)
        {
            _cmdEx = cmd;
            Proto = proto;
        }

        /// <summary>
        /// 消息；设置时同时序列化到 ProtoBuf
        /// </summary>
        public ProtoInterface Proto
        {
            get { return _proto; }
            set
            {
                _proto = value;
                // Serializes at assignment, so ProtoBuf holds the bytes of that moment; setting
                // ProtoBuf later does not change Proto.
                _protoBuf = value == null ? null : value.ToByteArray();
            }
        }

        /// <summary>
        /// 本帧携带的数据
        /// </summary>
        public byte[] ProtoBuf
        {
            get { return _protoBuf; }
            set { _protoBuf = value; }
        }

        public ushort SubIndex { get { return _subIndex; } set { _subIndex = value; } }

        public SubFlag SubFlagg { get { return (SubFlag)_subFlag; } set { _subFlag = (byte)value; } }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _protoBuf);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nLen = base.Decode(data);
            if (nLen < 0)
                return nLen;
            // The payload lies between head and tail: with _msgLen 50, HeadLen 20 and TailLen 4,
            // 26 bytes are copied from offset 20.
            _protoBuf = new byte[_msgLen - TailLen - HeadLen];
            Array.Copy(data, HeadLen, _protoBuf, 0, _protoBuf.Length);
            // Cleared first so a skipped or failed parse never leaves the previous frame's
            // message.
            _proto = null;
            // Only a frame that is not Sub and has index 0 holds a whole message; the last piece
            // of a split payload is not parsed here, so JoinSub's result must be parsed by its
            // caller.
            if (ParseProto != null && SubFlagg != SubFlag.Sub && _subIndex == 0)
            {
                try
                {
                    _proto = ParseProto(_protoBuf);
                }
                catch (Exception)
                {
                    // A parse exception becomes -6 instead of propagating; _protoBuf still holds
                    // the raw bytes.
                    return -6;
                }
            }
            return nLen;
        }

        /// <summary>
        /// 把数据切成每段最多 SubBufLen 字节；空数据得到一个空段
        /// </summary>
        public static List<byte[]> SplitBuf(byte[] buf)
        {
            List<byte[]> list = new List<byte[]>();
            int nIndex = 0;
            // The do-while gives empty input one empty piece; 8000 bytes give pieces of 3996, 3996
            // and 8.
            do
            {
                int nLen = Math.Min(SubBufLen, buf.Length - nIndex);
                byte[] sub = new byte[nLen];
                Array.Copy(buf, nIndex, sub, 0, nLen);
                list.Add(sub);
                nIndex += nLen;
            } while (nIndex < buf.Length);
            return list;
        }

        /// <summary>
        /// 按 "DevType-DevID-CmdEx" 拼接分包；SubIndex 为0时重新开始。
        /// 数据完整(收到非 Sub 帧)时返回 true，whole 为拼好的数据。
        /// </summary>
        public static bool JoinSub(Dictionary<string, List<byte>> dicSubBuf, PacketPlus frame, out byte[] whole)
        {
            whole = null;
            // Pieces are kept apart per device and command, so transfers from different devices do
            // not mix.
            string sKey = string.Format("{0}-{1}-{2}", frame.DevType, frame.DevID, frame.CmdEx);
            List<byte> listSub;
            if (!dicSubBuf.TryGetValue(sKey, out listSub))
            {
                listSub = new List<byte>();
                dicSubBuf[sKey] = listSub;
            }
            // Index 0 starts a new transfer and drops leftovers from an unfinished one.
            if (frame.SubIndex == 0)
                listSub.Clear();
            if (frame.ProtoBuf != null)
                listSub.AddRange(frame.ProtoBuf);
            if (frame.SubFlagg == SubFlag.Sub)
                return false;
            whole = listSub.ToArray();
            // Removing the entry makes the next frame with this key start from empty.
            dicSubBuf.Remove(sKey);
            return true;
        }
    }
}
