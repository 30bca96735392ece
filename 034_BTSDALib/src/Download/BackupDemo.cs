/*
 * Runs automatic backups for the tasks held by BackupManager. A background thread calls CheckTasks
 * every five seconds, and each task whose channel is found is checked against its schedule flags:
 * a due time, a finished test, or the channel going idle. A due task gets its data file written to
 * the backup path as nda, xlsx or csv through WriteFile, then uploaded when FTP parameters are
 * set. Finished tasks are removed from BackupManager, added to BackupManagerHis and saved, with
 * events telling the UI to refresh. OnExportMsg records results that come back as window messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Ndc;
using Network;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Download
{
    /// <summary>
    /// 自动备份的执行: 后台线程定时检查 BackupManager 的任务, 到了备份时间(定时)、测试结束(自动执行)
    /// 或通道空闲(空闲备份)时, 把通道的测试数据按任务的文件类型和文件名写到备份目录
    /// (有FTP参数时再上传). 测试结束的任务移入历史.
    /// </summary>
    public class BackupDemo
    {
        private readonly IntPtr _handle;
        private readonly Dictionary<string, Client> _dicClient;
        private readonly IDictionary _dicClient9;
        private readonly SysConfigParam _sysConfig;
        private readonly string _productVersion;
        private readonly FtpUploadParam _ftpParam;
        private Thread _thread;
        private volatile bool _run;
        /// <summary>
        /// Remembers tasks whose channel has been seen running. Until a task is in this set, a
        /// stopped channel is not treated as idle or finished.
        /// </summary>
        private readonly HashSet<BackupParam> _seenRunning = new HashSet<BackupParam>();

        /// <summary>
        /// 检查任务的周期(毫秒)
        /// </summary>
        private const int CheckInterval = 5000;

        public event EventHandler RefreshCurrStatus;
        public event EventHandler RefreshHisStatus;

        /// <param name="dicClient9">9系列客户端(按服务器地址); 它们的通道不在这里备份</param>
        public BackupDemo(IntPtr handle, Dictionary<string, Client> dicClient, IDictionary dicClient9, SysConfigParam sysConfig, string strProductVersion, FtpUploadParam ftpParam)
        {
            _handle = handle;
            _dicClient = dicClient;
            _dicClient9 = dicClient9;
            _sysConfig = sysConfig;
            _productVersion = strProductVersion;
            _ftpParam = ftpParam;
        }

        public void Start()
        {
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            _run = true;
            _thread = new Thread(Run) { IsBackground = true, Name = "BackupDemo" };
            _thread.Start();
            LogFile.LogHit(string.Format("自动备份启动 {0}", _productVersion));
        }

        public void Close()
        {
            _run = false;
        }

        /// <summary>
        /// 保存任务的最新状态
        /// </summary>
        public void RefreshRunningTask(List<BackupParam> listTask)
        {
            BackupManager.SaveBackupSet("");
        }

        /// <summary>
        /// 备份进程报告结果的窗口消息(20090, 窗口转来): WParam 任务序号(BackupParam.Index), LParam 1成功/0失败; 记下该任务最后一次备份的结果
        /// </summary>
        public void OnExportMsg(Message m)
        {
            int nIndex = m.WParam.ToInt32();
            foreach (BackupParam task in BackupManager.GetAllTask())
            {
                if (task.Index == nIndex)
                {
                    // Only the first task with a matching Index is updated. A message for an
                    // unknown index changes nothing and raises no event.
                    task.LastBackupResult = m.LParam.ToInt32() != 0;
                    task.LastBackupTime = DateTime.Now;
                    RefreshCurrStatus?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
        }

        private void Run()
        {
            while (_run)
            {
                try
                {
                    CheckTasks(DateTime.Now);
                }
                catch (Exception ex)
                {
                    // An exception in one pass is logged, and the loop keeps running on the next
                    // cycle.
                    LogFile.LogErr("BackupDemo " + ex);
                }
                for (int i = 0; i < CheckInterval / 100 && _run; i++)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 检查一遍所有任务, 到时的备份, 结束的移入历史
        /// </summary>
        public void CheckTasks(DateTime now)
        {
            bool bChanged = false;
            List<BackupParam> listFinish = new List<BackupParam>();
            foreach (BackupParam task in BackupManager.GetAllTask())
            {
                // Paused tasks, 9-series tasks and tasks not in the Run state are skipped, and
                // none of their flags change.
                if (task.IsPaused || task.Is9s || task.TaskStatuss != BackupParam.TaskStatus.Run)
                {
                    continue;
                }
                Channel chl = LookForChl(task);
                // 任务加上时通道可能还没报运行: 见过它运行之后才算结束/空闲
                if (chl != null && chl.IsRunning)
                {
                    _seenRunning.Add(task);
                }
                bool bFree = chl != null && !chl.IsRunning && _seenRunning.Contains(task);
                // A task finishes when its channel went idle after running, or when the channel
                // now reports a different non-zero TestID. For example, a task for test 12
                // finishes once the channel shows test 13.
                bool bFinished = bFree || (chl != null && chl.TestID != 0 && task.TestID != 0 && chl.TestID != task.TestID);
                bool bDue = false;
                if ((task.BackupTypee & BackupParam.BackupType.OnTime) != 0 && now >= task.GetNextBackupTime())
                {
                    bDue = true;
                }
                if ((task.BackupTypee & BackupParam.BackupType.AutoExecute) != 0 && bFinished)
                {
                    bDue = true;
                }
                // FreeBackupAlready limits idle backup to one backup per task, even though the
                // channel stays idle over many checks.
                if ((task.BackupTypee & BackupParam.BackupType.Free) != 0 && bFree && !task.FreeBackupAlready)
                {
                    task.FreeBackupAlready = true;
                    bDue = true;
                }
                if (bDue)
                {
                    // The backup runs before the task is marked finished, so an AutoExecute task
                    // still writes the data of the test that just ended.
                    Backup(task, now);
                    bChanged = true;
                }
                if (bFinished)
                {
                    task.TaskStatuss = BackupParam.TaskStatus.Finish;
                    listFinish.Add(task);
                }
            }
            // Finished tasks are removed after the loop completes, not while GetAllTask is being
            // walked.
            if (listFinish.Count > 0)
            {
                foreach (BackupParam task in listFinish)
                {
                    BackupManager.DelTask(task);
                    _seenRunning.Remove(task);
                    LogFile.LogHit(string.Format("自动备份任务结束:{0}", task));
                }
                BackupManagerHis.AddTaskRange(listFinish);
                RefreshHisStatus?.Invoke(this, EventArgs.Empty);
                bChanged = true;
            }
            // The set is saved and the UI refreshed only when a backup ran or a task finished, not
            // on every five-second pass.
            if (bChanged)
            {
                BackupManager.SaveBackupSet("");
                RefreshCurrStatus?.Invoke(this, EventArgs.Empty);
            }
        }

        private Channel LookForChl(BackupParam task)
        {
            Client client;
            // A missing or null client means the channel is unknown, so that task can be neither
            // idle nor finished in this pass.
            if (_dicClient == null || !_dicClient.TryGetValue(task.SvrIP, out client) || client == null)
            {
                return null;
            }
            return client.LookForChl(task.DeviceType, task.DevID, task.UnitID, task.ChlID);
        }

        /// <summary>
        /// 备份一次: 数据文件 -> 备份目录(按文件类型写 nda/xlsx/csv)
        /// </summary>
        private void Backup(BackupParam task, DateTime now)
        {
            task.LastBackupTime = now;
            // The result is reset to false before any work. It becomes true only after the file is
            // written, so any early return or exception leaves it false.
            task.LastBackupResult = false;
            try
            {
                Channel chl = new Channel();
                chl.SvrIP = task.SvrIP;
                chl.DevType = task.DeviceType;
                chl.DevID = (ushort)task.DevID;
                chl.UnitID = (byte)task.UnitID;
                chl.ChlID = task.ChlID;
                chl.TestID = task.TestID;
                uint nTestID = task.TestID;
                string strErr;
                // The channel is rebuilt from the task, not looked up, so a backup still works
                // when the server's client is not connected.
                string strSrc = NdcSource.GetNdcPath(chl, ref nTestID, out strErr);
                if (string.IsNullOrWhiteSpace(strSrc) || !File.Exists(strSrc))
                {
                    LogFile.LogErr(string.Format("自动备份{0}: 数据文件不可访问 {1}{2}", task, strSrc, strErr));
                    return;
                }
                string strName = task.FileNameTypee == BackupParam.FileNameType.Custom
                    ? new SaveAsPath().GetCustomFileName(chl, task)
                    : SaveAsPath.GetSaveAsPath(chl, string.Empty, _sysConfig);
                // The barcode, start time and remark are each queried only when the file name type
                // or a folder option needs them. Otherwise empty text or DateTime.MinValue is
                // passed on.
                string strBarcode = task.FileNameTypee == BackupParam.FileNameType.Barcode
                    ? Common.MySql.GetBarcode(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, nTestID) : string.Empty;
                DateTime dtStart = task.CreateDirByDate || task.AddTimeWhenRepeat
                    ? Common.MySql.GetStartDateTime(task.SvrIP, (byte)task.DeviceType, (ushort)task.DevID, (byte)task.UnitID, task.ChlID, nTestID) : DateTime.MinValue;
                string strMemo = string.Empty;
                if (task.CreateDirByRemark)
                {
                    Common.MySql.GetRemark(task.SvrIP, (byte)task.DeviceType, task.DevID, task.UnitID, task.ChlID, nTestID, out strMemo);
                }
                string dir = string.Empty;
                string strPath = task.Path(strBarcode, string.Empty, strName, task.FileNameTypee, ref dir, true, dtStart, strMemo) + Extension(task.FileTypee);
                WriteFile(strSrc, strPath, task.FileTypee);
                task.LastBackupFilePath = strPath;
                task.LastBackupResult = true;
                LogFile.LogHit(string.Format("自动备份{0} -> {1}", task, strPath));
                // Upload handles its own errors. A failed upload is only logged and does not undo
                // LastBackupResult = true.
                if (_ftpParam != null && !string.IsNullOrWhiteSpace(_ftpParam.FTPserverIP))
                {
                    Upload(strPath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("自动备份{0}失败:{1}", task, ex));
            }
        }

        /// <summary>
        /// 文件类型对应的扩展名
        /// </summary>
        public static string Extension(BackupParam.FileType type)
        {
            // Every type not listed falls to .xlsx. The txt type is also written as
            // comma-separated text with a .csv extension.
            switch (type)
            {
                case BackupParam.FileType.NdaFile:
                case BackupParam.FileType.NDA:
                    return ".nda";
                case BackupParam.FileType.Csv:
                case BackupParam.FileType.CSV:
                case BackupParam.FileType.MbCSV:
                case BackupParam.FileType.Csv1:
                case BackupParam.FileType.Csv2:
                case BackupParam.FileType.txt:
                    return ".csv";
                default:
                    return ".xlsx";
            }
        }

        private static void WriteFile(string strSrc, string strDest, BackupParam.FileType type)
        {
            string strExt = Extension(type);
            if (strExt == ".nda")
            {
                // For nda the data file is copied as it is, overwriting any existing backup of the
                // same name.
                File.Copy(strSrc, strDest, true);
                return;
            }
            using (NdcFile ndc = new NdcFile { FilePathMain = strSrc })
            {
                if (!ndc.OpenFile(true))
                {
                    throw new IOException(strSrc + " 不是数据文件");
                }
                XSSFWorkbook book = new XSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Record");
                // Null progress and stop callbacks make WriteRecords run to the end with no
                // reporting.
                BTSData.WriteRecords(ndc, sheet, null, null);
                if (strExt == ".xlsx")
                {
                    using (FileStream fs = new FileStream(strDest, FileMode.Create, FileAccess.Write))
                    {
                        book.Write(fs);
                    }
                    return;
                }
                // csv: 同样的表, 逗号分隔
                StringBuilder sb = new StringBuilder();
                // The csv is built from the same sheet, so it has the same 12 header columns and
                // one line per record. Cells are joined with commas and no quoting.
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(r);
                    List<string> cells = new List<string>();
                    for (int c = 0; c < row.LastCellNum; c++)
                    {
                        cells.Add(row.GetCell(c).ToString());
                    }
                    sb.AppendLine(string.Join(",", cells));
                }
                File.WriteAllText(strDest, sb.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// 上传到 ftp://服务器/线体号/工序/文件名
        /// </summary>
        private void Upload(string strPath)
        {
            // The path uses the server address, then the line and procedure fields, then the bare
            // file name, so the local folder structure is not reproduced.
            string strUri = string.Format("ftp://{0}/{1}/{2}/{3}", _ftpParam.FTPserverIP, _ftpParam.Lineid_DALRONO_Shorting,
                _ftpParam.Procedure_DALRONO_Shorting, Path.GetFileName(strPath));
            try
            {
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(strUri);
                req.Method = WebRequestMethods.Ftp.UploadFile;
                req.Credentials = new NetworkCredential(_ftpParam.FTPUserName, _ftpParam.FTPPwd);
                // The whole file is read into memory before sending.
                byte[] data = File.ReadAllBytes(strPath);
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(data, 0, data.Length);
                }
                // GetResponse waits for the server to confirm the upload, so a rejected transfer
                // throws here and is logged.
                using (req.GetResponse())
                {
                }
                LogFile.LogHit("备份上传 " + strUri);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("备份上传{0}失败:{1}", strUri, ex.Message));
            }
        }
    }
}
