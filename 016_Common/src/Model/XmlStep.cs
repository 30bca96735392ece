/*
 * Serializes objects to XML and back by reflection, and wraps that in load and save helpers for
 * step files and related fragments. ToXmlStr walks an object's public writable fields and
 * properties through WriteObject and WriteValue, turning scalars into invariant-culture text and
 * lists, arrays, dictionaries and tuples into Item children. FromXml reverses this through
 * ReadValue, ReadItem and ReadObject, driven by the declared member types. Members whose types
 * IsStorable rejects are skipped in both directions. The step file load and save wrappers catch
 * exceptions, log them and leave the message in the shared static ErrCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Common
{
    public class XmlStep
    {
        // 工步文件: 根元素 <Step>, 每个公有字段/属性一个同名子元素; 列表的元素为 <Item>, 字典的元素为 <Item><Key/><Value/></Item>;
        // 声明为 object/接口的字段带 type 特性。值按 InvariantCulture 写, 枚举写名字。

        /// <summary>最近一次加载/保存失败的原因</summary>
        public static string ErrCode = string.Empty;

        /// <summary>加载工步文件, 失败返回 null 并设 ErrCode。byteCodePath: 工步字节码目录(xml 工步文件不用)</summary>
        public Step LoadFile(string path, string byteCodePath, object reserve = null)
        {
            return LoadStepFile(path, byteCodePath);
        }

        public static Step LoadStepFile(string path, string byteCodePath = "")
        {
            try
            {
                ErrCode = string.Empty;
                var doc = new XmlDocument();
                doc.Load(path);
                // The root element's name is not checked, so any document is read as a Step, and
                // members without a matching child keep their constructor values.
                Step step = FromXml<Step>(doc.DocumentElement);
                step.StepFileName = Path.GetFileName(path);
                return step;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlStep.LoadStepFile " + path + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>保存工步文件, version 记在 ClientVersion</summary>
        public bool SaveFile(string path, Step step, string version)
        {
            return SaveStepFile(path, step, version);
        }

        public static bool SaveStepFile(string path, Step step, string version)
        {
            try
            {
                ErrCode = string.Empty;
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                // The version is stored on the caller's step before writing, so it stays changed
                // even if the write then fails.
                step.ClientVersion = version;
                File.WriteAllText(path, ToXmlStr(step, "Step"), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlStep.SaveStepFile " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>工步的 xml 文字; 带版本时写入 ClientVersion</summary>
        public string GetStepStr(Step step, string version)
        {
            // Unlike SaveStepFile, a null or empty version leaves the step's ClientVersion as it
            // was.
            if (!string.IsNullOrEmpty(version)) step.ClientVersion = version;
            return ToXmlStr(step, "Step");
        }

        /// <summary>工步的适配器实时数据映射(StepGlobalPrt.AdapterRtDf)的 xml, 没有时为空串</summary>
        public static string GetStepAdapterRtDfXmlStr(Step step)
        {
            if (step == null || step.StepGlobalPrt == null || step.StepGlobalPrt.AdapterRtDf == null) return string.Empty;
            return ToXmlStr(step.StepGlobalPrt.AdapterRtDf, "AdapterRtDf");
        }

        /// <summary>启动时存入服务器 DB(Step_Start_Xml)的工步 xml: 编辑器里建的工步没有文件, 由工步本身生成(同工步文件的格式)</summary>
        public static StepStartXmlInfo GetStepStartXmlInfo(Step step)
        {
            return new StepStartXmlInfo(step.StepFileName, ToXmlStr(step, "Step"), string.Empty);
        }

        /// <summary>GetStepAdapterRtDfXmlStr 的逆运算, 空串得到空的映射</summary>
        public static AdapterRtDf LoadStepAdapterRtDf(string xml)
        {
            // Unlike the step file loaders, parse errors here are not caught and reach the caller.
            if (string.IsNullOrWhiteSpace(xml)) return new AdapterRtDf();
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return FromXml<AdapterRtDf>(doc.DocumentElement);
        }

        internal static string ToXmlStr(object obj, string rootName)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(rootName);
            doc.AppendChild(root);
            // Reference comparison, so a cycle is caught even in classes that override Equals or
            // GetHashCode.
            WriteObject(root, obj, new HashSet<object>(ReferenceEqualityComparer.Instance));
            using (var ms = new MemoryStream())
            {
                // Indented output; the writer encodes UTF-8 without a BOM, so the decoded string
                // has no leading U+FEFF.
                using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                    doc.Save(w);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        internal static T FromXml<T>(XmlElement root) where T : class
        {
            return (T)ReadValue(root, typeof(T));
        }

        private class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }

        private static IEnumerable<MemberInfo> DataMembers(Type t)
        {
            // Static and non-public members, readonly fields, properties lacking a getter or a
            // setter, and indexers are all excluded, so only state that can be both read and set
            // back takes part.
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!f.IsInitOnly) yield return f;
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0) yield return p;
        }

        private static Type MemberType(MemberInfo m)
        {
            return m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
        }

        private static bool IsScalar(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Guid) || t == typeof(DateTime) || t == typeof(TimeSpan);
        }

        private static bool IsStorable(Type t)
        {
            if (IsScalar(t) || t == typeof(object)) return true;
            // One-dimensional only: int[] and int[][] pass, int[,] does not.
            if (t.IsArray) return t.GetArrayRank() == 1 && IsStorable(t.GetElementType());
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>))) return IsStorable(t.GetGenericArguments()[0]);
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Dictionary<,>))) return t.GetGenericArguments().All(IsStorable);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) return IsStorable(t.GetGenericArguments()[0]);
            if (t.IsGenericType && t.FullName != null && t.FullName.StartsWith("System.Tuple`")) return t.GetGenericArguments().All(IsStorable);
            // Interfaces and abstract types fail here, so a member declared as, for example,
            // IList<T> is skipped.
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsPointer || t.IsInterface || t.IsAbstract) return false;
            // Any other type must be a class in namespace Common (a nested class reports its outer
            // namespace) with a public parameterless constructor; structs and classes from other
            // namespaces are skipped silently.
            return t.IsClass && t.Namespace == "Common" && t.GetConstructor(Type.EmptyTypes) != null;
        }

        private static string ScalarToStr(object v)
        {
            if (v is Enum) return v.ToString();
            // A char is stored as its numeric code, for example 'A' as 65.
            if (v is char) return ((int)(char)v).ToString(CultureInfo.InvariantCulture);
            // R asks for the round-trip form, and the invariant culture keeps the decimal
            // separator a dot whatever the machine's locale.
            if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is DateTime) return ((DateTime)v).ToString("o", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static object StrToScalar(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t == typeof(char)) return (char)int.Parse(s, CultureInfo.InvariantCulture);
            // Enum.Parse is case-sensitive and also accepts a bare number; a name missing from the
            // enum throws.
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(Guid)) return new Guid(s);
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            // Remaining primitives and decimal go through Convert.ChangeType; empty text for a
            // number throws FormatException.
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        private static void WriteObject(XmlElement e, object obj, HashSet<object> seen)
        {
            // An object already on the current path is a cycle, and its element is left empty.
            // Removing it on exit means only ancestors are tracked, so an object shared by two
            // non-nested members is written in full at each place and reads back as two separate
            // copies.
            if (!seen.Add(obj)) return;
            foreach (MemberInfo m in DataMembers(obj.GetType()))
            {
                Type mt = MemberType(m);
                // The declared member type decides storability, not the value's runtime type.
                if (!IsStorable(mt)) continue;
                object v = m is FieldInfo ? ((FieldInfo)m).GetValue(obj) : ((PropertyInfo)m).GetValue(obj, null);
                // Null members get no element, so on load they keep whatever value the constructor
                // gave them.
                if (v == null) continue;
                XmlElement c = e.OwnerDocument.CreateElement(m.Name);
                WriteValue(c, v, mt, seen);
                e.AppendChild(c);
            }
            seen.Remove(obj);
        }

        private static void WriteValue(XmlElement e, object v, Type declared, HashSet<object> seen)
        {
            Type t = v.GetType();
            // Only values declared as object get a type attribute; a subclass instance held in a
            // member typed as its base class is written without one and reads back as the base
            // class.
            if (declared == typeof(object))
            {
                // A runtime type that is not storable leaves the element empty; the caller still
                // appends it, and reading an element with no type attribute returns its text, an
                // empty string.
                if (!IsStorable(t)) return;
                e.SetAttribute("type", t.FullName);
            }
            if (IsScalar(t)) { e.InnerText = ScalarToStr(v); return; }
            if (v is IDictionary)
            {
                Type[] ga = t.GetGenericArguments();
                foreach (DictionaryEntry kv in (IDictionary)v)
                {
                    XmlElement item = e.OwnerDocument.CreateElement("Item");
                    XmlElement k = e.OwnerDocument.CreateElement("Key");
                    WriteValue(k, kv.Key, ga[0], seen);
                    item.AppendChild(k);
                    // A null value omits <Value>, which ReadValue turns back into null.
                    if (kv.Value != null)
                    {
                        XmlElement val = e.OwnerDocument.CreateElement("Value");
                        WriteValue(val, kv.Value, ga[1], seen);
                        item.AppendChild(val);
                    }
                    e.AppendChild(item);
                }
                return;
            }
            if (v is IList)
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                foreach (object o in (IList)v)
                {
                    XmlElement item = e.OwnerDocument.CreateElement("Item");
                    // Null items keep their place with null="1", so positions line up on reading.
                    if (o != null) WriteValue(item, o, et, seen);
                    else item.SetAttribute("null", "1");
                    e.AppendChild(item);
                }
                return;
            }
            // Tuple components are written in order as Item elements and read back by position.
            if (t.FullName.StartsWith("System.Tuple`"))
            {
                Type[] ga = t.GetGenericArguments();
                for (int i = 0; i < ga.Length; i++)
                {
                    object o = t.GetProperty("Item" + (i + 1)).GetValue(v, null);
                    XmlElement item = e.OwnerDocument.CreateElement("Item");
                    if (o != null) WriteValue(item, o, ga[i], seen);
                    else item.SetAttribute("null", "1");
                    e.AppendChild(item);
                }
                return;
            }
            WriteObject(e, v, seen);
        }

        private static object ReadValue(XmlElement e, Type t)
        {
            string typeName = e.GetAttribute("type");
            if (t == typeof(object))
            {
                if (string.IsNullOrEmpty(typeName)) return e.InnerText;
                // Type.GetType with a namespace-qualified name searches the core library and the
                // calling assembly, and the second lookup searches this class's assembly; an
                // unresolvable name reads back as null rather than throwing.
                t = Type.GetType(typeName) ?? typeof(XmlStep).Assembly.GetType(typeName);
                if (t == null) return null;
            }
            Type nt = Nullable.GetUnderlyingType(t);
            // Nullable<T> is read as T; null is stored as an absent element.
            if (nt != null) t = nt;
            if (IsScalar(t)) return StrToScalar(e.InnerText, t);
            List<XmlElement> items = e.ChildNodes.OfType<XmlElement>().ToList();
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                Array arr = Array.CreateInstance(et, items.Count);
                for (int i = 0; i < items.Count; i++) arr.SetValue(ReadItem(items[i], et), i);
                return arr;
            }
            if (t.IsGenericType && t.FullName.StartsWith("System.Tuple`"))
            {
                Type[] ga = t.GetGenericArguments();
                object[] args = new object[ga.Length];
                // Components are matched by position, and a missing Item element passes null for
                // that argument.
                for (int i = 0; i < ga.Length && i < items.Count; i++) args[i] = ReadItem(items[i], ga[i]);
                return Activator.CreateInstance(t, args);
            }
            // true permits a non-public parameterless constructor; dictionaries and lists start
            // empty.
            object obj = Activator.CreateInstance(t, true);
            if (obj is IDictionary)
            {
                Type[] ga = t.GetGenericArguments();
                var dic = (IDictionary)obj;
                foreach (XmlElement item in items)
                {
                    XmlElement k = item["Key"], val = item["Value"];
                    // Each Item needs a Key child; a repeated key overwrites the earlier one, so
                    // the last wins.
                    dic[ReadValue(k, ga[0])] = val == null ? null : ReadValue(val, ga[1]);
                }
                return obj;
            }
            if (obj is IList)
            {
                Type et = t.GetGenericArguments()[0];
                var list = (IList)obj;
                foreach (XmlElement item in items) list.Add(ReadItem(item, et));
                return obj;
            }
            ReadObject(e, obj);
            return obj;
        }

        private static object ReadItem(XmlElement item, Type et)
        {
            return item.GetAttribute("null") == "1" ? null : ReadValue(item, et);
        }

        /// <summary>把元素的子元素读入已有对象的同名字段/属性</summary>
        private static void ReadObject(XmlElement e, object obj)
        {
            foreach (MemberInfo m in DataMembers(obj.GetType()))
            {
                // The indexer returns the first child with the member's name; children with no
                // matching member are ignored.
                XmlElement c = e[m.Name];
                Type mt = MemberType(m);
                // A missing child leaves the member at its current value, which lets ReadInto
                // merge into an existing object.
                if (c == null || !IsStorable(mt)) continue;
                object v = ReadValue(c, mt);
                if (m is FieldInfo) ((FieldInfo)m).SetValue(obj, v);
                else ((PropertyInfo)m).SetValue(obj, v, null);
            }
        }

        /// <summary>把 xml(根元素下)读入已有对象</summary>
        internal static void ReadInto(string xml, object obj)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // Only the root's children are read; the root name and any type attribute on it are
            // ignored, and parse errors propagate.
            ReadObject(doc.DocumentElement, obj);
        }
    }
}
