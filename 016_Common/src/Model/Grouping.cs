using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Grouping
    {
        /// <summary>全部 DBC 信号个数</summary>
        public static int GetAllDbcSignalCount(List<DBC> listDbc)
        {
            return listDbc == null ? 0 : listDbc.Sum(d => d.GetAllCount());
        }

        /// <summary>DBC 信号、SMBUS 信号与自定义变量的总数</summary>
        public static int GetAllSignalAndVarCount(List<DBC> listDbc, SMBUS smbus, Grouping group)
        {
            return GetAllDbcSignalCount(listDbc) + (smbus == null ? 0 : smbus.GetAllCount()) + (group == null ? 0 : group.ListCusGroup.Count);
        }
        public List<CustomVar> ListCusGroup = new List<CustomVar>();
        public static bool QueryDecodeDbcSmbus(List<DBC> p0, SMBUS p1) { return default(bool); } // TODO: behaviour not shown by the callers
        public static List<string> GetAllIfStr(List<DBC> p0, SMBUS p1, Grouping p2) { return default(List<string>); } // TODO: behaviour not shown by the callers
        public void SetJoinSignalInfo(object p0, List<DBC> p1, SMBUS p2, object p3) { } // TODO: behaviour not shown by the callers
        public void SetSignalListCustomVar(List<DBC> p0, SMBUS p1, bool p2) { } // TODO: behaviour not shown by the callers
    }
}
