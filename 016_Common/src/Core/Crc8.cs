namespace Common
{
    /// <summary>
    /// CRC-8 校验 (多项式 x^8+x^2+x+1, 即 0x07, 初值 0): 工装/电控柜帧的校验字节
    /// </summary>
    public static class Crc8
    {
        /// <summary>data 前 nLen 个字节的 CRC-8</summary>
        public static byte DoCheckSum(byte[] data, int nLen)
        {
            byte crc = 0;
            for (int i = 0; i < nLen && i < data.Length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
                }
            }
            return crc;
        }
    }
}
