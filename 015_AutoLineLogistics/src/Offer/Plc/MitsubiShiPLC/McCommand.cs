using System;

namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    /// <summary>
    /// 三菱 MC 协议二进制响应报文的解析: 3E 帧头 D000 + 网络号/PC 号/模块 I/O/站号 + 数据长 + 结束代码;
    /// 4E 帧头 D400 前另有 2 字节序列号和 2 字节空. 结束代码为 0 时其后是读出的数据
    /// </summary>
    public class McCommand
    {
        private readonly McFrame _frame;

        /// <summary>响应中结束代码后的数据; 报文不完整时为空</summary>
        public byte[] Response { get; private set; } = new byte[0];

        public McCommand(McFrame frame)
        {
            _frame = frame;
        }

        /// <summary>
        /// 解析响应: 返回结束代码 (0 为正常); 报文头不对或长度不够时返回 -1
        /// </summary>
        public int SetResponse(byte[] res)
        {
            Response = new byte[0];
            int head = _frame == McFrame.MC4E ? 6 : 2;    // 帧头 (4E 含序列号和空) 的长度
            byte sub = _frame == McFrame.MC4E ? (byte)0xD4 : (byte)0xD0;
            int endCodePos = head + 7;                    // 网络号1 + PC号1 + I/O 2 + 站号1 + 数据长2
            if (res == null || res.Length < endCodePos + 2 || res[0] != sub || res[1] != 0x00)
            {
                return -1;
            }
            int dataLen = BitConverter.ToUInt16(res, head + 5);   // 结束代码起的长度
            if (dataLen < 2 || res.Length < endCodePos + dataLen)
            {
                return -1;
            }
            Response = new byte[dataLen - 2];
            Array.Copy(res, endCodePos + 2, Response, 0, Response.Length);
            return BitConverter.ToUInt16(res, endCodePos);
        }
    }
}
