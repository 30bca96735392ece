/*
 * Hashing helpers that turn a string into a hex digest. Md5 encodes with the Encoding it is given
 * and prints uppercase, while Sha always encodes as UTF-8 and prints lowercase.
 */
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
                // A null text is hashed as the empty string; MD5 yields 16 bytes, so the result is
                // always 32 characters.
                byte[] hash = md5.ComputeHash(encoding.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        public enum EncryptType
        {
            SHA1,
            SHA256,
            HmacSHA256,
        }

        /// <summary>摘要的十六进制(小写); Hmac 用 key</summary>
        public static string Sha(string text, string key, EncryptType type)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
            byte[] hash;
            // Any value other than SHA1 or SHA256 takes the default branch, which is HMAC-SHA256
            // keyed by the UTF-8 bytes of key (an empty key when key is null); key is ignored by
            // the other two branches.
            switch (type)
            {
                case EncryptType.SHA1:
                    using (SHA1 sha = SHA1.Create()) hash = sha.ComputeHash(data);
                    break;
                case EncryptType.SHA256:
                    using (SHA256 sha = SHA256.Create()) hash = sha.ComputeHash(data);
                    break;
                default:
                    using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? string.Empty))) hash = hmac.ComputeHash(data);
                    break;
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // Two lowercase hex digits per byte: 40 characters for SHA1 and 64 for SHA256 and
                // HMAC-SHA256.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
