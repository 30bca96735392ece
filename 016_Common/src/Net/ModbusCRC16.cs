namespace Common
{
    /// <summary>
    /// Modbus CRC-16 (多项式 0xA001, 初值 0xFFFF)
    /// </summary>
    public static class ModbusCRC16
    {
        /// <summary>
        /// 计算 data 前 len 个字节的 CRC, 返回两个字节: [0] 低字节, [1] 高字节 (Modbus 帧中的顺序)
        /// </summary>
        public static byte[] CRC16(byte[] data, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                {
                    if ((crc & 1) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
