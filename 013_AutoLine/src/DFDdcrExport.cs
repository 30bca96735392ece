namespace AutoLine
{
    /// <summary>
    /// DFD DCR 导出数据 (AutoLine.AllDFDdcrExport, 按工装号)
    /// (AutoLine 只有一个这种类型的字段, 没有用到它的成员)
    /// </summary>
    public class DFDdcrExport
    {
    }
}
