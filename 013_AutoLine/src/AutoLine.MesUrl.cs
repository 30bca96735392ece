/*
 * Builds an MES URL by joining a trimmed prefix and the interface name of a URL type with exactly
 * one slash.
 */
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 前缀方式的 MES 地址: 前缀 + "/" + 接口名 (MesUrlTypeText); 前缀末尾的 "/" 不重复
        /// </summary>
        public static string PrefixCompletion(string strPrefix, SystemSet.StartMode startMode, MesUrlType t)
        {
            string name = MesUrlTypeText(t);
            string prefix = (strPrefix ?? string.Empty).Trim().TrimEnd('/');
            if (string.IsNullOrEmpty(name))
            {
                return prefix;
            }
            return prefix + "/" + name;
        }
    }
}
