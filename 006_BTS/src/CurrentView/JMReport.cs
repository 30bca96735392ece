using System.Collections.Generic;
using System.Text;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Resource = Common.Resource.Resource;

namespace BTS.CurrentView
{
    /// <summary>
    /// JM报表: 每个通道一张表, 每个循环一行(充放电容量、能量、时间、截止电压、库伦效率).
    /// 通道带测试ID时取该测试, 否则取当前测试
    /// </summary>
    public class JMReport : ReportWndBase
    {
        private readonly SysConfigParam _sysConfig;

        public List<Channel> ListChl { get; set; } = new List<Channel>();

        public JMReport(SysConfigParam sysConfig) : base(SysConfigParam.Text(SysConfigParam.RightMenuType.JmReport))
        {
            _sysConfig = sysConfig;
        }

        protected override string Info()
        {
            return string.Format("{0}: {1}", Resource.chl, ListChl == null ? 0 : ListChl.Count);
        }

        private static readonly string[] Head =
        {
            "Cycle", "ChgCap(Ah)", "DChgCap(Ah)", "ChgEng(Wh)", "DChgEng(Wh)", "ChgTime(s)", "DChgTime(s)", "ChgEndVolt(V)", "DChgEndVolt(V)", "Efficiency(%)",
        };

        protected override string Export(string strPath)
        {
            StringBuilder err = new StringBuilder();
            IWorkbook book = new XSSFWorkbook();
            foreach (Channel chl in ListChl ?? new List<Channel>())
            {
                uint nTestID = chl.TestID;
                string strErr;
                using (NdcFile ndc = ReportData.OpenNdc(chl, ref nTestID, out strErr))
                {
                    if (ndc == null)
                    {
                        err.AppendLine(strErr);
                        continue;
                    }
                    ISheet sheet = book.CreateSheet(ReportData.SheetName(book, string.Format("{0}-{1}-{2}_{3}", chl.DevID, chl.UnitID, chl.ChlID, nTestID)));
                    ReportData.Row(sheet, 0, Resource.chl, chl.ToString(false), "TestID", nTestID, "Barcode",
                        Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID));
                    ReportData.Row(sheet, 1, Head);
                    int nRow = 2;
                    foreach (CycleParam c in ReportData.AllSteps(ndc))
                    {
                        ReportData.Row(sheet, nRow++, c.CycleID, c.CCap, c.DCap, c.CEng, c.DEng, c.ChgTime, c.DChgTime, c.ChgEndVolt, c.DChgEndVolt,
                            c.CCap > 0 ? c.DCap / c.CCap * 100.0 : double.NaN);
                    }
                }
            }
            if (book.NumberOfSheets == 0)
            {
                book.CreateSheet("JM");
            }
            ReportData.Save(book, strPath);
            return err.ToString();
        }
    }
}
