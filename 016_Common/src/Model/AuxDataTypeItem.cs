/*
 * A plain record of one auxiliary source, filled by GetAllAuxDataType and read by Text.
 */
namespace Common
{
    /// <summary>数据文件里的一个辅助数据源: 种类、辅助通道号、键(Ndc.AuxKey)</summary>
    public class AuxDataTypeItem
    {
        public AuxDataType.type AuxDataTypee { get; set; }
        public int AuxID { get; set; }
        public long AuxKey { get; set; }
    }
}
