using System;

namespace Common
{
    /// <summary>
    /// ini配置属性 不处理: 不读也不写 (读写见 IniAttribute)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniNotProcessedAttributes : Attribute
    {
    }
}
