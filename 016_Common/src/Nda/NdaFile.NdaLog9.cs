/*
 * Describes one 9-series log entry and fills only its time, data flag and log code from a
 * little-endian DF record. Every other field stays as callers set it.
 */
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// 9系列的一条日志: 设备日志(测试数据里 data_type 170~172 的DF记录)或客户端/服务器的操作日志
        /// (bts902_bts_log_h_* 表)。字节数组是定长字段: 用户名32、主机地址32、主机名64、电池编码32、设备名64、描述128。
        /// </summary>
        public struct NdaLog9
        {
            public byte btDataFlag;
            public ushort wDevId;
            public byte btDevType;
            public uint dwMidNuid;
            public uint dwUnitNuid;
            public byte btUnitID;
            public byte btPhyChlID;
            public byte btChlIDRow;
            public byte btChlIDCol;
            public byte btChlIDAuxChlIndex;
            public uint dwTestID;
            /// <summary>1970年起的本地时间, 微秒</summary>
            public ulong u64LocalTime;
            public uint dwLogCode;
            public byte[] vcUserName;
            public byte[] vcHostAddr;
            public byte[] vcHostName;
            public byte[] vcbtPrdSN;
            public byte[] vcbtDevName;
            public byte[] vcLogDesc;

            /// <summary>DF记录里序号之后的日志部分: 数据类型(1字节) + 日志码(u32)</summary>
            private const int DF_LOG_LEN = 8 + 4 + 1 + 4;

            /// <summary>
            /// 由一条日志DF记录取时间、数据类型和日志码。DF记录(小端): 时间 u64(微秒), 序号 u32(偏移8),
            /// 数据类型 u8, 日志码 u32; 原格式不在代码里, 序号的位置与 MySqlHelper9 读DF数据时一致。
            /// 记录不够长时不改动本结构。
            /// </summary>
            public void AnalysisDfData(List<byte> data)
            {
                // A record needs at least 17 bytes: 8 for time, 4 for sequence, 1 for flag and 4
                // for code. A null or shorter record returns early and leaves every field with its
                // previous value.
                if (data == null || data.Count < DF_LOG_LEN)
                {
                    return;
                }
                int idx = 0;
                // The false argument decodes little-endian, matching the record layout in the
                // method comment.
                u64LocalTime = EncodeDecodeBase.DecodeUInt64(data, ref idx, false);
                // Skips the 4-byte sequence number at offset 8, which this struct does not keep.
                // The flag is therefore read from offset 12 and the log code from bytes 13 to 16.
                idx = 12;
                btDataFlag = EncodeDecodeBase.DecodeByte(data, ref idx);
                dwLogCode = EncodeDecodeBase.DecodeUInt32(data, ref idx, false);
            }
        }
    }
}
