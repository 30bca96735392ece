using System;

namespace Common
{
    /// <summary>
    /// 条码管理的参数类型(工步编辑器条码管理菜单的各项). 其调用处写作 ValueType.X, 与 System.ValueType 同名,
    /// 调用文件以 using 别名指向本类
    /// </summary>
    public static class ValueType
    {
        /// <summary>
        /// 条码管理参数类型; 代码里没有出现任何取值
        /// </summary>
        public enum BarcodeManagerParamType
        {
        }

        /// <summary>
        /// 参数类型的显示文字: 资源里有同名文字时用它, 否则用枚举名
        /// </summary>
        public static string BarcodeManagerParamToText(BarcodeManagerParamType t)
        {
            string text = Resource.Resource.ResourceManager.GetString(t.ToString(), Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? t.ToString() : text;
        }
    }
}
