/*
 * Models the software kinds and version records exchanged with an update server, and builds the
 * version text shown at the start of window titles. Two classifier methods split the kinds into
 * clients and servers, and None falls in neither. VersionPrefix picks the name, and ClientVersion
 * and ServerVersion append the date in parentheses.
 */
using System;

namespace Common
{
    /// <summary>
    /// 升级服务器上的软件类型(请求时按名字发送)
    /// </summary>
    public enum AppVersionType
    {
        /// <summary>
        /// None is 0 and falls in neither classifier; VersionPrefix gives it the fallback prefix.
        /// </summary>
        None,
        LightBTS,
        TELLETIA,
        ALDETOR,
        BTS_X64,
        Bts,
        BTSCali,
        BTSServerCS,
        BTSServerCPP,
        LightBTSServer,
    }

    /// <summary>
    /// 升级服务器返回的一个软件版本(JSON)，及版本文字的约定：名称前缀加 (yyyy.MM.dd) 日期，与窗口标题的写法一致
    /// </summary>
    public class AppVersionModel
    {
        public AppVersionType VerType { get; set; }

        public string Version { get; set; } = string.Empty;

        /// <summary>升级包在升级服务器上的地址</summary>
        public string FileUrl { get; set; } = string.Empty;

        /// <summary>升级包文件名</summary>
        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// Nullable, so a version record with no release time can leave this as null.
        /// </summary>
        public DateTime? ReleaseTime { get; set; }

        /// <summary>更新说明</summary>
        public string UpdateInfo { get; set; } = string.Empty;

        /// <summary>更新说明(英文)</summary>
        public string UpdateInfoEn { get; set; } = string.Empty;

        public static bool IsClientType(AppVersionType type)
        {
            // Six kinds count as clients; any other value, including None and the three server
            // kinds, returns false.
            switch (type)
            {
                case AppVersionType.LightBTS:
                case AppVersionType.TELLETIA:
                case AppVersionType.ALDETOR:
                case AppVersionType.BTS_X64:
                case AppVersionType.Bts:
                case AppVersionType.BTSCali:
                    return true;
            }
            return false;
        }

        public static bool IsServerType(AppVersionType type)
        {
            return type == AppVersionType.BTSServerCS || type == AppVersionType.BTSServerCPP || type == AppVersionType.LightBTSServer;
        }

        /// <summary>软件名称(窗口标题的开头)</summary>
        public static string VersionPrefix(AppVersionType type)
        {
            // Kinds without a case here, namely Bts, BTS_X64, TELLETIA, ALDETOR and None, fall
            // through to the default prefix. Both server implementations share one prefix.
            switch (type)
            {
                case AppVersionType.LightBTS:
                    return "LightBTS";
                case AppVersionType.LightBTSServer:
                    return "LightBTSServer";
                case AppVersionType.BTSCali:
                    return "BTSCali";
                case AppVersionType.BTSServerCS:
                case AppVersionType.BTSServerCPP:
                    return "BTSServer";
            }
            return "BTS";
        }

        /// <summary>客户端版本文字，如 BTS(2025.01.23)</summary>
        public static string ClientVersion(AppVersionType type, DateTime dtVersion)
        {
            // ClientVersion and ServerVersion format the same way: the date part is a four-digit
            // year, a two-digit month and a two-digit day joined by dots, and the time of day is
            // dropped.
            return string.Format("{0}({1:yyyy.MM.dd})", VersionPrefix(type), dtVersion);
        }

        /// <summary>服务器版本文字，如 BTSServer(2025.01.23)</summary>
        public static string ServerVersion(AppVersionType type, DateTime dtVersion)
        {
            return string.Format("{0}({1:yyyy.MM.dd})", VersionPrefix(type), dtVersion);
        }
    }
}
