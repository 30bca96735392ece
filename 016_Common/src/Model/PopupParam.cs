/*
 * Keeps one checkbox and one value for each popup parameter in two parallel lists, indexed by the
 * type enum value. The constructor fills both lists to Count entries, so looking up an index by
 * type is valid right after construction.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 弹窗保护参数(NINGDE 建工步时启动前填写): 每种参数一个勾选和一个值, 按 type 的值下标存放
    /// </summary>
    public class PopupParam
    {
        /// <summary>
        /// 参数种类; 值是 ListChecked / ListItems 的下标
        /// </summary>
        public enum type
        {
            cap_h,
            volt_l,
            current_h,
            chg_dchg_time,
            step_begin_volt_rate,
            chg_dchg_speed,
            circle_change,
            circle_dchg_change,
            temp_end,
            auxtemp_end,
            /// <summary>
            /// cap_l has index 10, and members must keep their order because each value is a list
            /// position.
            /// </summary>
            cap_l,
        }

        /// <summary>
        /// 参数个数(type 的值个数)
        /// </summary>
        public static readonly int Count = Enum.GetValues(typeof(type)).Length;

        /// <summary>
        /// This list runs parallel to ListItems, so index i refers to the same parameter in both.
        /// For example, (int)type.temp_end is 8.
        /// </summary>
        public List<bool> ListChecked = new List<bool>();
        public List<string> ListItems = new List<string>();

        public PopupParam()
        {
            for (int i = 0; i < Count; i++)
            {
                ListChecked.Add(false);
                ListItems.Add(string.Empty);
            }
        }
    }
}
