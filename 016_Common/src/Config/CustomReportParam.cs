/*
 * Holds the names of the channel-info items chosen for a custom report. An empty list means
 * nothing is set, and Clone copies the list so the copies do not share it.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 自定义报表的设置: 选中导出的通道信息项
    /// </summary>
    [Serializable]
    public class CustomReportParam
    {
        public List<string> ListChlInfo { get; set; } = new List<string>();

        /// <summary>
        /// 清空为未设置
        /// </summary>
        public void Init()
        {
            ListChlInfo.Clear();
        }

        public CustomReportParam Clone()
        {
            return new CustomReportParam { ListChlInfo = new List<string>(ListChlInfo) };
        }
    }
}
