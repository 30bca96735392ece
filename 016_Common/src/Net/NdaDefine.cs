/*
 * Describes Nda records as structs whose byte arrays declare no length, so nothing in the structs
 * enforces a width. ToArray pads or cuts an array to the width a caller asks for, ToSystemTime
 * wraps SystemTime.FromString, and IsDiffXwjParal tests one bit of a function word.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Nda
{
    /// <summary>
    /// Nda(设备信息)结构定义: 版本信息、中位机/下位机序列号; 定长字节数组保持原结构的宽度
    /// </summary>
    public class NdaDefine
    {
        /// <summary>Nda操作结果</summary>
        public enum NdaOpResult : uint
        {
            /// <summary>
            /// Zero means success; this is the only value named in the enum.
            /// </summary>
            EN_NDA_SUCCESSED = 0,
        }

        /// <summary>
        /// 下位机功能字: 位31为语言(0中文,1英文), 位1表示支持跨下位机并联
        /// </summary>
        private const uint XWJ_FUNC_DIFF_XWJ_PARAL = 0x00000002;

        /// <summary>辅助下位机版本</summary>
        public struct NdaAuxXwjVer
        {
            public byte btXwjID;
            public byte[] btXwjVer;
        }

        /// <summary>版本信息</summary>
        public struct NdaVersionInfo
        {
            public byte[] btServerVer;
            public byte[] btCurServerVer;
            public byte[] btZwjVer;
            public byte[] btZwjSN;
            public byte[] btMainXwjVer;
            /// <summary>
            /// This count is a separate field; nothing here keeps it equal to auxXwjVer.Length.
            /// </summary>
            public byte btAuxXwjCount;
            public NdaAuxXwjVer[] auxXwjVer;
        }

        /// <summary>中位机序列号</summary>
        public struct NdaZwjSn
        {
            public byte[] btGuid;
            public SystemTime.SYSTEMTIME stGuidTime;
            public byte[] btSN;
            public SystemTime.SYSTEMTIME stProductionTime;
            public uint dwCnp;
            public SystemTime.SYSTEMTIME stCpnTime;
            public byte btCpnLanguate;
            public byte btCompatibility;
        }

        /// <summary>下位机序列号</summary>
        public struct NdaXwjSn
        {
            public byte btXwjID;
            public byte[] btGuid;
            public SystemTime.SYSTEMTIME stGuidTime;
            public byte[] btSN;
            public SystemTime.SYSTEMTIME stProductionTime;
            public SystemTime.SYSTEMTIME stEffectiveUseOf;
            public uint dwXwjFuncTion;
            public uint dwKbChangeCount;
            public SystemTime.SYSTEMTIME stFirstCaliTime;
            public SystemTime.SYSTEMTIME stLatestCaliTime;
            public uint dwLatestCaliSoftWareVer;
            public uint dwLatestCaliToolingVer;
            public byte[] btLatestCaliWorker;
            public uint dwCpn;
            public SystemTime.SYSTEMTIME stCpnTime;
        }

        /// <summary>
        /// 拷贝成nLen字节的定长数组: 不足补0, 多余截掉
        /// </summary>
        public static byte[] ToArray(byte[] src, int nLen)
        {
            // A negative nLen gives an empty array instead of an exception.
            byte[] buf = new byte[Math.Max(0, nLen)];
            if (src != null)
            {
                // src {1,2,3} with nLen 5 gives {1,2,3,0,0}, and with nLen 2 gives {1,2}; a null
                // src gives all zeros.
                Array.Copy(src, buf, Math.Min(src.Length, buf.Length));
            }
            return buf;
        }

        /// <summary>
        /// 日期文本转SYSTEMTIME, 解析不了时全0
        /// </summary>
        public static SystemTime.SYSTEMTIME ToSystemTime(string str)
        {
            return SystemTime.FromString(str);
        }

        /// <summary>
        /// 下位机是否支持跨下位机并联
        /// </summary>
        public static bool IsDiffXwjParal(uint nXwjFunction)
        {
            // Only bit 1 (mask 0x2) is tested: 0x80000002 gives true and 0x80000001 gives false.
            return (nXwjFunction & XWJ_FUNC_DIFF_XWJ_PARAL) != 0;
        }
    }
}
