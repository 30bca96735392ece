/*
 * Builds MC protocol 3E binary request frames for word-unit batch read and write. Both public
 * methods feed Build. Build writes the body: monitoring timer, command, subcommand, 3-byte start
 * address, device code, count, then any write values. It then prefixes the fixed header and the
 * body length.
 */
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    /// <summary>
    /// 三菱 MC 协议 3E 帧 (二进制) 的请求报文: 按字批量读 (0401) / 批量写 (1401) 软元件,
    /// 网络号 0、PC 号 FF、目标模块 03FF/站 0, 监视定时器 0010 (×250ms), 多字节值均为小端
    /// </summary>
    public static class McProtocolBinary
    {
        private const ushort CmdBatchRead = 0x0401;
        private const ushort CmdBatchWrite = 0x1401;
        private const ushort MonitoringTimer = 0x0010;

        /// <summary>从 iAddress 起按字读 nCount 个软元件</summary>
        public static byte[] ReadDeviceBlock(PLCDeviceType type, int iAddress, int nCount)
        {
            return Build(CmdBatchRead, type, iAddress, nCount, null);
        }

        /// <summary>从 iAddress 起按字写 nCount 个软元件, 每个值取低 16 位</summary>
        public static byte[] WriteDeviceBlock(PLCDeviceType type, int iAddress, int nCount, int[] data)
        {
            // The check runs before anything is built, so a data array shorter than nCount throws
            // instead of producing a frame with missing words.
            if (data == null || data.Length < nCount)
            {
                throw new ArgumentException("data");
            }
            return Build(CmdBatchWrite, type, iAddress, nCount, data);
        }

        private static byte[] Build(ushort command, PLCDeviceType type, int iAddress, int nCount, int[] data)
        {
            List<byte> body = new List<byte>();
            AddUShort(body, MonitoringTimer);
            AddUShort(body, command);
            AddUShort(body, 0x0000);                      // 子命令: 按字
            // Only the low 24 bits of iAddress are sent, low byte first; for example, 0x012345
            // becomes bytes 45 23 01.
            body.Add((byte)iAddress);                     // 起始软元件号 3 字节
            body.Add((byte)(iAddress >> 8));
            body.Add((byte)(iAddress >> 16));
            body.Add((byte)type);                         // 软元件代码
            AddUShort(body, (ushort)nCount);
            for (int i = 0; data != null && i < nCount; i++)
            {
                AddUShort(body, (ushort)data[i]);
            }

            List<byte> frame = new List<byte> { 0x50, 0x00, 0x00, 0xFF, 0xFF, 0x03, 0x00 };
            // The length counts the body only, from the monitoring timer on. That is 12 bytes plus
            // 2 per written word, so any read gives 12 and writing 3 words gives 18.
            AddUShort(frame, (ushort)body.Count);          // 请求数据长: 监视定时器起到末尾
            frame.AddRange(body);
            return frame.ToArray();
        }

        private static void AddUShort(List<byte> list, ushort value)
        {
            list.Add((byte)value);
            list.Add((byte)(value >> 8));
        }
    }
}
