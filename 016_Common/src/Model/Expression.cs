/*
 * Converts between global variable types and their string keys. Key returns the enum member name,
 * and KeyToType trims and parses a key without regard to case, so any key made by Key converts
 * back to the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Expression
    {
        /// <summary>全局变量的键名</summary>
        public static string Key(ValueType t)
        {
            return t.ToString();
        }

        /// <summary>键名 → 全局变量</summary>
        public static ValueType KeyToType(string key)
        {
            // A null key is handled like an empty one. An empty or unknown name makes Enum.Parse
            // throw ArgumentException, while " cap " parses to CAP.
            return (ValueType)Enum.Parse(typeof(ValueType), (key ?? "").Trim(), true);
        }
        public enum ValueType
        {
            VOL,
            CUR,
            ENER,
            CHARGEENER,
            DISCHARGEENER,
            CAP,
            CHARGECAP,
            DISCHARGECAP,
            TestTime,
            POWER,
            TIME,
            MAXVOL,
            MINVOL,
            Any,
        }
        /// <summary>
        /// This is a static list, so one instance is shared by every caller and it starts empty.
        /// </summary>
        public static List<Expression.ValueType> AllUsers = new List<Expression.ValueType>();
    }
}
