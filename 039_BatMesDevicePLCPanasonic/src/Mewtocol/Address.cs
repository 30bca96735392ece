using System;

namespace BatMes.Device.PLC.Panasonic.Mewtocol
{
    /// <summary>
    /// 松下 PLC 的字地址, 如 "D8510" (数据寄存器 DT8510); 区: D 数据寄存器, L 链接寄存器, F 文件寄存器
    /// </summary>
    public class Address
    {
        /// <summary>地址文本: 区字母 + 十进制号</summary>
        public string AddressAscii { get; set; } = string.Empty;

        /// <summary>解析地址文本: Mewtocol 的区码(D/L/F)和寄存器号; 格式不对时抛 FormatException</summary>
        internal void Parse(out char area, out int number)
        {
            string text = (AddressAscii ?? string.Empty).Trim().ToUpperInvariant();
            if (text.StartsWith("DT"))
            {
                text = "D" + text.Substring(2);
            }
            if (text.Length < 2 || "DLF".IndexOf(text[0]) < 0 || !int.TryParse(text.Substring(1), out number) || number < 0 || number > 99999)
            {
                throw new FormatException("bad Mewtocol address: " + AddressAscii);
            }
            area = text[0];
        }

        public override string ToString()
        {
            return AddressAscii;
        }
    }
}
