/*
 * Copies or converts one test data file on a background thread. RunSaveAs finds the channel's data
 * file through NdcSource, while RunExport takes FilePathName as given. Both hand the file to
 * CopyFile, a raw byte copy, or to WriteExcel, one sheet row per record, depending on SaveAsExcel.
 * Start refuses a second run while the worker is alive and resets the stop flag, error text and
 * progress first. Status, progress and SaveAsErrCode are written on the worker thread and
 * announced by events raised on that same thread. StopSaveAs and Dispose only set a volatile flag
 * that the copy and record loops poll.
 */
using System;
using System.IO;
using System.Threading;
using Common;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BTSDALib
{
    /// <summary>
    /// 一个通道(或一个数据文件)的另存为/导出: 从服务器数据库找到测试的数据文件(ndc),
    /// 另存为 .ndax(数据文件原样) 或导出为 .xlsx(每条记录一行). 在后台线程里运行,
    /// 通过 ResetStatus/ResetProgress/DownloadNdcSuccess 报告状态和进度.
    /// </summary>
    public partial class BTSData : IDisposable
    {
        /// <summary>
        /// 另存为状态. 通道另存为(StartSaveAsThrad)走 Idle-Downloading-FinishOk/FinishFaild/Stop,
        /// 文件导出(StartExportThread)以 SUCCEED/ERROR/UNKNOW(不是数据文件) 结束
        /// </summary>
        public enum SaveAsStatus
        {
            NA,
            Idle,
            Downloading,
            FinishOk,
            FinishFaild,
            Stop,
            SUCCEED,
            ERROR,
            UNKNOW,
        }

        /// <summary>
        /// 另存为条件
        /// </summary>
        public class LoadCnd
        {
            /// <summary>
            /// 目标文件; 空时用 BTSData.SaveAsPath
            /// </summary>
            public string SaveAsPath { get; set; } = string.Empty;
        }

        /// <summary>
        /// Used only as the worker thread's Name, which makes the thread easy to tell apart when
        /// several BTSData instances run at once.
        /// </summary>
        private readonly string _title;
        private Thread _thread;
        /// <summary>
        /// Set from the caller's thread and read by the worker between chunks and records; volatile
        /// makes the worker see the change without a lock.
        /// </summary>
        private volatile bool _stop;

        public BTSData(string strTitle)
        {
            _title = strTitle;
        }

        public SysConfigParam SysConfig { get; set; }
        public string ClientVersion { get; set; } = string.Empty;
        /// <summary>
        /// 目标文件路径
        /// </summary>
        public string SaveAsPath { get; set; } = string.Empty;
        /// <summary>
        /// true: 导出为 xlsx; false: 另存为数据文件(.ndax)
        /// </summary>
        public bool SaveAsExcel { get; set; }
        public SystemDA.ExportType ExportType { get; set; }
        /// <summary>
        /// 文件导出(StartExportThread)的源数据文件
        /// </summary>
        public string FilePathName { get; set; } = string.Empty;
        /// <summary>
        /// 通道另存为的通道(TestID 为0时取当前测试)
        /// </summary>
        public Channel Chl { get; set; }

        /// <summary>
        /// Written only by SetStatus on the worker thread; a new run overwrites it with Downloading
        /// before any work starts.
        /// </summary>
        private SaveAsStatus _status = SaveAsStatus.Idle;
        public SaveAsStatus SaveAsStatuss { get { return _status; } }
        /// <summary>
        /// 进度 0..100
        /// </summary>
        public int SaveAsProgress { get; private set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        public string SaveAsErrCode { get; private set; } = string.Empty;

        public event EventHandler ResetStatus;
        public event EventHandler ResetProgress;
        /// <summary>
        /// 文件写成功后
        /// </summary>
        public event EventHandler DownloadNdcSuccess;

        /// <summary>
        /// 按 SysConfig 的语言设置调用线程的界面语言(另存为线程开始时也设置)
        /// </summary>
        public void RefreshLanguage()
        {
            if (SysConfig != null)
            {
                Common.BTS.RefreshLanguage(SysConfig.Language);
            }
        }

        /// <summary>
        /// 开始通道另存为(后台线程); 正在运行时不再开始
        /// </summary>
        public void StartSaveAsThrad(LoadCnd cnd)
        {
            // A blank or null condition leaves the SaveAsPath property as it was, so the caller
            // may set the property directly and pass null.
            if (cnd != null && !string.IsNullOrWhiteSpace(cnd.SaveAsPath))
            {
                SaveAsPath = cnd.SaveAsPath;
            }
            Start(RunSaveAs);
        }

        /// <summary>
        /// 开始把 FilePathName 导出到 SaveAsPath(后台线程)
        /// </summary>
        public void StartExportThread()
        {
            Start(RunExport);
        }

        /// <summary>
        /// 停止另存为; 线程在下一块数据前结束, 状态为 Stop
        /// </summary>
        public void StopSaveAs()
        {
            // The worker only checks this between blocks. A copy therefore stops within one 64 KB
            // block, and a spreadsheet export stops before its next record.
            _stop = true;
        }

        public void Dispose()
        {
            // Clearing the events after raising the stop flag lets a still-running worker finish
            // without calling back into handlers that may already be gone.
            _stop = true;
            ResetStatus = null;
            ResetProgress = null;
            DownloadNdcSuccess = null;
        }

        private void Start(ThreadStart run)
        {
            // A call made while a run is in progress is silently ignored, and the running job
            // keeps its own settings.
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            _stop = false;
            SaveAsErrCode = string.Empty;
            // Progress goes back to 0 here, on the caller's thread, so the first block of the new
            // run reports again even if the last run ended at the same value.
            SetProgress(0);
            _thread = new Thread(run) { IsBackground = true, Name = _title };
            _thread.Start();
        }

        private void RunSaveAs()
        {
            RefreshLanguage();
            SetStatus(SaveAsStatus.Downloading);
            try
            {
                if (Chl == null)
                {
                    Fail(SaveAsStatus.FinishFaild, "没有通道");
                    return;
                }
                uint nTestID = Chl.TestID;
                string strErr;
                // nTestID is passed by ref because NdcSource may replace it with the resolved
                // test, for example when the channel's TestID is 0.
                string strSrc = NdcSource.GetNdcPath(Chl, ref nTestID, out strErr);
                if (string.IsNullOrWhiteSpace(strSrc))
                {
                    Fail(SaveAsStatus.FinishFaild, strErr);
                    return;
                }
                bool bOk = SaveAsExcel ? WriteExcel(strSrc, SaveAsPath) : CopyFile(strSrc, SaveAsPath);
                // The stop flag is checked before the result because CopyFile and WriteExcel both
                // return false when stopped; without this order a user stop would be reported as
                // FinishFaild.
                if (_stop)
                {
                    SetStatus(SaveAsStatus.Stop);
                }
                else if (bOk)
                {
                    Finish(SaveAsStatus.FinishOk);
                }
                else
                {
                    // No error text is set here, so SaveAsErrCode keeps whatever CopyFile or
                    // WriteExcel wrote, for example the file not being accessible.
                    SetStatus(SaveAsStatus.FinishFaild);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("BTSData.RunSaveAs {0} {1}", SaveAsPath, ex));
                Fail(SaveAsStatus.FinishFaild, ex.Message);
            }
        }

        private void RunExport()
        {
            RefreshLanguage();
            SetStatus(SaveAsStatus.Downloading);
            try
            {
                if (!File.Exists(FilePathName))
                {
                    Fail(SaveAsStatus.ERROR, string.Format("文件{0}不存在", FilePathName));
                    return;
                }
                bool bOk = SaveAsExcel ? WriteExcel(FilePathName, SaveAsPath) : CopyFile(FilePathName, SaveAsPath);
                if (bOk)
                {
                    Finish(SaveAsStatus.SUCCEED);
                }
                else
                {
                    // 源文件打不开成数据文件
                    SetStatus(_stop ? SaveAsStatus.ERROR : SaveAsStatus.UNKNOW);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("BTSData.RunExport {0} {1}", FilePathName, ex));
                Fail(SaveAsStatus.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// 数据文件原样复制到目标, 按块报告进度
        /// </summary>
        private bool CopyFile(string strSrc, string strDest)
        {
            if (!File.Exists(strSrc))
            {
                SaveAsErrCode = string.Format("数据文件{0}不可访问", strSrc);
                return false;
            }
            CreateDir(strDest);
            // The copy is written next to the target and renamed only once complete. A stopped or
            // failed copy therefore never replaces an existing target file with a partial one.
            string strTemp = strDest + ".tmp";
            using (FileStream src = new FileStream(strSrc, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream dest = new FileStream(strTemp, FileMode.Create, FileAccess.Write))
            {
                byte[] buf = new byte[64 * 1024];
                // Math.Max keeps the divisor at least 1 for an empty source. The loop then never
                // runs and Finish later sets progress to 100.
                long total = Math.Max(1, src.Length);
                int n;
                while ((n = src.Read(buf, 0, buf.Length)) > 0)
                {
                    // The check comes after a block is read but before it is written, so the last
                    // block read on a stop is dropped.
                    if (_stop)
                    {
                        break;
                    }
                    dest.Write(buf, 0, n);
                    // Percent of bytes written so far. For a 200 KB source, the first 64 KB block
                    // gives 65536*100/204800 = 32.
                    SetProgress((int)(dest.Length * 100 / total));
                }
            }
            if (_stop)
            {
                File.Delete(strTemp);
                return false;
            }
            // File.Move does not overwrite, so any earlier target is deleted first.
            if (File.Exists(strDest))
            {
                File.Delete(strDest);
            }
            File.Move(strTemp, strDest);
            return true;
        }

        /// <summary>
        /// 数据文件的每条记录写成 xlsx 的一行
        /// </summary>
        private bool WriteExcel(string strSrc, string strDest)
        {
            // OpenFile(true) failing is the only way this method reports that the source is not a
            // data file. Its other errors, such as a write failure, surface as exceptions to the
            // caller.
            using (NdcFile ndc = new NdcFile { FilePathMain = strSrc })
            {
                if (!ndc.OpenFile(true))
                {
                    SaveAsErrCode = string.Format("{0}不是数据文件", strSrc);
                    return false;
                }
                CreateDir(strDest);
                IWorkbook book = new XSSFWorkbook();
                ISheet sheet = book.CreateSheet("Record");
                // The stop check is passed as a lambda so WriteRecords, which is static and shared
                // with the backup code, can poll this instance's flag.
                WriteRecords(ndc, sheet, SetProgress, () => _stop);
                // A stopped export returns before the workbook is written, so no target file is
                // created or replaced.
                if (_stop)
                {
                    return false;
                }
                // Statistics are added only after all records are written, and the whole workbook
                // stays in memory until book.Write runs.
                WriteStatistics(ndc, book, ExportType);
                // The target is opened with FileMode.Create directly, with no temporary file, so
                // it replaces any existing file of that name.
                using (FileStream fs = new FileStream(strDest, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return true;
            }
        }

        /// <summary>
        /// The column order here must match the CreateCell indexes 0..11 in WriteRecords.
        /// </summary>
        private static readonly string[] RecordHead =
        {
            "SeqID", "Cycle", "Step", "StepType", "Time(s)", "Voltage(V)", "Current(A)",
            "ChgCap(Ah)", "DchgCap(Ah)", "ChgEng(Wh)", "DchgEng(Wh)", "Date",
        };

        /// <summary>
        /// 表头一行, 之后每条主数据记录一行; progress 得到 0..100, bStop 为 true 时停下
        /// </summary>
        internal static void WriteRecords(NdcFile ndc, ISheet sheet, Action<int> progress, Func<bool> bStop)
        {
            IRow head = sheet.CreateRow(0);
            for (int i = 0; i < RecordHead.Length; i++)
            {
                head.CreateCell(i).SetCellValue(RecordHead[i]);
            }
            // Records are numbered from 1, so sheet row seq holds record seq and row 0 stays free
            // for the header.
            uint nCount = ndc.DataCount();
            for (uint seq = 1; seq <= nCount; seq++)
            {
                // A stop returns at once, while a failed Seek breaks out. In both cases the rows
                // already written stay in the sheet.
                if (bStop != null && bStop())
                {
                    return;
                }
                if (!ndc.Seek(0, seq))
                {
                    break;
                }
                IRow row = sheet.CreateRow((int)seq);
                row.CreateCell(0).SetCellValue(ndc.SeqID(true));
                row.CreateCell(1).SetCellValue(ndc.CycleID());
                row.CreateCell(2).SetCellValue(ndc.StepIndex());
                row.CreateCell(3).SetCellValue(ndc.StepType());
                // TestTime is divided by 1000 to fill the header's seconds column. For example,
                // 90500 becomes 90.5.
                row.CreateCell(4).SetCellValue(ndc.TestTime() / 1000.0);
                row.CreateCell(5).SetCellValue(ndc.Volt());
                row.CreateCell(6).SetCellValue(ndc.Curr());
                row.CreateCell(7).SetCellValue(ndc.CCap());
                row.CreateCell(8).SetCellValue(ndc.DCap());
                row.CreateCell(9).SetCellValue(ndc.CEng());
                row.CreateCell(10).SetCellValue(ndc.DEng());
                row.CreateCell(11).SetCellValue(ndc.ATime().ToString("yyyy-MM-dd HH:mm:ss"));
                if (progress != null)
                {
                    // An empty file never enters the loop, so nCount is never 0 here. For 400
                    // records, record 100 reports 25.
                    progress((int)(seq * 100 / nCount));
                }
            }
        }

        private static void CreateDir(string strPath)
        {
            string dir = Path.GetDirectoryName(strPath);
            // A bare file name has no directory part, and the empty result skips creation.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        private void Fail(SaveAsStatus status, string strErr)
        {
            // The error text is set before the status event, so a ResetStatus handler can already
            // read the reason.
            SaveAsErrCode = strErr;
            LogFile.LogErr(string.Format("另存为{0}失败:{1}", SaveAsPath, strErr));
            SetStatus(status);
        }

        private void Finish(SaveAsStatus status)
        {
            // Progress is forced to 100 before the status changes, so handlers never see a
            // finished status with a partial bar.
            SetProgress(100);
            SetStatus(status);
            DownloadNdcSuccess?.Invoke(this, EventArgs.Empty);
        }

        private void SetStatus(SaveAsStatus status)
        {
            _status = status;
            ResetStatus?.Invoke(this, EventArgs.Empty);
        }

        private void SetProgress(int nProgress)
        {
            // Repeated equal values are dropped, so a large copy raises at most about 100 progress
            // events instead of one per block.
            if (nProgress == SaveAsProgress)
            {
                return;
            }
            SaveAsProgress = nProgress;
            ResetProgress?.Invoke(this, EventArgs.Empty);
        }
    }
}
