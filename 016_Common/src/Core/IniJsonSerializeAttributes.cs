using System;

namespace Common
{
    /// <summary>
    /// ini配置属性 JSON: 一个键, 值为属性的JSON文本 (读写见 IniAttribute)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniJsonSerializeAttributes : Attribute
    {
    }
}
