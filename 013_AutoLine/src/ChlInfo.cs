/*
 * Three plain integers with no validation; each stays 0 until it is set.
 */
namespace AutoLine
{
    /// <summary>
    /// 通道位置: 设备号、层号、通道号
    /// </summary>
    public class ChlInfo
    {
        public int DevID { get; set; }
        public int Unit { get; set; }
        public int Chl { get; set; }
    }
}
