using System;

namespace Common.Cali
{
    /// <summary>
    /// 资产接口请求头 EncryToken: 时间戳(UTC, yyyyMMddHHmmss)加上它与本机名的 MD5, 以 '.' 分隔
    /// </summary>
    public static class Encryption
    {
        public static string GenerateToken()
        {
            string stamp = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
            return stamp + "." + Common.Cail.Security.Md5(stamp + Environment.MachineName, System.Text.Encoding.UTF8);
        }
    }
}
