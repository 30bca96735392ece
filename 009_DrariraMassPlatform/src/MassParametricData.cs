/*
 * Serializable string key and value pair; neither property is checked or defaulted here.
 */
using System;

namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 平台下发的动态参数: 参数名与参数值
    /// </summary>
    [Serializable]
    public class MassParametricData
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
