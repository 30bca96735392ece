/*
 * Sends a single prepared frame, CmdPlus, on the first send and on every resend. SetSubCmd turns
 * one protobuf message into a numbered series of frames for subclasses that send them one by one.
 * The base timing is updated on every call, even when nothing is sent.
 */
using System.Collections.Generic;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议命令：CmdPlus 为要发送的帧；一条消息大于一帧时由 SetSubCmd 分成多帧
    /// </summary>
    public class CmdToSvrPlus : CmdToSvr
    {
        private PacketPlus _cmdPlus;

        public CmdToSvrPlus(OnLineInterface netWork)
            : base(netWork)
        {
        }

        public CmdToSvrPlus(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>要发送的帧</summary>
        public PacketPlus CmdPlus { get { return _cmdPlus; } set { _cmdPlus = value; } }

        public override void SendCmd()
        {
            if (null != _cmdPlus && null != SendNetWork)
            {
                SendNetWork.SendCmd(_cmdPlus);
            }
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            if (null != _cmdPlus && null != SendNetWork)
            {
                SendNetWork.SendCmd(_cmdPlus);
            }
            base.ResendCmd();
        }

        /// <summary>
        /// 把消息按 3996 字节分成帧加入 list：只有一帧时 SubFlagg 为 kNone 且带 Proto；
        /// 多帧时 SubIndex 从0递增，除最后一帧(End)外均为 Sub
        /// </summary>
        protected void SetSubCmd(ProtoInterface proto, ushort cmd, List<PacketPlus> list)
        {
            List<byte[]> listBuf = SELNEVEX.PacketPlus.SplitBuf(proto.ToByteArray());
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketPlus onePacket = new PacketPlus(cmd, null);
                onePacket.DevType = DevType;
                onePacket.DevID = DevID;
                // A message that fits in one frame keeps the message object in Proto. Otherwise
                // each frame carries its raw slice in ProtoBuf.
                if (listBuf.Count == 1)
                {
                    onePacket.Proto = proto;
                }
                else
                {
                    onePacket.ProtoBuf = listBuf[i];
                }
                onePacket.SubIndex = (ushort)i;
                // A single frame has index 0 and is also the last frame, so it gets End. With
                // three pieces, the flags are Sub, Sub, End and the indexes are 0, 1, 2.
                onePacket.SubFlagg = (i == listBuf.Count - 1) ? PacketPlus.SubFlag.End : PacketPlus.SubFlag.Sub;
                list.Add(onePacket);
            }
        }
    }
}
