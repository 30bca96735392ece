namespace AutoLine
{
    /// <summary>
    /// LT 电芯数据类别: 化成类 (取数据提取器 LtGetBatDataFunc 时用作类别, 提取器键 1–8)
    /// </summary>
    public enum LTBatDataFormationType
    {
    }
}
