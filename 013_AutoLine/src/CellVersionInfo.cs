/*
 * Describes version reports. AllVersionInfo wraps a list of VersionInfo records, and each
 * VersionInfo carries identifying strings plus a list of ParamLimit key and balance pairs. All
 * three classes offer Clone through Common.Serializer.CloneObject. String fields default to empty
 * text and lists to empty lists.
 */
using System;
using System.Collections.Generic;

namespace AutoLine
{
    [Serializable]
    public class AllVersionInfo
    {
        /// <summary>
        /// 复制自己(深copy)
        /// </summary>
        /// <returns>new的自己(新引用)</returns>
        public AllVersionInfo Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        public AllVersionInfo()
        { }

        /// <summary>
        /// Starts as an empty list, so items is not null on a newly built instance.
        /// </summary>
        public List<VersionInfo> items { get; set; } = new List<VersionInfo>();
    }

    [Serializable]
    public class VersionInfo
    {
        /// <summary>
        /// 复制自己(深copy)
        /// </summary>
        /// <returns>new的自己(新引用)</returns>
        public VersionInfo Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        public VersionInfo()
        { }

        public string timestamp { get; set; } = string.Empty;
        public string compiledatetime { get; set; } = string.Empty;
        public string site { get; set; } = string.Empty;
        public string resource { get; set; } = string.Empty;
        public string userId { get; set; } = string.Empty;
        public string projectName { get; set; } = string.Empty;
        public string edition { get; set; } = string.Empty;
        public string upclass { get; set; } = string.Empty;
        /// <summary>客户端版本: 启动程序的生成日期 yyyy.MM.dd</summary>
        public string miniCellVersion { get; set; } = System.IO.File.GetLastWriteTime((System.Reflection.Assembly.GetEntryAssembly() ?? typeof(VersionInfo).Assembly).Location).ToString("yyyy.MM.dd", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Starts empty on each new VersionInfo and is filled with ParamLimit pairs.
        /// </summary>
        public List<ParamLimit> processesParamKV { get; set; } = new List<ParamLimit>();
    }

    [Serializable]
    public class ParamLimit
    {
        /// <summary>
        /// 复制自己(深copy)
        /// </summary>
        /// <returns>new的自己(新引用)</returns>
        public ParamLimit Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        public string paramKey { get; set; } = string.Empty;

        public string balance { get; set; } = string.Empty;

        /// <summary>
        /// This is the only constructor, so every ParamLimit needs a key and a balance when it is
        /// created; both are stored exactly as passed.
        /// </summary>
        public ParamLimit(string strParamKey, string strBalance)
        {
            this.paramKey = strParamKey;
            this.balance = strBalance;
        }
    }
}
