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
    /// DCIR报表: 每个通道一张表, 每次电流切换(静置或上一工步 → 充放电工步)一行: 上一工步结束与本工步结束的电压、电流,
    /// 直流内阻 = |ΔV/ΔI| (mΩ). 当前测试(IsCurrTest)取通道的当前测试, 否则取通道带的测试ID
    /// </summary>
    public class DCIRReport : ReportWndBase
    {
        private readonly SysConfigParam _sysConfig;

        public List<Channel> ListChl { get; set; } = new List<Channel>();
        public bool IsCurrTest { get; set; }

        public DCIRReport(SysConfigParam sysConfig) : base(Resource.DCIRReport)
        {
            _sysConfig = sysConfig;
        }

        protected override string Info()
        {
            return string.Format("{0}: {1}", Resource.chl, ListChl == null ? 0 : ListChl.Count);
        }

        private static readonly string[] Head =
        {
            "Cycle", "Step", "StepType", "StartTime", "V1(V)", "I1(A)", "V2(V)", "I2(A)", "DCIR(mΩ)",
        };

        protected override string Export(string strPath)
        {
            StringBuilder err = new StringBuilder();
            IWorkbook book = new XSSFWorkbook();
            foreach (Channel chl in ListChl ?? new List<Channel>())
            {
                uint nTestID = IsCurrTest ? 0 : chl.TestID;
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
                    foreach (var r in ReportData.Resistances(ndc, ReportData.AllSteps(ndc)))
                    {
                        ReportData.Row(sheet, nRow++, r.Item1.CycleID, r.Item1.StepID, StepType.Text(r.Item1.StepTypee),
                            r.Item1.StartATime, r.Item2, r.Item3, r.Item4, r.Item5, r.Item6);
                    }
                }
            }
            if (book.NumberOfSheets == 0)
            {
                book.CreateSheet("DCIR");
            }
            ReportData.Save(book, strPath);
            return err.ToString();
        }
    }
}
