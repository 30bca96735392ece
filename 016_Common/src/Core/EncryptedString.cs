using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 日志中显示口令用: 只给出不可还原的形式, 不出现明文
    /// </summary>
    public static class EncryptedString
    {
        /// <summary>
        /// 口令的 SHA-256 摘要 (Base64); 空口令给出空串
        /// </summary>
        public static string Encryption(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
