/*
 * Provides DES encryption of text into Base64. It also gives two readings of local identity: the
 * IPv4 addresses for the host name, and the hardware address of one network adapter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 上传记录的加密与本机标识(本机 IP、硬件序列号)
    /// </summary>
    public static class EncryptAndDecrypt
    {
        // DES 密钥与向量(8 字节): 本产品自定(原密钥不在代码中)
        private const string DesKey = "BTSUpRec";
        private const string DesIV = "BTS-8.0-";

        /// <summary>
        /// DES(CBC, PKCS7) 加密, 返回 Base64
        /// </summary>
        public static string EncryptDES(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // The key and IV are the ASCII bytes of the two 8-character constants.
                // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Encoding.ASCII.GetBytes(DesKey), Encoding.ASCII.GetBytes(DesIV)), CryptoStreamMode.Write))
                {
                    // Null text is encrypted as an empty string.
                    byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                    cs.Write(data, 0, data.Length);
                }
                // Read only after the CryptoStream is disposed, because disposing it writes the
                // final padded block.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 本机的 IPv4 地址(不含回环)
        /// </summary>
        public static List<string> getLocalIP()
        {
            // Resolves the host name through DNS; the list may be empty.
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                .Select(a => a.ToString())
                .ToList();
        }

        /// <summary>
        /// 本机硬件序列号: 第一块在用的非回环网卡的物理地址
        /// </summary>
        public static string getDeviceSN()
        {
            // Adapters that are up sort first, and among equal ones the enumeration order is kept.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderByDescending(n => n.OperationalStatus == OperationalStatus.Up)
                .FirstOrDefault();
            // Returns hex digits without separators, or an empty string when no adapter qualifies.
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }
    }
}
