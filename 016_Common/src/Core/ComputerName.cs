using System;

namespace Common
{
    /// <summary>
    /// 本机计算机名：日志的主机名、TSC 电脑名、化成/电池组名称的前缀
    /// </summary>
    public static class ComputerName
    {
        /// <summary>
        /// 本机计算机名
        /// </summary>
        public static string GetName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// TSC 电脑名(树节点、TSC 文件名用)：本机计算机名
        /// </summary>
        public static string GetTSCComName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// 名称前缀用的电脑名。bCustom 且 strCustom 不空时用自定义名，否则用本机计算机名；
        /// 名称按 '-' 分段(前缀+通道-日期-序号)，所以 bKeepDash 为 false 时去掉电脑名里的 '-'
        /// </summary>
        public static string GetAtlName(bool bKeepDash = false, bool bCustom = false, string strCustom = "")
        {
            string name = (bCustom && !string.IsNullOrWhiteSpace(strCustom)) ? strCustom.Trim() : Environment.MachineName;
            if (!bKeepDash)
            {
                name = name.Replace("-", string.Empty);
            }
            return name;
        }

        /// <summary>
        /// TELLETIA 数据文件名前缀的电脑编号: 取法同 GetAtlName
        /// </summary>
        // Takes the same three arguments (bKeepDash, bCustom, strCustom) as GetAtlName
        public static string GetTelletiaComID(bool bKeepDash, bool bCustom, string strCustom)
        {
            return GetAtlName(bKeepDash, bCustom, strCustom);
        }

        /// <summary>
        /// ATL 电脑编号(如 A-1-U07-0016): 本机计算机名; bKeepDash 为 false 时去掉 '-' (用在化成名称里)
        /// </summary>
        public static string GetAtlComID(bool bKeepDash)
        {
            return GetAtlName(bKeepDash);
        }

        /// <summary>
        /// 设备(内核)编号: 电脑编号后接设备号; bKeepDash 时以 '-' 相连
        /// </summary>
        public static string GetMacID(int nDevID, bool bKeepDash)
        {
            return GetAtlComID(bKeepDash) + (bKeepDash ? "-" : string.Empty) + nDevID;
        }
    }
}
