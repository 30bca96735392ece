using System;

namespace Common
{
    /// <summary>
    /// ini配置属性 特殊: 交给类自己的 LoadSpecial / SaveSpecial 处理 (读写见 IniAttribute)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniSpecialAttributes : Attribute
    {
    }
}
