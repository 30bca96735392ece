/*
 * Keeps an in-memory list of alarms, newest first, and shows it in a virtual-mode grid. AddTip
 * inserts each alarm at the front and resizes the grid, and CellValueNeeded then reads values and
 * styles straight from the list by row index. Clicks and selection mark alarms as read, and
 * double-clicking an alarm either launches a local viewer process or queues a download in the
 * shared download window. In the MySQL login start mode, AddTip also looks up a test name,
 * AddTipMethod records how the channel's latest alarm was handled, and the list can be exported to
 * CSV on demand or when OnDispose runs. A bottom panel with a check-version button can be shown or
 * hidden, and the grid is resized to match.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using static BTS.CurrentView.AlarmWnd;
using static Common.SystemSet;
namespace BTS.CurrentView
{
    public partial class AlarmWnd : RegionControlAboveLeft
    {
        /// <summary>
        /// Severity of an alarm. CellValueNeeded uses it to choose the colour of the cell style,
        /// and Tip is the default used by AddTip.
        /// </summary>
        public enum Lever
        {
            Tip=0,
            Warning,
            Error,
        }
        /// <summary>
        /// Handling action stored on an alarm by AddTipMethod and turned into text by
        /// AlarmParam.Text; undefine is the value of an alarm that has not been handled.
        /// </summary>
        public enum MethodType
        {
            undefine = 0,
            Continue,
            Clear,
            ReStart,
            ResetStep,
        }
        /// <summary>
        /// One grid row. IsRead decides between the bold unread style and the regular read style;
        /// TestName, Method and Responsible are only filled in by the MySQL-mode paths and stay
        /// null or undefine otherwise.
        /// </summary>
        private class AlarmParam
        {
            public ChlBase Chl{get;set;}
            public string Tip { get; set; }
            public DateTime Time { get; set; }
            public bool IsRead { get; set; }
            public uint TestID { get; set; }
            public string SvrIP { get; set; }
            public Lever Leverr { get; set; }
            public string TestName { get; set; }
            public MethodType Method { get; set; }
            public string Responsible { get; set; }
            public AlarmParam()
            {
                Time = DateTime.Now;
            }
            /// <summary>
            /// Time is stamped with the local clock when the alarm is created here, so the grid and
            /// the CSV show when AddTip ran.
            /// </summary>
            public AlarmParam(ChlBase chl,uint nTestID,string strSvrIP,string tip,Lever lev = Lever.Tip)
            {
                this.Chl = chl;
                this.TestID = nTestID;
                this.Tip = tip;
                this.Time = DateTime.Now;
                this.SvrIP = strSvrIP;
                this.Leverr = lev;
            }
            /// <summary>
            /// Maps a handling action to its localized resource text; undefine and any other
            /// unlisted value give an empty string, so the grid and the CSV show a blank cell.
            /// </summary>
            public static string Text(MethodType t)
            {
                switch(t)
                {
                    case MethodType.Continue:
                        return Common.Resource.Resource.Continue;
                    case MethodType.Clear:
                        return Common.Resource.Resource.ClearFlag;
                    case MethodType.ReStart:
                        return Common.Resource.Resource.restartTest;
                    case MethodType.ResetStep:
                        return Common.Resource.Resource.resetStep;
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// Backing store for the virtual grid: row index equals list index, and index 0 is the
        /// newest alarm because AddTip inserts at the front.
        /// </summary>
        List<AlarmParam> _listAlarm = new List<AlarmParam>();
        private BTS.DownLoad.DownLoadWnd _downLoadWnd;
        /// <summary>
        /// AlarmWnd_Load reads the start mode from this object, so the SysConfig setter must be
        /// assigned before the control loads for the mode-dependent columns to be set up.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public BTS.DownLoad.DownLoadWnd DownloadWnd
        { 
            get { return _downLoadWnd; }
            set{ _downLoadWnd = value; }
        }
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        /// <summary>
        /// Keyed by server IP. The constructor replaces this instance with the caller's dictionary,
        /// so DicClient returns the caller's object.
        /// </summary>
        Dictionary<string, Client> _dicClient = new Dictionary<string, Client>();
        public Dictionary<string, Client> DicClient
        { get { return _dicClient; } }
        /// <summary>
        /// Most recent alarm per channel, keyed by the channel's ToString. Each AddTip with a
        /// channel overwrites the entry, and AddTipMethod removes it, so a handling action is
        /// applied to an alarm at most once.
        /// </summary>
        Dictionary<string, AlarmParam> _dicLastAlarm = new Dictionary<string, AlarmParam>();
        /// <summary>
        /// Six styles, one per severity and read state; the unread ones differ only by their bold
        /// font, and Warning and Error add orange or red text that stays the same when selected.
        /// </summary>
        private DataGridViewCellStyle _unReadStyle;
        private DataGridViewCellStyle _readStyle;
        private DataGridViewCellStyle _unReadStyleWarning;
        private DataGridViewCellStyle _readStyleWarning;
        private DataGridViewCellStyle _unReadStyleError;
        private DataGridViewCellStyle _readStyleError;
        /// <summary>
        /// The designer height of the grid is saved before SetCheckVersionControlVisible(false)
        /// enlarges it; reversing these two steps would store the enlarged height, and showing the
        /// panel later would not shrink the grid back. The alarm log file name is the main log file
        /// name with "Alarm" appended.
        /// </summary>
        public AlarmWnd(Dictionary<string, Client> dicClient)
        {
            InitializeComponent();
            _dicClient = dicClient;
            _unReadStyle = new DataGridViewCellStyle();
            _unReadStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _unReadStyle.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            _readStyle = new DataGridViewCellStyle();
            _readStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _unReadStyleWarning = new DataGridViewCellStyle();
            _unReadStyleWarning.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _unReadStyleWarning.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            _unReadStyleWarning.ForeColor = Color.Orange;
            _unReadStyleWarning.SelectionForeColor = Color.Orange;
            _readStyleWarning = new DataGridViewCellStyle();
            _readStyleWarning.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _readStyleWarning.ForeColor = Color.Orange;
            _readStyleWarning.SelectionForeColor = Color.Orange;
            _unReadStyleError = new DataGridViewCellStyle();
            _unReadStyleError.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _unReadStyleError.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            _unReadStyleError.ForeColor = Color.Red;
            _unReadStyleError.SelectionForeColor = Color.Red;
            _readStyleError = new DataGridViewCellStyle();
            _readStyleError.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _readStyleError.ForeColor = Color.Red;
            _readStyleError.SelectionForeColor = Color.Red;
            LogAlarm.GetInstance().InitLog(Common.LogFile.GetInstance().LogFileName + "Alarm");
            _dataGridViewHeight = dataGridViewX1.Height;
            SetCheckVersionControlVisible(false);
        }

        /// <summary>
        /// Resets the label to the generic found-new-version text, which replaces any version
        /// number set by SetNewVersion, so SetNewVersion has to be called again afterwards to show
        /// the number.
        /// </summary>
        public void RefreshLanguage()
        {
            colGradIndex.HeaderText = Resource.index;
            colGradTime.HeaderText = Resource.time;
            colSvrIP.HeaderText = Resource.service;
            colGradChl.HeaderText = Resource.chl;
            colGradEvent.HeaderText = Resource.Event;
            colTestName.HeaderText = Resource.testName ;
            colMethod.HeaderText = Resource.dealMothod;
            colResponsible.HeaderText = Resource.dealResponsible ;
            MenuItemExport.Text = Resource.export ;
            btnCheckVersion.Text = Resource.checkVersion ;
            labelFoundNewVersion.Text = Resource.foundNewVersion ;
        }
        private void AlarmWnd_Load(object sender, EventArgs e)
        {
            // The server column is hidden in auto line start mode and in the mode checked by
            // IsQuavilor.
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) || SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                colSvrIP.Visible = false;
            }
            // In the MySQL login mode the three hidden columns are shown, and Fill moves from the
            // event column to the responsible column so that only one column stretches.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.login_cyvonorMySQL)
            {
                colTestName.Visible = true;
                colMethod.Visible = true;
                colResponsible.Visible = true;
                colGradEvent.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                colResponsible.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
        /// <summary>
        /// Auto-export runs only in the MySQL login mode and only when at least one alarm exists;
        /// the file goes under LogData in the executable's folder and is named Alarm followed by a
        /// yyyyMMddHHmmss timestamp. Any failure is logged and not rethrown.
        /// </summary>
        public void OnDispose()
        {
            try
            {
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.login_cyvonorMySQL && _listAlarm.Count > 0)
                {
                    string file = string.Format(@"LogData\Alarm{0}.csv",
                        DateTime.Now.ToString("yyyyMMddHHmmss"));
                    string path = Path.Combine(Common.BTS.ExePath(),file);
                    ExportLog(path);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// True only while AddTip runs; SelectionChanged checks it so that rows moving under the
        /// selection during the RowCount change are not marked read.
        /// </summary>
        bool _isAddingTip = false;
        public void AddTip(ChlBase chl,uint nTestID, string strSvrIP, string strTip, Lever lev = Lever.Tip)
        {
            try
            {
                _isAddingTip = true;
                // The current cell is captured before RowCount changes, so that the check below
                // reflects whether the user had a cell selected before the new alarm arrived.
                DataGridViewCell current = dataGridViewX1.CurrentCell;
                AlarmParam param = new AlarmParam(chl,nTestID, strSvrIP, strTip, lev);
                _listAlarm.Insert(0, param);
                if (chl != null)
                {
                    _dicLastAlarm[chl.ToString()] = param;
                }
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.login_cyvonorMySQL)
                {
                    string strJson = string.Empty;
                    // GetRemark yields a '#'-separated string, and only its first field, trimmed
                    // and converted, becomes the test name (for example "A # B" gives "A"). The
                    // version passed to the conversion is Version1_6_0 unless the server IP is in
                    // _dicClient.
                    if (chl != null && Common.MySql.GetRemark(strSvrIP, (byte)(chl.DevType), (Int32)(chl.DevID), (Int32)(chl.UnitID), chl.ChlID, nTestID, out strJson))
                    {
                        Common.Version.ServerVersion v = Common.Version.ServerVersion.Version1_6_0;
                        if(_dicClient.ContainsKey(strSvrIP))
                        {
                            v = _dicClient[strSvrIP].SvrVersion;
                        }
                        string[] aa = strJson.Split('#');
                        if (aa.Count() > 0)
                        {
                            param.TestName = Common.MySql.Utf8ToUnicode(aa[0].Trim(),v);
                        }
                        else
                        {
                            param.TestName = Common.MySql.Utf8ToUnicode(strJson,v);
                        }
                    }
                }
                LogAlarm.GetInstance().WriteLine(Common.Log.Leaver.INFO, string.Format("\t通道信息:{0},\t告警信息:{1},\t时间：{2}",
                    chl,strTip,DateTime.Now));
                // Setting RowCount makes the virtual grid ask CellValueNeeded for values again;
                // because the insert shifted every older alarm down one index, each existing row
                // now shows under its new index.
                this.dataGridViewX1.RowCount = _listAlarm.Count;
                // When no cell was current, the current cell stays cleared and the grid scrolls so
                // the last row index is the first displayed row.
                if (current == null)
                {
                    this.dataGridViewX1.CurrentCell = null;
                    this.dataGridViewX1.FirstDisplayedScrollingRowIndex = this.dataGridViewX1.RowCount - 1;
                }
            }
            catch (Exception ex)
            {
                //多线程调用会抛出异常->原因：UI new的线程，不能由其他线程调用；解决方式：处理事件收集，放入UI线程去加载。
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                _isAddingTip = false;
            }
            
        }
        /// <summary>
        /// The key comes from Channel.ToString and must equal the ChlBase.ToString key stored by
        /// AddTip for the lookup to match. If the channel has no pending alarm, nothing happens.
        /// The grid is not invalidated here, so the new values appear on its next repaint.
        /// </summary>
        public void AddTipMethod(Channel chl, MethodType t,string strUser)
        {
            try
            {
                string key = chl.ToString();
                if (_dicLastAlarm.ContainsKey(key))
                {
                    AlarmParam param = _dicLastAlarm[key];
                    param.Method = t;
                    param.Responsible = strUser;
                    _dicLastAlarm.Remove(key);//一对一,处理后移除，不然记录会越来越多
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// GetRowDisplayRectangle returns an empty rectangle when the last row is not on screen, so
        /// the rc.Bottom &gt; 0 test keeps a click from clearing the current cell in that case.
        /// </summary>
        private void dataGridViewX1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dataGridViewX1.RowCount > 0)//点击表面位置，含表头，含非最后行
                {
                    //确定最后行的区域
                    var rc = this.dataGridViewX1.GetRowDisplayRectangle(this.dataGridViewX1.RowCount - 1, false);
                    if (rc.Bottom > 0 && e.Y > rc.Bottom)//判定不在最后一行内
                    {
                        this.dataGridViewX1.CurrentCell = null;
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Runs for every visible cell on each repaint. The style is chosen from the alarm's
        /// severity and read state, and then the value is chosen by comparing the column index with
        /// each column's Index. For example, row 0 (the newest alarm) shows 1 in the index column.
        /// </summary>
        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 && e.RowIndex >= _listAlarm.Count)
                {
                    return;
                }
                var cell = this.dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                AlarmParam param = _listAlarm[e.RowIndex];
                if (param.Leverr == Lever.Tip)
                {
                    if (param.IsRead)
                    {
                        cell.Style = _readStyle;
                    }
                    else
                    {
                        cell.Style = _unReadStyle;
                    }
                }
                else if (param.Leverr == Lever.Warning)
                {
                    if (param.IsRead)
                    {
                        cell.Style = _readStyleWarning;
                    }
                    else
                    {
                        cell.Style = _unReadStyleWarning;
                    }
                }
                else if (param.Leverr == Lever.Error)
                {
                    if (param.IsRead)
                    {
                        cell.Style = _readStyleError;
                    }
                    else
                    {
                        cell.Style = _unReadStyleError;
                    }
                }
                if (e.ColumnIndex == colGradIndex.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colSvrIP.Index)
                {
                    // A non-blank remark configured for the server IP is shown in place of the IP
                    // itself; a missing or blank remark falls back to the raw IP.
                    if(_sysConfig.DicSvrRemark.ContainsKey(param.SvrIP)
                        && !string.IsNullOrWhiteSpace(_sysConfig.DicSvrRemark[param.SvrIP]))
                    {
                        e.Value = _sysConfig.DicSvrRemark[param.SvrIP];
                    }
                    else
                    {
                        e.Value = param.SvrIP;
                    }
                }
                else if (e.ColumnIndex == colGradChl.Index)
                {
                    // The channel object itself is the cell value, so the grid displays it through
                    // its ToString.
                    e.Value = param.Chl;
                }
                else if (e.ColumnIndex == colGradTime.Index)
                {
                    e.Value = param.Time;
                }
                else if (e.ColumnIndex == colGradEvent.Index)
                {
                    e.Value = param.Tip;
                }
                else if (e.ColumnIndex == colTestName.Index)
                {
                    e.Value = param.TestName;
                }
                else if(e.ColumnIndex == colMethod.Index)
                {
                    e.Value = AlarmParam.Text(param.Method);
                }
                else if(e.ColumnIndex == colResponsible.Index)
                {
                    e.Value = param.Responsible;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Marks the clicked alarm read, then Invalidate forces a repaint so CellValueNeeded
        /// switches the row to the regular-weight style.
        /// </summary>
        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 && e.RowIndex >= _listAlarm.Count)
            {
                return;
            }
            _listAlarm[e.RowIndex].IsRead = true;
            this.dataGridViewX1.Invalidate();
        }
        /// <summary>
        /// The menu is allowed only in the MySQL login mode and is cancelled in every other mode.
        /// While it is open, the popup parent's auto-hide is turned off; contextMenuStrip1_Closed
        /// turns it back on.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if(_sysConfig.sysSet.StartModee == StartMode.login_cyvonorMySQL)
                {
                    if(this.PopupParent != null)
                    {
                        this.PopupParent.EnableHide = false;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Every selected row is marked read and the grid repainted; the check skips this while
        /// AddTip is changing the row count.
        /// </summary>
        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isAddingTip) return;
                foreach (DataGridViewRow row in dataGridViewX1.SelectedRows)
                {
                    if(row.Selected)
                    _listAlarm[row.Index].IsRead = true;
                }
                this.dataGridViewX1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Nothing happens unless the alarm has a channel and its server IP is in _dicClient. The
        /// branch then chosen depends on whether the server is the local loopback address and on
        /// the client's AllowDownloadNdc flag.
        /// </summary>
        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 && e.RowIndex >= _listAlarm.Count)
                {
                    return;
                }
                AlarmParam param = _listAlarm[e.RowIndex];
                if(param.Chl == null)
                {
                    return;
                }
                if(!_dicClient.ContainsKey(param.SvrIP))
                {
                    return;
                }
                var client = _dicClient[param.SvrIP];
                if (param.SvrIP == "127.0.0.1")
                {
                    // For the local server, the executable in the startup folder is started with
                    // '####'-separated KEY=VALUE arguments: the device type as a byte, the
                    // language as an int, and the channel, test and server fields. The argument
                    // string is logged first.
                    string strExe = "\"" + Application.StartupPath + "\\BTSDA.exe\"";
                    string arg = string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####SVRIP={5}####LANGUAGE={6}",
                        (byte)param.Chl.DevType, param.Chl.DevID, param.Chl.UnitID, param.Chl.ChlID, param.TestID, param.SvrIP, (int)_sysConfig.Language);
                    LogFile.LogHit(arg);
                    Process.Start(strExe, arg);
                }
                else if(client.AllowDownloadNdc)
                {
                    // This branch builds a Channel from the alarm and queues a save-as task that
                    // exports all data, then brings the download window forward.
                    Channel ch = new Channel();
                    ch.SvrIP = param.SvrIP;
                    ch.DevType = param.Chl.DevType;
                    ch.DevID = param.Chl.DevID;
                    ch.UnitID = param.Chl.UnitID;
                    ch.ChlID = param.Chl.ChlID;
                    ch.TestID = param.TestID;
                    _downLoadWnd.AddSaveAsNdaxTask(ch, string.Empty, string.Empty, false, true, SystemDA.ExportType.Export_AllData);
                    ShowDownloadWnd();
                }
                else
                {
                    // Any other server gets a download task that opens when it finishes. The
                    // device remark is looked up with the key SvrIP_DeviceType_DevID, so a device
                    // with DevID 3 needs a key ending in "_3".
                    BTSDALib.Download.DownloadTaskItem taskItem = new BTSDALib.Download.DownloadTaskItem();
                    taskItem.SvrIP = param.SvrIP;
                    taskItem.DeviceType = param.Chl.DevType;
                    taskItem.DevID = (int)param.Chl.DevID;
                    taskItem.UnitID = (int)param.Chl.UnitID;
                    taskItem.ChlID = param.Chl.ChlID;
                    taskItem.TestID = param.TestID;
                    taskItem.OpenWhenFinished = true;
                    taskItem.Language = _sysConfig.Language;
                    string key = string.Format("{0}_{1}_{2}", taskItem.SvrIP, taskItem.DeviceType, taskItem.DevID);
                    if(_sysConfig.DicDevRemark.ContainsKey(key))
                    {
                        taskItem.DevRemark = _sysConfig.DicDevRemark[key];
                    }
                    _downLoadWnd.AddTask(taskItem);
                    ShowDownloadWnd();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DownloadWnd must be assigned before a double-click reaches here; if it is unset the call
        /// throws, and the double-click handler's catch logs the error.
        /// </summary>
        private void ShowDownloadWnd()
        {
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
                _downLoadWnd.Focus();
            }
            else
            {
                _downLoadWnd.Show();
                // Show does not restore a minimized window, so the state is reset to Normal before
                // focusing it.
                if (_downLoadWnd.WindowState == FormWindowState.Minimized)
                {
                    _downLoadWnd.WindowState = FormWindowState.Normal;
                }
                _downLoadWnd.Focus();
            }
        }

        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                if (this.PopupParent != null)
                {
                    this.PopupParent.EnableHide = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The last export folder is stored in BTS.ini under DefaultDir/AlarmExport and is used as
        /// the starting folder only if it still exists on disk.
        /// </summary>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "csv|*.csv";
                //保存为csv格式
                string  strDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "AlarmExport", "");
                if (!string.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    save.InitialDirectory = strDir;
                }
                if (DialogResult.OK == save.ShowDialog())
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "AlarmExport", Path.GetDirectoryName(save.FileName));
                    ExportLog(save.FileName);
                }
            }catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Cells are addressed 1-based by row and column: row 1 is the header, and alarm n goes to
        /// row n+2, so the newest alarm is on row 2 with index "1". The channel column has the form
        /// " DevID-UnitID-ChlID" with a leading space (for example " 1-2-3"), or is empty when
        /// there is no channel. The server IP column is not written.
        /// </summary>
        private void ExportLog(string strPath)
        {
            Common.CsvStreamWriter csvResult = new Common.CsvStreamWriter();
            csvResult[1, 1] = Common.Resource.Resource.index;
            csvResult[1, 2] = Common.Resource.Resource.time;
            csvResult[1, 3] = Common.Resource.Resource.chlID;
            csvResult[1, 4] = Common.Resource.Resource.Event;
            csvResult[1, 5] = Common.Resource.Resource.testName;
            csvResult[1, 6] = Common.Resource.Resource.dealMothod;
            csvResult[1, 7] = Common.Resource.Resource.dealResponsible;
            for (int n = 0; n < _listAlarm.Count; n++)
            {
                AlarmParam param = _listAlarm[n];
                csvResult[n + 2, 1] = (n +1).ToString();
                csvResult[n + 2, 2] = param.Time.ToString("yyyy/MM/dd HH:mm:ss");
                csvResult[n + 2, 3] = param.Chl == null ? string.Empty
                    : string.Format(" {0}-{1}-{2}",param.Chl.DevID,param.Chl.UnitID,param.Chl.ChlID);
                csvResult[n + 2, 4] = param.Tip;
                csvResult[n + 2, 5] = param.TestName;
                csvResult[n + 2, 6] = AlarmParam.Text(param.Method);
                csvResult[n + 2, 7] = param.Responsible;
            }
            csvResult.Save(strPath);
        }

        /// <summary>
        /// The grid height from the designer, used to shrink the grid back when the version panel
        /// is shown.
        /// </summary>
        int _dataGridViewHeight;
        /// <summary>
        /// Hiding the panel does not change its Bottom, so the grid grows down to cover it: with
        /// the designer values, top 3 and panel bottom 365 + 25 = 390 give a height of 387 instead
        /// of 362.
        /// </summary>
        public void SetCheckVersionControlVisible(bool bVisible)
        {
            try
            {
                panelCheckVersion.Visible = bVisible;
                if(!bVisible)//不显示检查版本，增加告警展示面积
                {
                    dataGridViewX1.Height = panelCheckVersion.Bottom - dataGridViewX1.Top;
                }
                else//显示检查版本，恢复正常面积
                {
                    dataGridViewX1.Height = _dataGridViewHeight;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            
        }

        /// <summary>
        /// A null or blank version is ignored, which leaves the current label text unchanged;
        /// otherwise the version is formatted into the localized found-new-version message.
        /// </summary>
        public void SetNewVersion(string strNewVer)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(strNewVer))
                {
                    return;
                }
                labelFoundNewVersion.Text = string.Format(Common.Resource.Resource1.FoundNewVersion, strNewVer);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Raised when the check-version button is clicked, with the button as the sender rather
        /// than this control; the subscriber does the actual checking.
        /// </summary>
        public event EventHandler CheckVersionClick;
        private void btnCheckVersion_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != this.CheckVersionClick)
                {
                    this.CheckVersionClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

    }
}
