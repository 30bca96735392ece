namespace Common.Ndc
{
    /// <summary>
    /// NDC 数据文件的定义(其余定义由用到它们的部分添加)
    /// </summary>
    public static partial class NdcDefine
    {
        /// <summary>
        /// 辅助通道数据的种类：0 为普通辅助数据；自定义数据按槽位编号，第 i 个(从 0 数)自定义数据为 i+1，
        /// 第 j 个带单位的自定义数据为 j+13(紧接 12 个自定义数据之后)
        /// </summary>
        public enum NDC_DATA_TYPE
        {
            NDC_DATA_TYPE_Aux = 0,
            NDC_DATA_TYPE_Custom = 1,
            NDC_DATA_TYPE_CustomD = 13,
        }
    }
}
