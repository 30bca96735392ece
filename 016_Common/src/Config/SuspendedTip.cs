/*
 * Lists the items that can appear in the hover tip, with Text giving each value's enum name and
 * Type mapping text back through Text with non as the fallback. Only non and Unknow are declared
 * and AllType excludes both, so AllType is empty.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 悬停提示里的显示项(SysConfigParam.ListSuspendedType)
    /// </summary>
    [Serializable]
    public class SuspendedTip
    {
        public enum type
        {
            non = 0,
            Unknow = 1,
        }

        /// <summary>
        /// 可选的全部显示项
        /// </summary>
        public static readonly List<type> AllType = new List<type>((type[])Enum.GetValues(typeof(type))).FindAll(t => t != type.non && t != type.Unknow);

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向, 没有对应时为 non
        /// </summary>
        public static type Type(string str)
        {
            return EnumText.Parse<type>(str, Text, type.non);
        }
    }
}
