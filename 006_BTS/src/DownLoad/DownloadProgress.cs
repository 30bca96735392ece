/*
 * Shows one download job as a row in a Windows Forms list: a file icon, the file name, a progress
 * bar, size and speed text, status text and action buttons that depend on the job's state. The row
 * wraps either a DownloadTaskItem or a BTSData save-as job, and every branch checks the
 * DownloadTaskItem first before falling back to the BTSData job. It subscribes to that object's
 * status, progress and completion events and redraws itself, using Invoke to move onto the UI
 * thread when an event arrives from another thread. RefreshStatus picks which controls show and
 * where they sit for the current state, and ResetProgress computes the bar value and the size,
 * speed or percent text. When a job finishes, one background thread copies the result to a backup
 * path built from BackupManager settings and database lookups, and another loads the file's icon;
 * user actions are either raised as events for the owning list or call the job's stop, continue or
 * open operations directly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using BTSDALib;
using BTSDALib.Download;
using Common;
using Common.Resource;

namespace BTS.DownLoad
{
    /// <summary>
    /// A Panel that acts as one list row; the owning container reacts to its Click, KeyDown,
    /// DeleteTask, RightMouseClick and ReDownload events, and it takes ownership of the wrapped
    /// job, which Dispose also disposes.
    /// </summary>
    public class DownloadProgress : Panel
    {
        /// <summary>
        /// Builds a row for a DownloadTaskItem; this form never sets _taskBtsdaEx, so every BTSData
        /// branch below stays inactive for this row.
        /// </summary>
        public DownloadProgress(DownloadTaskItem task, SysConfigParam sysConfig)
        {
            _task = task;
            // These handlers are hooked before InitializeComponent runs; RefreshStatus and
            // ResetProgress start with an IsDisposed check and call Invoke only once a handle
            // exists.
            _task.ResetStatus += _task_ResetStatus;
            _task.ResetProgress += _task_ResetProgress;
            _task.StartDownloadEvent += _task_StartDownloadEvent;
            _task.RefreshImage += _task_RefreshImage;

            // The child controls must exist before RefreshLanguage, because it writes link texts
            // and calls RefreshStatus, which touches every label and button.
            InitializeComponent();


            _sysConfig = sysConfig;
            // Besides setting the link texts, this draws the first state of the row through
            // RefreshStatus.
            RefreshLanguage();
        }

        /// <summary>
        /// Window handle passed to BTSDA.exe as the HANDLE argument when a finished .ndax file is
        /// opened automatically; it stays IntPtr.Zero for rows built from a DownloadTaskItem.
        /// </summary>
        private IntPtr _receiveHandle = IntPtr.Zero;

        /// <summary>
        /// Gives the UI language passed to BTSDA.exe and the default backup file-name type that
        /// param.Path uses.
        /// </summary>
        private SysConfigParam _sysConfig;


        /// <summary>
        /// Builds a row for a BTSData save-as job; bOpen decides whether the finished .ndax file is
        /// opened in BTSDA.exe, and pReceiveHand is forwarded to that process.
        /// </summary>
        public DownloadProgress(BTSData task, SysConfigParam sysConfig, bool bOpen, IntPtr pReceiveHand)
        {
            _openWhenFinish = bOpen;
            _receiveHandle = pReceiveHand;
            _taskBtsdaEx = task;
            _taskBtsdaEx.ResetStatus += _task_ResetStatus;
            _taskBtsdaEx.ResetProgress += _task_ResetProgress;
            // Instead of StartDownloadEvent and RefreshImage, the BTSData form listens for
            // DownloadNdcSuccess, which refreshes the icon and can launch BTSDA.exe.
            _taskBtsdaEx.DownloadNdcSuccess += _taskBtsdaEx_DownloadNdcSuccess;

            InitializeComponent();

            _sysConfig = sysConfig;
            RefreshLanguage();
        }

        #region public

        private DownloadTaskItem _task;
        /// <summary>
        /// Assigning a task subscribes the row to its four events; since Status and FileName check
        /// _task first, a task set here takes over the display even when the row was built for a
        /// BTSData job.
        /// </summary>
        public DownloadTaskItem Task
        {
            get { return _task; }
            set
            {
                _task = value;

                _task.ResetStatus += _task_ResetStatus;
                _task.ResetProgress += _task_ResetProgress;
                _task.StartDownloadEvent += _task_StartDownloadEvent;
                _task.RefreshImage += _task_RefreshImage;
            }
        }

        /// <summary>
        /// Set only by the BTSData constructor; it stays null for rows built around a
        /// DownloadTaskItem.
        /// </summary>
        private BTSData _taskBtsdaEx = null;
        public BTSData TaskBtsdaEx
        {
            get { return _taskBtsdaEx; }
        }

        /// <summary>
        /// Returns the DownloadTaskItem state, or NA when the row wraps a BTSData job instead, so
        /// code that reads it should also check BtsdaExStatus.
        /// </summary>
        public DownloadStatus.type Status
        {
            get
            {
                if (_task != null)
                {
                    return _task.Status;
                }

                return DownloadStatus.type.NA;
            }
        }

        /// <summary>
        /// Counterpart of Status for the BTSData job: returns its SaveAsStatuss, or NA when the row
        /// wraps a DownloadTaskItem.
        /// </summary>
        public BTSData.SaveAsStatus BtsdaExStatus
        {
            get
            {
                if (_taskBtsdaEx != null)
                {
                    return _taskBtsdaEx.SaveAsStatuss;
                }

                return BTSData.SaveAsStatus.NA;
            }
        }

        /// <summary>
        /// Read once in _taskBtsdaEx_DownloadNdcSuccess to decide whether to launch BTSDA.exe after
        /// a successful save.
        /// </summary>
        private bool _openWhenFinish = false;

        public bool OpenWhenFinish
        {
            get { return _openWhenFinish; }
            set { _openWhenFinish = value; }
        }

        /// <summary>
        /// Path of the file this row is about: the DownloadTaskItem's FilePath first, then the
        /// BTSData SaveAsPath, otherwise an empty string, which makes the File.Exists checks in the
        /// open handlers fail.
        /// </summary>
        public string FileName
        {
            get
            {
                if (Task != null)
                {
                    return Task.FilePath;
                }
                else if (_taskBtsdaEx != null)
                {
                    return _taskBtsdaEx.SaveAsPath;
                }

                return "";
            }
        }

        /// <summary>
        /// ExistSize in bytes at the last speed sample; ResetProgress subtracts it from the current
        /// ExistSize to get the bytes downloaded since then.
        /// </summary>
        private long _speedLength;

        /// <summary>
        /// These two declarations hide the Control events of the same names; the OnClick and
        /// OnKeyDown overrides below raise these instead of calling the base methods.
        /// </summary>
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// Raised from the delete button and the re-download link; the row only logs the request
        /// and leaves the removal or restart to the subscriber.
        /// </summary>
        public event EventHandler DeleteTask;
        public event EventHandler RightMouseClick;
        public event EventHandler ReDownload;


        /// <summary>
        /// True while the pointer is over the row or one of its child controls; RefreshBackColor
        /// uses it for the hover color.
        /// </summary>
        private bool _mousein = false;
        private bool _selected = false;
        /// <summary>
        /// Browsable(false) hides the property from the designer's property grid; setting it
        /// repaints the background at once, and selection wins over hover.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                RefreshBackColor();
            }
        }

        /// <summary>
        /// Brings every child control into line with the current state; it calls itself again
        /// through Invoke when it runs off the UI thread, and any exception is logged instead of
        /// thrown to the event source.
        /// </summary>
        public void RefreshStatus()
        {
            if (IsDisposed) return;
            // If the handle does not exist yet, InvokeRequired is false, so the method carries on
            // and updates the controls directly on the calling thread.
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                Invoke(new RefreshStatusDelegate(RefreshStatus));
                return;
            }

            #region 状态显示

            try
            {
                // Path.GetFileName strips the folder, so the label shows only the file name; an
                // empty FileName gives an empty label.
                lblFileName.Text = Path.GetFileName(FileName);

                // The bar value and size text are refreshed before the layout switch, so a state
                // change never shows an outdated percentage.
                ResetProgress();

                if (_task != null)
                {
                    if (_task.Status == DownloadStatus.type.radDownloading)
                    {
                        // Layout rule used by every state: when the progress bar shows, the name
                        // sits at y=4 and the size row at y=36, leaving room for the bar; when it
                        // is hidden, they move to y=10 and y=30 so the two lines fill the row.
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = false;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        // During download only the stop button is offered; continue, open,
                        // open-folder and re-download stay hidden.
                        pictureBox_stopTask.Visible = true;

                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.radWaitExport)
                    {
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.waitExport;

                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;

                        // While waiting to export, the file-size label is hidden and the status
                        // text takes its place inside panelSize.
                        lblFileSize.Visible = false;
                    }
                    else if (_task.Status == DownloadStatus.type.radExporting)
                    {
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.Exporting;

                        pictureBox_continueTask.Visible = false;
                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        // While exporting, even the stop button is hidden, and
                        // pictureBox_DelTask_Click also refuses to delete a task in this state.
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = false;
                    }
                    else if (_task.Status == DownloadStatus.type.radFinished)
                    {
                        // Finished state: open and open-folder links appear, and CopyBackupFile
                        // starts a new backup thread; each RefreshStatus call that finds the task
                        // finished, such as one from RefreshLanguage, starts another copy.
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false;
                        lblStatus.Visible = false;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = true;
                        linkOpenFolder.Visible = true;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = true;

                        //备份
                        CopyBackupFile();
                    }
                    else if (_task.Status == DownloadStatus.type.radPause)
                    {
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.pause;
                        // Paused tasks keep the bar visible with its last value and swap the stop
                        // button for the continue button.
                        lblStatus.ForeColor = Color.Gray;

                        pictureBox_continueTask.Visible = true;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.radWaiting || _task.Status == DownloadStatus.type.radWaitStop)
                    {
                        // radWaiting and radWaitStop share this layout: no bar, a gray waiting
                        // text and the stop button still offered.
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.waiting + "...";
                        lblStatus.ForeColor = Color.Gray;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;

                        lblFileSize.Visible = true;
                    }
                    else if (_task.Status == DownloadStatus.type.radError)
                    {
                        // Error state: red status text and the re-download link; hovering the row
                        // shows the error detail as a tooltip through lblStatus_MouseHover.
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false; ;
                        lblStatus.Visible = true;

                        // With HasReport set, the export-failed text is shown instead of the
                        // download-failed text.
                        if (Task.HasReport)
                        {
                            lblStatus.Text = Resource.exportFailed;
                        }
                        else
                        {
                            lblStatus.Text = Resource.downloadFailed;
                        }


                        lblStatus.ForeColor = Color.Red;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = true;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = false;
                    }
                    else
                    {
                        // Any other state leaves the controls as the previous call left them and
                        // only writes a debug log entry.
                        LogFile.LogDebug(string.Format("未定义的下载状态{0}", _task.Status));
                    }
                }
                else if (_taskBtsdaEx != null)
                {
                    // The BTSData job has five known states, mapped onto the same layouts as the
                    // task states: Downloading, FinishOk, Stop (shown as paused), Idle (shown as
                    // waiting) and FinishFaild.
                    if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.Downloading)
                    {
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = false;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;

                        lblFileSize.Visible = true;
                    }
                    else if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.FinishOk)
                    {
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false;
                        lblStatus.Visible = false;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = true;
                        linkOpenFolder.Visible = true;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = true;

                        //备份 
                        CopyBackupFile();
                    }
                    else if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.Stop)
                    {
                        lblFileName.Location = new Point(65, 4);

                        panelSize.Location = new Point(65, 36);

                        progressBar.Visible = true;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.pause;
                        lblStatus.ForeColor = Color.Gray;

                        pictureBox_continueTask.Visible = true;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = true;
                    }
                    else if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.Idle)
                    {
                        // Idle hides the size label, unlike radWaiting for a DownloadTaskItem,
                        // which keeps it visible.
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false; ;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.waiting + "...";
                        lblStatus.ForeColor = Color.Gray;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = false;
                        pictureBox_stopTask.Visible = true;

                        lblFileSize.Visible = false;
                    }
                    else if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.FinishFaild)
                    {
                        lblFileName.Location = new Point(65, 10);

                        panelSize.Location = new Point(65, 30);

                        progressBar.Visible = false;
                        lblStatus.Visible = true;

                        lblStatus.Text = Resource.downloadFailed;
                        lblStatus.ForeColor = Color.Red;

                        pictureBox_continueTask.Visible = false;

                        linkLblOpen.Visible = false;
                        linkOpenFolder.Visible = false;
                        linkReDownload.Visible = true;
                        pictureBox_stopTask.Visible = false;

                        lblFileSize.Visible = false;
                    }
                    else
                    {
                        LogFile.LogDebug(string.Format("未定义的下载状态{0}", _taskBtsdaEx.SaveAsStatuss));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the layout work are logged at debug level only, so a failed
                // refresh leaves the row partly updated without telling the caller.
                LogFile.LogDebug(ex.ToString());
            }

            #endregion
        }

        /// <summary>
        /// Works out the progress bar value and the size, speed or percent text from the wrapped
        /// job; it is called by RefreshStatus and by every ResetProgress event, and it moves to the
        /// UI thread in the same way as RefreshStatus.
        /// </summary>
        private void ResetProgress()
        {
            if (IsDisposed) return;
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                Invoke(new ResetProgressDelegate(ResetProgress));
                return;
            }

            if (Task != null)
            {
                // During extraction and after success the bar tracks ExportProgress instead of the
                // byte count, clamped to 0..100 because ProgressBar.Value throws outside its
                // default Minimum and Maximum.
                if (Task.CurrProgress == DownloadTaskItem.Progress.radExtracting ||
                    Task.CurrProgress == DownloadTaskItem.Progress.radSuccess)
                {
                    if (Task.ExportProgress < 0)
                    {
                        progressBar.Value = 0;
                    }
                    else if (Task.ExportProgress > 100)
                    {
                        progressBar.Value = 100;
                    }
                    else
                    {
                        // The value is assigned only when it changes, which avoids repainting the
                        // bar on every progress event.
                        if (progressBar.Value != Task.ExportProgress)
                        {
                            progressBar.Value = Task.ExportProgress;
                        }
                    }
                }
                else
                {


                    // This relies on the declaration order of the Progress enum: any value before
                    // radStarted counts as not started and shows an empty bar.
                    if (Task.CurrProgress < DownloadTaskItem.Progress.radStarted)
                    {
                        progressBar.Value = 0;
                    }
                    else if (Task.FileSize != 0 &&
                        Task.FileSize >= Task.ExistSize)
                    {
                        // The percentage is truncated toward zero; for example ExistSize 2,621,440
                        // and FileSize 10,485,760 give 262,144,000 / 10,485,760 = 25.
                        int pValue = (int) (Task.ExistSize*100/Task.FileSize);
                        if (pValue != progressBar.Value)
                        {
                            progressBar.Value = pValue;
                        }
                    }
                    else if (Task.ExistSize > Task.FileSize)
                    {
                        // When more bytes exist than the reported size, the bar is pinned at 100;
                        // the FileSize != 0 test above keeps the division from dividing by zero.
                        progressBar.Value = 100;
                    }
                    else
                    {
                        progressBar.Value = 0;
                    }

                    #region 下载单位显示

                    // Total size starts in kilobytes; for example a FileSize of 5,242,880 bytes is
                    // 5120 KB, which reaches 1024 and becomes 5.00MB.
                    string fileMsUnit = "KB";
                    double fileMs = (double) Task.FileSize/1024;
                    if (Status == DownloadStatus.type.radFinished)
                    {
                        // Once finished, the size on disk replaces the reported FileSize, so the
                        // label shows what was actually written.
                        fileMs = MyFile.GetFileLength(Task.FilePath) / 1024;
                    }

                    // The total size switches to MB at exactly 1024 KB, while the downloaded size
                    // below switches only above 1024 KB, so a 1,048,576-byte total shows as 1.00MB
                    // but the same downloaded amount shows as 1024.00KB.
                    if (fileMs >= 1024)
                    {
                        fileMs = fileMs/1024;
                        fileMsUnit = "MB";
                    }

                    #endregion

                    #region 已下载大小单位

                    // Downloaded size, worked out the same way from ExistSize, or from the file on
                    // disk once the task is finished.
                    string unit = "KB";
                    double length = (double) Task.ExistSize/1024;
                    if (Status == DownloadStatus.type.radFinished)
                    {
                        length = (MyFile.GetFileLength(Task.FilePath) / 1024);
                    }
                    if (length > 1024)
                    {
                        length = length/1024;
                        unit = "MB";
                    }

                    #endregion

                    #region 下载速度

                    // Speed is sampled at most once a second; calls in between keep showing the
                    // last _downloadSpeed string.
                    if ((DateTime.Now - _dataTimeSpeed).TotalMilliseconds >= 1000)
                    {
                        double totalMillisecond = (DateTime.Now - _dataTimeSpeed).TotalMilliseconds;
                        _dataTimeSpeed = DateTime.Now;

                        // Bytes gained since the previous sample; _task_StartDownloadEvent sets
                        // _speedLength back to zero so the first sample of a new download counts
                        // from zero.
                        double speedLength = (long) Task.ExistSize - _speedLength;
                        _speedLength = (long) Task.ExistSize;

                        // For example 3,145,728 new bytes over 1500 ms is 3072 KB / 1.5 s = 2048
                        // KB/s, which is above 1024 and shows as 2.00MB/S.
                        double speed = ((speedLength/1024)/(totalMillisecond/1000));
                        string speedUnit = "KB/S";


                        if (speed > 1024)
                        {
                            speed = speed/1024;
                            speedUnit = "MB/S";
                        }

                        _downloadSpeed = string.Format("{0:F2}{1}", speed, speedUnit);
                    }


                    #endregion

                    string strFileSize = string.Empty;
                    // When finished, the larger of the downloaded and total sizes is shown alone,
                    // and the speed is cleared so only the size stays in the label.
                    if (Status == DownloadStatus.type.radFinished)
                    {
                        if (length > fileMs)
                        {
                            strFileSize = string.Format("{0:F2}{1}", length, unit);
                        }
                        else
                        {
                            strFileSize = string.Format("{0:F2}{1}", fileMs, fileMsUnit);
                        }
                        _downloadSpeed = string.Empty;
                    }
                    else
                    {
                        // A zero total size means the size is unknown, so a fixed text with 0KB
                        // replaces the downloaded/total pair.
                        if (fileMs == 0)
                        {
                            strFileSize = string.Format("0KB/未知");
                        }
                        else if (Task.ExistSize > Task.FileSize)
                        {
                            // Both format items reuse arguments 0 and 1, so when ExistSize exceeds
                            // FileSize the label shows the downloaded size on both sides of the
                            // slash.
                            strFileSize = string.Format("{0:F2}{1}/{0:F2}{1}", length, unit);
                        }
                        else
                        {
                            strFileSize = string.Format("{0:F2}{1}/{2:F2}{3}", length, unit, fileMs, fileMsUnit);
                        }
                    }

                    // The label reads speed, a dash, then sizes, for example 2.00MB/S -
                    // 1.50MB/5.00MB; with no speed sample yet only the sizes show.
                    if (!string.IsNullOrWhiteSpace(strFileSize))
                    {
                        if (!string.IsNullOrWhiteSpace(_downloadSpeed))
                        {
                            lblFileSize.Text = _downloadSpeed + " - " + strFileSize;
                        }
                        else
                        {
                            lblFileSize.Text = strFileSize;
                        }
                    }
                }
            }
            else if (_taskBtsdaEx != null)
            {
                // The BTSData job shows only the file size on disk when finished and a plain
                // percentage otherwise; it never shows speed.
                if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.FinishOk)
                {
                    // Size comes from the saved file, so the label shows what was actually
                    // written; for example 3,670,016 bytes is 3584 KB, above 1024, so 3.50MB.
                    double length = MyFile.GetFileLength(_taskBtsdaEx.SaveAsPath);
                    string unit = "KB";
                    double Size = length/1024;
                    
                    if (Size > 1024)
                    {
                        Size = Size/1024;
                        unit = "MB";
                    }

                    lblFileSize.Text = string.Format("{0:F2}{1}", Size, unit);
                }
                else
                {
                    // SaveAsProgress values above 100 are skipped, leaving the bar and label as
                    // they were; 42 gives a bar at 42 and the text 42%.
                    if (_taskBtsdaEx.SaveAsProgress <= 100)
                    {
                        progressBar.Value = _taskBtsdaEx.SaveAsProgress;
                        lblFileSize.Text = string.Format("{0}%", _taskBtsdaEx.SaveAsProgress);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Called once the BTSData job reports success, so the icon is loaded from the finished
        /// file.
        /// </summary>
        private void OnDownloadNdcSuccess()
        {
            if (TaskBtsdaEx != null)
            {
                RefreshNdaImage(TaskBtsdaEx.SaveAsPath);
            }
        }

        /// <summary>
        /// Delegate types used with Invoke, so RefreshStatus and ResetProgress can call themselves
        /// again on the UI thread.
        /// </summary>
        private delegate void RefreshStatusDelegate();
        private delegate void ResetProgressDelegate();


        #region private

        /// <summary>
        /// Declared with new, so it runs only when called through a DownloadProgress reference;
        /// calls through Control or IDisposable reach the base Dispose instead.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                if (Task != null)
                {
                    // The row owns its job: disposing the row also disposes the wrapped task or
                    // BTSData job, so the job must not be reused after the row is removed.
                    Task.Dispose();
                }

                if (_taskBtsdaEx != null)
                {
                    _taskBtsdaEx.Dispose();
                }

                // Any exception from disposing the job or the base panel is logged and swallowed.
                base.Dispose();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Re-reads the link texts from Resource for the current UI language; the status texts are
        /// set again because RefreshStatus runs at the end.
        /// </summary>
        public void RefreshLanguage()
        {
            linkLblOpen.Text = Resource.Open;
            linkOpenFolder.Text = Resource.openFolder;
            linkReDownload.Text = Resource.redownload;

            if (_taskBtsdaEx != null)
            {
                _taskBtsdaEx.RefreshLanguage();
            }

            // Status texts such as waiting or paused are set inside RefreshStatus, so calling it
            // here is what translates them.
            RefreshStatus();
        }

        /// <summary>
        /// Starts RunCopyBackupThread on a background thread so the database lookups and file copy
        /// do not block the UI; background threads do not keep the process alive at exit.
        /// </summary>
        private void CopyBackupFile()
        {
            try
            {
                var thrad = new Thread(RunCopyBackupThread);
                thrad.IsBackground = true;
                thrad.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies a finished result file to its backup location when BackupManager has settings for
        /// the job's channel and those settings ask for the raw data file type; it runs off the UI
        /// thread and logs every failure.
        /// </summary>
        private void RunCopyBackupThread()
        {
            try
            {
                if (Task != null)
                {
                    // Backup settings are looked up by the full channel key: server address,
                    // device type, device, unit, channel and test id.
                    BackupParam param = BackupManager.GetParam(Task.SvrIP, Task.DeviceType, Task.DevID, Task.UnitID,
                        Task.ChlID, Task.TestID);
                    if (param == null)
                    {
                        return;
                    }

                    // Only the NdaFile backup type is handled here; for any other type the thread
                    // ends without copying.
                    if (param.FileTypee != BackupParam.FileType.NdaFile)
                    {
                        return;
                    }

                    string strBarcode = string.Empty;
                    string strSn = string.Empty;
                    string strMemo = string.Empty;
                    // Only the lookup that the chosen file-name type needs is made: barcode for
                    // Barcode, the SN field of the channel test note for Sn.
                    if (param.FileNameTypee == BackupParam.FileNameType.Barcode)
                    {
                        strBarcode = Common.MySql.GetBarcode(param.SvrIP, (byte) param.DeviceType, (ushort) param.DevID,
                            (byte) param.UnitID,
                            (byte) param.ChlID, param.TestID);
                    }
                    else if (param.FileNameTypee == BackupParam.FileNameType.Sn)
                    {
                        strSn = Common.MySql.GetTestNoteChlInfo(param.SvrIP, (byte) param.DeviceType, (ushort) (byte) param.DevID,
                            (byte) param.UnitID
                            , (int) (byte) param.ChlID, param.TestID, -1).SN;
                    }

                    DateTime dtStartTime = DateTime.MinValue;
                    // Date-based folders take priority: when CreateDirByDate is set the remark is
                    // never read, even if CreateDirByRemark is set too.
                    if (param.CreateDirByDate)
                    {
                        dtStartTime = Common.MySql.GetStartDateTime(param.SvrIP, (byte) param.DeviceType,
                            (ushort) param.DevID,
                            (byte) param.UnitID, param.ChlID, param.TestID);
                    }
                    else if (param.CreateDirByRemark)
                    {
                        Common.MySql.GetRemark(param.SvrIP, (byte) param.DeviceType, param.DevID,
                            param.UnitID, param.ChlID, param.TestID, out strMemo);
                    }

                    string dir = string.Empty;
                    string strFileName = string.Empty;
                    // Custom names are built by SaveAsPath from a Channel filled in with the same
                    // key the settings came from.
                    if (param.FileNameTypee == BackupParam.FileNameType.Custom)
                    {
                        var saveAsPath = new SaveAsPath();
                        var channel = new Channel();
                        channel.SvrIP = param.SvrIP;
                        channel.DevType = param.DeviceType;
                        channel.DevID = (ushort) param.DevID;
                        channel.UnitID = (byte) param.UnitID;
                        channel.ChlID = param.ChlID;
                        channel.TestID = param.TestID;

                        strFileName = saveAsPath.GetCustomFileName(channel, param);
                    }

                    // The backup is made only when the source path ends in .nda, compared
                    // case-insensitively through ToLower.
                    if (Path.GetExtension(_task.NdaPath).ToLower() == ".nda")
                    {
                        // param.Path builds the target path without the extension from the
                        // looked-up values and the default name type, and it can also fill dir
                        // through the ref argument.
                        string destPath = string.Concat(
                            param.Path(strBarcode, strSn, strFileName, _sysConfig.sysSet.BackupDefaultFileNameType, ref dir, false,
                                dtStartTime, strMemo),
                            ".nda");

                        // Copy overwrites an existing target; a failure here skips the second
                        // copy, because the outer catch ends the thread.
                        File.Copy(_task.NdaPath, destPath, true);
                        LogFile.LogHit(string.Format("有自动备份任务，将文件{0}拷贝到{1}", _task.NdaPath, destPath));
                    }

                    // When param.Path returned an existing folder, a second copy keeps the
                    // original file name inside it; a failure of this copy is logged on its own.
                    if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                    {
                        var dest = Path.Combine(dir, Path.GetFileName(_task.NdaPath));
                        try
                        {
                            File.Copy(_task.NdaPath, dest, true);
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(string.Format("拷贝文件{0}到{1}失败：{2}", _task.NdaPath, dest, ex.Message));
                        }
                    }
                }
                else if (_taskBtsdaEx != null)
                {
                    // For the BTSData job the backup key comes from its Chl channel, and no backup
                    // happens when the job has no channel.
                    Channel pChannel = _taskBtsdaEx.Chl;
                    if (pChannel == null) return;

                    BackupParam param = BackupManager.GetParam(pChannel.SvrIP, pChannel.DevType, pChannel.DevID, pChannel.UnitID,
                        pChannel.ChlID, pChannel.TestID);

                    if (param == null)
                    {
                        return;
                    }

                    if (param.FileTypee != BackupParam.FileType.NdaFile)
                    {
                        return;
                    }

                    string strBarcode = string.Empty;
                    string strSn = string.Empty;
                    string strMemo = string.Empty;
                    if (param.FileNameTypee == BackupParam.FileNameType.Barcode)
                    {
                        strBarcode = Common.MySql.GetBarcode(param.SvrIP, (byte) param.DeviceType, (ushort) param.DevID,
                            (byte) param.UnitID, (byte) param.ChlID, param.TestID);
                    }
                    else if (param.FileNameTypee == BackupParam.FileNameType.Sn)
                    {
                        strSn = Common.MySql.GetTestNoteChlInfo(param.SvrIP, (byte) param.DeviceType, (ushort) (byte) param.DevID,
                            (byte) param.UnitID
                            , (int) (byte) param.ChlID, param.TestID, -1).SN;
                    }

                    string dir = string.Empty;
                    string strFileName = string.Empty;
                    if (param.FileNameTypee == BackupParam.FileNameType.Custom)
                    {
                        var saveAsPath = new SaveAsPath();
                        // Here the job's own channel object is passed straight to
                        // GetCustomFileName.
                        strFileName = saveAsPath.GetCustomFileName(pChannel, param);
                    }

                    DateTime dtStartTime = DateTime.MinValue;
                    if (param.CreateDirByDate)
                    {
                        dtStartTime = Common.MySql.GetStartDateTime(param.SvrIP, (byte) param.DeviceType,
                            (ushort) param.DevID,
                            (byte) param.UnitID, param.ChlID, param.TestID);
                    }
                    else if (param.CreateDirByRemark)
                    {
                        Common.MySql.GetRemark(param.SvrIP, (byte) param.DeviceType, param.DevID,
                            param.UnitID, param.ChlID, param.TestID, out strMemo);
                    }

                    // This branch copies only .ndax save-as files, with the same two-copy rule as
                    // the .nda branch above.
                    if (Path.GetExtension(_taskBtsdaEx.SaveAsPath).ToLower() == ".ndax")
                    {
                        string destPath = string.Concat(
                            param.Path(strBarcode, strSn, strFileName, _sysConfig.sysSet.BackupDefaultFileNameType, ref dir, false,
                                dtStartTime
                                , strMemo), ".ndax");
                        File.Copy(_taskBtsdaEx.SaveAsPath, destPath, true);
                        LogFile.LogHit(string.Format("有自动备份任务，将文件{0}拷贝到{1}", _taskBtsdaEx.SaveAsPath, destPath));
                    }

                    if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                    {
                        var dest = Path.Combine(dir, Path.GetFileName(_taskBtsdaEx.SaveAsPath));
                        try
                        {
                            File.Copy(_taskBtsdaEx.SaveAsPath, dest, true);
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(string.Format("拷贝文件{0}到{1}失败：{2}", _taskBtsdaEx.SaveAsPath, dest, ex.Message));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads the icon from the task's FilePath whenever the task raises RefreshImage.
        /// </summary>
        private void _task_RefreshImage(object sender, EventArgs e)
        {
            RefreshNdaImage(Task.FilePath);
        }

        /// <summary>
        /// Time of the last speed sample; with _speedLength it forms the window used for the speed
        /// calculation in ResetProgress.
        /// </summary>
        private DateTime _dataTimeSpeed = DateTime.Now;

        /// <summary>
        /// Last formatted speed string, kept between samples and cleared when the download finishes
        /// or restarts.
        /// </summary>
        private string _downloadSpeed = string.Empty;

        /// <summary>
        /// A new download clears the speed baseline so the first sample measures only bytes from
        /// this run.
        /// </summary>
        private void _task_StartDownloadEvent(object sender, EventArgs e)
        {
            _speedLength = 0;
            _dataTimeSpeed = DateTime.Now;  
            _downloadSpeed = string.Empty;
        }

        private void _task_ResetProgress(object sender, EventArgs e)
        {
            ResetProgress();
        }

        /// <summary>
        /// Reacts to a successful BTSData save: refreshes the icon, then may open the file in
        /// BTSDA.exe.
        /// </summary>
        private void _taskBtsdaEx_DownloadNdcSuccess(object sender, EventArgs e)
        {
            try
            {
                OnDownloadNdcSuccess();

                // BTSDA.exe starts only when open-on-finish was requested, the saved file has the
                // .NDAX extension in any letter case, and the file exists.
                if ((_openWhenFinish) &&
                    (Path.GetExtension(_taskBtsdaEx.SaveAsPath).ToUpper() == ".NDAX") &&
                    File.Exists(_taskBtsdaEx.SaveAsPath))
                {
                    string strProg = "\"" + Application.StartupPath + @"\BTSDA.exe" + "\"";
                    // The argument string is the quoted file path followed by HANDLE and LANGUAGE
                    // values, each joined with four hash signs; IntPtr and the language enum cast
                    // to int both format as decimal numbers.
                    string strParam = string.Format("\"{0}\"####HANDLE={1}####LANGUAGE={2}", _taskBtsdaEx.SaveAsPath,
                        _receiveHandle,
                        (int) _sysConfig.Language);
                    Common.LogFile.LogHit(strParam);
                    Process.Start(strProg, strParam);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_taskBtsdaEx_DownloadNdcSuccess {0}", ex));
            }
        }

        /// <summary>
        /// Any exception from redrawing is logged so it does not reach the task that raised the
        /// event.
        /// </summary>
        private void _task_ResetStatus(object sender, EventArgs e)
        {
            try
            {
                RefreshStatus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_task_ResetStatus {0}", ex));
            }
        }

        /// <summary>
        /// Calls base first so MouseEnter subscribers still run, then sets the hover flag.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            OnMouseEnter(this, e);
        }

        /// <summary>
        /// Shared MouseEnter handler for the child controls, so the row keeps its hover color while
        /// the pointer is over any of them.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            _mousein = true;

            RefreshBackColor();
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave();
        }

        /// <summary>
        /// Calls base first so MouseLeave subscribers still run, then clears the hover flag.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            OnMouseLeave();
        }

        private void OnMouseLeave()
        {
            _mousein = false;

            RefreshBackColor();
        }

        /// <summary>
        /// Priority is selected, then hovered, then transparent, so hovering never hides the
        /// selection color.
        /// </summary>
        private void RefreshBackColor()
        {
            if (_selected)
            {
                BackColor = Color.FromArgb(210, 245, 240);
            }
            else if (_mousein)
            {
                BackColor = SystemColors.Control;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Hooked to MouseHover of the row and of every child, so the error tooltip appears
        /// wherever the pointer rests; it shows only for a failed task or a failed save.
        /// </summary>
        private void lblStatus_MouseHover(object sender, EventArgs e)
        {
            try
            {
                string toolTipText = string.Empty;

                if ((Task != null) &&
                    Task.Status == DownloadStatus.type.radError)
                {
                    // The readable text for the error code is tried first, and ErrCodeStr is used
                    // when that text is empty or blank.
                    toolTipText = DownloadTaskItem.Text(Task.ErrCode);
                    if (string.IsNullOrWhiteSpace(toolTipText))
                    {
                        toolTipText = Task.ErrCodeStr;
                    }
                }
                else if ((TaskBtsdaEx != null) &&
                         TaskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.FinishFaild)
                {
                    toolTipText = TaskBtsdaEx.SaveAsErrCode;
                }

                if (!string.IsNullOrWhiteSpace(toolTipText))
                {
                    // The tooltip is anchored to the control under the pointer; a sender that is
                    // not a window shows nothing.
                    var h = sender as IWin32Window;
                    if (h != null)
                    {
                        toolTip1.IsBalloon = false;
                        toolTip1.UseFading = true;
                        toolTip1.Show(toolTipText, h);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Marks the row as hovered and swaps in the highlighted delete image; the key must match a
        /// name set on imageList1 in InitializeComponent.
        /// </summary>
        private void pictureBox_DelTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                OnMouseEnter(sender, e);
                pictureBox_DelTask.BackgroundImage = imageList1.Images["delete_mousein"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_MouseEnter {0}", ex));
            }
        }

        /// <summary>
        /// Restores the normal delete image and clears the hover flag of the whole row.
        /// </summary>
        private void pictureBox_DelTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBox_DelTask.BackgroundImage = imageList1.Images["delete"];

                OnMouseLeave();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_MouseLeave {0}", ex));
            }
        }

        /// <summary>
        /// Highlighted continue image on hover, in the same way as the delete button.
        /// </summary>
        private void pictureBox_continueTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                OnMouseEnter(sender, e);
                pictureBox_continueTask.BackgroundImage = imageList1.Images["continue_mousein"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_MouseEnter {0}", ex));
            }
        }

        /// <summary>
        /// Restores the normal continue image and clears the hover flag.
        /// </summary>
        private void pictureBox_continueTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBox_continueTask.BackgroundImage = imageList1.Images["continue"];

                OnMouseLeave();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_MouseLeave {0}", ex));
            }
        }

        /// <summary>
        /// Only right clicks are forwarded, as RightMouseClick with this row as sender; the
        /// MouseEventArgs is passed on as its EventArgs.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right &&
                RightMouseClick != null)
                {
                    RightMouseClick(this, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.OnMouseDown {0}", ex));
            }
        }

        /// <summary>
        /// Lets child controls raise the row's Click event, so clicking any part of the row selects
        /// it in the owner.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void pictureBox_fileImage_Click(object sender, EventArgs e)
        {
            OnClick(sender, e);
        }

        /// <summary>
        /// Opens the finished file on double click; for unfinished jobs or a missing file nothing
        /// happens.
        /// </summary>
        private void pictureBox_fileImage_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (Status == DownloadStatus.type.radFinished ||
                    BtsdaExStatus == BTSData.SaveAsStatus.FinishOk)
                {
                    if (File.Exists(FileName))
                    {
                        // .NDAX files open in BTSDA.exe from the application folder, with the
                        // quoted path and the LANGUAGE value in the same format as the automatic
                        // open.
                        if (Path.GetExtension(FileName).ToUpper() == ".NDAX")
                        {
                            Process.Start("\"" + Application.StartupPath + @"\BTSDA.exe" + "\"",
                                "\"" + FileName + "\"" + "####LANGUAGE=" + ((int) _sysConfig.Language));
                        }
                        else
                        {
                            // Other file types are handed to Process.Start with only the path.
                            Process.Start(FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_fileImage_DoubleClick {0}", ex));
            }
        }

        /// <summary>
        /// base.OnClick is not called, so only subscribers of this class's Click event are
        /// notified, with this row as sender.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                if (Click != null)
                {
                    Click(this, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.OnClick {0}", ex));
            }
        }

        /// <summary>
        /// base.OnKeyDown is not called; key presses reach only subscribers of this class's KeyDown
        /// event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (KeyDown != null)
                {
                    KeyDown(this, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.OnKeyDown {0}", ex));
            }
        }

        /// <summary>
        /// Highlighted stop image on hover, in the same way as the other buttons.
        /// </summary>
        private void pictureBox_stopTask_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                OnMouseEnter(sender, e);
                pictureBox_stopTask.BackgroundImage = imageList1.Images["stop_mousein"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_MouseEnter {0}", ex));
            }
        }

        /// <summary>
        /// Restores the normal stop image and clears the hover flag.
        /// </summary>
        private void pictureBox_stopTask_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBox_stopTask.BackgroundImage = imageList1.Images["stop"];

                OnMouseLeave();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_MouseLeave {0}", ex));
            }
        }

        /// <summary>
        /// Selects the row first through OnClick, then opens the file with the same rules as the
        /// icon double click, but without checking the state.
        /// </summary>
        private void linkLblOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                OnClick(e);

                if (File.Exists(FileName))
                {
                    if (Path.GetExtension(FileName).ToUpper() == ".NDAX")
                    {
                        Process.Start("\"" + Application.StartupPath + @"\BTSDA.exe" + "\"",
                            "\"" + FileName + "\"" + "####LANGUAGE=" + ((int) _sysConfig.Language));
                    }
                    else
                    {
                        Process.Start(FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.linkLblOpen_LinkClicked {0}", ex));
            }
        }

        /// <summary>
        /// Raises the row's Click first so the owner selects it, then asks the owner to delete it,
        /// unless the task is exporting.
        /// </summary>
        private void pictureBox_DelTask_Click(object sender, EventArgs e)
        {
            try
            {
                OnClick(e);

                string trackMsg = string.Empty;
                if (Task != null)
                {
                    // An exporting task cannot be deleted; the Click event has already been
                    // raised, but DeleteTask is not.
                    if (Task.Status == DownloadStatus.type.radExporting)
                        return;
                    trackMsg = Task.ToString();
                }
                else if (_taskBtsdaEx != null)
                {
                    trackMsg = _taskBtsdaEx.SaveAsPath;
                }

                // Nothing is deleted here; without a DeleteTask subscriber the click has no effect
                // beyond selecting the row.
                if (DeleteTask != null)
                {
                    LogFile.LogHit(string.Format("删除下载任务:{0}", trackMsg));
                    DeleteTask(this, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_DelTask_Click {0}", ex));
            }
        }

        /// <summary>
        /// Opens Explorer on the file's folder, selecting the file when it exists and opening just
        /// the folder when only the folder exists.
        /// </summary>
        private void linkOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                OnClick(e);

                if (File.Exists(FileName))
                {
                    var myprocess = new Process();
                    // The /select switch makes Explorer open the folder with the given file
                    // selected.
                    myprocess.StartInfo.FileName = "explorer";
                    if (File.Exists(FileName))
                    {
                        myprocess.StartInfo.Arguments = "/select," + FileName;
                    }
                    else
                    {
                        myprocess.StartInfo.Arguments = Path.GetDirectoryName(FileName);
                    }
                    myprocess.Start();
                }
                else if (Directory.Exists(Path.GetDirectoryName(FileName)))
                {
                    // When the file is gone but its folder remains, the folder opens without a
                    // selection.
                    Process.Start("Explorer.exe", Path.GetDirectoryName(FileName));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.linkOpenFolder_Click {0}", ex));
            }
        }

        /// <summary>
        /// Asks the owner to restart the job unless it is still active; the owner performs the
        /// restart through ReDownload.
        /// </summary>
        private void linkReDownload_Click(object sender, EventArgs e)
        {
            try
            {
                OnClick(e);
                string trackMsg = string.Empty;
                if (Task != null)
                {
                    // Because Task is not null here, Status returns the same value as Task.Status;
                    // downloading, exporting, waiting to export and waiting all block a restart.
                    if (Task.Status == DownloadStatus.type.radDownloading ||
                       Status == DownloadStatus.type.radExporting ||
                       Status == DownloadStatus.type.radWaitExport ||
                       Task.Status == DownloadStatus.type.radWaiting)
                    {
                        return;
                    }
                    trackMsg = Task.ToString();
                }
                else if (_taskBtsdaEx != null)
                {
                    // A BTSData job that is saving or idle cannot be restarted.
                    if (_taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.Downloading ||
                        _taskBtsdaEx.SaveAsStatuss == BTSData.SaveAsStatus.Idle)
                    {
                        return;
                    }
                    trackMsg = _taskBtsdaEx.SaveAsPath;
                }

                if (ReDownload != null)
                {
                    LogFile.LogHit(string.Format("重新下载任务:{0}", trackMsg));
                    ReDownload(this, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.linkReDownload_Click {0}", ex));
            }
        }

        /// <summary>
        /// Resumes the job: the task restarts through OnContinueDownload, and the BTSData job
        /// starts a new save-as thread to the same path.
        /// </summary>
        private void pictureBox_continueTask_Click(object sender, EventArgs e)
        {
            try
            {
                OnClick(e);

                if (Task != null)
                {
                    Task.OnContinueDownload();
                }
                else if (_taskBtsdaEx != null)
                {
                    // Only SaveAsPath is set on the load condition; every other field keeps the
                    // value a new LoadCnd starts with.
                    BTSData.LoadCnd cnd = new BTSData.LoadCnd();
                    cnd.SaveAsPath = _taskBtsdaEx.SaveAsPath;
                    _taskBtsdaEx.StartSaveAsThrad(cnd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_continueTask_Click {0}", ex));
            }
        }

        /// <summary>
        /// Stops the job through the task or the BTSData job; the new state reaches the row through
        /// the ResetStatus event.
        /// </summary>
        private void pictureBox_stopTask_Click(object sender, EventArgs e)
        {
            try
            {
                OnClick(e);

                if (Task != null)
                {
                    Task.OnStopDownload();
                }
                else if (_taskBtsdaEx != null)
                {
                    _taskBtsdaEx.StopSaveAs();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadProgress.pictureBox_stopTask_Click {0}", ex));
            }
        }
        #endregion

        /// <summary>
        /// Loads the file's icon on a background thread and shows it through UpdateIcon; several
        /// calls can run at once, and UpdateIcon checks each result against the latest requested
        /// path.
        /// </summary>
        public void RefreshNdaImage(string strFilePath)
        {
            var thCalc = new Thread(RunGetIconThread)
            {
                IsBackground = true
            };

            // The requested path is stored before the thread starts, so UpdateIcon compares each
            // result with the newest request.
            _imageFilePath = strFilePath;

            thCalc.Start(strFilePath);
        }

        /// <summary>
        /// Path of the latest icon request; read on the UI thread by UpdateIcon to drop results for
        /// a file of another type.
        /// </summary>
        string _imageFilePath = string.Empty;

        /// <summary>
        /// Worker for RefreshNdaImage: skips blank paths, gets the icon and hands it back for
        /// display.
        /// </summary>
        private void RunGetIconThread(object obj)
        {
            try
            {
                string strFilePath = obj as string;
                if (string.IsNullOrWhiteSpace(strFilePath))
                {
                    LogFile.LogDebug("strFilePath is empty");
                    return;
                }

                // false is passed for the icon size, as the inline note says; any failure is
                // caught and logged below.
                Icon m_icon = SysIcon.GetFileIcon(strFilePath, false); // Specify large or small icons.

                OnGetIconFinish(m_icon, strFilePath, 0);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private delegate void GetIconFinishDelegate(object obj, object obj2);
        /// <summary>
        /// Hands the icon to the UI thread; while the handle does not exist yet it waits 200 ms and
        /// retries, up to 10 times (about 2 seconds), then drops the icon without logging.
        /// </summary>
        private void OnGetIconFinish(object obj, object obj2, int nCount)
        {
            try
            {
                // Invoke needs a created handle, so the icon is sent only once the row is on
                // screen.
                if (!IsDisposed && IsHandleCreated)
                {
                    var dele = new GetIconFinishDelegate(UpdateIcon);
                    Invoke(dele, new[] { obj, obj2 });
                }
                else if (!IsDisposed && nCount < 10)
                {
                    // Each retry adds one to nCount, so after the 10th wait the call ends without
                    // showing the icon.
                    Thread.Sleep(200);
                    OnGetIconFinish(obj, obj2, nCount + 1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread; checks that the result still matches the newest request, then
        /// turns the icon into the background image of the file picture box.
        /// </summary>
        private void UpdateIcon(object obj, object obj2)
        {
            string strFilePath = obj2 as string;
            // Only the extensions are compared, case-insensitively, so an icon for a different
            // file of the same type is still shown.
            if (Path.GetExtension(_imageFilePath).ToUpper() != Path.GetExtension(strFilePath).ToUpper())
            {
                LogFile.LogHit(string.Format("刷新下载图标过时，当前文件:{0},获取图标文件:{1}", _imageFilePath, strFilePath));
                return;
            }

            Icon icon = obj as Icon;
            if (icon != null)
            {
                // The icon is drawn into a bitmap, rebuilt through a GDI bitmap handle and then
                // given a transparent background before it is shown.
                Bitmap bmp = Image.FromHbitmap(icon.ToBitmap().GetHbitmap());
                bmp.MakeTransparent();
                pictureBox_fileImage.BackgroundImage = bmp;
            }
            else
            {
                LogFile.LogDebug("icon = null");
            }
        }

        #region 界面

        /// <summary>
        /// Child controls of the row; InitializeComponent creates them, and RefreshStatus shows,
        /// hides and moves them according to the state.
        /// </summary>
        private PictureBox pictureBox_stopTask;
        private LinkLabel linkReDownload;
        private LinkLabel linkOpenFolder;
        private LinkLabel linkLblOpen;
        private Panel panelSize;
        private Label lblStatus;
        private Label lblFileSize;
        private Label lblFileName;
        private PictureBox pictureBox_continueTask;
        private PictureBox pictureBox_DelTask;
        private ProgressBar progressBar;
        private PictureBox pictureBox_fileImage;
        private ImageList imageList1;
        private IContainer components;
        private ToolTip toolTip1;

        /// <summary>
        /// Builds the child controls, their fixed positions and sizes, and the handlers that
        /// forward clicks, right clicks, hover and tooltip events to the row; it also names the six
        /// imageList1 entries that the button hover handlers look up by key.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DownloadProgress));
            panelSize = new Panel();
            lblStatus = new Label();
            lblFileSize = new Label();
            pictureBox_stopTask = new PictureBox();
            linkReDownload = new LinkLabel();
            linkOpenFolder = new LinkLabel();
            linkLblOpen = new LinkLabel();
            lblFileName = new Label();
            progressBar = new ProgressBar();
            pictureBox_continueTask = new PictureBox();
            pictureBox_DelTask = new PictureBox();
            pictureBox_fileImage = new PictureBox();
            imageList1 = new ImageList(components);
            toolTip1 = new ToolTip(components);
            panelSize.SuspendLayout();
            ((ISupportInitialize) pictureBox_stopTask).BeginInit();
            ((ISupportInitialize) pictureBox_continueTask).BeginInit();
            ((ISupportInitialize) pictureBox_DelTask).BeginInit();
            ((ISupportInitialize) pictureBox_fileImage).BeginInit();
            SuspendLayout();
            // 
            // panelSize
            // 
            panelSize.Controls.Add(lblStatus);
            panelSize.Controls.Add(lblFileSize);
            panelSize.Location = new Point(65, 36);
            panelSize.Name = "panelSize";
            panelSize.Size = new Size(349, 15);
            panelSize.TabIndex = 10;
            panelSize.Click += OnClick;
            panelSize.MouseDown += OnMouseDown;
            panelSize.MouseEnter += OnMouseEnter;
            panelSize.MouseLeave += OnMouseLeave;
            panelSize.MouseHover += lblStatus_MouseHover;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Left;
            lblStatus.ForeColor = Color.Gray;
            lblStatus.Location = new Point(89, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(41, 12);
            lblStatus.TabIndex = 7;
            lblStatus.Text = "已暂停";
            lblStatus.Click += OnClick;
            lblStatus.MouseDown += OnMouseDown;
            lblStatus.MouseEnter += OnMouseEnter;
            lblStatus.MouseLeave += OnMouseLeave;
            lblStatus.MouseHover += lblStatus_MouseHover;
            // 
            // lblFileSize
            // 
            lblFileSize.AutoSize = true;
            lblFileSize.Dock = DockStyle.Left;
            lblFileSize.ForeColor = Color.Gray;
            lblFileSize.Location = new Point(0, 0);
            lblFileSize.Name = "lblFileSize";
            lblFileSize.Size = new Size(89, 12);
            lblFileSize.TabIndex = 6;
            lblFileSize.Text = "2.94MB/52.15MB";
            lblFileSize.Click += OnClick;
            lblFileSize.MouseDown += OnMouseDown;
            lblFileSize.MouseEnter += OnMouseEnter;
            lblFileSize.MouseLeave += OnMouseLeave;
            lblFileSize.MouseHover += lblStatus_MouseHover;
            // 
            // pictureBox_stopTask
            // 
            pictureBox_stopTask.Anchor = AnchorStyles.Right;
            pictureBox_stopTask.BackgroundImage = new Bitmap(20, 20); // 图片资源(stop_task)不在代码里: 空白图
            pictureBox_stopTask.Location = new Point(140, 37);
            pictureBox_stopTask.Name = "pictureBox_stopTask";
            pictureBox_stopTask.Size = new Size(20, 20);
            pictureBox_stopTask.TabIndex = 14;
            pictureBox_stopTask.TabStop = false;
            pictureBox_stopTask.Click += pictureBox_stopTask_Click;
            pictureBox_stopTask.MouseEnter += pictureBox_stopTask_MouseEnter;
            pictureBox_stopTask.MouseLeave += pictureBox_stopTask_MouseLeave;
            pictureBox_stopTask.MouseHover += lblStatus_MouseHover;
            // 
            // linkReDownload
            // 
            linkReDownload.Anchor = AnchorStyles.Right;
            linkReDownload.Location = new Point(83, 37);
            linkReDownload.Name = "linkReDownload";
            linkReDownload.Size = new Size(70, 18);
            linkReDownload.TabIndex = 13;
            linkReDownload.TabStop = true;
            linkReDownload.Text = "重新下载";
            linkReDownload.TextAlign = ContentAlignment.MiddleRight;
            linkReDownload.Click += linkReDownload_Click;
            linkReDownload.MouseEnter += OnMouseEnter;
            linkReDownload.MouseLeave += OnMouseLeave;
            linkReDownload.MouseHover += lblStatus_MouseHover;
            // 
            // linkOpenFolder
            // 
            linkOpenFolder.Anchor = AnchorStyles.Right;
            linkOpenFolder.Location = new Point(83, 37);
            linkOpenFolder.Name = "linkOpenFolder";
            linkOpenFolder.Size = new Size(75, 18);
            linkOpenFolder.TabIndex = 12;
            linkOpenFolder.TabStop = true;
            linkOpenFolder.Text = "打开文件夹";
            linkOpenFolder.TextAlign = ContentAlignment.MiddleRight;
            linkOpenFolder.Click += linkOpenFolder_Click;
            linkOpenFolder.MouseEnter += OnMouseEnter;
            linkOpenFolder.MouseLeave += OnMouseLeave;
            linkOpenFolder.MouseHover += lblStatus_MouseHover;
            // 
            // linkLblOpen
            // 
            linkLblOpen.Anchor = AnchorStyles.Right;
            linkLblOpen.Location = new Point(28, 37);
            linkLblOpen.Name = "linkLblOpen";
            linkLblOpen.Size = new Size(54, 18);
            linkLblOpen.TabIndex = 11;
            linkLblOpen.TabStop = true;
            linkLblOpen.Text = "打开";
            linkLblOpen.TextAlign = ContentAlignment.MiddleRight;
            linkLblOpen.LinkClicked += linkLblOpen_LinkClicked;
            linkLblOpen.MouseEnter += OnMouseEnter;
            linkLblOpen.MouseLeave += OnMouseLeave;
            linkLblOpen.MouseHover += lblStatus_MouseHover;
            // 
            // lblFileName
            // 
            lblFileName.ForeColor = Color.Black;
            lblFileName.Location = new Point(63, 4);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(401, 15);
            lblFileName.TabIndex = 5;
            lblFileName.Text = "label3";
            lblFileName.Click += OnClick;
            lblFileName.MouseDown += OnMouseDown;
            lblFileName.MouseEnter += OnMouseEnter;
            lblFileName.MouseLeave += OnMouseLeave;
            lblFileName.MouseHover += lblStatus_MouseHover;
            // 
            // progressBar
            // 
            progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(61, 42);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(75, 10);
            progressBar.TabIndex = 1;
            progressBar.Value = 50;
            progressBar.Click += OnClick;
            progressBar.MouseDown += OnMouseDown;
            progressBar.MouseEnter += OnMouseEnter;
            progressBar.MouseLeave += OnMouseLeave;
            progressBar.MouseHover += lblStatus_MouseHover;
            // 
            // pictureBox_continueTask
            // 
            pictureBox_continueTask.Anchor = AnchorStyles.Right;
            pictureBox_continueTask.BackgroundImage = new Bitmap(20, 20); // 图片资源(continue_task)不在代码里: 空白图
            pictureBox_continueTask.Location = new Point(140, 37);
            pictureBox_continueTask.Name = "pictureBox_continueTask";
            pictureBox_continueTask.Size = new Size(20, 20);
            pictureBox_continueTask.TabIndex = 3;
            pictureBox_continueTask.TabStop = false;
            pictureBox_continueTask.Click += pictureBox_continueTask_Click;
            pictureBox_continueTask.MouseEnter += pictureBox_continueTask_MouseEnter;
            pictureBox_continueTask.MouseLeave += pictureBox_continueTask_MouseLeave;
            pictureBox_continueTask.MouseHover += lblStatus_MouseHover;
            // 
            // pictureBox_DelTask
            // 
            pictureBox_DelTask.Anchor = AnchorStyles.Right;
            pictureBox_DelTask.BackgroundImage = new Bitmap(20, 20); // 图片资源(delete_task)不在代码里: 空白图
            pictureBox_DelTask.Location = new Point(160, 37);
            pictureBox_DelTask.Name = "pictureBox_DelTask";
            pictureBox_DelTask.Size = new Size(20, 20);
            pictureBox_DelTask.TabIndex = 2;
            pictureBox_DelTask.TabStop = false;
            pictureBox_DelTask.Click += pictureBox_DelTask_Click;
            pictureBox_DelTask.MouseEnter += pictureBox_DelTask_MouseEnter;
            pictureBox_DelTask.MouseLeave += pictureBox_DelTask_MouseLeave;
            pictureBox_DelTask.MouseHover += lblStatus_MouseHover;
            // 
            // pictureBox_fileImage
            // 
            pictureBox_fileImage.Anchor = AnchorStyles.Left;
            pictureBox_fileImage.BackgroundImage = new Bitmap(20, 20); // 图片资源(empty_image)不在代码里: 空白图
            pictureBox_fileImage.Location = new Point(23, 31);
            pictureBox_fileImage.Name = "pictureBox_fileImage";
            pictureBox_fileImage.Size = new Size(32, 32);
            pictureBox_fileImage.TabIndex = 0;
            pictureBox_fileImage.TabStop = false;
            pictureBox_fileImage.Click += pictureBox_fileImage_Click;
            pictureBox_fileImage.DoubleClick += pictureBox_fileImage_DoubleClick;
            pictureBox_fileImage.MouseDown += OnMouseDown;
            pictureBox_fileImage.MouseEnter += OnMouseEnter;
            pictureBox_fileImage.MouseLeave += OnMouseLeave;
            pictureBox_fileImage.MouseHover += lblStatus_MouseHover;
            // 
            // imageList1
            // 
            // 图片资源(imageList1.ImageStream)不在代码里: 6张空白图, 名字在下面设置
            for (int i = 0; i < 6; i++)
            {
                imageList1.Images.Add(new Bitmap(20, 20));
            }
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "delete_mousein");
            imageList1.Images.SetKeyName(1, "delete");
            imageList1.Images.SetKeyName(2, "continue_mousein");
            imageList1.Images.SetKeyName(3, "continue");
            imageList1.Images.SetKeyName(4, "stop_mousein");
            imageList1.Images.SetKeyName(5, "stop");
            // 
            // DownloadProgress
            // 
            Controls.Add(pictureBox_stopTask);
            Controls.Add(linkReDownload);
            Controls.Add(linkOpenFolder);
            Controls.Add(linkLblOpen);
            Controls.Add(panelSize);
            Controls.Add(lblFileName);
            Controls.Add(pictureBox_continueTask);
            Controls.Add(pictureBox_DelTask);
            Controls.Add(progressBar);
            Controls.Add(pictureBox_fileImage);
            MouseHover += lblStatus_MouseHover;
            panelSize.ResumeLayout(false);
            panelSize.PerformLayout();
            ((ISupportInitialize) pictureBox_stopTask).EndInit();
            ((ISupportInitialize) pictureBox_continueTask).EndInit();
            ((ISupportInitialize) pictureBox_DelTask).EndInit();
            ((ISupportInitialize) pictureBox_fileImage).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
