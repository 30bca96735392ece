/*
 * Maps comparison kinds to operator symbols and back. Several enum aliases share one symbol, so
 * converting a symbol back gives one representative kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CompareBase
    {
        /// <summary>
        /// Members not listed here, such as GreaterEqual or LessThan, have no symbol, and Text
        /// returns their enum name.
        /// </summary>
        private static readonly Dictionary<compareType, string> _dicText = new Dictionary<compareType, string>
        {
            { compareType.LessThanOrEqual, "<=" }, { compareType.less_Or_Equal, "<=" },
            { compareType.GreaterOrEqual, ">=" }, { compareType.Greater_Equal, ">=" }, { compareType.Greater_Or_Equal, ">=" },
            { compareType.Less, "<" }, { compareType.Greater, ">" }, { compareType.Equa, "=" }, { compareType.NotEqu, "!=" },
            { compareType.abs_less, "|<|" },
        };

        /// <summary>比较方式的符号</summary>
        public static string Text(compareType t)
        {
            string s;
            return _dicText.TryGetValue(t, out s) ? s : t.ToString();
        }

        /// <summary>符号 → 比较方式, 不认识的为 Unknow</summary>
        public static compareType TextToCompareType(string text)
        {
            // The input is trimmed and null becomes an empty string. The first dictionary entry
            // with an equal symbol wins, so "<=" maps to only one of its two aliases, and
            // unmatched text gives Unknow.
            foreach (var item in _dicText)
                if (item.Value == (text ?? "").Trim()) return item.Key;
            return compareType.Unknow;
        }
        public enum compareType
        {
            LessThanOrEqual,
            GreaterOrEqual,
            Less,
            Greater,
            Equa,
            NotEqu,
            Unknow,
            abs_less,
            Greater_Equal,
            less_Or_Equal,
            Greater_Or_Equal,
            GreaterEqual,
            LessEqual,
            Equal,
            NotEqual,
            GreaterThan,
            GreatThanOrEqual,
            LessThan,
        }
        public static int AllCompareType;
    }
}
