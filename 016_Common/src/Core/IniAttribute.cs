/*
 * Loads and saves the public properties of configuration objects by reflection, choosing per
 * property by marker attribute: skip, caller callback, JSON, or plain text conversion. Loading
 * reads through a per-path cache of parsed IniDocument files. Saving only stages values in
 * ComSaveIni, whose SaveIni writes the file and calls Forget so the next load re-reads it. A
 * separate current document set by LoadAllConfigParams serves Read. Every cache access takes
 * ComSaveIni's lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// 按属性上的Ini*Attributes读写配置类:
    /// 常规(IniConventionalAttributes): 节下一个键, 键名为属性名;
    /// JSON(IniJsonSerializeAttributes): 节下一个键, 值为JSON;
    /// 特殊(IniSpecialAttributes): 交给调用方的回调;
    /// 不处理(IniNotProcessedAttributes)和没有标记的属性: 跳过.
    /// 列表按元素各存一节(名称_0, 名称_1...), 节名用 strInterval 连接后存在节 ListDic 的键(属性名)下.
    /// 保存只写入 ComSaveIni 的缓存, 由 ComSaveIni.SaveIni 写文件.
    /// </summary>
    public static class IniAttribute
    {
        /// <summary>
        /// ListDic 里节名之间的分隔
        /// </summary>
        const string strInterval = "<<#<";

        /// <summary>
        /// 已读入的文件: 路径 -> 内容
        /// </summary>
        static readonly Dictionary<string, IniDocument> _dicFile = new Dictionary<string, IniDocument>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 最近一次 LoadAllConfigParams 读入的文件, Read 从这里取值
        /// </summary>
        static IniDocument _current = new IniDocument();

        #region 读文件

        /// <summary>
        /// 读入整个文件, 之后的 Read 和 LoadIniConfig 从内存取值
        /// </summary>
        public static void LoadAllConfigParams(string path)
        {
            lock (ComSaveIni._lock)
            {
                // The cache entry for this path is refreshed too, so LoadIniConfig on the same
                // path sees the file just read.
                _current = IniDocument.Load(path);
                _dicFile[path] = _current;
            }
        }

        /// <summary>
        /// 从最近读入的文件取值, 没有时返回默认值
        /// </summary>
        public static string Read(string section, string key, string strDefault)
        {
            string value;
            lock (ComSaveIni._lock)
            {
                // Before any LoadAllConfigParams the current document is empty and every key
                // returns the default. Forget does not touch it, so saved values show here only
                // after the next LoadAllConfigParams.
                return _current.TryGetValue(section, key, out value) ? value : strDefault;
            }
        }

        /// <summary>
        /// 文件被写后, 内存里的旧内容作废
        /// </summary>
        internal static void Forget(string path)
        {
            lock (ComSaveIni._lock)
            {
                _dicFile.Remove(path);
            }
        }

        static IniDocument GetFile(string path)
        {
            lock (ComSaveIni._lock)
            {
                IniDocument doc;
                // Paths compare case-insensitively, so "A.ini" and "a.ini" share one entry. A
                // missing file is cached as an empty document until Forget or LoadAllConfigParams
                // replaces it.
                if (!_dicFile.TryGetValue(path, out doc))
                {
                    doc = IniDocument.Load(path);
                    _dicFile[path] = doc;
                }
                return doc;
            }
        }

        #endregion

        #region 加载

        /// <summary>
        /// 从文件的节中加载obj标记过的属性; obj为null时新建. 返回加载后的对象
        /// </summary>
        /// <param name="special">特殊属性的回调(对象, 属性, 文件中的原值或null, 文件路径)</param>
        public static T LoadIniConfig<T>(T obj, string path, string section, Action<T, PropertyInfo, string, string> special = null)
        {
            if (obj == null)
            {
                obj = Activator.CreateInstance<T>();
            }
            IniDocument doc = GetFile(path);
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                string strValue;
                // A null strValue means the section or key is absent; each branch treats it as
                // "leave the property as is", and the special callback receives that null.
                if (!doc.TryGetValue(section, pinfo.Name, out strValue))
                {
                    strValue = null;
                }
                // NotProcessed wins over every other marker, then Special, then JSON, then
                // Conventional; a property with none of them is left alone.
                if (pinfo.IsDefined(typeof(IniNotProcessedAttributes), true))
                {
                    continue;
                }
                if (pinfo.IsDefined(typeof(IniSpecialAttributes), true))
                {
                    special?.Invoke(obj, pinfo, strValue, path);
                }
                else if (pinfo.IsDefined(typeof(IniJsonSerializeAttributes), true))
                {
                    // Blank text or a read-only property leaves the value unchanged. Bad JSON is
                    // logged with path, section and property name and also leaves it unchanged.
                    if (!string.IsNullOrWhiteSpace(strValue) && pinfo.CanWrite)
                    {
                        try
                        {
                            pinfo.SetValue(obj, JsonConvert.DeserializeObject(strValue, pinfo.PropertyType), null);
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(string.Format("{0} [{1}] {2}: {3}", path, section, pinfo.Name, ex.Message));
                        }
                    }
                }
                else if (pinfo.IsDefined(typeof(IniConventionalAttributes), true))
                {
                    ConventionalLoadIniConfig(obj, pinfo, strValue);
                }
            }
            return obj;
        }

        /// <summary>
        /// 把文件中的文本转成属性的类型并赋值; 文本为null(文件中没有)时属性不变, 转换失败时记日志, 属性不变
        /// </summary>
        public static void ConventionalLoadIniConfig(object obj, PropertyInfo pinfo, string strValue)
        {
            if (strValue == null || !pinfo.CanWrite)
            {
                return;
            }
            try
            {
                // Example: " 12 " for an int property is trimmed and becomes 12, while "abc"
                // throws inside FromIniString and is only logged.
                pinfo.SetValue(obj, FromIniString(strValue, pinfo.PropertyType), null);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0}={1}: {2}", pinfo.Name, strValue, ex.Message));
            }
        }

        /// <summary>
        /// 列表属性的各元素节名(按保存顺序), 来自节 ListDic 的键 name
        /// </summary>
        public static List<string> GetListDicSection(string path, string name)
        {
            List<string> list = new List<string>();
            string value;
            if (GetFile(path).TryGetValue("ListDic", name, out value))
            {
                // Example: "Ch_0<<#<Ch_1<<#<" yields Ch_0 and Ch_1, since empty pieces are
                // dropped.
                foreach (string item in value.Split(new string[] { strInterval }, StringSplitOptions.RemoveEmptyEntries))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        #endregion

        #region 保存

        /// <summary>
        /// 把obj标记过的属性写入 ComSaveIni 缓存中文件的节
        /// </summary>
        /// <param name="special">特殊属性的回调(对象, 属性, 属性值, 文件路径)</param>
        public static void SaveIniConfig<T>(T obj, string path, string section, Action<T, PropertyInfo, object, string> special = null)
        {
            if (obj == null)
            {
                return;
            }
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Write-only properties and indexers are skipped because GetValue without index
                // arguments cannot read them.
                if (pinfo.IsDefined(typeof(IniNotProcessedAttributes), true) || !pinfo.CanRead || pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (pinfo.IsDefined(typeof(IniSpecialAttributes), true))
                {
                    special?.Invoke(obj, pinfo, pinfo.GetValue(obj, null), path);
                }
                else if (pinfo.IsDefined(typeof(IniJsonSerializeAttributes), true))
                {
                    // A null property is staged as the JSON text null, which loading turns back
                    // into null for reference types.
                    ComSaveIni.WriteIniToDic(path, section, pinfo.Name, JsonConvert.SerializeObject(pinfo.GetValue(obj, null)));
                }
                else if (pinfo.IsDefined(typeof(IniConventionalAttributes), true))
                {
                    ConventionalSaveIniConfig(pinfo, path, section, pinfo.GetValue(obj, null));
                }
            }
        }

        /// <summary>
        /// 属性值写成一个键(键名为属性名)
        /// </summary>
        public static void ConventionalSaveIniConfig(PropertyInfo pinfo, string path, string section, object value)
        {
            // A null value is staged as an empty string. FromIniString reads that back as null for
            // nullable and most reference types, "" for strings, false for bool and zero for
            // numbers.
            ComSaveIni.WriteIniToDic(path, section, pinfo.Name, ToIniString(value));
        }

        #endregion

        /// <summary>
        /// 属性名, 如 GetPropName&lt;A&gt;(a => a.Name) 为 "Name"
        /// </summary>
        public static string GetPropName<T>(System.Linq.Expressions.Expression<Func<T, object>> expr)
        {
            System.Linq.Expressions.Expression body = expr.Body;
            UnaryExpression unary = body as UnaryExpression;
            if (unary != null)
            {
                // A value-type property boxed to object arrives wrapped in a Convert node, as in a
                // => a.Count on an int; unwrapping reaches the member access. Fields pass as well.
                body = unary.Operand;
            }
            MemberExpression member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("not a property: " + expr);
            }
            return member.Member.Name;
        }

        #region 转换

        /// <summary>
        /// 基本类型和枚举写文本(小数点为'.'), 其他类型写JSON
        /// </summary>
        static string ToIniString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            Type t = value.GetType();
            // Enums are written by name and bool as True or False; FromIniString reads both back
            // ignoring case.
            if (value is string || t.IsEnum || value is bool)
            {
                return value.ToString();
            }
            if (value is double)
            {
                // The "R" format with invariant culture round-trips the value and always writes a
                // dot, even where the system uses a decimal comma.
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (value is float)
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (t.IsPrimitive || value is decimal)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (value is DateTime)
            {
                // Milliseconds are kept; the DateTime Kind is not written.
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            return JsonConvert.SerializeObject(value);
        }

        static object FromIniString(string str, Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return null;
                }
                t = u;
            }
            if (t == typeof(string))
            {
                // Strings are returned untrimmed; every other type is trimmed first.
                return str;
            }
            str = str.Trim();
            if (t.IsEnum)
            {
                return Enum.Parse(t, str, true);
            }
            if (t == typeof(bool))
            {
                if (str == "1") return true;
                if (str == "0" || str.Length == 0) return false;
                return bool.Parse(str);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                if (str.Length == 0)
                {
                    // Empty text gives the type's zero value, such as 0 for int.
                    return Activator.CreateInstance(t);
                }
                // Invariant culture makes "1.5" parse as 1.5 for double everywhere. "1.5" for an
                // int throws and is logged by the caller.
                return Convert.ChangeType(str, t, CultureInfo.InvariantCulture);
            }
            if (t == typeof(DateTime))
            {
                return DateTime.Parse(str, CultureInfo.InvariantCulture);
            }
            if (str.Length == 0)
            {
                return null;
            }
            // Lists, classes and any other type are read as JSON, the counterpart of ToIniString's
            // fallback.
            return JsonConvert.DeserializeObject(str, t);
        }

        #endregion
    }
}
