using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// 9系列测试启动时单元的信息(bts902_testinfo_h_* 表的 reserved1_data)。
        /// 原格式不在代码里, 这里取 bts902_unit 表的同名信息, 依次为: 单元NUID u32, 单元类型 u16,
        /// 固件版本 u16, 硬件版本 u16, 电压量程 f64, 充电电流量程 f64, 放电电流量程 f64。
        /// </summary>
        public class NdaUnitInfo9
        {
            public uint dwUnitNuid;
            public ushort wUnitType;
            public ushort wFirewareVer;
            public ushort wHardwareVer;
            public double dRangeVolt;
            public double dRangeChgCurr;
            public double dRangeDchgCurr;

            /// <summary>本结构的字节数</summary>
            public const int LEN = 4 + 2 * 3 + 8 * 3;

            /// <summary>
            /// 从 nIndex 处解出, 成功时 nIndex 移到其后; 数据不够长时返回false, 不改动 nIndex
            /// </summary>
            public bool Decode(List<byte> orgData, ref int nIndex, bool bBigEndian)
            {
                if (orgData == null || nIndex < 0 || orgData.Count - nIndex < LEN)
                {
                    return false;
                }
                int idx = nIndex;
                dwUnitNuid = EncodeDecodeBase.DecodeUInt32(orgData, ref idx, bBigEndian);
                wUnitType = EncodeDecodeBase.DecodeUInt16(orgData, ref idx, bBigEndian);
                wFirewareVer = EncodeDecodeBase.DecodeUInt16(orgData, ref idx, bBigEndian);
                wHardwareVer = EncodeDecodeBase.DecodeUInt16(orgData, ref idx, bBigEndian);
                dRangeVolt = EncodeDecodeBase.DecodeDouble(orgData, ref idx, bBigEndian);
                dRangeChgCurr = EncodeDecodeBase.DecodeDouble(orgData, ref idx, bBigEndian);
                dRangeDchgCurr = EncodeDecodeBase.DecodeDouble(orgData, ref idx, bBigEndian);
                nIndex = idx;
                return true;
            }
        }
    }
}
