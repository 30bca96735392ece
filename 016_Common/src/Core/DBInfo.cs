/*
 * Maps the table enum to database table names and keeps a per-table existence flag that callers
 * set after checking.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 数据库中的表
    /// </summary>
    public static class DBInfo
    {
        /// <summary>
        /// 表
        /// </summary>
        public enum type
        {
            /// <summary>
            /// 外部设备转换器映射表
            /// </summary>
            External_Adapter_Map,
        }

        /// <summary>
        /// 表名
        /// </summary>
        public static readonly Dictionary<type, string> dicTblName = new Dictionary<type, string>()
        {
            { type.External_Adapter_Map, "external_adapter_map" },
        };

        /// <summary>
        /// 各表是否存在; 没有查过的表为不存在
        /// </summary>
        public class ExistTbl
        {
            private readonly Dictionary<type, bool> _dicExist = new Dictionary<type, bool>();

            public bool this[type t]
            {
                get
                {
                    bool bExist;
                    // A missing entry and an entry set to false both read as false, so the indexer
                    // cannot tell "not checked" from "absent".
                    return _dicExist.TryGetValue(t, out bExist) && bExist;
                }
                set { _dicExist[t] = value; }
            }
        }
    }
}
