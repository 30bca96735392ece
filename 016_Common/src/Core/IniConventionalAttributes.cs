using System;

namespace Common
{
    /// <summary>
    /// ini配置属性 常规: 一个键, 键名为属性名, 值为属性的文本(基本类型、枚举)或JSON(其他类型) (读写见 IniAttribute)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class IniConventionalAttributes : Attribute
    {
    }
}
