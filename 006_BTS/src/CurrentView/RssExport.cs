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
    /// Rss/wRss 导出: 按任务(通道、测试、循环范围)写每次电流切换的内阻. Rss 取充放电工步开始后 PulseTime 秒处的点
    /// (设置 PulseTime 为0时与 wRss 相同), wRss 取工步结束处的点; 都是 |ΔV/ΔI| (mΩ), ΔV、ΔI 相对上一工步结束
    /// </summary>
    public class RssExport : ReportWndBase
    {
        /// <summary>Rss 的设置(BTS.ini [Rss])</summary>
        public class Config
        {
            /// <summary>Rss 取点: 工步开始后的秒数</summary>
            public double PulseTime { get; set; } = 10;

            public void Load()
            {
                double d;
                if (double.TryParse(IniFile.ReadDocuments("BTS.ini", "Rss", "PulseTime", "10"), out d) && d >= 0)
                {
                    PulseTime = d;
                }
            }
        }

        private readonly List<LgExport.TaskParam> _listTask = new List<LgExport.TaskParam>();
        private int _nFromCycle;
        private int _nToCycle = int.MaxValue;

        public Config SysConfig { get; } = new Config();
        public string SvrIP { get; set; } = string.Empty;
        /// <summary>对话框方式: 用任务的测试ID(0为当前测试); 否则按测试名(备注)查测试, 同导出报表(LgExportWnd)</summary>
        public bool IsShowDialog { get; set; }

        public RssExport() : base("Rss/wRss")
        {
        }

        /// <summary>要导出的任务和循环范围(含两端)</summary>
        public void SetTask(List<LgExport.TaskParam> listTask, int nFromCycle, int nToCycle)
        {
            _listTask.Clear();
            _listTask.AddRange(listTask);
            _nFromCycle = nFromCycle;
            _nToCycle = nToCycle;
        }

        protected override string Info()
        {
            return string.Format("{0}: {1}  Rss: {2}s", Resource.chl, _listTask.Count, SysConfig.PulseTime);
        }

        protected override string Export(string strPath)
        {
            StringBuilder err = new StringBuilder();
            IWorkbook book = new XSSFWorkbook();
            foreach (LgExport.TaskParam task in _listTask)
            {
                Channel chl = new Channel { SvrIP = SvrIP, DevType = task.DeviceType, DevID = task.DevID, UnitID = task.UnitID, ChlID = task.ChlID };
                uint nTestID = IsShowDialog ? task.TestID
                    : Common.MySql.GetLgTestIDByRemark(SvrIP, task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestName);
                if (!IsShowDialog && nTestID == 0)
                {
                    err.AppendLine(string.Format("{0} {1}: {2}", task.Chl, task.TestName, Resource.chlOpenNdcFailed));
                    continue;
                }
                string strErr;
                using (NdcFile ndc = ReportData.OpenNdc(chl, ref nTestID, out strErr))
                {
                    if (ndc == null)
                    {
                        err.AppendLine(strErr);
                        continue;
                    }
                    List<CycleParam> cycles = ReportData.AllSteps(ndc).FindAll(c => c.CycleID >= _nFromCycle && c.CycleID <= (uint)_nToCycle);
                    var rss = ReportData.Resistances(ndc, cycles, SysConfig.PulseTime);
                    var wrss = ReportData.Resistances(ndc, cycles);
                    string name = string.IsNullOrWhiteSpace(task.TestName) ? task.Chl + "_" + nTestID : task.TestName + "_" + task.Chl;
                    ISheet sheet = book.CreateSheet(ReportData.SheetName(book, name));
                    ReportData.Row(sheet, 0, "Cycle", "Step", "StepType", "StartTime", "Rss(mΩ)", "wRss(mΩ)");
                    for (int i = 0; i < wrss.Count; i++)
                    {
                        StepParam step = wrss[i].Item1;
                        var r = rss.Find(t => t.Item1 == step);
                        ReportData.Row(sheet, i + 1, step.CycleID, step.StepID, StepType.Text(step.StepTypee), step.StartATime,
                            r == null ? double.NaN : r.Item6, wrss[i].Item6);
                    }
                }
            }
            if (book.NumberOfSheets == 0)
            {
                book.CreateSheet("Rss");
            }
            ReportData.Save(book, strPath);
            return err.ToString();
        }
    }
}
