using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// 一段的 KB 值: 采样(AD)和输出(DA)各一组; 整数 K 以 1/KScale 为单位,
    /// 写给下位机的校准值 = K * 原始值 / KScale + B; *_Save 是从下位机读回的值
    /// </summary>
    public class KBValue
    {
        /// <summary>整数 K 的比例: K = 1.0 写为 KScale</summary>
        public const int KScale = 1000000;

        public int lAD_K = KScale;
        public int lAD_B;
        public int lDA_K = KScale;
        public int lDA_B;
        public float fAD_K = 1;
        public float fAD_B;
        public float fDA_K = 1;
        public float fDA_B;
        public int lADHighPoint;
        public int lADLowPoint;
        public int lDAHighPoint;
        public int lDALowPoint;

        public int lAD_K_Save;
        public int lAD_B_Save;
        public int lDA_K_Save;
        public int lDA_B_Save;
    }
}
