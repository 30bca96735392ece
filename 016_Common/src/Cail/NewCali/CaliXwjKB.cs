using System;

namespace Common.NewCali
{
    /// <summary>
    /// 一段的 KB 值: 采样(AD)和输出(DA)各一组
    /// </summary>
    public class CaliKBPair<T>
    {
        public T AD_K;
        public T AD_B;
        public T DA_K;
        public T DA_B;
    }

    /// <summary>
    /// 通道一个量程一段的 KB 值: 校准前(从下位机读回)、计算后的整数和浮点两种, 以及采样、输出的高低点
    /// </summary>
    public class CaliXwjKB
    {
        public CaliKBPair<int> IntBeforKB = new CaliKBPair<int>();
        public CaliKBPair<int> IntAfterKB = new CaliKBPair<int>();
        public CaliKBPair<float> FloatAfterKB = new CaliKBPair<float>();
        public int AdHighPoint;
        public int AdLowPoint;
        public int DaHighPoint;
        public int DaLowPoint;
    }
}
