/*
 * Has no logic of its own; callers set and read all four values directly.
 */
namespace Common
{
    /// <summary>
    /// 测试数据里的一个辅助数据源: 种类、辅助通道号、键(Ndc.AuxKey), 自定义数据的种类(NdcDefine.NDC_DATA_TYPE)
    /// </summary>
    public class AuxDataTypeWithFlag
    {
        public AuxDataType.type AuxDataTypee { get; set; }
        public int AuxID { get; set; }
        public long AuxKey { get; set; }
        public int NdcDataType { get; set; }
    }
}
