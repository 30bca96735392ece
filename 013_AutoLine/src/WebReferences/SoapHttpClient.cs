/*
 * Turns calls on derived proxies into SOAP 1.1 HTTP POSTs and maps the replies back onto data
 * classes by reflection. A derived proxy builds the body parts with Wrapped or Args, sends them
 * with Call, and unpacks the returned element with Read or Result. Write and Members serialize
 * outgoing objects recursively and honour XSpecified flags. ReadValue and ReadArray do the
 * reverse, matching child elements by local name, so namespaces on reply elements do not matter.
 * The qualified flag from the constructor decides whether argument elements carry the service
 * namespace and whether SOAPAction is filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

// 服务引用(Web Reference)代理的共用部分, 取生成代理(SoapHttpClientProtocol)的形式: Url, Timeout, Credentials,
// PreAuthenticate; 每个被调用的方法发一个 SOAP 1.1 请求(HttpWebRequest POST 到 Url), 再把回应的元素读回数据类.
// 服务的 WSDL 不在代码中: 目标命名空间取 "http://tempuri.org/", 数据类的公有字段/属性与同名元素对应.

namespace AutoLine
{
    /// <summary>
    /// Web 服务代理的基类
    /// </summary>
    public abstract class SoapHttpClient
    {
        static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Used only to detect xsi:nil in ReadValue, and only after the string, enum and primitive
        /// cases, so a nil string still comes back as its text.
        /// </summary>
        static readonly XNamespace XsiNs = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Names the method element in Call, prefixes SOAPAction, and in qualified mode also names
        /// every argument element.
        /// </summary>
        readonly XNamespace _ns = "http://tempuri.org/";

        readonly bool _qualified;

        /// <summary>
        /// 服务地址 (WSDL 中的默认地址不在代码中: 调用前由调用者设置)
        /// </summary>
        public string Url { get; set; } = string.Empty;

        /// <summary>
        /// 超时(毫秒)
        /// </summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Read only when UseDefaultCredentials is false; it may stay null.
        /// </summary>
        public ICredentials Credentials { get; set; }

        /// <summary>
        /// true: 用当前登录用户的凭据 (CredentialCache.DefaultCredentials) 代替 Credentials
        /// </summary>
        public bool UseDefaultCredentials { get; set; }

        public bool PreAuthenticate { get; set; }

        /// <param name="qualified">true: .NET(asmx) 服务, 参数元素带服务命名空间, SOAPAction 为 命名空间+方法名;
        /// false: Java 服务, 参数元素不带命名空间, SOAPAction 为空</param>
        protected SoapHttpClient(bool qualified)
        {
            _qualified = qualified;
        }

        /// <summary>
        /// 请求包装对象的各成员作为方法元素的子元素
        /// </summary>
        protected IEnumerable<XElement> Wrapped(object request)
        {
            // A null request gives no children, so the method element is sent empty.
            return request == null ? Enumerable.Empty<XElement>() : Members(request);
        }

        /// <summary>
        /// 参数按名字-值成对给出
        /// </summary>
        protected IEnumerable<XElement> Args(params object[] nameValues)
        {
            List<XElement> args = new List<XElement>();
            // Walks the array as name/value pairs. A trailing odd item is ignored, and each name
            // slot must hold a string or the cast throws. Example: Args("a", 1, "b") writes only
            // <a>1</a>, and a pair with a null value writes nothing.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                args.AddRange(Write((string)nameValues[i], nameValues[i + 1]));
            }
            return args;
        }

        /// <summary>
        /// 发送 method 的请求, 返回回应元素(SOAP Body 的第一个子元素); SOAP 故障抛出 SoapException
        /// </summary>
        protected XElement Call(string method, IEnumerable<XElement> parts)
        {
            // The xmlns:m declaration binds a prefix to the service namespace, so the method
            // element (and qualified children) serialize with the m prefix.
            XElement call = new XElement(_ns + method, new XAttribute(XNamespace.Xmlns + "m", _ns.NamespaceName), parts);
            XElement envelope = new XElement(SoapNs + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNs.NamespaceName),
                new XElement(SoapNs + "Body", call));
            // The XML declaration is prepended by hand because XElement.ToString does not emit
            // one; the bytes are UTF-8 to match the charset sent in ContentType.
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));

            // Url must be set before calling; an empty string is not a valid URI and
            // WebRequest.Create throws.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            // The header value is always wrapped in quotes. Example: qualified with method "Foo"
            // sends the namespace text followed by Foo in quotes; unqualified sends just two quote
            // marks.
            req.Headers.Add("SOAPAction", "\"" + (_qualified ? _ns.NamespaceName + method : string.Empty) + "\"");
            req.Timeout = Timeout;
            req.Credentials = UseDefaultCredentials ? CredentialCache.DefaultCredentials : Credentials;
            req.PreAuthenticate = PreAuthenticate;
            // This is the byte count of the UTF-8 data, which exceeds the character count when the
            // text is not ASCII.
            req.ContentLength = data.Length;
            using (Stream s = req.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }

            XDocument doc;
            // GetResponse throws WebException on HTTP error statuses, so a fault body arrives
            // through the catch below. Only XML-typed error bodies are parsed; any other failure
            // propagates.
            try
            {
                using (WebResponse resp = req.GetResponse())
                {
                    doc = Load(resp);
                }
            }
            catch (WebException ex) when (ex.Response != null && (ex.Response.ContentType ?? string.Empty).Contains("xml"))
            {
                // SOAP 故障以 HTTP 500 返回, 正文里是 Fault
                doc = Load(ex.Response);
            }
            // A missing root, a missing Body or an empty Body all end in the
            // InvalidOperationException below.
            XElement body = doc.Root == null ? null : doc.Root.Element(SoapNs + "Body");
            XElement first = body == null ? null : body.Elements().FirstOrDefault();
            if (first == null)
            {
                throw new InvalidOperationException(string.Format("{0}: 回应中没有 SOAP Body", method));
            }
            if (first.Name == SoapNs + "Fault")
            {
                // The message comes from an unqualified faultstring child, or is the method name
                // when that child is absent. The fault code is always reported as the SOAP Server
                // code, whatever the reply said.
                throw new SoapException((string)first.Element("faultstring") ?? method, new XmlQualifiedName("Server", SoapNs.NamespaceName));
            }
            return first;
        }

        /// <summary>
        /// 整个回应元素读成 T (回应包装类, 如 xxxResponse 的 @return)
        /// </summary>
        protected static T Read<T>(XElement response)
        {
            // Reads the response element itself, so T's members match its children; a C# property
            // written @return is named return and matches a return child.
            return (T)ReadValue(response, typeof(T));
        }

        /// <summary>
        /// 回应元素中的结果: T 为数组时为全部子元素, 否则为第一个子元素 (没有时为 null)
        /// </summary>
        protected static T Result<T>(XElement response)
        {
            // For arrays every child becomes an item; otherwise only the first child is read and
            // any others are ignored.
            if (typeof(T).IsArray)
            {
                return (T)(object)ReadArray(response.Elements().ToList(), typeof(T).GetElementType());
            }
            XElement first = response.Elements().FirstOrDefault();
            return first == null ? default(T) : (T)ReadValue(first, typeof(T));
        }

        /// <summary>
        /// The body is decoded as UTF-8, ignoring any charset in the Content-Type header (a byte
        /// order mark can still change it).
        /// </summary>
        static XDocument Load(WebResponse resp)
        {
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return XDocument.Parse(sr.ReadToEnd());
            }
        }

        /// <summary>
        /// 数据类的公有字段和属性, 按声明顺序 (xs:sequence 的顺序)
        /// </summary>
        static IEnumerable<MemberInfo> DataMembers(Type t)
        {
            // Sorting by MetadataToken fixes the order in which Members writes elements. Read-only
            // and indexed properties are excluded, so they are neither sent nor filled from
            // replies.
            return t.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>()
                .Concat(t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
                .OrderBy(m => m.MetadataToken);
        }

        static Type TypeOf(MemberInfo m)
        {
            return m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
        }

        static object Get(MemberInfo m, object o)
        {
            return m is FieldInfo ? ((FieldInfo)m).GetValue(o) : ((PropertyInfo)m).GetValue(o, null);
        }

        static void Set(MemberInfo m, object o, object v)
        {
            if (m is FieldInfo)
            {
                ((FieldInfo)m).SetValue(o, v);
            }
            else
            {
                ((PropertyInfo)m).SetValue(o, v, null);
            }
        }

        /// <summary>
        /// 对象的成员写成元素; 成员 X 的 XSpecified 为 false 时不写 X (XSpecified 本身不写)
        /// </summary>
        IEnumerable<XElement> Members(object o)
        {
            List<MemberInfo> members = DataMembers(o.GetType()).ToList();
            List<XElement> elements = new List<XElement>();
            foreach (MemberInfo m in members)
            {
                // Skips a member whose name is another member's name plus Specified, so the flag
                // itself never goes on the wire; a member merely ending in Specified with no
                // partner is written normally.
                if (m.Name.EndsWith("Specified") && members.Any(x => x.Name + "Specified" == m.Name))
                {
                    continue;
                }
                // Only a bool partner counts as a flag. Example: Count = 5 with CountSpecified =
                // false writes nothing for Count.
                MemberInfo specified = members.FirstOrDefault(x => x.Name == m.Name + "Specified" && TypeOf(x) == typeof(bool));
                if (specified != null && !(bool)Get(specified, o))
                {
                    continue;
                }
                // Write returns no element for null, one for a scalar or object, and one per item
                // for an array.
                elements.AddRange(Write(m.Name, Get(m, o)));
            }
            return elements;
        }

        IEnumerable<XElement> Write(string name, object value)
        {
            // Unqualified names carry no namespace, so Java services see bare element names.
            XName xn = _qualified ? _ns + name : (XName)name;
            if (value == null)
            {
                // Null members and arguments are left out entirely, not sent as xsi:nil.
                return Enumerable.Empty<XElement>();
            }
            if (value is string)
            {
                return new[] { new XElement(xn, value) };
            }
            if (value is bool)
            {
                // Writes lower-case xs:boolean text, whereas bool.ToString would give True or
                // False.
                return new[] { new XElement(xn, (bool)value ? "true" : "false") };
            }
            // This check must come before the IFormattable one because DateTime is also
            // IFormattable. RoundtripKind keeps the Kind: UTC gets Z, Local gets an offset,
            // Unspecified gets none.
            if (value is DateTime)
            {
                return new[] { new XElement(xn, XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)) };
            }
            if (value is IFormattable)
            {
                // 数值按不变区域性, 枚举为其名称
                return new[] { new XElement(xn, ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture)) };
            }
            // Each item goes back through Write, so null items vanish and nested arrays are
            // flattened into one run of elements.
            if (value is Array)
            {
                // 数组写成同名的重复元素
                return ((Array)value).Cast<object>().SelectMany(item => Write(name, item)).ToList();
            }
            // Any other object becomes an element whose children are its own members, recursing
            // through Members.
            return new[] { new XElement(xn, Members(value)) };
        }

        static object ReadValue(XElement e, Type t)
        {
            // Value joins all descendant text; only the scalar cases below use it.
            string text = e.Value;
            if (t == typeof(string))
            {
                return text;
            }
            if (t.IsEnum)
            {
                // Enum names match case-insensitively; an unknown name throws ArgumentException.
                return Enum.Parse(t, text.Trim(), true);
            }
            if (t == typeof(bool))
            {
                return XmlConvert.ToBoolean(text.Trim());
            }
            if (t == typeof(DateTime))
            {
                return XmlConvert.ToDateTime(text.Trim(), XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                // Parsed with the invariant culture, so the decimal point is always '.'; empty or
                // blank text throws FormatException.
                return Convert.ChangeType(text.Trim(), t, CultureInfo.InvariantCulture);
            }
            if ((string)e.Attribute(XsiNs + "nil") == "true")
            {
                return null;
            }
            // Activator.CreateInstance needs a public parameterless constructor on the data class.
            object o = Activator.CreateInstance(t);
            List<MemberInfo> members = DataMembers(t).ToList();
            foreach (MemberInfo m in members)
            {
                // Children match by local name only. A member with no matching child keeps its
                // default, so absent reference members stay null.
                List<XElement> items = e.Elements().Where(c => c.Name.LocalName == m.Name).ToList();
                if (items.Count == 0)
                {
                    continue;
                }
                Type mt = TypeOf(m);
                // Array members take every matching child through ReadArray; other members read
                // only the first match.
                Set(m, o, mt.IsArray ? ReadArray(items, mt.GetElementType()) : ReadValue(items[0], mt));
                // Receiving a value sets the bool XSpecified partner to true, so callers can tell
                // a sent zero from an absent value.
                MemberInfo specified = members.FirstOrDefault(x => x.Name == m.Name + "Specified" && TypeOf(x) == typeof(bool));
                if (specified != null)
                {
                    Set(specified, o, true);
                }
            }
            return o;
        }

        static Array ReadArray(List<XElement> items, Type elementType)
        {
            // .NET 服务把数组包在一个元素中(子元素以类型命名), Java 服务直接重复元素
            if (items.Count == 1 && items[0].HasElements
                && items[0].Elements().All(c => string.Equals(c.Name.LocalName, elementType.Name, StringComparison.OrdinalIgnoreCase)))
            {
                // Example: one channelStatusList element holding three channelStatus children
                // reads as three items when elementType is channelStatus; three bare repeated
                // elements are read as they are.
                items = items[0].Elements().ToList();
            }
            // Sized to the unwrapped count, so an empty list yields a zero-length array, not null.
            Array array = Array.CreateInstance(elementType, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                array.SetValue(ReadValue(items[i], elementType), i);
            }
            return array;
        }
    }
}
