/*
 * Shows the upload tasks held by an UpChlData object in two virtual-mode grids, one for current
 * tasks and one for finished tasks, with a colored message log below them. When the form loads it
 * subscribes to UpChlData's tip and refresh events. Refresh events pull fresh lists from
 * UpChlData, renumber them and set each grid's row count, and CellValueNeeded then fills cells on
 * demand from those cached lists. Calls that arrive from other threads are passed to the UI thread
 * with BeginInvoke before any grid or the text box is touched. Unless AllowDispose is set, closing
 * only hides the form, so the same instance and its event subscriptions stay alive between
 * showings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Linq;
using static Common.Log;

namespace BTS.Manual.HC
{
    public class HCUploadStatusWnd : System.Windows.Forms.Form
    {
        //设计器所有的组件集合
        private System.ComponentModel.IContainer components = null;    // 在关闭窗体前，您想要删除的任何容器（如果有）的列表实例

        private CommonCtrl.DataGridViewNF dataGridViewDataGet;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageCurr;
        private System.Windows.Forms.TabPage tabPageHis;
        private CommonCtrl.DataGridViewNF dataGridViewDataGetHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndexHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestIDHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemIDHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastUpdateTimeHis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        /// <summary>
        /// While false, FormClosing cancels the close and hides the window. The owner must set it
        /// to true before closing, or the form is never disposed.
        /// </summary>
        public bool AllowDispose
        {   get; set; }


        //本地变量定义
        private UpChlData _upChlData = new UpChlData();

        /// <summary>
        /// Snapshot backing the current-task grid. refreshDataGetList replaces it as a whole, and
        /// CellValueNeeded reads rows from it by row index.
        /// </summary>
        private List<UpChlData.HCStartData> _hcDataGetList = new List<UpChlData.HCStartData>();     //当前数据表格每行需要显示的数据
        /// <summary>
        /// Snapshot backing the history grid. It follows the same replace-and-read pattern as
        /// _hcDataGetList.
        /// </summary>
        private List<UpChlData.HCStartData> _hcDataHisList = new List<UpChlData.HCStartData>();     //历史数据表格每行需要显示的数据

        //UI静态变量
        private static object LogAppendLock = new object();      //用于操作richtextbox追加日志时互斥

        //UI委托实例化
        public delegate void LogAppendDelegate(Color color, string text, RichTextBox richTestBox);

        /// <summary>
        /// The passed instance replaces the one made by the field initializer. Events are
        /// subscribed in Load, not here.
        /// </summary>
        public HCUploadStatusWnd(UpChlData upChlData)
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon; //窗体icon更新
            _upChlData = upChlData;
            // Must come after InitializeComponent, because it writes to the column and tab objects
            // created there.
            RefreshLanguage();
        }

        //刷新数据表格事件
        private void _upChlData_RefreshDataGetEvent(object sender, EventArgs e)
        {
            // One notification reloads both grids, so the current and history tabs are rebuilt
            // from the same moment.
            RefreshDataGetList();
            RefreshDataGetHisList();
        }

        private void _upChlData_Tip(object sender, UpChlData.EventTip e)
        {
            OutPut(e.Msg, e.TipLeaver);
        }

        private void HCUploadStatus_Load(object sender, EventArgs e)
        {
            // With a null source no events are subscribed, and the grids are filled only through
            // VisibleChanged.
            if (_upChlData != null)
            {
                _upChlData.Tip += new UpChlData.TipEventHandle(_upChlData_Tip);
                _upChlData.RefreshDataGetEvent += new EventHandler(_upChlData_RefreshDataGetEvent);
                _upChlData.RefreshDataGetStatusEvent += new EventHandler(_upChlData_RefreshDataGetStatusEvent);
            }
        }

        /// <summary>
        /// Does not fetch a new list. It reapplies the cached row count and repaints, so
        /// CellValueNeeded queries the status cells again with the objects' current values.
        /// </summary>
        private void _upChlData_RefreshDataGetStatusEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Posting to a form without a handle, or one already disposed, would throw, so the
                // event is dropped instead.
                if (!IsDisposed && IsHandleCreated)
                {
                    BeginInvoke(new EventHandler(_upChlData_RefreshDataGetStatusEvent), sender, e);
                }
                return;
            }
            // Repainting is skipped while hidden. VisibleChanged reloads both lists when the form
            // is shown again.
            if (Visible)
            {
                dataGridViewDataGet.RowCount = _hcDataGetList.Count;
                dataGridViewDataGet.Invalidate();
            }
        }

        private void HCUploadStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AllowDispose)
            {
                // Cancelling plus Hide keeps the form, its handle and its UpChlData subscriptions
                // for the next Show.
                e.Cancel = true;
                Hide();
            }
        }

        private void HCUploadStatus_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged also fires on Hide, and that case does nothing.
                if (Visible == true)
                {
                    RefreshDataGetList();
                    RefreshDataGetHisList();
                    Focus();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region 刷新

        /// <summary>
        /// Can be called again after the UI language changes. The history grid has no status
        /// column, and its time column takes the end-time header.
        /// </summary>
        public void RefreshLanguage()
        {
            Text = Common.Resource.Resource.Upload + " HC";
            colIndex.HeaderText = Common.Resource.Resource.index;
            colDev.HeaderText = Common.Resource.Resource.device;
            colChl.HeaderText = Common.Resource.Resource.chl;
            colTestID.HeaderText = Common.Resource.Resource.testID;
            colItemID.HeaderText = Common.Resource.Resource.project;
            colStartTime.HeaderText = Common.Resource.Resource.taskAddTime;
            colStatus.HeaderText = Common.Resource.Resource.status;


            colIndexHis.HeaderText = Common.Resource.Resource.index;
            colDevHis.HeaderText = Common.Resource.Resource.device;
            colChlHis.HeaderText = Common.Resource.Resource.chl;
            colTestIDHis.HeaderText = Common.Resource.Resource.testID;
            colItemIDHis.HeaderText = Common.Resource.Resource.project;
            colLastUpdateTimeHis.HeaderText = Common.Resource.Resource.endTime;

            tabPageCurr.Text = Common.Resource.Resource.current;
            tabPageHis.Text = Common.Resource.Resource.history;
        }

        private delegate void deleteateRefreshDataGet();
        //刷新表格
        private void RefreshDataGetList()
        {
            try
            {
                if (dataGridViewDataGet.IsDisposed)
                {
                    return;
                }

                // The posted call re-enters this method on the UI thread, where InvokeRequired is
                // false and the else branch runs.
                if (dataGridViewDataGet.InvokeRequired)
                {
                    if (!dataGridViewDataGet.IsDisposed && dataGridViewDataGet.IsHandleCreated)
                    {
                        BeginInvoke(new deleteateRefreshDataGet(RefreshDataGetList));
                    }
                }
                else
                {
                    refreshDataGetList();
                }
            }
            catch (ObjectDisposedException ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs only on the UI thread. Each item's Index is set to its position so the first column
        /// can show a 1-based sequence: the third item gets Index 2 and is displayed as 3. This
        /// writes into the objects returned by GetCurrDataGetList.
        /// </summary>
        private void refreshDataGetList()
        {
            List<UpChlData.HCStartData> dataList = _upChlData.GetCurrDataGetList();
            for (int i = 0; i < dataList.Count; i++)
                dataList[i].Index = i;
            _hcDataGetList = dataList;

            // In virtual mode, setting RowCount and invalidating makes the grid request every
            // visible cell again through CellValueNeeded.
            dataGridViewDataGet.RowCount = _hcDataGetList.Count;
            dataGridViewDataGet.Invalidate();  //强制重绘
        }

        private void dataGridViewDataGet_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells report negative indexes and have no data behind them.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Guards against the grid asking for a row the cached list no longer has.
                if (e.RowIndex >= _hcDataGetList.Count)
                {
                    return;
                }

                DataGridViewCell currCell = dataGridViewDataGet.Rows[e.RowIndex].Cells[e.ColumnIndex];
                UpChlData.HCStartData hCDataGet = _hcDataGetList[e.RowIndex];

                // Columns are matched by their runtime Index, so reordering the columns in the
                // designer does not break the mapping.
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = hCDataGet.Index + 1;
                }
                else if (e.ColumnIndex == colDev.Index)
                {
                    e.Value = hCDataGet.EleEquipmentCode;
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    e.Value = hCDataGet.UnitChlToString();
                }
                else if (e.ColumnIndex == colTestID.Index)
                {
                    e.Value = hCDataGet.TestID.ToString();
                }
                else if (e.ColumnIndex == colItemID.Index)
                {
                    e.Value = hCDataGet.ItemID;
                }
                else if (e.ColumnIndex == colStartTime.Index)
                {
                    e.Value = hCDataGet.EnQueueTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colStatus.Index)
                {
                    e.Value = Common.BackupParam.Text(hCDataGet.TaskStatus);
                    // Only the success status turns green. Every other status resets the color to
                    // the default, because the cell style stays on the row and would otherwise
                    // keep green after a different task takes that row.
                    if (hCDataGet.TaskStatus == Common.BackupParam.TaskStatus.发送成功)
                    {
                        currCell.Style.ForeColor = Color.Lime;
                    }
                    else
                    {
                        currCell.Style.ForeColor = dataGridViewDataGet.DefaultCellStyle.ForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private delegate void deleteateRefreshDataGetHis();
        //刷新表格
        private void RefreshDataGetHisList()
        {
            try
            {
                if (dataGridViewDataGetHis.IsDisposed)
                {
                    return;
                }

                if (dataGridViewDataGetHis.InvokeRequired)
                {
                    if (!dataGridViewDataGetHis.IsDisposed && dataGridViewDataGetHis.IsHandleCreated)
                    {
                        BeginInvoke(new deleteateRefreshDataGetHis(RefreshDataGetHisList));
                    }
                }
                else
                {
                    refreshDataGetHisList();
                }
            }
            catch (ObjectDisposedException ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same renumber-and-swap as refreshDataGetList, fed from the finished-task list.
        /// </summary>
        private void refreshDataGetHisList()
        {
            List<UpChlData.HCStartData> dataList = _upChlData.GetFinishStartData();
            for (int i = 0; i < dataList.Count; i++)
                dataList[i].Index = i;
            _hcDataHisList = dataList;

            dataGridViewDataGetHis.RowCount = _hcDataHisList.Count;
            dataGridViewDataGetHis.Invalidate();  //强制重绘
        }

        private void dataGridViewDataGetHis_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Same bounds guard as the current grid, checked against the history snapshot.
                if (e.RowIndex >= _hcDataHisList.Count)
                {
                    return;
                }

                DataGridViewCell currCell = dataGridViewDataGetHis.Rows[e.RowIndex].Cells[e.ColumnIndex];
                UpChlData.HCStartData hCDataGet = _hcDataHisList[e.RowIndex];

                if (e.ColumnIndex == colIndexHis.Index)
                {
                    e.Value = hCDataGet.Index + 1;
                }
                else if (e.ColumnIndex == colDevHis.Index)
                {
                    e.Value = hCDataGet.EleEquipmentCode;
                }
                else if (e.ColumnIndex == colChl.Index)
                {
                    e.Value = hCDataGet.UnitChlToString();
                }
                else if (e.ColumnIndex == colTestIDHis.Index)
                {
                    e.Value = hCDataGet.TestID.ToString();
                }
                else if (e.ColumnIndex == colItemIDHis.Index)
                {
                    e.Value = hCDataGet.ItemID;
                }
                else if (e.ColumnIndex == colLastUpdateTimeHis.Index)
                {
                    // The history grid shows the last update time, while the current grid shows
                    // the time the task was queued.
                    e.Value = hCDataGet.LastestUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 窗口消息输出

        //写日志方法
        private void OutPut(string str, Common.Log.Leaver leaver)
        {
            try
            {
                string msg = str;
                Common.LogFile.GetInstance().WriteLine(leaver, msg);
                Color color = Color.Black;
                if (leaver == Common.Log.Leaver.Error)
                {
                    color = Color.Red;
                }
                else if (leaver == Common.Log.Leaver.Warn)
                {
                    color = Color.Orange;
                }
                else
                {
                    color = Color.Black;
                }

                LogMessage(msg, color, richTextBox1);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        //将字符串text添加到richTestBox控件中并将color设置为指定颜色
        private void LogMessage(String text, Color color, RichTextBox richTestBox)
        {
            try
            {
                LogAppendDelegate logAppend = new LogAppendDelegate(LogAppend);
                // BeginInvoke on the text box queues LogAppend on the UI thread, so OutPut can be
                // reached from UpChlData's threads. The timestamp is taken when the call is made,
                // not when the text is shown. BeginInvoke throws InvalidOperationException when
                // the box has no handle yet, and that case is logged at debug level.
                richTestBox.BeginInvoke(logAppend, new object[] { color, string.Format(Common.Resource.Resource2.Pameter2Wprompt, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox });
            }
            catch (InvalidOperationException ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        //更新richTextBox
        private void LogAppend(Color color, string Msg, RichTextBox richTextBox)
        {
            // The lock is static, so every instance of this form appends under the same lock.
            Monitor.Enter(LogAppendLock);

            try
            {
                // Old lines are trimmed before appending, so the box does not run into its size
                // limit.
                ClearTextBoxOutOfInformation(richTextBox);
                // Moving the caret to the end makes SelectionColor apply to the text about to be
                // appended.
                richTextBox.SelectionStart = richTextBox.TextLength;

                if (richTextBox.SelectionColor != color)
                {
                    richTextBox.SelectionColor = color;
                }

                richTextBox.AppendText(Msg + "\n");

                //滚动显示richtext的最新日志
                richTextBox.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                Monitor.Exit(LogAppendLock);
            }
        }

        //richTextBox日志容量管控：日志超过最大值时进行删除
        private void ClearTextBoxOutOfInformation(RichTextBox richTextBox)
        {
            if (richTextBox.Lines.Count() >= 30000 || richTextBox.TextLength + 1000 >= richTextBox.MaxLength)
            {
                int selectionStart = richTextBox.SelectionStart;
                richTextBox.ReadOnly = false;
                richTextBox.SelectionStart = 0;
                int charNum = richTextBox.GetFirstCharIndexFromLine(150);
                richTextBox.SelectionLength = charNum;
                richTextBox.SelectedText = string.Empty;
                richTextBox.ReadOnly = true;
                richTextBox.SelectionStart = selectionStart - charNum;
            }
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the layout. The two tabbed grids are in the top panel of a horizontal split and
        /// the log box is in the bottom panel. Both grids run in VirtualMode with their
        /// CellValueNeeded handlers, and the form's Load, VisibleChanged and FormClosing handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataGet = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCurr = new System.Windows.Forms.TabPage();
            this.tabPageHis = new System.Windows.Forms.TabPage();
            this.dataGridViewDataGetHis = new CommonCtrl.DataGridViewNF();
            this.colIndexHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestIDHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemIDHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastUpdateTimeHis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageCurr.SuspendLayout();
            this.tabPageHis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGetHis)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataGet
            // 
            this.dataGridViewDataGet.AllowUserToAddRows = false;
            this.dataGridViewDataGet.AllowUserToResizeRows = false;
            this.dataGridViewDataGet.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewDataGet.bIntervalColor = false;
            this.dataGridViewDataGet.bNeedDisableGray = false;
            this.dataGridViewDataGet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataGet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataGet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDev,
            this.colChl,
            this.colTestID,
            this.colItemID,
            this.colStartTime,
            this.colStatus,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataGet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDataGet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataGet.EnableCellValueChanged = true;
            this.dataGridViewDataGet.EnableHeadersVisualStyles = false;
            this.dataGridViewDataGet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDataGet.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDataGet.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDataGet.Name = "dataGridViewDataGet";
            this.dataGridViewDataGet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDataGet.RowHeadersVisible = false;
            this.dataGridViewDataGet.RowTemplate.Height = 23;
            this.dataGridViewDataGet.Size = new System.Drawing.Size(1028, 318);
            this.dataGridViewDataGet.TabIndex = 7;
            this.dataGridViewDataGet.VirtualMode = true;
            this.dataGridViewDataGet.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataGet_CellValueNeeded);
            // 
            // colIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colDev
            // 
            this.colDev.HeaderText = "设备号";
            this.colDev.Name = "colDev";
            this.colDev.ReadOnly = true;
            this.colDev.Width = 150;
            // 
            // colChl
            // 
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTestID
            // 
            this.colTestID.HeaderText = "测试ID";
            this.colTestID.Name = "colTestID";
            this.colTestID.ReadOnly = true;
            // 
            // colItemID
            // 
            this.colItemID.HeaderText = "项目ID";
            this.colItemID.Name = "colItemID";
            this.colItemID.ReadOnly = true;
            this.colItemID.Width = 150;
            // 
            // colStartTime
            // 
            this.colStartTime.HeaderText = "任务添加时间";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartTime.Width = 150;
            // 
            // colStatus
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle5;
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
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1MinSize = 150;
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Panel2MinSize = 150;
            this.splitContainer1.Size = new System.Drawing.Size(1042, 576);
            this.splitContainer1.SplitterDistance = 353;
            this.splitContainer1.TabIndex = 8;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCurr);
            this.tabControl1.Controls.Add(this.tabPageHis);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(48, 21);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1042, 353);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPageCurr
            // 
            this.tabPageCurr.Controls.Add(this.dataGridViewDataGet);
            this.tabPageCurr.Location = new System.Drawing.Point(4, 25);
            this.tabPageCurr.Name = "tabPageCurr";
            this.tabPageCurr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCurr.Size = new System.Drawing.Size(1034, 324);
            this.tabPageCurr.TabIndex = 0;
            this.tabPageCurr.Text = "当前";
            // 
            // tabPageHis
            // 
            this.tabPageHis.Controls.Add(this.dataGridViewDataGetHis);
            this.tabPageHis.Location = new System.Drawing.Point(4, 22);
            this.tabPageHis.Name = "tabPageHis";
            this.tabPageHis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHis.Size = new System.Drawing.Size(1034, 327);
            this.tabPageHis.TabIndex = 1;
            this.tabPageHis.Text = "历史";
            this.tabPageHis.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDataGetHis
            // 
            this.dataGridViewDataGetHis.AllowUserToAddRows = false;
            this.dataGridViewDataGetHis.AllowUserToResizeRows = false;
            this.dataGridViewDataGetHis.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewDataGetHis.bIntervalColor = false;
            this.dataGridViewDataGetHis.bNeedDisableGray = false;
            this.dataGridViewDataGetHis.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGetHis.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGetHis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDataGetHis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataGetHis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndexHis,
            this.colDevHis,
            this.colChlHis,
            this.colTestIDHis,
            this.colItemIDHis,
            this.colLastUpdateTimeHis,
            this.dataGridViewTextBoxColumn8});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataGetHis.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewDataGetHis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataGetHis.EnableCellValueChanged = true;
            this.dataGridViewDataGetHis.EnableHeadersVisualStyles = false;
            this.dataGridViewDataGetHis.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDataGetHis.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDataGetHis.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDataGetHis.Name = "dataGridViewDataGetHis";
            this.dataGridViewDataGetHis.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDataGetHis.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewDataGetHis.RowHeadersVisible = false;
            this.dataGridViewDataGetHis.RowTemplate.Height = 23;
            this.dataGridViewDataGetHis.Size = new System.Drawing.Size(1028, 321);
            this.dataGridViewDataGetHis.TabIndex = 8;
            this.dataGridViewDataGetHis.VirtualMode = true;
            this.dataGridViewDataGetHis.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDataGetHis_CellValueNeeded);
            // 
            // colIndexHis
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndexHis.DefaultCellStyle = dataGridViewCellStyle9;
            this.colIndexHis.HeaderText = "序号";
            this.colIndexHis.Name = "colIndexHis";
            this.colIndexHis.ReadOnly = true;
            this.colIndexHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndexHis.Width = 50;
            // 
            // colDevHis
            // 
            this.colDevHis.HeaderText = "设备号";
            this.colDevHis.Name = "colDevHis";
            this.colDevHis.ReadOnly = true;
            this.colDevHis.Width = 150;
            // 
            // colChlHis
            // 
            this.colChlHis.HeaderText = "通道";
            this.colChlHis.Name = "colChlHis";
            this.colChlHis.ReadOnly = true;
            this.colChlHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTestIDHis
            // 
            this.colTestIDHis.HeaderText = "测试ID";
            this.colTestIDHis.Name = "colTestIDHis";
            this.colTestIDHis.ReadOnly = true;
            // 
            // colItemIDHis
            // 
            this.colItemIDHis.HeaderText = "项目ID";
            this.colItemIDHis.Name = "colItemIDHis";
            this.colItemIDHis.ReadOnly = true;
            this.colItemIDHis.Width = 150;
            // 
            // colLastUpdateTimeHis
            // 
            this.colLastUpdateTimeHis.HeaderText = "最后更新时间";
            this.colLastUpdateTimeHis.Name = "colLastUpdateTimeHis";
            this.colLastUpdateTimeHis.ReadOnly = true;
            this.colLastUpdateTimeHis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastUpdateTimeHis.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(1036, 213);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            // 
            // HCUploadStatusWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 576);
            this.Controls.Add(this.splitContainer1);
            this.MinimumSize = new System.Drawing.Size(1058, 615);
            this.Name = "HCUploadStatusWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HCUploadStatus_FormClosing);
            this.Load += new System.EventHandler(this.HCUploadStatus_Load);
            this.VisibleChanged += new System.EventHandler(this.HCUploadStatus_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGet)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageCurr.ResumeLayout(false);
            this.tabPageHis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataGetHis)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
