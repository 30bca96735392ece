using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 一个通道一个量程的零位修正值: ZeroPointVal 为计算值, ZeroPointVal_save 为从下位机读回的值
    /// </summary>
    public class ZeroPointValue
    {
        public int ZeroPointVal;
        public int ZeroPointVal_save;
    }
}
