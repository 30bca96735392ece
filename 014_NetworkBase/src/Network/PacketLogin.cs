/*
 * Encodes and decodes the terminal's login request, a one-byte-command frame whose body is the
 * client type followed by the version; the server answers with a PacketConnectResp.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 终端机登录(1字节命令 0x00)，服务器回应 PacketConnectResp(0x80)
    /// </summary>
    public class PacketLogin : Packet
    {
        public const byte CMD_LOGIN = 0x00;

        private byte _clientType;
        private ushort _version;

        public byte ClientType { get { return _clientType; } set { _clientType = value; } }
        public ushort Version { get { return _version; } set { _version = value; } }

        public PacketLogin()
        {
            CmdEx = CMD_LOGIN;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _clientType);
            EncodeValue(data, _version);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            // Decode mirrors Encode: head, client type, version, tail; a negative head or tail
            // result is returned as the error, otherwise the total bytes consumed.
            int index = DecodeHead(data);
            if (index < 0)
                return index;
            index += DecodeValue(data, index, ref _clientType);
            index += DecodeValue(data, index, ref _version);
            int result = DecodeTail(data, index);
            if (result < 0)
                return result;
            return index + result;
        }
    }
}
