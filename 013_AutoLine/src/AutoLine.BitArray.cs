namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 掩码的低 nCount 位: 结果的第 k 项为第 k 位 (从最低位数起) 是否为 1.
        /// 例: value = 0b101, nCount = 3 得到 { true, false, true }
        /// </summary>
        private static bool[] ConvertIntToBoolArray(long value, int nCount)
        {
            bool[] bits = new bool[nCount];
            for (int k = 0; k < nCount && k < 64; k++)
            {
                bits[k] = ((value >> k) & 1L) == 1L;
            }
            return bits;
        }
    }
}
