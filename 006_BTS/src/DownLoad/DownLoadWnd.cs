using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BTSDALib;
using BTSDALib.Download;
using Common;

namespace BTS.DownLoad
{
    /// <summary>
    /// 下载窗口: 通道数据的下载任务(DownloadTaskItem, 排队, 一个一个在后台线程里运行)和另存为任务
    /// (BTSData, 加入后即开始), 每个任务一行 DownloadProgress. 关闭时只隐藏, 任务继续.
    /// </summary>
    public partial class DownLoadWnd : Form
    {
        private readonly SysConfigParam _sysConfig;
        private readonly List<DownloadProgress> _listItem = new List<DownloadProgress>();
        private readonly object _lock = new object();
        private readonly AutoResetEvent _newTask = new AutoResetEvent(false);
        private Thread _worker;

        /// <summary>
        /// 接收 BTSDA.exe 消息的窗口句柄, 打开另存为的文件时传给它
        /// </summary>
        public IntPtr ReceiveHandle { get; set; } = IntPtr.Zero;

        public DownLoadWnd(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            InitializeComponent();
            Text = Common.Resource.Resource.download;
        }

        /// <summary>
        /// 加一个下载任务(排队)
        /// </summary>
        public void AddTask(DownloadTaskItem task)
        {
            AddTaskRange(new[] { task });
        }

        public void AddTaskRange(DownloadTaskItem[] tasks)
        {
            foreach (DownloadTaskItem task in tasks)
            {
                AddItem(new DownloadProgress(task, _sysConfig));
                LogFile.LogHit(string.Format("添加下载任务:{0}", task));
            }
            StartWorker();
            _newTask.Set();
        }

        /// <summary>
        /// 另存为通道数据并开始: 目录为空时存到配置目录下的 Download; 文件名为空时按通道生成.
        /// bExcel 时导出为 xlsx, 否则为 ndax; bOpen 时成功后用 BTSDA.exe 打开.
        /// ByUserFormat: 通道有自动备份任务时存到任务的备份目录
        /// </summary>
        public void AddSaveAsNdaxTask(Channel chl, string localDir = "", string fileName = "", bool bExcel = false, bool bOpen = true,
            SystemDA.ExportType exportType = SystemDA.ExportType.Default)
        {
            if (exportType == SystemDA.ExportType.ByUserFormat)
            {
                BackupParam backup = BackupManager.GetParam(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                if (backup != null && !string.IsNullOrWhiteSpace(backup.BackupDir))
                {
                    localDir = backup.BackupDir;
                    bExcel = BackupDemo.Extension(backup.FileTypee) == ".xlsx";
                }
            }
            if (string.IsNullOrWhiteSpace(localDir))
            {
                localDir = Path.Combine(Common.BTS.ConfigDir(), "Download");
            }
            string name = SaveAsPath.GetSaveAsPath(chl, fileName, _sysConfig);
            BTSData data = new BTSData(string.Format("SaveAs {0}", chl));
            data.SysConfig = _sysConfig;
            data.Chl = chl;
            data.SaveAsExcel = bExcel;
            data.ExportType = exportType;
            data.SaveAsPath = Path.Combine(localDir, name + (bExcel ? ".xlsx" : ".ndax"));
            AddItem(new DownloadProgress(data, _sysConfig, bOpen, ReceiveHandle));
            LogFile.LogHit(string.Format("添加另存为任务:{0} -> {1}", chl, data.SaveAsPath));
            data.StartSaveAsThrad(new BTSData.LoadCnd { SaveAsPath = data.SaveAsPath });
        }

        /// <summary>
        /// 任务行
        /// </summary>
        private List<DownloadProgress> Items
        {
            get
            {
                lock (_lock)
                {
                    return new List<DownloadProgress>(_listItem);
                }
            }
        }

        private void AddItem(DownloadProgress item)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                Invoke(new Action<DownloadProgress>(AddItem), item);
                return;
            }
            item.Height = 64;
            item.Width = panelList.ClientSize.Width;
            item.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            item.Click += Item_Click;
            item.DeleteTask += Item_DeleteTask;
            item.ReDownload += Item_ReDownload;
            lock (_lock)
            {
                _listItem.Add(item);
            }
            panelList.Controls.Add(item);
            LayoutItems();
        }

        private void LayoutItems()
        {
            int y = panelList.AutoScrollPosition.Y;
            foreach (DownloadProgress item in Items)
            {
                item.Location = new Point(0, y);
                y += item.Height;
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            foreach (DownloadProgress item in Items)
            {
                item.Selected = item == sender;
            }
        }

        /// <summary>
        /// 删除一行: 任务停止并释放
        /// </summary>
        private void Item_DeleteTask(object sender, EventArgs e)
        {
            DownloadProgress item = sender as DownloadProgress;
            if (item == null)
            {
                return;
            }
            lock (_lock)
            {
                _listItem.Remove(item);
            }
            panelList.Controls.Remove(item);
            item.Dispose();
            LayoutItems();
        }

        private void Item_ReDownload(object sender, EventArgs e)
        {
            DownloadProgress item = sender as DownloadProgress;
            if (item == null)
            {
                return;
            }
            if (item.Task != null)
            {
                item.Task.ReDownload();
                _newTask.Set();
            }
            else if (item.TaskBtsdaEx != null)
            {
                item.TaskBtsdaEx.StartSaveAsThrad(new BTSData.LoadCnd { SaveAsPath = item.TaskBtsdaEx.SaveAsPath });
            }
        }

        private void StartWorker()
        {
            if (_worker != null && _worker.IsAlive)
            {
                return;
            }
            _worker = new Thread(RunWorker) { IsBackground = true, Name = "DownLoadWnd" };
            _worker.Start();
        }

        /// <summary>
        /// 按加入的顺序运行排队中的下载任务
        /// </summary>
        private void RunWorker()
        {
            while (true)
            {
                DownloadTaskItem task = Items.Select(i => i.Task).FirstOrDefault(t => t != null && t.Status == DownloadStatus.type.radWaiting);
                if (task == null)
                {
                    _newTask.WaitOne(1000);
                    continue;
                }
                task.Download();
                if (task.Status == DownloadStatus.type.radFinished && task.OpenWhenFinished)
                {
                    OpenFile(task.FilePath, task.Language);
                }
            }
        }

        /// <summary>
        /// 数据文件用 BTSDA.exe 打开, 其它用系统关联的程序
        /// </summary>
        private void OpenFile(string strPath, SysConfigParam.Language_Tpye language)
        {
            try
            {
                string ext = Path.GetExtension(strPath).ToUpper();
                if (ext == ".NDA" || ext == ".NDAX")
                {
                    Process.Start("\"" + Application.StartupPath + @"\BTSDA.exe" + "\"",
                        "\"" + strPath + "\"" + "####LANGUAGE=" + (int)language);
                }
                else
                {
                    Process.Start(strPath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("打开{0}失败:{1}", strPath, ex.Message));
            }
        }

        /// <summary>
        /// 用户关闭时只隐藏
        /// </summary>
        private void DownLoadWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void panelList_Resize(object sender, EventArgs e)
        {
            foreach (DownloadProgress item in Items)
            {
                item.Width = panelList.ClientSize.Width;
            }
        }
    }
}
