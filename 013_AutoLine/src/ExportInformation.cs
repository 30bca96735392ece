namespace AutoLine
{
    /// <summary>
    /// 导出信息 (AutoLine.Information)
    /// (AutoLine 只有一个这种类型的字段, 没有用到它的成员)
    /// </summary>
    public class ExportInformation
    {
    }
}
