using System;
using System.Security.Cryptography;
using System.Text;

namespace Common.Cail
{
    /// <summary>
    /// 校验/签名用的摘要
    /// </summary>
    public static partial class Security
    {
        /// <summary>
        /// 文本按 encoding 编码后的 MD5, 32位大写十六进制
        /// </summary>
        public static string Md5(string strText, Encoding encoding)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(encoding.GetBytes(strText ?? string.Empty));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
