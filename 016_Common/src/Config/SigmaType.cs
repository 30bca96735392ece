namespace Common
{
    /// <summary>
    /// Sigma/Mean 导出的方式: 按测试名称、按通道、按条码
    /// </summary>
    public enum SigmaType
    {
        TestNameExport,
        ChannelExport,
        BarcodeExport,
    }
}
