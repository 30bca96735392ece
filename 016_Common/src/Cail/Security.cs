using System.Security.Cryptography;
using System.Text;

namespace Common.Cail
{
    /// <summary>
    /// 校准上传等用的摘要
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// text 按 encoding 编码后的 MD5, 32位十六进制(大写)
        /// </summary>
        public static string Md5(string text, Encoding encoding)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(encoding.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
