/*
 * Export-data page. Bool properties among these names become check boxes. The rest become text
 * boxes, and text that cannot convert to its property's type, such as letters typed for a numeric
 * property, blocks confirmation.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 导出数据
    /// </summary>
    public class AutoLineConfigExportData : AutoLineConfigFieldsPage
    {
        public AutoLineConfigExportData()
            : base("导出数据",
                "ExportInterval",
                "ExportTimeInterval",
                "ExportThreadCnt",
                "ExportChlSelect",
                "IsExportdetailedData",
                "IsExportCoolData",
                "ExportCoolDataInterval",
                "NoExportDataChannel",
                "NoExportDataVoltageH",
                "EXCELExportPath",
                "MDBExportPath")
        {
        }
    }
}
