/*
 * Shows and edits automatic backup tasks in a window with two tabs. The current tab lists the live
 * tasks from BackupManager, and the history tab lists BackupManagerHis tasks within a chosen date
 * range. Both grids run in virtual mode: each refresh builds a sorted list (_listTask or
 * _listHisTask), sets RowCount and invalidates, and CellValueNeeded then reads each cell from that
 * list by row index. A BackupDemo created in the constructor raises refresh events, which are
 * marshalled onto the UI thread with BeginInvoke. Menu actions change BackupManager state, save
 * the task set, then refresh the grids, and closing only hides the window unless AllowDispose is
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static BTS9.BTS;
using Common;
using Common.Resource;
using Network;
using Steps;

namespace BTS.Download
{
    public partial class BackupWnd : Form
    {
        /// <summary>
        /// When false, FormClosing cancels the close and hides the form, so the window, its grids
        /// and its BackupDemo stay alive. Set it to true before closing to let the form really
        /// close and shut BackupDemo down.
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// Controls the editing entries of the current-tab context menu. When false, add, delete,
        /// pause, continue and modify are all disabled, whatever is selected. View and open-folder
        /// are still governed by selection alone.
        /// </summary>
        public bool EnableBackup { get; set; } = true;

        /// <summary>
        /// Passed on to the BackupSet and AddBackupWnd dialogs opened from this window.
        /// </summary>
        private Common.SysConfigParam _sysConfig;
        /// <summary>
        /// Created once in the constructor. Its two refresh events drive both tabs, and it is
        /// closed both in FormClosing (when AllowDispose) and in Dispose.
        /// </summary>
        private BTSDALib.Download.BackupDemo _backupDemo;
        /// <summary>
        /// Non-9-series clients, keyed by server IP string. The recovery handler relies on that key
        /// through ContainsKey(task.SvrIP), and the add dialog and the online check read the
        /// Connected flag of each entry.
        /// </summary>
        private Dictionary<string, Client> _dicClient;
        /// <summary>
        /// 9-series clients. Their connected servers are offered in the add dialog with
        /// Client9.EndTag9s appended, and a chosen server's ListAllChl supplies the channels to
        /// back up.
        /// </summary>
        private Dictionary<string, Client9> _dicClient9;
        /// <summary>
        /// Rows of the current grid in display order: grid row i is _listTask[i]. Every handler
        /// that maps a selected row back to a task depends on this being the same list whose Count
        /// was last pushed to RowCount.
        /// </summary>
        private List<BackupParam> _listTask = new List<BackupParam>();
        private BTSDALib.Download.FtpUploadParam _ftpParam;
        /// <summary>
        /// Column index of the current sort. The default 0 is colIndex, the first column added in
        /// InitializeComponent, so the grid starts sorted by Index.
        /// </summary>
        private int _currSortCol;
        /// <summary>
        /// Sort direction for _currSortCol. The default enum value is Ascending.
        /// </summary>
        private ListSortDirection _currSort;
        /// <summary>
        /// Set by OnQuery. While it is still false, VisibleChanged also refreshes the history tab
        /// when the form is shown.
        /// </summary>
        private bool _isQueryed = false;

        /// <summary>
        /// Rows of the history grid in display order, produced by OnQuery or by re-sorting, and
        /// indexed directly by grid row.
        /// </summary>
        private List<BackupParam> _listHisTask = new List<BackupParam>();
        /// <summary>
        /// Column index of the history sort. It is kept separately from the current tab's sort
        /// state, so each tab remembers its own order.
        /// </summary>
        private int _historySortCol;
        private ListSortDirection _historySort;

        public BackupWnd(Dictionary<string, Client> dicClient, Dictionary<string, Client9> dicClient9, Common.SysConfigParam sysConfig, BTSDALib.Download.FtpUploadParam ftpParam = null)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            _sysConfig = sysConfig;
            _dicClient = dicClient;
            _dicClient9 = dicClient9;
            _ftpParam = ftpParam;
           
            // Reading Handle here forces the window handle to exist before BackupDemo receives it.
            // The later BeginInvoke calls also depend on the handle having been created.
            _backupDemo = new BTSDALib.Download.BackupDemo(Handle, dicClient, dicClient9, sysConfig, ProductVersion.ToString(), ftpParam);
            // These events can be raised from whatever thread BackupDemo uses. The Refresh methods
            // they call check InvokeRequired and repost themselves to the UI thread.
            _backupDemo.RefreshCurrStatus += _backupDemo_RefreshCurrStatus;
            _backupDemo.RefreshHisStatus += _backupDemo_RefreshHisStatus;
            // Besides applying the texts, this also sets btnQuery.Text to the one-week label,
            // which selects the default history query mode.
            RefreshLanguage();
        }

        private void _backupDemo_RefreshHisStatus(object sender, EventArgs e)
        {
            RefreshHisStatus();
        }

        private void _backupDemo_RefreshCurrStatus(object sender, EventArgs e)
        {
            RefreshCurrStatus();
        }

        /// <summary>
        /// Applies localized resource strings to the title, tab captions, column headers, query
        /// buttons and menu items. Resetting btnQuery.Text matters because OnBtnQuery and
        /// RefreshHisStatus pick the query by comparing btnQuery.Text with the three sub-button
        /// texts. Calling this again therefore also switches the history query back to the one-week
        /// range.
        /// </summary>
        public void RefreshLanguage()
        {
            Text = Common.Resource.Resource.autoBackup;

            superTabItemCurr.Text = Common.Resource.Resource.current;
            colIndex.HeaderText = Common.Resource.Resource.index;
            colChl.HeaderText = Common.Resource.Resource.chl;
            colDir.HeaderText = Common.Resource.Resource.backupDir;
            colStartTime.HeaderText = Common.Resource.Resource.taskAddTime;
            colLastRunTime.HeaderText = Common.Resource.Resource.lastRunTime;
            colLastResult.HeaderText = Common.Resource.Resource.lastRunResult;
            colNextBackupOnTimeCurr.HeaderText = Common.Resource.Resource.nextOnTimeTime;
            colStatus.HeaderText = Common.Resource.Resource.status;

            superTabItemHis.Text = Common.Resource.Resource.history;
            colIndexHis.HeaderText = Common.Resource.Resource.index;
            colChlHis.HeaderText = Common.Resource.Resource.chl;
            colDirHis.HeaderText = Common.Resource.Resource.backupDir;
            colStartTimeHis.HeaderText = Common.Resource.Resource.taskAddTime;
            colLastRunTimeHis.HeaderText = Common.Resource.Resource.lastRunTime;
            colStatusHis.HeaderText = Common.Resource.Resource.status;

            btnSubShowWeek.Text = Common.Resource.Resource.queryWeekBackup;
            btnSubMonth.Text = Common.Resource.Resource.queryMonthBackup;
            btnSubRange.Text = Common.Resource.Resource.queryRange;
            btnQuery.Text = btnSubShowWeek.Text;

            MenuItemPaused.Text = Common.Resource.Resource.pause;
            MenuItemContinue.Text = Common.Resource.Resource.KeepOn;
            MenuItemAdd.Text = Common.Resource.Resource.add;
            MenuItemModify.Text = Common.Resource.Resource.modify;
            MenuItemDel.Text = Common.Resource.Resource.delete;
            MenuItemViewTaskCurr.Text = Common.Resource.Resource.viewTask;
            MenuItemOpenFolderCurr.Text = Common.Resource.Resource.openFolder;
            MenuItemImport.Text = Common.Resource.Resource.import;
            MenuItemExport.Text = Common.Resource.Resource.export;
            ToolStripMenuItemRecover.Text = Common.Resource.Resource.taskRecover;
            
            MenuItemViewTaskHis.Text = Common.Resource.Resource.viewTask;
            MenuItemOpenFolderHis.Text = Common.Resource.Resource.openFolder;
        }

        /// <summary>
        /// Runs the query selected by btnQuery (one week after RefreshLanguage), so the history
        /// grid is filled when the window first loads.
        /// </summary>
        private void BackupWnd_Load(object sender, EventArgs e)
        {
            OnBtnQuery();
        }

        /// <summary>
        /// Without AllowDispose the close is turned into a hide. BackupDemo keeps running and the
        /// window can be shown again with its state intact.
        /// </summary>
        private void BackupWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AllowDispose)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            _backupDemo.Close();
        }

        /// <summary>
        /// Only on a managed dispose with the designer container present: the full BackupManager
        /// task list is handed to BackupDemo.RefreshRunningTask, BackupDemo is closed, and then the
        /// components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                _backupDemo.RefreshRunningTask(BackupManager.GetAllTask());
                _backupDemo.Close();
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Reloads all tasks from BackupManager and renumbers Index 0..n-1 in the order GetAllTask
        /// returns them. It then re-sorts by the current column and direction. For example, tasks
        /// A, B, C get Index 0, 1, 2 and show as 1, 2, 3 in the index column wherever sorting
        /// places them.
        /// </summary>
        private void RefreshTask()
        {
            var totalTask = BackupManager.GetAllTask();
            int i = 0;
            foreach (var backupParam in totalTask)
            {
                // Index is assigned before sorting. It therefore records the manager's order, and
                // sorting by the index column restores that order.
                backupParam.Index = i ++;
            }
            _listTask = SortCurrTask(totalTask);
            // RowCount is only pushed while the form is visible. A hidden form keeps the new list,
            // and VisibleChanged calls this again on show to sync the grid.
            if (Visible)
            {             
                dataGridViewCurr.RowCount = _listTask.Count;
                dataGridViewCurr.Invalidate();
            }
        }

        /// <summary>
        /// All columns are NotSortable in the designer, so this handler is the only sorting path.
        /// Double-clicking the active column flips the direction, and any other column starts
        /// ascending. For example, colChl twice gives ascending then descending, and colDir next
        /// gives ascending again.
        /// </summary>
        private void dataGridViewCurr_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (_currSortCol == e.ColumnIndex)
                {
                    if (_currSort == ListSortDirection.Ascending)
                    {
                        _currSort = ListSortDirection.Descending;
                    }
                    else
                    {
                        _currSort = ListSortDirection.Ascending;
                    }
                }
                else
                {
                    _currSort = ListSortDirection.Ascending;
                }

                _currSortCol = e.ColumnIndex;
                // Re-sorts the list already loaded rather than reloading from BackupManager, so
                // the Index numbers stay as last assigned.
                _listTask = SortCurrTask(_listTask);
                dataGridViewCurr.RowCount = _listTask.Count;
                dataGridViewCurr.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(@"dataGridViewCurr_ColumnHeaderMouseDoubleClick" + ex.ToString());
            }
        }

        /// <summary>
        /// Maps the sort column to a comparer. A column with no sorter, such as colFill, returns
        /// the same list instance unsorted. The matched sorters return a new list.
        /// </summary>
        private List<BackupParam> SortCurrTask(List<BackupParam> listTask)
        {
            if (_currSortCol == colIndex.Index)
            {
                return SortByIndex(listTask, _currSort);
            }
            if (_currSortCol == colChl.Index)
            {
                return SortByChl(listTask, _currSort);
            }
            if (_currSortCol == colDir.Index)
            {
                return SortByPath(listTask, _currSort);
            }
            if (_currSortCol == colStartTime.Index)
            {
                return SortByCreateTime(listTask, _currSort);
            }
           
            if (_currSortCol == colLastRunTime.Index)
            {
                return SortByLastRunTime(listTask, _currSort);
            }
            if (_currSortCol == colLastResult.Index)
            {
                return SortByLastResult(listTask, _currSort);
            }
            if (_currSortCol == colNextBackupOnTimeCurr.Index)
            {
                return SortByNextTime(listTask, _currSort);
            }
            if (_currSortCol == colStatus.Index)
            {
                return SortByStatus(listTask, _currSort);
            }
            return listTask;
        }


        /// <summary>
        /// Each SortBy helper sorts ascending or descending on its key and breaks ties by Index in
        /// the same direction, so equal keys keep a stable, repeatable order.
        /// </summary>
        private List<BackupParam> SortByIndex(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.Index).ToList();
        }


        /// <summary>
        /// Orders by DevID, then UnitID, ChlID, TestID and finally Index. For example,
        /// Dev1/Unit2/Chl3 comes before Dev1/Unit2/Chl4 when ascending. SvrIP is not part of the
        /// key, so equal IDs from different servers are ordered only by Index.
        /// </summary>
        private List<BackupParam> SortByChl(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ThenBy(table => table.TestID).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.DevID).ThenByDescending(table => table.UnitID).ThenByDescending(table => table.ChlID).ThenByDescending(table => table.TestID).ThenByDescending(table => table.Index).ToList();
        }

        /// <summary>
        /// BackupDir is compared with the default string comparer, which is culture-sensitive.
        /// </summary>
        private List<BackupParam> SortByPath(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.BackupDir).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.BackupDir).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByCreateTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.CreateTime).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.CreateTime).ThenByDescending(table => table.Index).ToList();
        }

        /// <summary>
        /// Tasks that never ran carry DateTime.MinValue and show a blank cell. They come first in
        /// ascending order and last in descending order.
        /// </summary>
        private List<BackupParam> SortByLastRunTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.LastBackupTime).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.LastBackupTime).ThenByDescending(table => table.Index).ToList();
        }
        /// <summary>
        /// A bool key puts false before true, so failed results sort ahead of successful ones when
        /// ascending.
        /// </summary>
        private List<BackupParam> SortByLastResult(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.LastBackupResult).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.LastBackupResult).ThenByDescending(table => table.Index).ToList();
        }

        private List<BackupParam> SortByNextTime(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.GetNextBackupTime()).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.GetNextBackupTime()).ThenByDescending(table => table.Index).ToList();
        }

        /// <summary>
        /// Orders by IsPaused first, so running tasks come before paused ones when ascending. It
        /// then orders by TaskStatuss enum order and finally by Index.
        /// </summary>
        private List<BackupParam> SortByStatus(List<BackupParam> listTask, ListSortDirection sort)
        {
            if (sort == ListSortDirection.Ascending)
            {
                return listTask.OrderBy(table => table.IsPaused).ThenBy(table => table.TaskStatuss).ThenBy(table => table.Index).ToList();
            }
            return listTask.OrderByDescending(table => table.IsPaused).ThenByDescending(table => table.TaskStatuss).ThenByDescending(table => table.Index).ToList();
        }

        /// <summary>
        /// The constructor only creates BackupDemo; it does not start it. Task processing starts
        /// only when the owner calls this.
        /// </summary>
        public void Start()
        {
            _backupDemo.Start();
        }

        /// <summary>
        /// On becoming visible, reloads the current tasks so refreshes skipped while hidden take
        /// effect. It refreshes history only if no query has run yet, then takes focus. On hiding
        /// it does nothing.
        /// </summary>
        private void BackupWnd_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    RefreshTask();
                    if (!_isQueryed)
                    {
                        RefreshHisStatus();
                    }
                    Focus();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Window messages with this specific id are handed to _backupDemo.OnExportMsg and are not
        /// passed to the base handler; every other message gets the default handling. This form's
        /// Handle is the one given to that same BackupDemo in the constructor. Exceptions are
        /// logged so a failure here does not escape the window procedure.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 20090)
                {
                    _backupDemo.OnExportMsg(m);
                    return;

                }
                base.DefWndProc(ref m);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }



        /// <summary>
        /// Virtual-mode supplier for the current grid: each cell is computed on demand from
        /// _listTask[e.RowIndex]. The bounds checks cover header cells and rows requested for a
        /// list that has shrunk before RowCount was updated.
        /// </summary>
        private void dataGridViewTask_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listTask.Count)
                {
                    return;
                }
                // The cell itself is fetched so per-cell ForeColor can be set. Row i shows a
                // different task after each re-sort, so every colored branch also resets the
                // color.
                DataGridViewCell cell = dataGridViewCurr.Rows[e.RowIndex].Cells[e.ColumnIndex];
                BackupParam task = _listTask[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // Shows Index+1, the task's position in BackupManager order, not its row
                    // position. After sorting by another column, the numbers therefore appear out
                    // of sequence.
                    e.Value = task.Index + 1;
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    e.Value = task.ToString();
                }
                else if (e.ColumnIndex == colDir.Index)
                {
                    e.Value = task.BackupDir;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    e.Value = task.CreateTime.ToString(@"yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colLastRunTime.Index)
                {
                    // LastBackupTime equal to DateTime.MinValue marks a task that has never run.
                    // Such a task gets a blank time here and a blank result in the next column.
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        e.Value = task.LastBackupTime.ToString(@"yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (e.ColumnIndex == colLastResult.Index)
                {
                    // A failed run shows the failure text in red, and a success shows the success
                    // text in the default color. A never-run task shows blank in the default color
                    // so that red from an earlier task on this row is cleared.
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        if (task.LastBackupResult)
                        {
                            e.Value = Common.Resource.Resource.success;
                            cell.Style.ForeColor = dataGridViewCurr.DefaultCellStyle.ForeColor;

                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.failed;
                            cell.Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        e.Value = string.Empty;
                        cell.Style.ForeColor = dataGridViewCurr.DefaultCellStyle.ForeColor;
                    }

                }
                else if (e.ColumnIndex == colNextBackupOnTimeCurr.Index)
                {
                    e.Value = task.GetNextBackupTime();
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    // A paused task shows the pause text whatever its TaskStatuss is. Otherwise
                    // the status text is shown, in lime only for Run.
                    if (task.IsPaused)
                    {
                        e.Value = Common.Resource.Resource.pause;
                        cell.Style.ForeColor = dataGridViewCurr.DefaultCellStyle.ForeColor;
                    }
                    else
                    {
                        e.Value = BackupParam.Text(task.TaskStatuss);
                        if (task.TaskStatuss == BackupParam.TaskStatus.Run)
                        {
                            cell.Style.ForeColor = Color.Lime;
                        }
                        else
                        {
                            cell.Style.ForeColor = dataGridViewCurr.DefaultCellStyle.ForeColor;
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
        /// Header double-clicks arrive with RowIndex -1, which ViewCurrTaskInfo ignores.
        /// </summary>
        private void dataGridViewCurr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                ViewCurrTaskInfo(e.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Opens a modal, read-only BackupSet dialog (EnableEdit false, fixed border, no minimize
        /// or maximize) showing the task at that grid row. Out-of-range indices open nothing.
        /// </summary>
        private void ViewCurrTaskInfo(int index)
        {
            if (index < 0)
            {
                return;
            }
            if (index >= _listTask.Count)
            {
                return;
            }
         
            BackupSet frm = new BackupSet(_sysConfig,false)
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MinimizeBox = false,
                MaximizeBox = false,
                EnableEdit = false,
            };
            frm.Set(_listTask[index]);
            frm.ShowDialog();

        }
        /// <summary>
        /// Called from BackupDemo events on any thread and from menu handlers after edits. Off the
        /// UI thread it reposts itself with BeginInvoke, which does not wait, and only when the
        /// grid's handle exists. On the UI thread it runs RefreshTask. ObjectDisposedException is
        /// logged only at debug level because the form can be torn down between the checks and the
        /// call.
        /// </summary>
        private void RefreshCurrStatus()
        {
            try
            {
                if (dataGridViewCurr.IsDisposed)
                {
                    return;
                }

                if (dataGridViewCurr.InvokeRequired)
                {
                    if (!dataGridViewCurr.IsDisposed && dataGridViewCurr.IsHandleCreated)
                    {
                        BeginInvoke(new deleteateRefreshCurrStatus(RefreshCurrStatus));
                    }

                }
                else
                {
                    RefreshTask();
                }

            }
            catch (ObjectDisposedException ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Imports tasks from an .ini or .config file. The chosen file's folder is remembered under
        /// DefaultDir/backupImport in BTS.ini and used as the next starting folder. A null config
        /// from either loader shows the load-failed message and changes nothing.
        /// </summary>
        private void MenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                string path = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "backupImport", "");
                if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                {
                    dlg.InitialDirectory = path;
                }
                dlg.Filter = "*.config,*.ini|*.config;*.ini";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "backupImport", Path.GetDirectoryName(dlg.FileName));
                    BackupSetConfig config = null;
                    if (Path.GetExtension(dlg.FileName).ToLower() == ".ini")
                    {
                        config = LoadIniBackupFile(dlg.FileName);
                    }
                    else
                    {
                        config = BackupManager.LoadBackupSet(dlg.FileName);
                    }
                    
                    if (config == null)
                    {
                        MessageBox.Show(Common.Resource.Resource.loadFailed);
                        return;
                    }
                    
                    List<Tuple<BackupParam,BackupParam>> listaaa = new List<Tuple<BackupParam, BackupParam>>();
                    string strRepeat = string.Empty;
                    int nCount = 0;
                    List<BackupParam> listToAdd = new List<BackupParam>();
                    // An imported task counts as a duplicate only if BackupManager already holds a
                    // task for the same server, device type, device, unit and channel with the
                    // same TestID. A match with a different TestID goes to listToAdd as a new
                    // task.
                    foreach (var param in config.ListBackup)
                    {
                        var b = BackupManager.GetParam(param.SvrIP, param.DeviceType, param.DevID, param.UnitID, param.ChlID);
                        if (b != null && b.TestID == param.TestID)
                        {
                            // Only the first 20 duplicate names go into the prompt, followed by a
                            // single "..." for the 21st. Later ones are counted but not listed.
                            // For example, 25 duplicates give 20 names and "...".
                            if (nCount == 20)
                            {
                                strRepeat += "...";
                            }
                            else if (nCount < 20)
                            {
                                strRepeat += b.ToString() + "、";
                            }
                            listaaa.Add(new Tuple<BackupParam, BackupParam>(b, param));
                            nCount++;
                        }
                        else
                        {
                            listToAdd.Add(param);
                        }
                    }

                    // Yes copies the imported settings onto each existing task. No keeps the
                    // existing tasks as they are but still adds the new ones. Cancel returns
                    // before anything is added or saved.
                    if (listaaa.Count > 0)
                    {
                        DialogResult ret = MessageBox.Show(string.Format(Common.Resource.Resource1.backupTaskExist, strRepeat.TrimEnd('、')), Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        if (ret == DialogResult.Cancel)
                        {
                            return;
                        }
                        if (ret == DialogResult.Yes)
                        {
                            foreach (var tuple in listaaa)
                            {
                                tuple.Item1.BackupDir = tuple.Item2.BackupDir;
                                tuple.Item1.FileNameTypee = tuple.Item2.FileNameTypee;
                                tuple.Item1.CustomFileName = tuple.Item2.CustomFileName;
                                tuple.Item1.AddTimeWhenRepeat = tuple.Item2.AddTimeWhenRepeat;
                                tuple.Item1.FileTypee = tuple.Item2.FileTypee;
                                tuple.Item1.BackupTypee = tuple.Item2.BackupTypee;
                                tuple.Item1.OnTimeInterval = tuple.Item2.OnTimeInterval;
                                tuple.Item1.FixedTime = tuple.Item2.FixedTime;
                                tuple.Item1.FreeTime = tuple.Item2.FreeTime;
                                tuple.Item1.LastSeqID = tuple.Item2.LastSeqID;
                            }
                        }
                    }

                    // Each new task needs a Channel built from its identifying fields. DevID and
                    // UnitID are cast to the narrower ushort and byte fields that Channel holds.
                    foreach (BackupParam param in listToAdd)
                    {
                        Channel chl = new Channel();
                        chl.SvrIP = param.SvrIP;
                        chl.DevType = param.DeviceType;
                        chl.DevID = (ushort) param.DevID;
                        chl.UnitID = (byte) param.UnitID;
                        chl.ChlID = param.ChlID;
                        BackupManager.AddTask(param, chl, param.TestID, false);
                    }

                    // Persists the changed task set before refreshing, matching the
                    // save-then-refresh order of every editing handler here.
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show($@"{Common.Resource.Resource.importFailed}:{ex.Message}");
            }
        }

        /// <summary>
        /// Reads an .ini task list: BACKUPSETTING/TASKNUM must be an unsigned integer, otherwise
        /// the file is rejected and null is returned. Each TASK1..TASKn entry is a comma-separated
        /// line read strictly by position. Lines with fewer than 20 fields are logged and skipped,
        /// and the remaining tasks still load.
        /// </summary>
        private BackupSetConfig LoadIniBackupFile(string strPath)
        {
            var strvalue = Common.IniFile.Read(strPath, "BACKUPSETTING", "TASKNUM", "");
            if (string.IsNullOrWhiteSpace(strvalue) || !Common.ValueValidate.IsUInt(strvalue))
            {
                LogFile.LogErr($@"文件{strPath}不是备份任务文件");
                return null;
            }

            // Safe to Parse here because IsUInt has already accepted the text.
            int value = int.Parse(strvalue);

            BackupSetConfig config = new BackupSetConfig();
            for (int i = 0; i < value; i++)
            {
                string task = @"TASK" + (i + 1).ToString();
                string strTask = Common.IniFile.Read(strPath, "BACKUPSETTING", task, "");
                string[] temp = strTask.Split(new char[] { ',' });
                if (temp.Count() < 20)
                {
                    Common.LogFile.LogErr($@"任务{task}={strTask}参数个数错误");
                    continue;
                }
                BackupParam param = new BackupParam();
                // BackupTypee starts at None, and each nonzero flag field below ORs its bit in. A
                // line with all flag fields at 0 therefore yields a task with no backup type.
                param.BackupTypee = BackupParam.BackupType.None;

                int index = 0;
                param.SvrIP = temp[index++];

                int nTest = 0;
                // int.TryParse sets nTest to 0 when a field is not a number. A malformed numeric
                // field therefore reads as 0 rather than failing the line.
                int.TryParse(temp[index++], out nTest);
                param.DeviceType = (Common.DevType.type) nTest;


                int.TryParse(temp[index++], out nTest);
                param.DevID = nTest;

                int.TryParse(temp[index++], out nTest);
                param.UnitID = nTest;

                int.TryParse(temp[index++], out nTest);
                param.ChlID = nTest;

                int.TryParse(temp[index++], out nTest);
                param.TestID = (uint)nTest;

                int.TryParse(temp[index++], out nTest);
                param.LastSeqID = (uint)nTest;

                // Fields 7, 8 and 9 of the line are skipped. BackupDir is field 10.
                index++;
                index++;
                index++;

                param.BackupDir = temp[index++];

                int.TryParse(temp[index++], out nTest);
                // 1 selects Name. Any other value, including 2, 0 or an unparsable field, selects
                // YySeq.
                if (nTest == 1)
                {
                    param.FileNameTypee = BackupParam.FileNameType.Name;
                }
                else if (nTest == 2)
                {
                    param.FileNameTypee = BackupParam.FileNameType.YySeq;
                }
                else
                {
                    param.FileNameTypee = BackupParam.FileNameType.YySeq;
                }

                param.CustomFileName = temp[index++];

                int.TryParse(temp[index++], out nTest);
                // 0 disables AddTimeWhenRepeat; any other value enables it.
                if (nTest == 0)
                {
                    param.AddTimeWhenRepeat = false;
                }
                else
                {
                    param.AddTimeWhenRepeat = true;
                }

                int.TryParse(temp[index++], out nTest);
                if (nTest != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.AutoExecute;
                }

                int.TryParse(temp[index++], out nTest);
                if (nTest != 0)
                {
                    param.BackupTypee |= BackupParam.BackupType.OnTime;
                }

                // Field 16 is the on-time interval, and field 17 after it is skipped.
                int.TryParse(temp[index++], out nTest);
                param.OnTimeInterval = nTest;
                index++;

                // 0 gives Csv; any other value gives Xls.
                int.TryParse(temp[index++], out nTest);
                if (nTest == 0)
                {
                    param.FileTypee = BackupParam.FileType.Csv;
                }
                else
                {
                    param.FileTypee = BackupParam.FileType.Xls;
                }

                int.TryParse(temp[index++], out nTest);
                if (nTest != 0)
                {
                    param.FreeBackupAlready = true;
                }

                if (index < 20)
                {
                    int.TryParse(temp[index++], out nTest);
                    if (nTest != 0)
                    {
                        param.BackupTypee |= BackupParam.BackupType.Free;
                    }
                }
                if (index < 20)
                {
                    index++;
                }

                config.ListBackup.Add(param);
            }

            return config;
        }

        /// <summary>
        /// Writes the whole current task set to the chosen .config file and remembers its folder
        /// under DefaultDir/BackupExport in BTS.ini. A failure is logged and reported with the
        /// exception message.
        /// </summary>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                string path = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "BackupExport", "");
                if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                {
                    dlg.InitialDirectory = path;
                }
                dlg.Filter = "*.config|*.config";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    BackupManager.SaveBackupSet(dlg.FileName);
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "BackupExport",
                        Path.GetDirectoryName(dlg.FileName));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show($@"{Common.Resource.Resource.exportFailed}:{ex.Message}");
            }
        }

        /// <summary>
        /// Opens Explorer for the current row. If the last backup file still exists, it is opened
        /// with /select so the file is highlighted. Otherwise the backup directory itself is
        /// opened: appending a backslash before GetDirectoryName returns the folder, so D:\bak
        /// becomes D:\bak\ and yields D:\bak. A null result becomes empty arguments.
        /// </summary>
        private void MenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewCurr.CurrentCell == null || this.dataGridViewCurr.CurrentCell.RowIndex >= _listTask.Count)
                {
                    return;
                }
                var task = _listTask[this.dataGridViewCurr.CurrentCell.RowIndex];
                var p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "explorer";
                if (!string.IsNullOrWhiteSpace(task.LastBackupFilePath) && File.Exists(task.LastBackupFilePath))
                {
                    p.StartInfo.Arguments = @"/select," + task.LastBackupFilePath;
                }
                else
                {
                    p.StartInfo.Arguments = Path.GetDirectoryName(task.BackupDir + @"\") ?? "";
                }
                p.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Selected cells are reduced to distinct row indices, so three cells in one row delete
        /// that task once. The rows are resolved against _listTask before any refresh, which keeps
        /// the indices aligned. Each task is set to Stop, removed from BackupManager and collected
        /// for history. Then the set is saved and both tabs are refreshed.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listIndex = new List<int>();
                foreach (DataGridViewCell cell in this.dataGridViewCurr.SelectedCells)
                {
                    if (!listIndex.Contains(cell.RowIndex))
                    {
                        listIndex.Add(cell.RowIndex);
                    }
                }
                List<BackupParam> listParam = new List<BackupParam>();
                foreach (int i in listIndex)
                {
                    if (_listTask.Count > i)
                    {
                        var task = _listTask[i];
                        task.TaskStatuss = BackupParam.TaskStatus.Stop;
                        listParam.Add(task);
                        BackupManager.DelTask(task);
                        LogFile.LogHit($"自动备份手动删除任务:{task}");
                    }
                }
                // The deleted tasks are added to history as one batch, and they show up there
                // through RefreshHisStatus below.
                BackupManagerHis.AddTaskRange(listParam);
                BackupManager.SaveBackupSet("");
                RefreshCurrStatus();
                RefreshHisStatus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Pauses every distinct selected row that is not already paused, logging only real
        /// changes. It then saves and refreshes. Rows beyond _listTask are ignored.
        /// </summary>
        private void MenuItemPaused_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listIndex = new List<int>();
                foreach (DataGridViewCell cell in dataGridViewCurr.SelectedCells)
                {
                    if (!listIndex.Contains(cell.RowIndex))
                    {
                        listIndex.Add(cell.RowIndex);
                    }
                }
                foreach (int i in listIndex)
                {
                     if (_listTask.Count > i)
                    {
                        var task = _listTask[i];
                        if (!task.IsPaused)
                        {
                            task.IsPaused = true;
                            LogFile.LogHit($"暂停任务:{task}");
                        }
                    }
                }
                BackupManager.SaveBackupSet("");
                RefreshCurrStatus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Mirror of pause: clears IsPaused on selected paused tasks only, logs each change, then
        /// saves and refreshes.
        /// </summary>
        private void MenuItemContinue_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listIndex = new List<int>();
                foreach (DataGridViewCell cell in this.dataGridViewCurr.SelectedCells)
                {
                    if (!listIndex.Contains(cell.RowIndex))
                    {
                        listIndex.Add(cell.RowIndex);
                    }
                }
                foreach (int i in listIndex)
                {
                    if (_listTask.Count > i)
                    {
                        var task = _listTask[i];
                        if (task.IsPaused)
                        {
                            task.IsPaused = false;
                            LogFile.LogHit($"继续任务:{task}");
                        }
                    }
                }
                BackupManager.SaveBackupSet("");
                RefreshCurrStatus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Fills the add dialog with every connected server, with 9-series servers suffixed by
        /// Client9.EndTag9s. With no connected server it only logs and returns without showing the
        /// dialog. After OK it resolves the channels chosen in the dialog, splits them into
        /// duplicates and new ones, and adds the new ones with wnd.Task.
        /// </summary>
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddBackupWnd wnd = new AddBackupWnd(_sysConfig);
                foreach (var p in _dicClient)
                {
                    if (p.Value.Connected)
                    {
                        wnd.ListSvrIP.Add(p.Value.SvrIP);
                    }
                }
                foreach (var p in _dicClient9)
                {
                    if (p.Value.Connected)
                    {
                        wnd.ListSvrIP.Add(p.Value.SvrIP + Client9.EndTag9s);
                    }
                }
                if (wnd.ListSvrIP.Count <= 0)
                {
                    LogFile.LogErr("有效服务器IP数量为空");
                    return;
                }

                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    List<Channel> listChl = new List<Channel>();
                    if (DevType.Is9S(wnd.DeviceType))
                    {
                        // 9-series channels come from the connected Client9 whose SvrIP equals the
                        // chosen one, filtered on device type, device, unit and channel. Other
                        // device types are looked up through MySql.GetCurrChl.
                        var client9 = _dicClient9.Values.Where(item => item.SvrIP == wnd.SvrIP).FirstOrDefault();
                        if (client9 != null)
                        {
                            listChl = client9.ListAllChl.Where(chl => chl.DevType == wnd.DeviceType 
                                && chl.DevID == wnd.DevID 
                                && chl.UnitID == wnd.UnitID 
                                && chl.ChlID == wnd.ChlID).ToList();
                        }
                    }
                    else
                    {
                        listChl = Common.MySql.GetCurrChl(wnd.SvrIP, wnd.DeviceType, wnd.DevID, wnd.UnitID, wnd.ChlID);
                    }

                    List<BackupParam> listRepeat = new List<BackupParam>();
                    string strRepeat = string.Empty;
                    int nCount = 0;
                    var listAdd = new List<Channel>();
                    foreach (var channel in listChl)
                    {
                        //如果是9支持的，这里再重新赋值TestID
                        if (DevType.Is9S(channel.DevType) && channel.TestID == 0)
                        {
                            uint testid = 0;
                            testid = MySqlHelper9.GetCurrTestID(channel.SvrIP, channel.Zwj.Nuid, channel.RealChlID, channel.TestID);
                            channel.TestID = testid;
                        }


                        var a = BackupManager.GetParam(channel.SvrIP, channel.DevType, channel.DevID, channel.UnitID, channel.ChlID);
                        // As in import, a duplicate needs the same channel and the same TestID.
                        // The first 20 duplicates are listed and the rest are cut off with "...".
                        if (a != null && (a.TestID == channel.TestID))
                        {
                            if (nCount == 20)
                            {
                                strRepeat += "...";
                            }
                            else if (nCount < 20)
                            {
                                strRepeat += a + "、";
                            }
                            listRepeat.Add(a);
                            nCount++;
                        }
                        else
                        {
                            listAdd.Add(channel);
                        }
                    }
                    if (listRepeat.Count > 0)
                    {
                        DialogResult ret = MessageBox.Show(string.Format(Common.Resource.Resource1.backupTaskExist, strRepeat.TrimEnd('、')), Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        if (ret == DialogResult.Cancel)
                        {
                            return;
                        }
                        // Yes writes the dialog's settings into each existing duplicate through
                        // wnd.GetTask. No leaves them unchanged. Either way, the new channels are
                        // still added below.
                        if (ret == DialogResult.Yes)
                        {
                            foreach (var param in listRepeat)
                            {
                                wnd.GetTask(param);
                            }
                        }
                    }

                    foreach (var chl in listAdd)
                    {
                        BackupManager.AddTask(wnd.Task, chl, chl.TestID, false);
                    }
                    BackupManager.SetDefault(wnd.Task);
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// The dialog edits a Clone(true) of the task, so cancelling leaves the live task
        /// untouched. Only OK copies the edits back into it through GetTask, and then the set is
        /// saved.
        /// </summary>
        private void MenuItemModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewCurr.CurrentCell == null)
                {
                    return;
                }
                if (dataGridViewCurr.CurrentCell.RowIndex >= _listTask.Count)
                {
                    return;
                }
                var task = _listTask[dataGridViewCurr.CurrentCell.RowIndex];
                AddBackupWnd wnd = new AddBackupWnd(_sysConfig);

                wnd.Task = task.Clone(true);
                wnd.WndTypee = AddBackupWnd.WndType.Modify;
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    wnd.GetTask(task);
                    BackupManager.SaveBackupSet("");
                    RefreshCurrStatus();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The context menu disables this item when there is no current cell, so the row index read
        /// here normally exists.
        /// </summary>
        private void MenuItemViewTaskCurr_Click(object sender, EventArgs e)
        {
            try
            {
                ViewCurrTaskInfo(this.dataGridViewCurr.CurrentCell.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Sets each menu item's Enabled state and tooltip before the menu shows. Add needs
        /// EnableBackup and at least one connected client. Pause and continue need EnableBackup and
        /// a current cell. Modify needs EnableBackup and exactly one selected cell, so two cells of
        /// the same row also disable it. The later blocks override the Modify state set in the
        /// first branch.
        /// </summary>
        private void contextMenuStripCurr_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (dataGridViewCurr.CurrentCell == null)
                {
                    if (!EnableBackup)
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    else if (IsAllClientOffline())
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noOnlineSvr;
                    }
                    else
                    {
                        MenuItemAdd.Enabled = true;
                        MenuItemAdd.ToolTipText = @"";
                    }
                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText = Common.Resource.Resource.noSelectTask;
                    MenuItemDel.Enabled = false;
                    MenuItemDel.ToolTipText = Common.Resource.Resource.noSelectTask;
                    MenuItemViewTaskCurr.Enabled = false;
                    MenuItemViewTaskCurr.ToolTipText = Common.Resource.Resource.noSelectTask;
                    MenuItemOpenFolderCurr.Enabled = false;
                    MenuItemOpenFolderCurr.ToolTipText = Common.Resource.Resource.noSelectTask;
                    return;
                }
                else
                {
                    if (!EnableBackup)
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    else if (IsAllClientOffline())
                    {
                        MenuItemAdd.Enabled = false;
                        MenuItemAdd.ToolTipText = Common.Resource.Resource.noOnlineSvr;
                    }
                    else
                    {
                        MenuItemAdd.Enabled = true;
                        MenuItemAdd.ToolTipText = @"";
                    }
                    if (!EnableBackup)
                    {
                        MenuItemDel.Enabled = false;
                        MenuItemDel.ToolTipText = Common.Resource.Resource.noPopedom;
                    }
                    else
                    {
                        MenuItemDel.Enabled = true;
                        MenuItemDel.ToolTipText = @"";
                    }
                    
                    MenuItemViewTaskCurr.Enabled = true;
                    MenuItemViewTaskCurr.ToolTipText = @"";
                    MenuItemOpenFolderCurr.Enabled = true;
                    MenuItemOpenFolderCurr.ToolTipText = @"";
                }

               
                if (!EnableBackup)
                {
                    MenuItemPaused.Enabled = false;
                    MenuItemPaused.ToolTipText = Common.Resource.Resource.noPopedom;
                    MenuItemContinue.Enabled = false;
                    MenuItemContinue.ToolTipText = Common.Resource.Resource.noPopedom;
                }
                else if (dataGridViewCurr.CurrentCell == null)
                {
                    MenuItemPaused.Enabled = false;
                    MenuItemPaused.ToolTipText = Common.Resource.Resource.noSelectTask;
                    MenuItemContinue.Enabled = false;
                    MenuItemContinue.ToolTipText = Common.Resource.Resource.noSelectTask;
                }
                else
                {
                    MenuItemPaused.Enabled = true;
                    MenuItemPaused.ToolTipText = @"";
                    MenuItemContinue.Enabled = true;
                    MenuItemContinue.ToolTipText = @"";
                }

                if (!EnableBackup)
                {
                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText = Common.Resource.Resource.noPopedom;
                }
                else if (dataGridViewCurr.SelectedCells.Count == 1)
                {
                    MenuItemModify.Enabled = true;
                    MenuItemModify.ToolTipText = @"";
                }
                else
                {
                    MenuItemModify.Enabled = false;
                    MenuItemModify.ToolTipText =Common.Resource.Resource.selectOneTask;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Returns true only if no client in either dictionary is connected. That includes the case
        /// where both dictionaries are empty.
        /// </summary>
        private bool IsAllClientOffline()
        {
            foreach (var p in _dicClient)
            {
                if (p.Value.Connected)
                {
                    return false;
                }
            }
            foreach (var p in _dicClient9)
            {
                if (p.Value.Connected)
                {
                    return false;
                }

            }
            return true;
        }


        private void btnSubShowWeek_Click(object sender, EventArgs e)
        {
            OnBtnSubShowWeek();
        }

        /// <summary>
        /// dtTo is today at midnight and dtFrom is seven days before it. For example, at 14:30 on
        /// the 15th the range is the 8th 00:00 to the 15th 00:00.
        /// </summary>
        private void OnBtnSubShowWeek()
        {
            try
            {
                btnQuery.Text = btnSubShowWeek.Text;
                DateTime dtTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtFrom = dtTo.AddDays(-7);
                OnQuery(dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSubMonth_Click(object sender, EventArgs e)
        {
            OnBtnSubMonth();
        }

        /// <summary>
        /// AddMonths clamps to the month's last day. For example, today being March 31 gives a
        /// start of February 28 or 29.
        /// </summary>
        private void OnBtnSubMonth()
        {
            try
            {
                btnQuery.Text = btnSubMonth.Text;
                DateTime dtTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtFrom = dtTo.AddMonths(-1);
                OnQuery(dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSubRange_Click(object sender, EventArgs e)
        {
            OnBtnSubRange();
        }

        /// <summary>
        /// btnQuery.Text is switched to range mode before the dialog opens, so it stays in range
        /// mode even if the dialog is dismissed. The query runs only on DialogResult.Yes, from
        /// 00:00:00 of the start day to 23:59:59 of the end day.
        /// </summary>
        private void OnBtnSubRange()
        {
            try
            {
                btnQuery.Text = btnSubRange.Text;

                TimeRange wnd = new TimeRange();
                if (wnd.ShowDialog(this) == DialogResult.Yes)
                {
                    DateTime dtFrom = new DateTime(wnd.DateTimeFrom().Year, wnd.DateTimeFrom().Month, wnd.DateTimeFrom().Day, 0, 0, 0);
                    DateTime dtTo = new DateTime(wnd.DateTimeTo().Year, wnd.DateTimeTo().Month, wnd.DateTimeTo().Day, 23, 59, 59);
                    OnQuery(dtFrom, dtTo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            OnBtnQuery();
        }

        /// <summary>
        /// Re-runs whichever query btnQuery's caption names; range mode therefore reopens the
        /// TimeRange dialog. A caption that matches none of the three runs nothing.
        /// </summary>
        private void OnBtnQuery()
        {
            try
            {
                if (btnQuery.Text == btnSubShowWeek.Text)
                {
                    OnBtnSubShowWeek();
                }
                else if (btnQuery.Text == btnSubMonth.Text)
                {
                    OnBtnSubMonth();
                }
                else if (btnQuery.Text == btnSubRange.Text)
                {
                    OnBtnSubRange();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Marks that a query has run, loads history tasks for the range, applies the current
        /// history sort and pushes the row count to the virtual grid.
        /// </summary>
        private void OnQuery(DateTime dtFrom, DateTime dtTo)
        {
            _isQueryed = true;
            var totalListTask = BackupManagerHis.GetTaskRange(dtFrom, dtTo);
            _listHisTask = SortHistoryTask(totalListTask);
            dataGridViewHis.RowCount = _listHisTask.Count;
            dataGridViewHis.Invalidate();
        }

        /// <summary>
        /// Same toggle rule as the current tab, but it uses _historySortCol and _historySort, so
        /// the two tabs keep independent orders.
        /// </summary>
        private void dataGridViewHis_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (_historySortCol == e.ColumnIndex)
                {
                    if (_historySort == ListSortDirection.Ascending)
                    {
                        _historySort = ListSortDirection.Descending;
                    }
                    else
                    {
                        _historySort = ListSortDirection.Ascending;
                    }
                }
                else
                {
                    _historySort = ListSortDirection.Ascending;
                }

                _historySortCol = e.ColumnIndex;
                _listHisTask = SortHistoryTask(_listHisTask);
                dataGridViewHis.RowCount = _listHisTask.Count;
                dataGridViewHis.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(@"dataGridViewHis_ColumnHeaderMouseDoubleClick" + ex.ToString());
            }
        }

        /// <summary>
        /// History has no last-result or next-time columns, so those sorters are never chosen here.
        /// colFillHis returns the list unchanged.
        /// </summary>
        private List<BackupParam> SortHistoryTask(List<BackupParam> listTask)
        {
            if (_historySortCol == colIndexHis.Index)
            {
                return SortByIndex(listTask, _historySort);
            }
            if (_historySortCol == colChlHis.Index)
            {
                return SortByChl(listTask, _historySort);
            }
            if (_historySortCol == colDirHis.Index)
            {
                return SortByPath(listTask, _historySort);
            }
            if (_historySortCol == colStartTimeHis.Index)
            {
                return SortByCreateTime(listTask, _historySort);
            }

            if (_historySortCol == colLastRunTimeHis.Index)
            {
                return SortByLastRunTime(listTask, _historySort);
            }
            if (_historySortCol == colStatusHis.Index)
            {
                return SortByStatus(listTask, _historySort);
            }
            return listTask;
        }

        /// <summary>
        /// Virtual-mode supplier for the history grid. Unlike the current tab, the index column
        /// shows the row position (RowIndex+1), so it always reads 1..n top to bottom. Sorting on
        /// that column still orders by task.Index, and no cell colors are applied.
        /// </summary>
        private void dataGridViewHis_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listHisTask.Count)
                {
                    return;
                }
                var task = _listHisTask[e.RowIndex];

                if (e.ColumnIndex == colIndexHis.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colChlHis.Index)
                {
                    e.Value = task.ToString();
                }
                else if (e.ColumnIndex == colDirHis.Index)
                {
                    e.Value = task.BackupDir;
                }
                else if (e.ColumnIndex == colStartTimeHis.Index)
                {
                    e.Value = task.CreateTime.ToString(@"yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colLastRunTimeHis.Index)
                {
                    if (task.LastBackupTime != DateTime.MinValue)
                    {
                        e.Value = task.LastBackupTime.ToString(@"yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }

                else if (e.ColumnIndex == colStatusHis.Index)
                {
                    e.Value = BackupParam.Text(task.TaskStatuss);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        private void dataGridViewHis_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                ViewHisTaskInfo(e.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same read-only BackupSet viewer as the current tab, indexed into _listHisTask.
        /// </summary>
        private void ViewHisTaskInfo(int index)
        {
            if (index < 0)
            {
                return;
            }
            if (index >= _listHisTask.Count)
            {
                return;
            }

            BackupSet frm = new BackupSet(_sysConfig, false)
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MinimizeBox = false,
                MaximizeBox = false,
                EnableEdit = false,
            };
            frm.Set(_listHisTask[index]);
            frm.ShowDialog();

        }
        /// <summary>
        /// Marshals to the UI thread like RefreshCurrStatus, but checks the form rather than the
        /// grid for disposal. On the UI thread it re-queries only while the form is visible and not
        /// in range mode. That keeps a background event from opening the TimeRange dialog.
        /// </summary>
        private void RefreshHisStatus()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                if (dataGridViewHis.InvokeRequired)
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new deleteateRefreshHisStatus(RefreshHisStatus));
                    }

                }
                else
                {
                    if (!Visible)
                    {
                        return;
                    }
                    if (btnQuery.Text == btnSubRange.Text)
                    {
                        return;
                    }
                    OnBtnQuery();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// View and open-folder follow whether a current cell exists. The recover item is left as
        /// it is.
        /// </summary>
        private void contextMenuStripHis_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (dataGridViewHis.CurrentCell == null)
                {
                    MenuItemViewTaskHis.Enabled = false;
                    MenuItemOpenFolderHis.Enabled = false;
                }
                else
                {
                    MenuItemViewTaskHis.Enabled = true;
                    MenuItemOpenFolderHis.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same Explorer logic as the current tab: select the last backup file if it exists, else
        /// open BackupDir.
        /// </summary>
        private void MenuItemOpenFolderHis_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewHis.CurrentCell == null || this.dataGridViewHis.CurrentCell.RowIndex >= _listHisTask.Count)
                {
                    return;
                }

                var task = _listHisTask[this.dataGridViewHis.CurrentCell.RowIndex];
                var p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "explorer";
                if (!string.IsNullOrWhiteSpace(task.LastBackupFilePath) && File.Exists(task.LastBackupFilePath))
                {
                    p.StartInfo.Arguments = @"/select," + task.LastBackupFilePath;
                }
                else
                {
                    p.StartInfo.Arguments = Path.GetDirectoryName(task.BackupDir + @"\") ?? "";
                }
                p.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        private void MenuItemViewTaskHis_Click(object sender, EventArgs e)
        {
            try
            {
                ViewHisTaskInfo(this.dataGridViewHis.CurrentCell.RowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// For each distinct valid selected history row, this tries to put the task back into
        /// BackupManager. 9-series tasks, servers missing from _dicClient and tasks whose channel
        /// and TestID are already active are skipped and logged. The channel's current test ID then
        /// decides the outcome. For example, with task TestID 5, a current ID of 5 re-adds it on
        /// the original channel and a current ID of 7 leaves the original alone. In every case not
        /// skipped, migrations are then looked up, and the set is saved once at the end.
        /// </summary>
        private void ToolStripMenuItemRecover_Click(object sender, EventArgs e)
        {
            List<int> listIndex = new List<int>();
            foreach (DataGridViewCell cell in this.dataGridViewHis.SelectedCells)
            {
                if (cell.RowIndex < 0 || cell.RowIndex >= _listHisTask.Count)
                {
                    continue;
                }
                if (listIndex.Contains(cell.RowIndex))
                {
                    continue;
                }
                listIndex.Add(cell.RowIndex);
                var task = _listHisTask[cell.RowIndex];
                if (task.Is9s)
                {
                    //暂时不支持9系列的恢复
                    LogFile.LogHit($"备份任务{task}为9系列测试，暂不支持恢复功能");
                    continue;
                }
                if (!_dicClient.ContainsKey(task.SvrIP))
                {
                    LogFile.LogHit($"服务器IP{task.SvrIP}未配置,恢复备份任务{task}失败");
                    continue;
                }
                // This GetParam call includes TestID, so only an active task for the very same
                // test blocks recovery.
                var param = BackupManager.GetParam(task.SvrIP, task.DeviceType, task.DevID, task.UnitID, task.ChlID, task.TestID);
                if (param != null)
                {
                    LogFile.LogHit($"备份任务{task}已存在，不重新恢复");
                    continue;
                }
                var curr = Common.MySql.GetCurrTestID(task.SvrIP, (byte) task.DeviceType, task.DevID, task.UnitID, task.ChlID);
                // A current test ID lower than the task's is logged as inconsistent and the row is
                // skipped without checking migrations.
                if (curr < task.TestID)
                {
                    LogFile.LogErr($@"当前测试ID为{curr},任务{task}测试ID比当前测试ID大，逻辑异常");
                    continue;
                }
                if (curr == task.TestID)
                {
                    Channel chl = new Channel()
                    {
                        SvrIP = task.SvrIP,
                        DevType = task.DeviceType,
                        DevID = (ushort)task.DevID,
                        UnitID = (byte)task.UnitID,
                        ChlID = task.ChlID,
                        TestID = task.TestID
                    };
                    BackupManager.AddTask(task, chl, chl.TestID, false);
                }

                // Each migrated-to channel is re-added only when its current test ID equals the
                // migrated test ID. A lower current ID is logged as an error, and a higher one
                // means that test has finished, so it is skipped.
                var movelist = GetMoveToChl(task);
                if (movelist.Count <= 0)
                {
                    LogFile.LogHit($@"任务{task}非当前测试，并且无迁移，不重新恢复");
                    continue;
                }
                foreach (var chl in movelist)
                {
                    var curr2 = Common.MySql.GetCurrTestID(chl);
                    if (curr2 < chl.TestID)
                    {
                        LogFile.LogErr($@"任务{task}迁移到测试{chl}-{chl.TestID}，测试ID比当前测试ID{curr2}大，逻辑错误");
                        continue;
                    }
                    else if (curr2 == chl.TestID)
                    {
                        LogFile.LogHit($@"任务{task}迁移到测试{chl}-{chl.TestID}，恢复自动备份任务");
                        BackupManager.AddTask(task, chl, chl.TestID, false);
                    }
                    else
                    {
                        LogFile.LogHit($@"任务{task}迁移到测试{chl}-{chl.TestID}，测试ID比当前测试ID{curr2}小，测试已完成，不恢复备份任务");
                        continue;
                    }
                }

            }
            BackupManager.SaveBackupSet("");
            RefreshCurrStatus();

        }


        //根据任务通道信息，查询既往的迁移记录，获取迁移到的通道通道信息列表
        private List<Channel> GetMoveToChl(BackupParam task)
        {
            // Two queries on the task's server. The first finds the task's migration record,
            // matched on the device UID from MakeDevUid plus unit, channel and test, and takes its
            // chain key first_test_index and its position cur_move_index. The second returns every
            // record in that chain at or after that position. Each row's move_* columns become a
            // Channel on the same server, with the device UID split back into type and ID. Either
            // query returning nothing yields an empty list.
            List<Channel> movelist = new List<Channel>();
            string strMove = $@"select first_test_index, cur_move_index from h_bts_step_move where dev_uid = {Common.ValueValidate.MakeDevUid((byte) task.DeviceType, task.DevID)} and unit_id = {task.UnitID} and chl_id = {task.ChlID} and test_id = {task.TestID} limit 1";
            var dataMove = Common.MySqlHelper.Execute(task.SvrIP, strMove, false);
            if (dataMove == null || dataMove.Count <= 0)
            {
                return movelist;
            }
            ulong first_test_index = Common.Sql.ParseUInt64(dataMove, 0, @"first_test_index");
            int cur_move_index = Common.Sql.ParseInt32(dataMove, 0, @"cur_move_index");


            string strMoveTo = $@"select move_dev_uid, move_unit_id, move_chl_id, move_test_id from  h_bts_step_move where first_test_index = {first_test_index} and cur_move_index >= {cur_move_index}";
            var dataMoveTo = Common.MySqlHelper.Execute(task.SvrIP, strMoveTo, false);
            if (dataMoveTo == null || dataMoveTo.Count <= 0)
            {
                return movelist;
            }

            for (int i = 0; i < dataMoveTo.Count; i++)
            {
                Channel chl = new Channel();
                chl.SvrIP = task.SvrIP;
                uint dev_uid = Common.Sql.ParseUInt32(dataMoveTo, i, @"move_dev_uid");
                chl.DevType = (DevType.type)Common.ValueValidate.GetDevTypeFromDevUid(dev_uid);
                chl.DevID = Common.ValueValidate.GetDevIDFromDevUid(dev_uid);
                chl.UnitID = Common.Sql.ParseByte(dataMoveTo, i, @"move_unit_id");
                chl.ChlID = Common.Sql.ParseInt32(dataMoveTo, i, @"move_chl_id");
                chl.TestID = Common.Sql.ParseUInt32(dataMoveTo, i, @"move_test_id");
                movelist.Add(chl);
            }
            return movelist;
        }

             
        //根据任务通道信息，查询既往的迁移记录，获取迁移到的通道通道信息列表  9系列
        private List<Channel> GetMoveToChl9s(BackupParam task)
        {
            // Queries bts902_chl_move for the task's Nuid, unit, physical channel and test,
            // limited to one row. It returns at most one BTS902 Channel, whose ZwjItem carries the
            // destination mid Nuid and the task's MidType9 as device type. No match gives an empty
            // list.
            List<Channel> movelist = new List<Channel>();
            string str_chl_move = $@"select desc_mid_nuid,desc_unit_nuid,desc_unit_id,desc_chl_phyid,desc_test_id from bts902_chl_move where mid_nuid = {task.Nuid} and unit_id = {task.UnitID} and chl_phyid = {task.ChlID} and test_id = {task.TestID} limit 1";
            var ret = MySqlHelper9.Execute(task.SvrIP, str_chl_move);
            if (ret == null || ret.Count <= 0)
            {
                return movelist;
            }
            uint desc_mid_nuid = Common.Sql.ParseUInt32(ret, 0, "desc_mid_nuid");
            uint desc_unit_nuid = Common.Sql.ParseUInt32(ret, 0, "desc_unit_nuid");
            int desc_unit_id = Common.Sql.ParseInt32(ret, 0, "desc_unit_id");
            int desc_chl_phyid = Common.Sql.ParseInt32(ret, 0, "desc_chl_phyid");
            uint desc_test_id = Common.Sql.ParseUInt32(ret, 0, "desc_test_id");

            Channel chl = new Channel();
            chl.SvrIP = task.SvrIP;
            chl.DevType = DevType.type.BTS902;
            chl.Zwj = new ZwjItem();
            chl.Zwj.Nuid = desc_mid_nuid;
            chl.Zwj.DevType = (DevType.type)task.MidType9;
            chl.UnitID = (byte)desc_unit_id;
            chl.ChlID = desc_chl_phyid;
            chl.TestID = desc_test_id;
            movelist.Add(chl);
            return movelist;
        }

#region IDE_GENERATED


        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItemHis;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemCurr;
        private CommonCtrl.DataGridViewNF dataGridViewHis;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private Steps.ButtonSub btnQuery;
        private DevComponents.DotNetBar.ButtonItem btnSubShowWeek;
        private DevComponents.DotNetBar.ButtonItem btnSubMonth;
        private DevComponents.DotNetBar.ButtonItem btnSubRange;
        private CommonCtrl.DataGridViewNF dataGridViewCurr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFolderCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFolderHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewTaskCurr;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewTaskHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastRunTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextBackupOnTimeCurr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndexHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTimeHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastRunTimeHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatusHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFillHis;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModify;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaused;
        private System.Windows.Forms.ToolStripMenuItem MenuItemContinue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRecover;

        /// <summary>
        /// Builds the two-tab layout. Both grids are set to VirtualMode, so their cells come only
        /// from the CellValueNeeded handlers. Every column is NotSortable, leaving sorting to the
        /// header double-click handlers. This is also where the context menus, query buttons and
        /// form events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable superTabControlBoxStateColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabControlBoxStateColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCurr = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastRunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextBackupOnTimeCurr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCurr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemPaused = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewTaskCurr = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenFolderCurr = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItemCurr = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnQuery = new Steps.ButtonSub();
            this.btnSubShowWeek = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubMonth = new DevComponents.DotNetBar.ButtonItem();
            this.btnSubRange = new DevComponents.DotNetBar.ButtonItem();
            this.dataGridViewHis = new CommonCtrl.DataGridViewNF();
            this.colIndexHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTimeHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastRunTimeHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFillHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripHis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemViewTaskHis = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenFolderHis = new System.Windows.Forms.ToolStripMenuItem();
            this.superTabItemHis = new DevComponents.DotNetBar.SuperTabItem();
            this.ToolStripMenuItemRecover = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurr)).BeginInit();
            this.contextMenuStripCurr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHis)).BeginInit();
            this.contextMenuStripHis.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridViewCurr
            //
            this.dataGridViewCurr.AllowUserToAddRows = false;
            this.dataGridViewCurr.AllowUserToResizeRows = false;
            this.dataGridViewCurr.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCurr.bIntervalColor = false;
            this.dataGridViewCurr.bNeedDisableGray = false;
            this.dataGridViewCurr.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurr.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewCurr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCurr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colChl,
            this.colDir,
            this.colStartTime,
            this.colLastRunTime,
            this.colLastResult,
            this.colNextBackupOnTimeCurr,
            this.colStatus,
            this.colFill});
            this.dataGridViewCurr.ContextMenuStrip = this.contextMenuStripCurr;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCurr.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurr.EnableCellValueChanged = true;
            this.dataGridViewCurr.EnableHeadersVisualStyles = false;
            this.dataGridViewCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCurr.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCurr.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCurr.Name = "dataGridViewCurr";
            this.dataGridViewCurr.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurr.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewCurr.RowHeadersVisible = false;
            this.dataGridViewCurr.RowTemplate.Height = 23;
            this.dataGridViewCurr.Size = new System.Drawing.Size(1011, 488);
            this.dataGridViewCurr.TabIndex = 6;
            this.dataGridViewCurr.VirtualMode = true;
            this.dataGridViewCurr.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewCurr_ColumnHeaderMouseDoubleClick);
            this.dataGridViewCurr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCurr_CellDoubleClick);
            this.dataGridViewCurr.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTask_CellValueNeeded);
            //
            // colIndex
            //
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle14;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            //
            // colChl
            //
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 200;
            //
            // colDir
            //
            this.colDir.HeaderText = "备份路径";
            this.colDir.Name = "colDir";
            this.colDir.ReadOnly = true;
            this.colDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDir.Width = 200;
            //
            // colStartTime
            //
            this.colStartTime.HeaderText = "任务添加时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTime.Width = 120;
            //
            // colLastRunTime
            //
            this.colLastRunTime.HeaderText = "上次执行时间";
            this.colLastRunTime.Name = "colLastRunTime";
            this.colLastRunTime.ReadOnly = true;
            this.colLastRunTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastRunTime.Width = 120;
            //
            // colLastResult
            //
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLastResult.DefaultCellStyle = dataGridViewCellStyle15;
            this.colLastResult.HeaderText = "上次执行结果";
            this.colLastResult.Name = "colLastResult";
            this.colLastResult.ReadOnly = true;
            this.colLastResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colNextBackupOnTimeCurr
            //
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNextBackupOnTimeCurr.DefaultCellStyle = dataGridViewCellStyle16;
            this.colNextBackupOnTimeCurr.HeaderText = "下次定时备份时间";
            this.colNextBackupOnTimeCurr.Name = "colNextBackupOnTimeCurr";
            this.colNextBackupOnTimeCurr.ReadOnly = true;
            this.colNextBackupOnTimeCurr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNextBackupOnTimeCurr.Width = 110;
            //
            // colStatus
            //
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle17;
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 80;
            //
            // colFill
            //
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            //
            // contextMenuStripCurr
            //
            this.contextMenuStripCurr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemPaused,
            this.MenuItemContinue,
            this.toolStripSeparator1,
            this.MenuItemAdd,
            this.MenuItemModify,
            this.MenuItemDel,
            this.MenuItemViewTaskCurr,
            this.MenuItemOpenFolderCurr,
            this.MenuItemImport,
            this.MenuItemExport});
            this.contextMenuStripCurr.Name = "contextMenuStripCurr";
            this.contextMenuStripCurr.Size = new System.Drawing.Size(149, 208);
            this.contextMenuStripCurr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCurr_Opening);
            //
            // MenuItemPaused
            //
            this.MenuItemPaused.Name = "MenuItemPaused";
            this.MenuItemPaused.Size = new System.Drawing.Size(148, 22);
            this.MenuItemPaused.Text = "暂停";
            this.MenuItemPaused.Click += new System.EventHandler(this.MenuItemPaused_Click);
            //
            // MenuItemContinue
            //
            this.MenuItemContinue.Name = "MenuItemContinue";
            this.MenuItemContinue.Size = new System.Drawing.Size(148, 22);
            this.MenuItemContinue.Text = "继续";
            this.MenuItemContinue.Click += new System.EventHandler(this.MenuItemContinue_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            //
            // MenuItemAdd
            //
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            //
            // MenuItemModify
            //
            this.MenuItemModify.Name = "MenuItemModify";
            this.MenuItemModify.Size = new System.Drawing.Size(148, 22);
            this.MenuItemModify.Text = "修改";
            this.MenuItemModify.Click += new System.EventHandler(this.MenuItemModify_Click);
            //
            // MenuItemDel
            //
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            //
            // MenuItemViewTaskCurr
            //
            this.MenuItemViewTaskCurr.Name = "MenuItemViewTaskCurr";
            this.MenuItemViewTaskCurr.Size = new System.Drawing.Size(148, 22);
            this.MenuItemViewTaskCurr.Text = "查看任务信息";
            this.MenuItemViewTaskCurr.Click += new System.EventHandler(this.MenuItemViewTaskCurr_Click);
            //
            // MenuItemOpenFolderCurr
            //
            this.MenuItemOpenFolderCurr.Name = "MenuItemOpenFolderCurr";
            this.MenuItemOpenFolderCurr.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOpenFolderCurr.Text = "打开文件夹";
            this.MenuItemOpenFolderCurr.Click += new System.EventHandler(this.MenuItemOpenFolder_Click);
            //
            // MenuItemImport
            //
            this.MenuItemImport.Name = "MenuItemImport";
            this.MenuItemImport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemImport.Text = "导入";
            this.MenuItemImport.Click += new System.EventHandler(this.MenuItemImport_Click);
            //
            // MenuItemExport
            //
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(148, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            //
            // superTabControl1
            //
            this.superTabControl1.ControlBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1011, 516);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 7;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemCurr,
            this.superTabItemHis});
            superTabControlBoxStateColorTable1.Background = System.Drawing.SystemColors.Control;
            superTabColorTable1.ControlBoxDefault = superTabControlBoxStateColorTable1;
            superTabControlBoxStateColorTable2.Background = System.Drawing.Color.White;
            superTabColorTable1.ControlBoxMouseOver = superTabControlBoxStateColorTable2;
            superTabControlBoxStateColorTable3.Background = System.Drawing.Color.White;
            superTabColorTable1.ControlBoxPressed = superTabControlBoxStateColorTable3;
            this.superTabControl1.TabStripColor = superTabColorTable1;
            this.superTabControl1.Text = "superTabControl1";
            //
            // superTabControlPanel1
            //
            this.superTabControlPanel1.Controls.Add(this.dataGridViewCurr);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1011, 488);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItemCurr;
            //
            // superTabItemCurr
            //
            this.superTabItemCurr.AttachedControl = this.superTabControlPanel1;
            this.superTabItemCurr.CanCustomize = false;
            this.superTabItemCurr.GlobalItem = false;
            this.superTabItemCurr.Name = "superTabItemCurr";
            this.superTabItemCurr.Text = "当前";
            //
            // superTabControlPanel2
            //
            this.superTabControlPanel2.Controls.Add(this.panelEx2);
            this.superTabControlPanel2.Controls.Add(this.dataGridViewHis);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1011, 516);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItemHis;
            //
            // panelEx2
            //
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.btnQuery);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 467);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1011, 49);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 8;
            //
            // btnQuery
            //
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnQuery.Location = new System.Drawing.Point(806, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(182, 40);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnQuery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSubShowWeek,
            this.btnSubMonth,
            this.btnSubRange});
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询一周内备份信息";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            //
            // btnSubShowWeek
            //
            this.btnSubShowWeek.CanCustomize = false;
            this.btnSubShowWeek.GlobalItem = false;
            this.btnSubShowWeek.Name = "btnSubShowWeek";
            this.btnSubShowWeek.Text = "查询一周内备份信息";
            this.btnSubShowWeek.Click += new System.EventHandler(this.btnSubShowWeek_Click);
            //
            // btnSubMonth
            //
            this.btnSubMonth.CanCustomize = false;
            this.btnSubMonth.GlobalItem = false;
            this.btnSubMonth.Name = "btnSubMonth";
            this.btnSubMonth.Text = "查询一个月内备份信息";
            this.btnSubMonth.Click += new System.EventHandler(this.btnSubMonth_Click);
            //
            // btnSubRange
            //
            this.btnSubRange.CanCustomize = false;
            this.btnSubRange.GlobalItem = false;
            this.btnSubRange.Name = "btnSubRange";
            this.btnSubRange.Text = "查询范围";
            this.btnSubRange.Click += new System.EventHandler(this.btnSubRange_Click);
            //
            // dataGridViewHis
            //
            this.dataGridViewHis.AllowUserToAddRows = false;
            this.dataGridViewHis.AllowUserToResizeRows = false;
            this.dataGridViewHis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHis.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewHis.bIntervalColor = false;
            this.dataGridViewHis.bNeedDisableGray = false;
            this.dataGridViewHis.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHis.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewHis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndexHis,
            this.colChlHis,
            this.colDirHis,
            this.colStartTimeHis,
            this.colLastRunTimeHis,
            this.colStatusHis,
            this.colFillHis});
            this.dataGridViewHis.ContextMenuStrip = this.contextMenuStripHis;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHis.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewHis.EnableCellValueChanged = true;
            this.dataGridViewHis.EnableHeadersVisualStyles = false;
            this.dataGridViewHis.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewHis.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewHis.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHis.Name = "dataGridViewHis";
            this.dataGridViewHis.ReDrawHead = false;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHis.RowHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewHis.RowHeadersVisible = false;
            this.dataGridViewHis.RowTemplate.Height = 23;
            this.dataGridViewHis.Size = new System.Drawing.Size(1011, 465);
            this.dataGridViewHis.TabIndex = 7;
            this.dataGridViewHis.VirtualMode = true;
            this.dataGridViewHis.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHis_CellMouseDoubleClick);
            this.dataGridViewHis.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHis_CellValueNeeded);
            this.dataGridViewHis.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHis_ColumnHeaderMouseDoubleClick);
            //
            // colIndexHis
            //
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndexHis.DefaultCellStyle = dataGridViewCellStyle27;
            this.colIndexHis.HeaderText = "序号";
            this.colIndexHis.Name = "colIndexHis";
            this.colIndexHis.ReadOnly = true;
            this.colIndexHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndexHis.Width = 50;
            //
            // colChlHis
            //
            this.colChlHis.HeaderText = "通道";
            this.colChlHis.Name = "colChlHis";
            this.colChlHis.ReadOnly = true;
            this.colChlHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlHis.Width = 200;
            //
            // colDirHis
            //
            this.colDirHis.HeaderText = "备份路径";
            this.colDirHis.Name = "colDirHis";
            this.colDirHis.ReadOnly = true;
            this.colDirHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDirHis.Width = 200;
            //
            // colStartTimeHis
            //
            this.colStartTimeHis.HeaderText = "任务添加时间";
            this.colStartTimeHis.Name = "colStartTimeHis";
            this.colStartTimeHis.ReadOnly = true;
            this.colStartTimeHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTimeHis.Width = 120;
            //
            // colLastRunTimeHis
            //
            this.colLastRunTimeHis.HeaderText = "最后一次执行时间";
            this.colLastRunTimeHis.Name = "colLastRunTimeHis";
            this.colLastRunTimeHis.ReadOnly = true;
            this.colLastRunTimeHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastRunTimeHis.Width = 120;
            //
            // colStatusHis
            //
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatusHis.DefaultCellStyle = dataGridViewCellStyle28;
            this.colStatusHis.HeaderText = "状态";
            this.colStatusHis.Name = "colStatusHis";
            this.colStatusHis.ReadOnly = true;
            this.colStatusHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatusHis.Width = 60;
            //
            // colFillHis
            //
            this.colFillHis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFillHis.HeaderText = "";
            this.colFillHis.Name = "colFillHis";
            this.colFillHis.ReadOnly = true;
            //
            // contextMenuStripHis
            //
            this.contextMenuStripHis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemViewTaskHis,
            this.MenuItemOpenFolderHis,
            this.ToolStripMenuItemRecover});
            this.contextMenuStripHis.Name = "contextMenuStripHis";
            this.contextMenuStripHis.Size = new System.Drawing.Size(181, 92);
            this.contextMenuStripHis.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripHis_Opening);
            //
            // MenuItemViewTaskHis
            //
            this.MenuItemViewTaskHis.Name = "MenuItemViewTaskHis";
            this.MenuItemViewTaskHis.Size = new System.Drawing.Size(180, 22);
            this.MenuItemViewTaskHis.Text = "查看任务信息";
            this.MenuItemViewTaskHis.Click += new System.EventHandler(this.MenuItemViewTaskHis_Click);
            //
            // MenuItemOpenFolderHis
            //
            this.MenuItemOpenFolderHis.Name = "MenuItemOpenFolderHis";
            this.MenuItemOpenFolderHis.Size = new System.Drawing.Size(180, 22);
            this.MenuItemOpenFolderHis.Text = "打开文件夹";
            this.MenuItemOpenFolderHis.Click += new System.EventHandler(this.MenuItemOpenFolderHis_Click);
            //
            // superTabItemHis
            //
            this.superTabItemHis.AttachedControl = this.superTabControlPanel2;
            this.superTabItemHis.CanCustomize = false;
            this.superTabItemHis.GlobalItem = false;
            this.superTabItemHis.Name = "superTabItemHis";
            this.superTabItemHis.Text = "历史";
            //
            // ToolStripMenuItemRecover
            //
            this.ToolStripMenuItemRecover.Name = "ToolStripMenuItemRecover";
            this.ToolStripMenuItemRecover.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemRecover.Text = "任务恢复";
            this.ToolStripMenuItemRecover.Click += new System.EventHandler(this.ToolStripMenuItemRecover_Click);
            //
            // BackupWnd
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 516);
            this.Controls.Add(this.superTabControl1);
            this.Name = "BackupWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动备份";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupWnd_FormClosing);
            this.Load += new System.EventHandler(this.BackupWnd_Load);
            this.VisibleChanged += new System.EventHandler(this.BackupWnd_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurr)).EndInit();
            this.contextMenuStripCurr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHis)).EndInit();
            this.contextMenuStripHis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion


        /// <summary>
        /// Used with BeginInvoke so RefreshCurrStatus can re-enter itself on the UI thread.
        /// </summary>
        private delegate void deleteateRefreshCurrStatus();

        /// <summary>
        /// Used with BeginInvoke so RefreshHisStatus can re-enter itself on the UI thread.
        /// </summary>
        private delegate void deleteateRefreshHisStatus();
    }
}
