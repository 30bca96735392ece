/*
 * Holds one channel-status record as text fields (timestamp, site, resource, PLC address and PLC
 * value), each starting empty; Clone passes the whole object to Common.Serializer.CloneObject and
 * returns its result.
 */
using System;

namespace AutoLine
{
    /// <summary>
    /// 获取产线的通道状态传给MES
    /// </summary>
    [Serializable]
    public class CellChlStatus
    {
        /// <summary>
        /// 复制自己(深copy)
        /// </summary>
        /// <returns>new的自己(新引用)</returns>
        public CellChlStatus Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        public CellChlStatus()
        { }

        public string timestamp { get; set; } = string.Empty;
        public string site { get; set; } = string.Empty;
        public string resource { get; set; } = string.Empty;
        public string plcAddress { get; set; } = string.Empty;
        public string plcValue { get; set; } = string.Empty;
    }
}
