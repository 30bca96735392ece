/*
 * Keeps log code tables per device series, one DevLog per device-type key, in a static registry
 * that creates each entry on first request.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DevLog
    {
        // 设备日志码表(日志码 → 日志项), 按设备系列分: 普通、BTS9、Plus
        public Dictionary<uint, DevLogItem> DicLogs = new Dictionary<uint, DevLogItem>();
        public Dictionary<uint, DevLogItem> DicLogs9 = new Dictionary<uint, DevLogItem>();
        public Dictionary<uint, DevLogItem> DicLogsPlus = new Dictionary<uint, DevLogItem>();

        private static readonly Dictionary<string, DevLog> _dicInstance = new Dictionary<string, DevLog>();

        /// <summary>设备类型(任一设备类型枚举)的日志码表, 不给时为公用表</summary>
        public static DevLog GetInstance(Enum devType = null)
        {
            // The key joins the enum's full type name and its member name, so equal numbers from
            // different enums get separate tables, while aliases of one value share a table.
            string key = devType == null ? string.Empty : devType.GetType().FullName + "." + devType;
            // Locking makes lookup and insert one step, so concurrent first calls for a key share
            // one instance.
            lock (_dicInstance)
            {
                DevLog log;
                if (!_dicInstance.TryGetValue(key, out log)) _dicInstance[key] = log = new DevLog();
                return log;
            }
        }
    }
}
