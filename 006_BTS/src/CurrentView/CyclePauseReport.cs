using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Resource = Common.Resource.Resource;

namespace BTS.CurrentView
{
    /// <summary>
    /// 循环工步间静置工况表: 所有通道当前测试里的静置工步, 每个一行(通道、条码、测试、循环、工步、开始时间、时长、
    /// 起止电压和压降). 第一行是软件版本和导出时间. Run 写到构造时给的文件并提示结果
    /// </summary>
    public class CyclePauseReport
    {
        private readonly List<Channel> _listChl;
        private readonly string _strFileName;
        private readonly string _strProductVer;
        private readonly SysConfigParam _sysConfig;

        public CyclePauseReport(List<Channel> listChl, string strFileName, string strProductVer, SysConfigParam sysConfig)
        {
            _listChl = listChl ?? new List<Channel>();
            _strFileName = strFileName;
            _strProductVer = strProductVer ?? string.Empty;
            _sysConfig = sysConfig;
        }

        private static readonly string[] Head =
        {
            "Channel", "Barcode", "TestID", "Cycle", "Step", "StartTime", "Time(s)", "StartVolt(V)", "EndVolt(V)", "ΔV(mV)",
        };

        /// <summary>写报表; 成功返回 true</summary>
        public bool Run()
        {
            try
            {
                IWorkbook book = new XSSFWorkbook();
                ISheet sheet = book.CreateSheet("CyclePause");
                ReportData.Row(sheet, 0, _strProductVer, DateTime.Now);
                ReportData.Row(sheet, 1, Head);
                int nRow = 2;
                foreach (Channel chl in _listChl)
                {
                    uint nTestID = 0;
                    string strErr;
                    using (NdcFile ndc = ReportData.OpenNdc(chl, ref nTestID, out strErr))
                    {
                        if (ndc == null)
                        {
                            continue;
                        }
                        string barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        foreach (CycleParam c in ReportData.AllSteps(ndc))
                        {
                            foreach (StepParam s in c.ListStep)
                            {
                                if (StepType.Text(s.StepTypee) != "静置")
                                {
                                    continue;
                                }
                                ReportData.Row(sheet, nRow++, chl.ToString(false), barcode, nTestID, s.CycleID, s.StepID, s.StartATime,
                                    s.TestTime, s.StartVolt, s.EndVolt, (s.StartVolt - s.EndVolt) * 1000.0);
                            }
                        }
                    }
                }
                ReportData.Save(book, _strFileName);
                MessageBox.Show(Resource.exportSuccess);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CyclePauseReport " + ex);
                MessageBox.Show(Resource.exportFailed + ": " + ex.Message);
                return false;
            }
        }
    }
}
