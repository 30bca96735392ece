/*
 * Runs an upgrade of several devices over TFTP. StartUpgrade checks the connection, the checked
 * rows and the file, copies the file into the local TFTP folder, invokes _StartUpFTP and sends
 * each checked device a SetTftp request with the file name and TftpPort. Each device's SetTftp
 * reply is handed to OnSetTftp, which marks that row Finish or Failed and then calls CheckFinish.
 * Once no checked row is still in SendFile, the run ends and IsFailed tells whether any row
 * failed. A failure is reported per device as it arrives, while success is reported once for the
 * whole run through OnUpgradeResult.
 */
namespace Upgrade
{
    using Common;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>启动本机 TFTP 服务(中位机从它取升级文件)</summary>
    public delegate void StartUpFTPDelegate();

    /// <summary>
    /// 中位机升级：把升级文件放进本机 TFTP 目录，启动 TFTP 服务，再让各中位机按文件名来取；
    /// 中位机回应 SetTftp 的结果即该设备的升级结果
    /// </summary>
    public class ZwjUpgrade
    {
        /// <summary>升级方式(自动线按它区分任务)</summary>
        public enum Type
        {
            normal,
            /// <summary>只升级当前设备(不能再加入其他设备)</summary>
            UpdateCurrCell,
            TSC432,
            全部,
            升XWJ,
            单片机验证,
            WaitForUpgrade,
        }

        /// <summary>中位机取文件的 TFTP 端口</summary>
        public const int TftpPort = 69;

        /// <summary>
        /// Taken only by GetSelectRows while it filters ListZwjInfo.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Raised after a run starts and after each handled reply, so a bound view can redraw the
        /// rows.
        /// </summary>
        public event EventHandler OnRefresh;

        /// <summary>
        /// Raised once for each failed device, with its ToolTip text as ErrCode, and once with
        /// Success true when a run ends with no failures; FixID is copied into every event.
        /// </summary>
        public event UpgradeResultHandle OnUpgradeResult;

        /// <summary>启动本机 TFTP 服务</summary>
        public StartUpFTPDelegate _StartUpFTP;

        /// <summary>
        /// Every device passed in starts checked, with status Undefine, and the mode starts as
        /// normal.
        /// </summary>
        public ZwjUpgrade(Client client, IEnumerable<Device> listDev)
        {
            Client = client;
            Typee = Type.normal;
            foreach (Device dev in listDev)
            {
                ListZwjInfo.Add(new UpdateZwjStatus { Dev = dev, IsCheck = true });
            }
        }

        public Client Client { get; private set; }

        /// <summary>每台中位机一行</summary>
        public List<UpdateZwjStatus> ListZwjInfo { get; } = new List<UpdateZwjStatus>();

        public string SvrIP { get; set; } = string.Empty;

        /// <summary>操作员(记操作日志)</summary>
        public string User { get; set; } = string.Empty;

        public Type Typee { get; set; }

        /// <summary>自动线调用时不弹出提示</summary>
        public bool NoMessageBox { get; set; }

        /// <summary>自动线上升级所在的夹具号</summary>
        public int FixID { get; set; }

        /// <summary>
        /// True from the moment the SetTftp requests go out until CheckFinish finds every checked
        /// row answered; while it is true, StartUpgrade returns an empty string and does nothing.
        /// </summary>
        public bool IsRunningUpdate { get; private set; }

        public bool IsUpdateFinished { get; private set; }

        /// <summary>结束时有中位机升级失败</summary>
        public bool IsFailed { get; private set; }

        /// <summary>本机 TFTP 服务的目录(程序目录下 FileTransfer)</summary>
        public static string TftpDir
        {
            // Built from Application.StartupPath on each read; StartUpgrade creates the folder if
            // it is absent.
            get { return Path.Combine(Application.StartupPath, "FileTransfer"); }
        }

        private void Refresh()
        {
            OnRefresh?.Invoke(this, EventArgs.Empty);
        }

        public List<UpdateZwjStatus> GetSelectRows()
        {
            lock (_lock)
            {
                // Returns a new list, so callers can iterate it while ListZwjInfo changes; the row
                // objects themselves are shared.
                return ListZwjInfo.Where(p => p.IsCheck).ToList();
            }
        }

        /// <summary>
        /// 开始升级勾选的中位机：文件复制到 TFTP 目录(返回其中的文件名)，启动 TFTP，逐台发送取文件指令。
        /// 有中位机离线、没有选择或文件不存在时抛出异常(文字给操作员看)
        /// </summary>
        public string StartUpgrade(string strFile)
        {
            // A run already in progress makes the call a no-op that returns an empty string rather
            // than throwing.
            if (IsRunningUpdate)
            {
                return string.Empty;
            }
            // The checks run in this order, so with no connection the operator sees that message
            // even when nothing is selected or the file is missing.
            if (Client == null || !Client.Connected)
            {
                throw new Exception(Common.Resource.Resource.noConnectSvr);
            }
            List<UpdateZwjStatus> rows = GetSelectRows();
            if (rows.Count == 0)
            {
                throw new Exception(Common.Resource.Resource.notSelectXwj);
            }
            if (string.IsNullOrWhiteSpace(strFile))
            {
                throw new Exception(Common.Resource.Resource.upgradeFilePathEmpty);
            }
            if (!File.Exists(strFile))
            {
                throw new Exception(Common.Resource.Resource.upgradeFileNotExist);
            }
            Directory.CreateDirectory(TftpDir);
            string fileName = Path.GetFileName(strFile);
            string dest = Path.Combine(TftpDir, fileName);
            // Skips the copy when the chosen file already is the one in the TFTP folder, because
            // copying a file onto itself throws an IOException; full paths are compared
            // case-insensitively, e.g. C:\App\FileTransfer\a.bin and c:\app\filetransfer\A.BIN
            // count as the same.
            if (!string.Equals(Path.GetFullPath(strFile), Path.GetFullPath(dest), StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(strFile, dest, true);
            }
            // The TFTP service is started before any request is sent, so it is running when the
            // devices come to fetch the file.
            _StartUpFTP?.Invoke();

            // The flags are set before sending, so a reply that reaches OnSetTftp while this loop
            // is still running passes its IsRunningUpdate check.
            IsRunningUpdate = true;
            IsUpdateFinished = false;
            IsFailed = false;
            foreach (UpdateZwjStatus row in rows)
            {
                // SendFile marks the row as waiting for a reply; OnSetTftp matches only rows in
                // this state, and CheckFinish waits while any remain. Clearing ToolTip drops a
                // previous run's failure text.
                row.UpdateStatus = UpdateXwjStatus.type.SendFile;
                row.ToolTip = string.Empty;
                // Only the file name is sent, together with TftpPort; the file itself was placed
                // in TftpDir above.
                Client.SendSetTftp(row.Dev.DevType, row.Dev.DevID, FtpUpgradeType.UpgradeType.Zwj, fileName, TftpPort);
                LogFile.LogHit(string.Format("{0} 升级中位机{1}-{2}:{3}", User, row.Dev.DevType, row.Dev.DevID, fileName));
            }
            Refresh();
            return fileName;
        }

        /// <summary>
        /// 中位机对取文件指令的回应(NetEvent.type.SetTftp，Result 为结果，0 成功)：记下该设备的结果，全部回应后结束
        /// </summary>
        public void OnSetTftp(NetEvent e)
        {
            // Replies that arrive outside a run are ignored.
            if (!IsRunningUpdate)
            {
                return;
            }
            // A reply is matched by device type byte and ID to a checked row still in SendFile, so
            // a repeated reply, or one from an unchecked device, finds no row and is ignored.
            UpdateZwjStatus row = ListZwjInfo.FirstOrDefault(p => p.IsCheck && (byte)p.Dev.DevType == e.DevType && p.Dev.DevID == e.DevID
                && p.UpdateStatus == UpdateXwjStatus.type.SendFile);
            if (row == null)
            {
                return;
            }
            // Result 0 means success. Any other value goes into ToolTip as
            // "<upgradeFailed>:<code>", e.g. result 3 gives "<text>:3", and is reported at once
            // through OnUpgradeResult.
            uint result = e.Result;
            if (result == 0)
            {
                row.UpdateStatus = UpdateXwjStatus.type.Finish;
            }
            else
            {
                row.UpdateStatus = UpdateXwjStatus.type.Failed;
                row.ToolTip = string.Format("{0}:{1}", Common.Resource.Resource.upgradeFailed, result);
                OnUpgradeResult?.Invoke(this, new EventUpgradeResult { Success = false, ErrCode = row.ToolTip, FixID = FixID });
            }
            // CheckFinish runs before Refresh, so the view redraws with the final run flags.
            CheckFinish();
            Refresh();
        }

        /// <summary>勾选的中位机都有了结果时结束；全部成功时报告成功</summary>
        public void CheckFinish()
        {
            List<UpdateZwjStatus> rows = GetSelectRows();
            // Also callable from outside; it returns at once when no run is active, so calling it
            // again after the end changes nothing.
            if (!IsRunningUpdate || rows.Any(p => p.UpdateStatus == UpdateXwjStatus.type.SendFile))
            {
                return;
            }
            IsRunningUpdate = false;
            IsUpdateFinished = true;
            // IsFailed covers the whole run: with row A Finish and row B Failed it is true and no
            // success event is raised, since OnSetTftp has already reported B's failure.
            IsFailed = rows.Any(p => p.UpdateStatus == UpdateXwjStatus.type.Failed);
            if (!IsFailed)
            {
                OnUpgradeResult?.Invoke(this, new EventUpgradeResult { Success = true, FixID = FixID });
            }
            LogFile.LogHit(string.Format("中位机升级结束:{0}", IsFailed ? "有失败" : "成功"));
        }
    }

    /// <summary>中位机升级列表的一行</summary>
    public class UpdateZwjStatus
    {
        public Device Dev { get; set; }

        /// <summary>
        /// Selects the row for the next StartUpgrade and for matching replies in OnSetTftp.
        /// </summary>
        public bool IsCheck { get; set; }

        /// <summary>
        /// Moves from Undefine to SendFile when a run starts, then to Finish or Failed when the
        /// device replies.
        /// </summary>
        public UpdateXwjStatus.type UpdateStatus { get; set; } = UpdateXwjStatus.type.Undefine;

        /// <summary>
        /// Holds the failure text shown for a failed device; emptied at the start of each run.
        /// </summary>
        public string ToolTip { get; set; } = string.Empty;
    }
}
