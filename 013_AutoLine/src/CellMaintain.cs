/*
 * Carries one maintenance record as string fields: status, start and end times, maintainer,
 * measures, reason, line inspection, calibration and user, alongside timestamp, site and resource.
 */
using System;

namespace AutoLine
{
    [Serializable]
    public class CellMaintain
    {
        /// <summary>
        /// 复制自己(深copy)
        /// </summary>
        /// <returns>new的自己(新引用)</returns>
        public CellMaintain Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        public CellMaintain()
        { }

        /// <summary>
        /// Every field starts as an empty string, not null, so a record built with the empty
        /// constructor can be read without null checks.
        /// </summary>
        public string timestamp { get; set; } = string.Empty;
        public string site { get; set; } = string.Empty;
        public string resource { get; set; } = string.Empty;
        public string maintainStatus { get; set; } = string.Empty;
        public string maintainStrTime { get; set; } = string.Empty;
        public string maintainEndTime { get; set; } = string.Empty;
        public string maintainer { get; set; } = string.Empty;
        public string measures { get; set; } = string.Empty;
        public string reason { get; set; } = string.Empty;
        public string lineInspection { get; set; } = string.Empty;
        public string calibration { get; set; } = string.Empty;
        public string user { get; set; } = string.Empty;
    }
}
