/*
 * Splits a string into groups of nGroup characters joined by strSeparator; for example ("ABCDE",
 * 2, "-") gives "AB-CD-E". Null or empty text, or an nGroup of 0 or less, comes back unchanged.
 */
using System.Text;

namespace BatMes.Device
{
    /// <summary>
    /// 设备数据的小工具
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 每 nGroup 个字符之间插入 strSeparator, 例如 ("A1B2C3", 2, " ") 得到 "A1 B2 C3"
        /// </summary>
        public static string InsertFormat(string strValue, int nGroup, string strSeparator)
        {
            if (string.IsNullOrEmpty(strValue) || nGroup <= 0)
            {
                return strValue;
            }
            // A null separator adds nothing between the groups.
            StringBuilder sb = new StringBuilder(strValue.Length + strValue.Length / nGroup * (strSeparator ?? "").Length);
            for (int i = 0; i < strValue.Length; i++)
            {
                if (i > 0 && i % nGroup == 0)
                {
                    sb.Append(strSeparator);
                }
                sb.Append(strValue[i]);
            }
            return sb.ToString();
        }
    }
}
