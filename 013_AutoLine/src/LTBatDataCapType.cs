namespace AutoLine
{
    /// <summary>
    /// LT 电芯数据类别: 容量类 (取数据提取器 LtGetBatDataFunc 时用作类别, 提取器键 101–112)
    /// </summary>
    public enum LTBatDataCapType
    {
    }
}
