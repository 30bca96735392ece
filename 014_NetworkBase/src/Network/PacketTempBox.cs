/*
 * One frame class carries the temperature-box commands and the server's box-information notice,
 * with the command code taken from the constructor argument. The body is the controller NUID, box
 * index, area number and a length-prefixed data block whose content depends on the command. Decode
 * reads every body field into locals and assigns the properties only after the length check has
 * passed.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 9系列温箱控制器的命令帧(终端机 -> 服务器)及服务器的温箱信息通知: 控制器 NUID、温箱序号(从1数)、温区号,
    /// 和按命令而定的数据(长度在前)。命令码接在 PacketGetZwjFileInfo(241) 之后:
    /// 243 设温区手动温度/湿度(数据: 温度 f32, 湿度 f32), 244 下发温箱协议配置(数据: 配置XML, UTF-8),
    /// 245 改控制器名称(数据: 名称, UTF-8), 246 运行/停止等操作(数据: 操作码 u8, 参数 u8, 消息用途 u8);
    /// 0x80F7 温箱信息通知(数据: 控制器列表 JSON, UTF-8)
    /// </summary>
    public class PacketTempBox : PacketSendEx
    {
        public const ushort CMD_SET_TEMPBOX_PARAM = 243;
        public const ushort CMD_SET_TEMPBOX_PROTOCAL = 244;
        public const ushort CMD_SET_TEMPBOX_CTRL_NAME = 245;
        public const ushort CMD_TEMPBOX_OPERATION = 246;
        public const ushort NOTIFY_TEMPBOX_INFO = (ushort)(0x8000 | 247);

        public uint CtrlNuid { get; set; }
        public byte TempBoxIndex { get; set; }
        public byte AreaID { get; set; }
        public byte[] Data { get; set; } = new byte[0];

        /// <summary>
        /// Leaves CmdEx at its default; set it before Encode.
        /// </summary>
        public PacketTempBox()
        {
        }

        public PacketTempBox(ushort cmd)
        {
            CmdEx = cmd;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Packet.EncodeValue(data, CtrlNuid);
            Packet.EncodeValue(data, TempBoxIndex);
            Packet.EncodeValue(data, AreaID);
            // The data length goes out as a 16-bit prefix, so Data must stay within 65535 bytes
            // for the prefix to match.
            Packet.EncodeValue(data, (ushort)Data.Length);
            Packet.EncodeValue(data, Data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            // Auto-properties cannot be passed by ref, so the body is decoded into locals first.
            uint nuid = 0;
            byte box = 0, area = 0;
            ushort len = 0;
            index += Packet.DecodeValue(data, index, ref nuid);
            index += Packet.DecodeValue(data, index, ref box);
            index += Packet.DecodeValue(data, index, ref area);
            index += Packet.DecodeValue(data, index, ref len);
            // A declared length past the end of the frame returns -1 and leaves every property
            // unchanged.
            if (index + len > data.Length)
                return -1;
            byte[] buf = new byte[len];
            index += Packet.DecodeValue(data, index, ref buf);
            CtrlNuid = nuid;
            TempBoxIndex = box;
            AreaID = area;
            Data = buf;
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
