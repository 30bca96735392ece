/*
 * Copies one channel's test data file, found on the server side through the database, into a local
 * .nda file in 64 KiB chunks, then can export its records to an .xlsx sheet. A UI thread calls
 * OnStopDownload, OnContinueDownload and ReDownload to change the status, while a worker thread
 * calls Download, which only acts on a queued task. Pausing works through the volatile stop flag,
 * which the worker reads between chunks. ExistSize and NdaPath are kept across a pause, so the
 * next Download appends to the file instead of starting over. Every status change raises
 * ResetStatus on the thread that made the change.
 */
using System;
using System.IO;
using System.Threading;
using Common;
using Common.Ndc;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Download
{
    /// <summary>
    /// 一个通道测试数据的下载任务: 从服务器数据库找到测试的数据文件(ndc), 分块下载为本地 .nda
    /// (可暂停, 继续时从已下载的位置接着下), 要求时再导出为 .xlsx. Download() 在下载窗口的工作线程里运行.
    /// </summary>
    public class DownloadTaskItem : IDisposable
    {
        /// <summary>
        /// 任务进行到哪一步
        /// </summary>
        public enum Progress
        {
            radNone,
            radStarted,
            radExtracting,
            radSuccess,
        }

        /// <summary>
        /// 失败原因
        /// </summary>
        public enum ErrorCode
        {
            None,
            NoTestData,
            FileNotFound,
            FileError,
            ExportError,
        }

        public string SvrIP { get; set; } = string.Empty;
        public DevType.type DeviceType { get; set; }
        public int DevID { get; set; }
        public int UnitID { get; set; }
        public int ChlID { get; set; }
        /// <summary>
        /// 0: 当前测试
        /// </summary>
        public uint TestID { get; set; }
        public bool OpenWhenFinished { get; set; }
        public SysConfigParam.Language_Tpye Language { get; set; }
        public string DevRemark { get; set; } = string.Empty;
        /// <summary>
        /// 保存目录; 空时为配置目录下的 Download
        /// </summary>
        public string FileDirectory { get; set; } = string.Empty;
        /// <summary>
        /// 文件名(不含扩展名); 空时按通道生成
        /// </summary>
        public string CustomFileName { get; set; } = string.Empty;
        /// <summary>
        /// 下载后导出为 xlsx
        /// </summary>
        public bool ExportExcel { get; set; }
        public bool IsSaveAs { get; set; }
        public int SaveAsNdaTypee { get; set; }
        /// <summary>
        /// 目标文件已存在时改名(加 (1)、(2)...), 否则覆盖
        /// </summary>
        public bool RenameIfNdaExist { get; set; }
        public bool IsExportAux { get; set; }
        public string ProductVersion { get; set; } = string.Empty;

        /// <summary>
        /// 下载得到的数据文件
        /// </summary>
        public string NdaPath { get; private set; } = string.Empty;
        /// <summary>
        /// 任务的结果文件: 导出时为 xlsx, 否则为数据文件
        /// </summary>
        public string FilePath { get { return HasReport ? _reportPath : NdaPath; } }
        private string _reportPath = string.Empty;
        /// <summary>
        /// 要导出报表
        /// </summary>
        public bool HasReport { get { return ExportExcel; } }

        public long FileSize { get; private set; }
        /// <summary>
        /// Bytes already written to NdaPath. This is where the next run resumes, and only
        /// ReDownload resets it.
        /// </summary>
        public long ExistSize { get; private set; }
        /// <summary>
        /// Percent reported by the export callback; set to 100 on success.
        /// </summary>
        public int ExportProgress { get; private set; }
        public Progress CurrProgress { get; private set; } = Progress.radNone;

        private DownloadStatus.type _status = DownloadStatus.type.radWaiting;
        public DownloadStatus.type Status { get { return _status; } }

        public ErrorCode ErrCode { get; private set; }
        public string ErrCodeStr { get; private set; } = string.Empty;

        public event EventHandler ResetStatus;
        public event EventHandler ResetProgress;
        public event EventHandler StartDownloadEvent;
        public event EventHandler RefreshImage;

        /// <summary>
        /// Set by the UI thread or Dispose and read by the worker between chunks; volatile so the
        /// worker sees the change.
        /// </summary>
        private volatile bool _stop;

        /// <summary>
        /// Gives the message for a code; None and any unlisted value give an empty string.
        /// </summary>
        public static string Text(ErrorCode code)
        {
            switch (code)
            {
                case ErrorCode.NoTestData: return "没有测试数据";
                case ErrorCode.FileNotFound: return "服务器上的数据文件不可访问";
                case ErrorCode.FileError: return "数据文件读写失败";
                case ErrorCode.ExportError: return "导出失败";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 暂停(下载中/排队中); 正在导出时不能暂停
        /// </summary>
        public void OnStopDownload()
        {
            // A running copy can't be halted at once. The flag asks the worker to stop at its next
            // chunk, and the worker then sets radPause itself. Until then the status is
            // radWaitStop.
            if (_status == DownloadStatus.type.radDownloading)
            {
                _stop = true;
                SetStatus(DownloadStatus.type.radWaitStop);
            }
            else if (_status == DownloadStatus.type.radWaiting || _status == DownloadStatus.type.radWaitExport)
            {
                SetStatus(DownloadStatus.type.radPause);
            }
        }

        /// <summary>
        /// 暂停后继续: 重新排队, 从已下载的位置接着下
        /// </summary>
        public void OnContinueDownload()
        {
            // Only a paused task is queued again; NdaPath and ExistSize are kept so the copy
            // resumes.
            if (_status == DownloadStatus.type.radPause)
            {
                SetStatus(DownloadStatus.type.radWaiting);
            }
        }

        /// <summary>
        /// 出错后重新下载: 从头排队
        /// </summary>
        public void ReDownload()
        {
            // A zero offset makes the next DownloadFile open NdaPath with FileMode.Create and
            // truncate it. NdaPath itself is kept, so the same file name is reused.
            ExistSize = 0;
            ExportProgress = 0;
            ErrCode = ErrorCode.None;
            ErrCodeStr = string.Empty;
            CurrProgress = Progress.radNone;
            SetStatus(DownloadStatus.type.radWaiting);
        }

        /// <summary>
        /// 运行任务(排队中的任务才运行): 下载, 再按要求导出. 在调用线程里运行到结束、暂停或出错
        /// </summary>
        public void Download()
        {
            // Any other status returns at once, so a paused, finished or failed task is not run by
            // a worker that picks it up.
            if (_status != DownloadStatus.type.radWaiting)
            {
                return;
            }
            // Clears a flag left from an earlier pause so this run isn't stopped at its first
            // chunk.
            _stop = false;
            SetStatus(DownloadStatus.type.radDownloading);
            CurrProgress = Progress.radStarted;
            StartDownloadEvent?.Invoke(this, EventArgs.Empty);
            try
            {
                // False means paused or failed, and the status has already been set.
                if (!DownloadFile())
                {
                    return;
                }
                if (HasReport)
                {
                    SetStatus(DownloadStatus.type.radExporting);
                    CurrProgress = Progress.radExtracting;
                    if (!Export())
                    {
                        return;
                    }
                }
                CurrProgress = Progress.radSuccess;
                ExportProgress = 100;
                SetStatus(DownloadStatus.type.radFinished);
                RefreshImage?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("下载任务{0}失败:{1}", this, ex));
                // CurrProgress tells which step threw: radExtracting means the exception came from
                // Export.
                Fail(HasReport && CurrProgress == Progress.radExtracting ? ErrorCode.ExportError : ErrorCode.FileError, ex.Message);
            }
        }

        /// <summary>
        /// Builds the channel key from the task's fields. DevID is cast to ushort and UnitID to
        /// byte, so values outside 0–65535 and 0–255 wrap.
        /// </summary>
        private Channel Chl()
        {
            Channel chl = new Channel();
            chl.SvrIP = SvrIP;
            chl.DevType = DeviceType;
            chl.DevID = (ushort)DevID;
            chl.UnitID = (byte)UnitID;
            chl.ChlID = ChlID;
            chl.TestID = TestID;
            return chl;
        }

        private bool DownloadFile()
        {
            uint nTestID = TestID;
            string strErr;
            // nTestID goes in as TestID and may come back changed, e.g. 0 resolved to the current
            // test's ID.
            string strSrc = NdcSource.GetNdcPath(Chl(), ref nTestID, out strErr);
            if (string.IsNullOrWhiteSpace(strSrc))
            {
                Fail(ErrorCode.NoTestData, strErr);
                return false;
            }
            if (!File.Exists(strSrc))
            {
                Fail(ErrorCode.FileNotFound, strSrc);
                return false;
            }
            // 第一次运行时定下目标文件, 继续下载时沿用
            if (string.IsNullOrEmpty(NdaPath))
            {
                // The resolved ID is stored before TargetPath builds the name, so the file name
                // and later resumes use the concrete test.
                TestID = nTestID;
                NdaPath = TargetPath(".nda");
                // The report name follows the .nda name, so the rename check for existing files
                // only looks at .nda files.
                _reportPath = Path.ChangeExtension(NdaPath, ".xlsx");
                ExistSize = 0;
            }
            using (FileStream src = new FileStream(strSrc, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream dest = new FileStream(NdaPath, ExistSize > 0 ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.Write))
            {
                FileSize = src.Length;
                // Resumes at the written length. Min keeps the offset inside a source that is now
                // shorter: ExistSize 300000 against a 200000-byte source starts at 200000.
                src.Position = Math.Min(ExistSize, src.Length);
                // Cuts the local file back to the resume offset, dropping any bytes beyond it
                // before appending.
                dest.SetLength(src.Position);
                dest.Position = src.Position;
                byte[] buf = new byte[64 * 1024];
                int n;
                while ((n = src.Read(buf, 0, buf.Length)) > 0)
                {
                    // Checked after a read but before the write, so the chunk just read is not
                    // written and ExistSize stays at the last written byte.
                    if (_stop)
                    {
                        SetStatus(DownloadStatus.type.radPause);
                        return false;
                    }
                    dest.Write(buf, 0, n);
                    // Updated after every chunk, so a pause at any point leaves a correct resume
                    // offset.
                    ExistSize = dest.Position;
                    ResetProgress?.Invoke(this, EventArgs.Empty);
                }
            }
            return true;
        }

        private bool Export()
        {
            // Failing to open the downloaded file counts as an export error, not a file error.
            using (NdcFile ndc = new NdcFile { FilePathMain = NdaPath })
            {
                if (!ndc.OpenFile(true))
                {
                    Fail(ErrorCode.ExportError, NdaPath);
                    return false;
                }
                IWorkbook book = new XSSFWorkbook();
                // Progress from WriteRecords goes to ExportProgress and is raised as ResetProgress
                // from the worker thread.
                BTSData.WriteRecords(ndc, book.CreateSheet("Record"), p =>
                {
                    ExportProgress = p;
                    ResetProgress?.Invoke(this, EventArgs.Empty);
                }, null);
                // FileMode.Create replaces any existing report of the same name.
                using (FileStream fs = new FileStream(_reportPath, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
            }
            return true;
        }

        /// <summary>
        /// 目标文件: 目录 + (自定义名或按通道生成的名) + 扩展名; 同名时按 RenameIfNdaExist 改名
        /// </summary>
        private string TargetPath(string strExt)
        {
            // A blank FileDirectory falls back to Download under the config directory, which is
            // created if missing.
            string dir = string.IsNullOrWhiteSpace(FileDirectory) ? Path.Combine(BTS.ConfigDir(), "Download") : FileDirectory;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string name = string.IsNullOrWhiteSpace(CustomFileName)
                ? SaveAsPath.GetSaveAsPath(Chl(), string.Empty, null)
                : SaveAsPath.ValidName(CustomFileName);
            string path = Path.Combine(dir, name + strExt);
            // With RenameIfNdaExist it tries name(1), name(2)... until a path is free: if
            // 1-2-3-45.nda exists, the result is 1-2-3-45(1).nda. Without it, the first path is
            // returned and later overwritten.
            for (int i = 1; RenameIfNdaExist && File.Exists(path); i++)
            {
                path = Path.Combine(dir, string.Format("{0}({1}){2}", name, i, strExt));
            }
            return path;
        }

        /// <summary>
        /// Records and logs the code and detail, then moves to radError. Of the methods here, only
        /// ReDownload leaves that state.
        /// </summary>
        private void Fail(ErrorCode code, string strErr)
        {
            ErrCode = code;
            ErrCodeStr = strErr;
            LogFile.LogErr(string.Format("下载任务{0}: {1} {2}", this, Text(code), strErr));
            SetStatus(DownloadStatus.type.radError);
        }

        /// <summary>
        /// Raises ResetStatus on the caller's thread, which is the worker thread for changes made
        /// inside Download.
        /// </summary>
        private void SetStatus(DownloadStatus.type status)
        {
            _status = status;
            ResetStatus?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Stops a running copy at its next chunk and drops all subscribers, so no further
            // events reach them.
            _stop = true;
            ResetStatus = null;
            ResetProgress = null;
            StartDownloadEvent = null;
            RefreshImage = null;
        }

        public override string ToString()
        {
            // Identifies the task in log lines by server, device, unit, channel and test.
            return string.Format("{0}-{1}-{2}-{3}-{4} 测试{5}", SvrIP, DeviceType, DevID, UnitID, ChlID, TestID);
        }
    }
}
