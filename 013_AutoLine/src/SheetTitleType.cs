namespace AutoLine
{
    /// <summary>
    /// DFD DCR 导出表的列标题项(AutoLine._dfdSheetTitle 的元素); 现有代码只声明该数组, 不读其字段
    /// </summary>
    public class SheetTitleType
    {
    }
}
