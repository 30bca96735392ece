using System.Collections.Generic;
using System.Text;
using Common;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.Streaming;
using Resource = Common.Resource.Resource;

namespace BTS.CurrentView
{
    /// <summary>
    /// BCO报表: 每个任务(通道、测试)一张表, 记录号在 [起, 止] 内的全部记录(序号、循环、工步、时间、电压、电流、容量、能量).
    /// 表格按流式写(SXSSF), 一张表最多 xlsx 的行数
    /// </summary>
    public class BCOReport : ReportWndBase
    {
        private const int MaxRows = 1048575;
        private readonly List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>();
        private uint _nFirstID;
        private uint _nLastID = uint.MaxValue;

        public Network.Client client;
        public string SvrIP { get; set; } = string.Empty;
        /// <summary>取通道当前的测试(否则取任务的测试ID)</summary>
        public bool IsCurrTest { get; set; }

        public BCOReport() : base(Resource.BCOReport)
        {
        }

        public void SetTask(List<LgExport.TaskParam> listTask, int nFirstID, int nLastID)
        {
            _listTask.Clear();
            _listTask.AddRange(listTask);
            _nFirstID = (uint)System.Math.Max(0, nFirstID);
            _nLastID = (uint)System.Math.Max(0, nLastID);
        }

        protected override string Info()
        {
            return string.Format("{0}: {1}", Resource.chl, _listTask.Count);
        }

        private static readonly string[] Head =
        {
            "Index", "Cycle", "Step", "StepType", "TestTime(s)", "Voltage(V)", "Current(A)", "CCap(Ah)", "DCap(Ah)", "CEng(Wh)", "DEng(Wh)", "RealTime",
        };

        protected override string Export(string strPath)
        {
            StringBuilder err = new StringBuilder();
            SXSSFWorkbook book = new SXSSFWorkbook(null, 1000);
            try
            {
                foreach (LgExport.TaskParam task in _listTask)
                {
                    Channel chl = new Channel { SvrIP = SvrIP, DevType = task.DeviceType, DevID = task.DevID, UnitID = task.UnitID, ChlID = task.ChlID };
                    uint nTestID = IsCurrTest ? 0 : task.TestID;
                    string strErr;
                    using (NdcFile ndc = ReportData.OpenNdc(chl, ref nTestID, out strErr))
                    {
                        if (ndc == null)
                        {
                            err.AppendLine(strErr);
                            continue;
                        }
                        ISheet sheet = book.CreateSheet(ReportData.SheetName(book, task.Chl + "_" + nTestID));
                        ReportData.Row(sheet, 0, Head);
                        int nRow = 1;
                        uint last = System.Math.Min(_nLastID, ndc.DataCount());
                        for (uint seq = System.Math.Max(1, _nFirstID); seq <= last && nRow <= MaxRows && ndc.Seek(0, seq); seq++)
                        {
                            ReportData.Row(sheet, nRow++, seq, ndc.CycleID() + 1, ndc.StepIndex(), StepType.Text((StepType.type)ndc.StepType()),
                                ndc.TestTime() / 1000.0, ndc.Volt(), ndc.Curr(), ndc.CCap(), ndc.DCap(), ndc.CEng(), ndc.DEng(), ndc.ATime());
                        }
                        if (nRow > MaxRows)
                        {
                            err.AppendLine(string.Format("{0}: > {1}", chl.ToString(false), MaxRows));
                        }
                    }
                }
                if (book.NumberOfSheets == 0)
                {
                    book.CreateSheet("BCO");
                }
                ReportData.Save(book, strPath);
            }
            finally
            {
                book.Dispose();
            }
            return err.ToString();
        }
    }
}
