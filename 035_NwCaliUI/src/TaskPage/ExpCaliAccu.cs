/*
 * Writes accuracy-check points to a CSV through the base ExpCaliData.Write. Each point becomes one
 * row with its channel, type, 1-based range, set, show and meter values, and either its error text
 * or "OK" as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Cail;
using DorveMex.BLL.Export;

namespace NwCaliUI.TaskPage
{
    /// <summary>精度检查点的导出 (自动线取 CaliAccuExportPath): 每个点的设定值、显示值、表值与判定</summary>
    public class ExpCaliAccu : ExpCaliData
    {
        public ExpCaliAccu(CaliSystemConfig configCali, ITipLog logInfo) : base(configCali, logInfo)
        {
        }

        public bool ExportCaliAccuData(List<CaliGridDate> listData, string strPath, DateTime start, DateTime end, out string strError)
        {
            string[] header = { "Channel", "Type", "Range", "SetValue", "ShowValue", "MeterValue", "Result" };
            // The range index is shifted by one to match the 1-based range numbers used elsewhere.
            var rows = listData.Select(d => new object[] { d.caliChl, CaliType.Text(CaliType.GetType(d.byCaliType)), d.nRangeIndex + 1,
                d.SetValue, d.ShowValue, d.MeterValue, d.bError ? d.strErr : "OK" });
            return Write(strPath, start, end, header, rows, out strError);
        }
    }
}
