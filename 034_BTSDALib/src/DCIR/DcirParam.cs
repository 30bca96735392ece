namespace BTSDALib.DCIR
{
    /// <summary>一次 DCIR 计算的结果: 两个取值点的电压(V)、电流(A)与直流内阻(Ω)</summary>
    public class DcirParam
    {
        public double V1;
        public double I1;
        public double V2;
        public double I2;
        /// <summary>|V1-V2| / |I1-I2|, Ω; 两点电流相同时为0</summary>
        public double DCIR;
    }
}
