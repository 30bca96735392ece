using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 过站采集数据时的函数
    /// </summary>
    [Serializable]
    public class BaseInfo<T>
    {
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp { get; set; } = string.Empty;

        /// <summary>
        /// 上传时间
        /// </summary>
        public string uploadDatetime { get; set; } = string.Empty;

        /// <summary>
        /// 工厂名
        /// </summary>
        public string site { get; set; } = string.Empty;

        /// <summary>
        /// 产线名
        /// </summary>
        public string resource { get; set; } = string.Empty;

        /// <summary>
        /// 工位名
        /// </summary>
        public string ProjectName { get; set; } = string.Empty;

        /// <summary>
        /// 运行参数
        /// </summary>        
        public List<T> processesParamKV { get; set; } = new List<T>();
    }
}
