namespace AutoLine
{
    /// <summary>
    /// 按 ndc 数据导出的信息 (AutoLine.NDCDATA)
    /// (AutoLine 只有一个这种类型的字段, 没有用到它的成员)
    /// </summary>
    public class ExportInformationndc
    {
    }
}
