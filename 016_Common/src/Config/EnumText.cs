using System;

namespace Common
{
    /// <summary>
    /// 枚举和显示文本之间的转换
    /// </summary>
    internal static class EnumText
    {
        /// <summary>
        /// text 的反向: 显示文本为 str 的第一个值, 没有时为 def
        /// </summary>
        public static T Parse<T>(string str, Func<T, string> text, T def) where T : struct
        {
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (text(t) == str)
                {
                    return t;
                }
            }
            return def;
        }
    }
}
