/*
 * Scales a 64-bit value down by powers of ten until it fits an unsigned 32-bit integer, returning
 * the exponent alongside the reduced magnitude.
 */
namespace Common
{
    /// <summary>容量、能量按 8.2 数据库表的存法(无符号32位整数加10的幂次)换算</summary>
    public static class CapChange
    {
        /// <summary>把 value 除以10直到放得进无符号32位整数, 返回除的次数(factor); 负数取绝对值</summary>
        public static byte ChangeCapEng(ref long value)
        {
            byte factor = 0;
            if (value < 0)
            {
                value = -value;
            }
            // Example: 5,000,000,000 exceeds 4,294,967,295, so one division gives 500,000,000 and
            // a factor of 1. Digits dropped by integer division are lost.
            while (value > uint.MaxValue)
            {
                value /= 10;
                factor++;
            }
            return factor;
        }
    }
}
