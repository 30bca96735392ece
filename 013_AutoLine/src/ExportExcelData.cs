namespace AutoLine
{
    /// <summary>
    /// 夹具的 XJ 导出数据行(FixtureStatus.XjExportData 的元素); 现有代码只保存该列表, 不读其字段
    /// </summary>
    public class ExportExcelData
    {
    }
}
