/*
 * Defines the criteria used to sort cells into grades and to match cells into groups, with tables
 * that fix column order, grade names and unit handling. CapSortTypes sets the table columns,
 * UnitTypeTable lists the criteria with a physical unit, and UnitTypeTableStr gives the unit text
 * for the two percentage criteria. Text gives each column title. The grouping window's aliases
 * share values with the sorting names, so both windows read the same table entries.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 分选(ViewSort)和配组(ViewBatteryMatch)的判据
    /// </summary>
    public class CapSort
    {
        /// <summary>
        /// 判据的品种。配组窗口用了另一套名字，别名取同一个值。
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Values run from 0 in declaration order, so CapacityChg is 0, VoltEnd 14 and
            /// FailureCapRate 15; the aliases below add no new values.
            /// </summary>
            CapacityChg,
            CapacityDchg,
            WorkTimeDchg,
            PlatCap1,
            PlatCap2,
            PlatCap3,
            PlatTime1,
            PlatTime2,
            PlatTime3,
            VoltOpen,
            VoltMid,
            CCChgTime,
            ChgdchgEfficiency,
            RecveryVolt,
            VoltEnd,
            /// <summary>容量保持率(末循环放电容量/首循环放电容量 %), 存在 SortData.StdDev</summary>
            FailureCapRate,

            // 配组(ViewBatteryMatch)用的名字
            DchgCap = CapacityDchg,
            /// <summary>
            /// Each alias equals an existing member, so ToString on an alias such as DchgCap may
            /// print CapacityDchg, and Text returns the sorting title for both names.
            /// </summary>
            DchgTime = WorkTimeDchg,
            OpenVolt = VoltOpen,
            MidVolt = VoltMid,
            EndVolt = VoltEnd,
            CcchgTime = CCChgTime,
            StdDev = FailureCapRate,
        }

        /// <summary>
        /// 表格中的判据(列的顺序)
        /// </summary>
        public static readonly List<type> CapSortTypes = new List<type>
        {
            type.CapacityChg, type.CapacityDchg, type.WorkTimeDchg, type.PlatCap1, type.PlatCap2, type.PlatCap3,
            type.PlatTime1, type.PlatTime2, type.PlatTime3, type.VoltOpen, type.VoltMid, type.CCChgTime,
            type.ChgdchgEfficiency, type.RecveryVolt, type.VoltEnd, type.FailureCapRate,
        };

        /// <summary>
        /// 档位名，下标为档位(分选范围表格的行)
        /// </summary>
        public static readonly string[] GradeTable = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T" };

        /// <summary>
        /// 有物理单位的判据(显示和输入按系统单位换算)
        /// </summary>
        public static readonly Dictionary<type, Unit.type> UnitTypeTable = new Dictionary<type, Unit.type>
        {
            { type.CapacityChg, Unit.type.Capacity }, { type.CapacityDchg, Unit.type.Capacity },
            { type.PlatCap1, Unit.type.Capacity }, { type.PlatCap2, Unit.type.Capacity }, { type.PlatCap3, Unit.type.Capacity },
            { type.WorkTimeDchg, Unit.type.Time }, { type.PlatTime1, Unit.type.Time }, { type.PlatTime2, Unit.type.Time },
            { type.PlatTime3, Unit.type.Time }, { type.CCChgTime, Unit.type.Time },
            { type.VoltOpen, Unit.type.Voltage }, { type.VoltMid, Unit.type.Voltage }, { type.RecveryVolt, Unit.type.Voltage },
            { type.VoltEnd, Unit.type.Voltage },
        };

        /// <summary>
        /// 没有物理单位的判据的单位文字
        /// </summary>
        public static readonly Dictionary<type, string> UnitTypeTableStr = new Dictionary<type, string>
        {
            { type.ChgdchgEfficiency, "%" }, { type.FailureCapRate, "%" },
        };

        /// <summary>
        /// 判据名(也是表格的列名)
        /// </summary>
        public static string Text(type t)
        {
            // Three titles come from the resource strings and the rest are fixed text.
            // ChgdchgEfficiency and FailureCapRate, the criteria missing from UnitTypeTable, are
            // exactly the keys of UnitTypeTableStr.
            switch (t)
            {
                case type.CapacityChg: return "充电容量";
                case type.CapacityDchg: return Resource.Resource.dchgCap;
                case type.WorkTimeDchg: return "放电时间";
                case type.PlatCap1: return "平台容量1";
                case type.PlatCap2: return "平台容量2";
                case type.PlatCap3: return "平台容量3";
                case type.PlatTime1: return "平台时间1";
                case type.PlatTime2: return "平台时间2";
                case type.PlatTime3: return "平台时间3";
                case type.VoltOpen: return "开路电压";
                case type.VoltMid: return "中值电压";
                case type.CCChgTime: return Resource.Resource.CCChgTime;
                case type.ChgdchgEfficiency: return Resource.Resource.chgDchgEff;
                case type.RecveryVolt: return "恢复电压";
                case type.VoltEnd: return "截止电压";
                case type.FailureCapRate: return "容量保持率";
            }
            // A value with no case falls back to its enum name; for example, (type)20 matches no
            // member and returns "20".
            return t.ToString();
        }
    }
}
