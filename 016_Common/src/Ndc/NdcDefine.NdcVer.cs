namespace Common.Ndc
{
    public static partial class NdcDefine
    {
        /// <summary>
        /// 数据文件版本. NDC1 为本代码库自己的格式(见 NdcFile); 其余为调用处出现的各版本:
        /// Ver2/Ver5 为 YCTH 设备(服务器 V15/V20), Ver11~Ver14 为 Plus 设备的格式
        /// </summary>
        public enum NdcVer : ushort
        {
            Invalid = 0,
            NDC1 = 1,
            Ver2 = 2,
            Ver5 = 5,
            Ver11 = 11,
            Ver12 = 12,
            Ver13 = 13,
            Ver14 = 14,
            VER_80 = 80,
            VER_85 = 85,
        }

        /// <summary>Plus 设备的数据文件(Ver11~Ver14): 日志带五个原始值与时区</summary>
        public static bool IsPlus(NdcVer ver)
        {
            return ver >= NdcVer.Ver11 && ver <= NdcVer.Ver14;
        }

        /// <summary>日志记录带序号(LogIndex)的版本: Plus 设备的格式; 其余版本的重复日志按序号、时间、日志码去重</summary>
        public static bool HasLogIndex(NdcVer ver)
        {
            return IsPlus(ver);
        }
    }
}
