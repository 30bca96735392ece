namespace BTS9
{
    /// <summary>
    /// 9系列命令应答里的一个通道: 单元号、物理通道号、测试ID
    /// </summary>
    public class PackHeadChl
    {
        public byte UnitID;
        public byte ChlID;
        public uint TestID;
    }
}
