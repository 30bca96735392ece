/*
 * Manages automatic-line calibration tasks keyed by fixture number: the line creates a task page
 * per fixture, starts it, polls its state and result, and releases it. _dicTask is the shared
 * registry, and every access to it takes its lock because callers come from other threads. A page
 * moves from Created to Running to Finished. StartFixTask runs the page on its own background
 * thread and raises actAutoLineEnd when it finishes, and UpdateTaskView redraws the bottom list on
 * the UI thread after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using NwCaliUI.TaskPage;

namespace NwCaliUI
{
    /// <summary>
    /// 自动线校准任务: 每个夹具 (任务号) 一个任务页, 自动线建立、启动、查询、释放
    /// </summary>
    public partial class NwCaliUI
    {
        /// <summary>
        /// Maps fixture number to task page; StopAll also locks it.
        /// </summary>
        private readonly Dictionary<int, DorveMexTaskPage> _dicTask = new Dictionary<int, DorveMexTaskPage>();
        /// <summary>
        /// Created on the first UpdateTaskView call, so the list appears only once a task event has
        /// occurred.
        /// </summary>
        private ListView _taskList;

        /// <summary>
        /// 校准配置 (自动线在建任务前设置多工装模式)
        /// </summary>
        public CaliSystemConfig _configCali = new CaliSystemConfig();

        /// <summary>
        /// 任务结束 (任务号); 自动线的 _nwCaliUIWnd_actAutoLineEnd 接收
        /// </summary>
        public event Action<int> actAutoLineEnd;

        /// <summary>
        /// 是否已有该任务号的任务
        /// </summary>
        public bool QueryExistenceTask(int fixId)
        {
            lock (_dicTask)
            {
                return _dicTask.ContainsKey(fixId);
            }
        }

        /// <summary>
        /// 建立任务 (同一任务号再建时替换旧任务)
        /// </summary>
        public void CreateFixTask(AutoLineInfo info)
        {
            // The page is built outside the lock, so its construction does not block other task
            // calls.
            DorveMexTaskPage page = new DorveMexTaskPage(info, _configCali.MultiToolMode, _listClient, _configCali, this);
            // Gives the page's engines the same uploaders as manual runs, including the retest
            // hook on the accuracy engine.
            SetUploaders(page.AutoWnd.autoEquipAdjust, page.AutoWnd.autoCaliAccu);
            lock (_dicTask)
            {
                // Indexer assignment replaces any existing task with the same number.
                _dicTask[info.FixID] = page;
            }
            LogFile.LogHit(string.Format("校准任务建立: {0} {1} {2}", info.FixID, info.strDevIP, info.strToolIP));
            UpdateTaskView();
        }

        /// <summary>
        /// 启动任务 (任务线程: 设备调整, 精度检查, 导出); 结束时结果码为引擎所得, 然后 actAutoLineEnd.
        /// 无此任务或已启动时不动
        /// </summary>
        public void StartFixTask(int fixId)
        {
            DorveMexTaskPage page = GetCaliInfo(fixId);
            // Only a Created page starts, so repeated start calls for one number run it once.
            if (page == null || page.State != DorveMexTaskPage.TaskState.Created)
            {
                return;
            }
            page.State = DorveMexTaskPage.TaskState.Running;
            UpdateTaskView();
            Thread thread = new Thread(() =>
            {
                // The whole task runs on this thread.
                page.Run(_caliOnline, ExportDir);
                // Finished is set after Run returns, whatever result code the page holds, and
                // before the end event, so a handler that queries the task sees the final state.
                page.State = DorveMexTaskPage.TaskState.Finished;
                LogFile.LogHit(string.Format("校准任务 {0} 结束: {1} {2}", fixId, page.AutoWnd.caliCode, page.AutoWnd.autoCaliAccu.CaliAccuExportPath));
                UpdateTaskView();
                actAutoLineEnd?.Invoke(fixId);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 释放任务 (校准完成后)
        /// </summary>
        public void ReleaseFixTask(int fixId)
        {
            bool bRemoved;
            lock (_dicTask)
            {
                DorveMexTaskPage page;
                // A running task is stopped before removal; a Created or Finished one is simply
                // dropped.
                if (_dicTask.TryGetValue(fixId, out page) && page.State == DorveMexTaskPage.TaskState.Running)
                {
                    page.Stop();
                }
                bRemoved = _dicTask.Remove(fixId);
            }
            // An unknown number changes nothing and skips the redraw.
            if (bRemoved)
            {
                UpdateTaskView();
            }
        }

        /// <summary>
        /// 任务页 (结果在 AutoWnd); 无此任务时为 null
        /// </summary>
        public DorveMexTaskPage GetCaliInfo(int fixId)
        {
            lock (_dicTask)
            {
                DorveMexTaskPage page;
                return _dicTask.TryGetValue(fixId, out page) ? page : null;
            }
        }

        /// <summary>
        /// 任务表在界面线程刷新 (自动线从轮询线程和定时器线程调用)
        /// </summary>
        private void UpdateTaskView()
        {
            // Callers may be on any thread, or may call after the window has closed; without a
            // handle BeginInvoke cannot be used, so the update is skipped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                if (_taskList == null)
                {
                    _taskList = new ListView { Dock = DockStyle.Bottom, Height = 150, View = View.Details, FullRowSelect = true };
                    _taskList.Columns.Add("Task", 80);
                    _taskList.Columns.Add("DevIP", 120);
                    _taskList.Columns.Add("ToolIP", 120);
                    _taskList.Columns.Add("State", 80);
                    _taskList.Columns.Add("Result", 100);
                    Controls.Add(_taskList);
                }
                List<KeyValuePair<int, DorveMexTaskPage>> tasks;
                lock (_dicTask)
                {
                    // Copies the entries under the lock, ordered by fixture number, and builds the
                    // items outside it.
                    tasks = _dicTask.OrderBy(t => t.Key).ToList();
                }
                _taskList.Items.Clear();
                foreach (KeyValuePair<int, DorveMexTaskPage> t in tasks)
                {
                    // The Result column shows the page's caliCode only once the task is Finished
                    // and is blank otherwise.
                    _taskList.Items.Add(new ListViewItem(new string[] { t.Key.ToString(), t.Value.Info.strDevIP, t.Value.Info.strToolIP,
                        t.Value.State.ToString(), t.Value.State == DorveMexTaskPage.TaskState.Finished ? t.Value.AutoWnd.caliCode.ToString() : string.Empty }));
                }
            }));
        }
    }
}
