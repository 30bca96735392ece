/*
 * Lets the user set capacity grading ranges, grades the selected battery channels by the values of
 * their latest test, and shows the outcome as a grade table, detail rows, a pie chart and a lamp
 * map whose lamps can be switched on the hardware. GetSortRange turns the range grid into
 * base-unit items, which OnBtnSort checks and groups into one SortResult per grade plus a trailing
 * catch-all. SortThread then queries MySQL channel by channel, reports progress through Invoke,
 * puts each channel into the first grade it fits and always hands the list back to
 * InitSortResultData on the UI thread.
 */
namespace BTS
{
    using Common;
    using Common.Resource;
    using CommonCtrl;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class ViewSort : Form
    {
        private ButtonExYellow btnSort;
        /// <summary>
        /// The lamp under the pointer when the tooltip was last shown, so moving within the same
        /// lamp does not restart the tooltip; null when the pointer is over no lamp.
        /// </summary>
        private Channel _mouseInChl;
        private IContainer components;
        /// <summary>
        /// Root of the device tree, replaced each time InitDevTree runs. UpdateNodes does nothing
        /// while it is still null.
        /// </summary>
        private NodeEx nodeDevType;
        /// <summary>
        /// True only while InitSortResultData rewrites the result grid. OnLightSelected reads it to
        /// skip the permission prompt for the cell changes that the rewrite itself raises.
        /// </summary>
        private bool _isRefreshingResult;
        private Network.IClient _client;
        /// <summary>
        /// The client that was current when the last sort started. Lamp commands go through it, not
        /// through Client, so they reach the server the graded channels came from even if Client is
        /// replaced later.
        /// </summary>
        private Network.IClient _lastSortClient;
        private bool _isSvrOnline;
        private Common.DevType.type _currDevType;
        private ushort _currDevID;
        private DataGridViewNF dataGridViewResult;
        private DataGridViewNF dataGridViewResultDetail;
        private DataGridViewNF dataGridViewSortRange;
        private DataGridViewTextBoxColumn colGrade;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colDevChl;
        private DataGridViewTextBoxColumn colResultGrade;
        private DataGridViewTextBoxColumn colBatteryCount;
        private ContextMenuStrip contextMenuStripResultDetail;
        private ToolStripMenuItem StripMenuItemResultDetailCopy;
        private TabItem tabItemResult;
        private TabItem tabItemCondition;
        private DataGridViewCheckBoxColumn colSortResultSelect;
        private DataGridViewCheckBoxColumn colSortResultLigth;
        private AdvTree devTree;
        private DevComponents.DotNetBar.Controls.CircularProgress progressSort;
        private TabControlPanel tabControlPanel1;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private ElementStyle elementStyle2;
        /// <summary>
        /// Number of progress slices each channel is split into. QuerySortData advances the slice
        /// index at most to 9, so the last slice is covered by the move to the next channel.
        /// </summary>
        private int _sortSqlCount = 10;
        private TabControlPanel tabControlPanel2;
        private PanelEx panelEx2;
        private ContextMenuStrip contextMenuStripSortRange;
        private ToolStripMenuItem ToolStripMenuItemAddRange;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMenuItemDelRange;
        private ToolStripMenuItem ToolStripMenuItemDelAllRange;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ToolStripMenuItemSaveMode;
        private ToolStripMenuItem ToolStripMenuItemLoadMode;
        /// <summary>
        /// Result list of the most recent sort: graded entries in grade order, then one catch-all
        /// entry for channels that matched no grade.
        /// </summary>
        private List<SortResult> _listSortResult = new List<SortResult>();
        /// <summary>
        /// SortData of every result row whose lamp box is checked. IsLighted searches it when the
        /// lamp map is painted.
        /// </summary>
        private List<SortData> _listLightedChl = new List<SortData>();
        private List<Channel> _listChl = new List<Channel>();
        private DevComponents.DotNetBar.TabControl tabControlSort;
        private SplitContainer splitContainerSortResult;
        private ImageList imageListOnline;
        private Panel panel1;
        private PieChartControl panelPieChart;
        private PanelNF panelLight;
        private ImageList imageListLigth;
        private PanelNF panelResult;
        private Label lblSortResultTitle;
        private Label lblResult;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Each graded channel paired with the rectangle of its lamp on panelLightDisplay.
        /// ResetLigthLoction rebuilds it; painting and mouse hit testing read it.
        /// </summary>
        private List<Tuple<Channel, Rectangle>> _listLoction = new List<Tuple<Channel, Rectangle>>();
        private PanelNF panelLightDisplay;
        private ContextMenuStrip contextMenuStripSavePicture;
        private ToolStripMenuItem MenuStripSavePointsForFigure;
        /// <summary>
        /// Channels chosen when the last sort started. The worker queries them, and
        /// ResetLigthLoction lays out the lamp map from them.
        /// </summary>
        private List<Channel> _listSortChl = new List<Channel>();
        private SysConfigParam _sysConfig = new SysConfigParam();
        private string _currentSvrIP = string.Empty;
        /// <summary>
        /// Unit system the range grid text was last written in. RefreshUnit parses the grid with it
        /// before rewriting the grid in the current unit.
        /// </summary>
        private SystemUnit _oldSystemUnit = new SystemUnit();
        /// <summary>
        /// Worker of the running or last sort. OnBtnSort refuses a new sort while it is alive, and
        /// Dispose aborts it.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Progress counters written by the worker thread: the channel total, the current channel
        /// index and the current query slice within that channel.
        /// </summary>
        private int _sortChlCount;
        private int _sortChlIndex;
        private int _sortSqlIndex;

        /// <summary>
        /// Order matters: InitializeComponent creates the grids and their fixed columns,
        /// CreateSortRange and CreateSortResult then append one column per sort type, and only then
        /// can RefreshLanguage, through RefreshUnit, rewrite those column headers with units.
        /// </summary>
        public ViewSort()
        {
            this.InitializeComponent();
            this.CreateSortRange();
            this.CreateSortResult();
            this.RefreshLanguage();
        }

        /// <summary>
        /// Imported GDI block transfer, used by CaptureScreen to copy the pixels of a control's
        /// window into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll ")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        /// <summary>
        /// Runs after btnSort_Click has checked the connection and the permission. Every refusal
        /// shows a message and returns before any state changes, except an overlap, for which
        /// CheckSortRange shows its own message.
        /// </summary>
        private void OnBtnSort(object sender, EventArgs e)
        {
            if ((this._thread != null) && this._thread.IsAlive)
            {
                MessageBox.Show(Common.Resource.Resource.grading, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Grid text is converted to base units with the unit system now in use, so the
                // comparisons in ApplaySortRange work on raw stored values.
                List<SortRangeItem> listSortRange = this.GetSortRange(this._sysConfig.SysUnit);
                if (listSortRange.Count == 0)
                {
                    MessageBox.Show(Common.Resource.Resource.noGradCondition, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (this.CheckSortRange(listSortRange))
                {
                    // Stored in a field because the worker thread and, later, the lamp map layout
                    // both read this selection.
                    this._listSortChl = this.GetSelectChl();
                    if (this._listSortChl.Count == 0)
                    {
                        MessageBox.Show(Common.Resource.Resource.noGradChl, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Devices with at least one checked channel. Each of them gets a flush
                        // request before any database read starts.
                        List<NodeEx> listSelectDev = this.GetSelectDev();
                        if (this._client is Network.Client)
                        {
                            Network.Client client = (Network.Client)this._client;
                            foreach (NodeEx nodeDev in listSelectDev)
                            {
                                client.SendFlushDf(nodeDev.DeviceType, nodeDev.DevID);
                            }
                        }
                        // The ring is hidden again by InitSortResultData when the worker finishes.
                        this.progressSort.Value = 0;
                        this.progressSort.Visible = true;
                        // The result slots are created before the thread starts, so the worker
                        // only fills lists and never decides the grade order.
                        this._listSortResult = this.NewSortResult(listSortRange);
                        this._lastSortClient = this._client;
                        this._thread = new Thread(new ThreadStart(this.SortThread));
                        // A background thread does not keep the process alive if the form is
                        // closed while a sort is running.
                        this._thread.IsBackground = true;
                        this._thread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Groups the range items by grade row and makes one SortResult per grade that has at least
        /// one range. Groups appear in order of first occurrence, and GetSortRange emits items row
        /// by row, so grades come out ascending. Example: items in rows 0, 0 and 2 give [grade 0
        /// with two ranges, grade 2 with one range, catch-all]. Empty rows get no entry.
        /// </summary>
        private List<SortResult> NewSortResult(List<SortRangeItem> listSortRange)
        {
            List<SortResult> list = new List<SortResult>();
            foreach (IGrouping<int, SortRangeItem> grouping in from table in listSortRange select table into newtable group newtable by newtable.SortGrade)
            {
                List<SortRangeItem> listGradeRange = (from table in grouping select table).ToList<SortRangeItem>();
                if ((listGradeRange != null) && (listGradeRange.Count > 0))
                {
                    SortResult item = new SortResult();
                    item.Grade = listGradeRange[0].SortGrade;
                    item.ListSortRange = listGradeRange;
                    list.Add(item);
                }
            }
            // Catch-all for channels no grade accepts. It has no ranges and must stay last,
            // because SortCapData stops before the final entry and dumps the leftovers into it.
            SortResult ungradedResult = new SortResult();
            list.Add(ungradedResult);
            return list;
        }

        /// <summary>
        /// Runs on the worker thread. It keeps its own reference to the result list it fills.
        /// Whatever happens in the try block, the finally block passes that list to the UI thread,
        /// so the progress ring is hidden and the grid shows whatever was graded so far.
        /// </summary>
        private void SortThread()
        {
            List<SortResult> listSortResult = this._listSortResult;
            try
            {
                // The 500 ms pause sits between the flush requests sent by OnBtnSort and the first
                // database read.
                Thread.Sleep(500);
                List<SortData> listSortData = this.GetAllSortData(this._listSortChl);
                this.SortCapData(listSortResult, listSortData);
            }
            catch (ThreadAbortException)
            {
                // Raised when Dispose aborts the thread; it is logged as a normal exit, not as an
                // error.
                LogFile.LogHit("退出分选数据查询线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                this.OnEndSortThread(listSortResult);
            }
        }

        /// <summary>
        /// Called on the worker thread. Invoke blocks until InitSortResultData has finished on the
        /// UI thread. The check skips the call once the form is disposed or has no window handle,
        /// because Invoke needs a live handle.
        /// </summary>
        private void OnEndSortThread(List<SortResult> listSortResult)
        {
            try
            {
                if (!(this.IsDisposed || !this.IsHandleCreated))
                {
                    UpdateListDelegate method = new UpdateListDelegate(this.InitSortResultData);
                    base.Invoke(method, new object[] { listSortResult });
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Moving to a new channel resets the query slice, so the bar never counts slices of the
        /// previous channel twice.
        /// </summary>
        private void ProgressChl(int nChlIndex)
        {
            this._sortSqlIndex = 0;
            this._sortChlIndex = nChlIndex;
            this.Progress();
        }

        private void ProgressSql(int nSqlIndex)
        {
            this._sortSqlIndex = nSqlIndex;
            this.Progress();
        }

        /// <summary>
        /// Percent = (channel index / channel count + slice index / (slice count x channel count))
        /// x 100, truncated. Example: 4 channels and 10 slices give shares 0.25 and 0.025; channel
        /// 1, slice 3 gives (0.25 + 0.075) x 100 = 32. Runs on the worker thread and pushes the
        /// value to the UI thread with Invoke.
        /// </summary>
        private void Progress()
        {
            try
            {
                double chlShare = 1.0 / ((double)this._sortChlCount);
                double sqlShare = (1.0 / ((double)this._sortSqlCount)) * chlShare;
                int iProgress = (int)((((chlShare * this._sortChlIndex) + (sqlShare * this._sortSqlIndex)) * 1) * 100);
                if (!(this.IsDisposed || !this.IsHandleCreated))
                {
                    ProgressDelegate method = new ProgressDelegate(this.UpdateProgress);
                    base.Invoke(method, new object[] { iProgress });
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. The value is clamped to 0..100 before it is
        /// assigned.
        /// </summary>
        private void UpdateProgress(int iProgress)
        {
            try
            {
                if (iProgress > 100)
                {
                    iProgress = 100;
                }
                else if (iProgress < 0)
                {
                    iProgress = 0;
                }
                this.progressSort.Value = iProgress;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Cascading assignment: each grade in order takes every remaining channel it accepts, and
        /// only the rejected ones go on to the next grade. Example: channels a, b, c and results
        /// [A, B, catch-all]; A takes a, B takes b, c lands in the catch-all. Each channel
        /// therefore ends up in exactly one result, the first grade it fits.
        /// </summary>
        private void SortCapData(List<SortResult> listSortResult, List<SortData> listSortData)
        {
            List<SortData> listRemain = new List<SortData>();
            listRemain.AddRange(listSortData);
            List<SortData> listTried = new List<SortData>();
            // The bound stops before the catch-all entry, which has no ranges and is filled from
            // the leftovers after the loop.
            for (int i = 0; i < (listSortResult.Count - 1); i++)
            {
                // listTried becomes this pass's input and listRemain collects what the pass
                // rejects, so every pass sees only channels earlier grades turned down.
                listTried.Clear();
                listTried.AddRange(listRemain);
                listRemain.Clear();
                foreach (SortData data in listTried)
                {
                    if (this.ApplaySortRange(data, listSortResult[i].ListSortRange))
                    {
                        listSortResult[i].ListSortData.Add(data);
                    }
                    else
                    {
                        listRemain.Add(data);
                    }
                }
            }
            if (listRemain.Count > 0)
            {
                listSortResult[listSortResult.Count - 1].ListSortData.AddRange(listRemain);
            }
        }

        /// <summary>
        /// A grade accepts a channel only when every range in it holds (logical AND). Each range is
        /// half-open, min &lt;= value &lt; max: with 1000-1200, a value of 1000 passes and 1200
        /// fails. A type that is listed in CapSortTypes but has no branch below passes.
        /// </summary>
        private bool ApplaySortRange(SortData sortData, List<SortRangeItem> listSortRange)
        {
            foreach (SortRangeItem item in listSortRange)
            {
                // A range of a type outside CapSortTypes makes the whole grade reject every
                // channel.
                if (!Common.CapSort.CapSortTypes.Contains(item.SortType))
                {
                    return false;
                }
                double min = item.Min;
                double max = item.Max;
                if (item.SortType == Common.CapSort.type.CapacityChg)
                {
                    if ((sortData.ChgCap < min) || (sortData.ChgCap >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.CapacityDchg)
                {
                    if ((sortData.DchgCap < min) || (sortData.DchgCap >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.WorkTimeDchg)
                {
                    if ((sortData.DchgTime < min) || (sortData.DchgTime >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatCap1)
                {
                    if ((sortData.PlatCap1 < min) || (sortData.PlatCap1 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatCap2)
                {
                    if ((sortData.PlatCap2 < min) || (sortData.PlatCap2 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatCap3)
                {
                    if ((sortData.PlatCap3 < min) || (sortData.PlatCap3 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatTime1)
                {
                    if ((sortData.PlatTime1 < min) || (sortData.PlatTime1 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatTime2)
                {
                    if ((sortData.PlatTime2 < min) || (sortData.PlatTime2 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.PlatTime3)
                {
                    if ((sortData.PlatTime3 < min) || (sortData.PlatTime3 >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.VoltOpen)
                {
                    if ((sortData.OpenVolt < min) || (sortData.OpenVolt >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.VoltMid)
                {
                    if ((sortData.MidVolt < min) || (sortData.MidVolt >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.CCChgTime)
                {
                    if ((sortData.CcchgTime < min) || (sortData.CcchgTime >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.ChgdchgEfficiency)
                {
                    if ((sortData.ChgdchgEfficiency < min) || (sortData.ChgdchgEfficiency >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.RecveryVolt)
                {
                    if ((sortData.RecveryVolt < min) || (sortData.RecveryVolt >= max))
                    {
                        return false;
                    }
                    continue;
                }
                if (item.SortType == Common.CapSort.type.VoltEnd)
                {
                    if ((sortData.EndVolt < min) || (sortData.EndVolt >= max))
                    {
                        return false;
                    }
                    continue;
                }
                // This sort type is compared against the StdDev field of the channel.
                if (item.SortType == Common.CapSort.type.FailureCapRate)
                {
                    if ((sortData.StdDev < min) || (sortData.StdDev >= max))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Queries each channel one after another on the worker thread and reports progress before
        /// and after each one. A channel without a test row is still added, keeping whatever values
        /// QuerySortData left unset, so it still takes part in grading.
        /// </summary>
        private List<SortData> GetAllSortData(List<Channel> listChl)
        {
            this._sortChlCount = listChl.Count;
            this._sortChlIndex = 0;
            List<SortData> list = new List<SortData>();
            foreach (Channel channel in listChl)
            {
                this.ProgressChl(this._sortChlIndex);
                SortData sortData = new SortData(channel);
                sortData.SvrIP = channel.SvrIP;
                this.QuerySortData(sortData);
                list.Add(sortData);
                // The pre-increment reports this channel as finished and leaves the index on the
                // next channel for the next pass.
                this.ProgressChl(++this._sortChlIndex);
            }
            return list;
        }

        /// <summary>
        /// QueryTestID must run first: every later query filters by its TestID, and QueryMidVolt
        /// also needs its table names. QueryDchgCapAndTime must run before QueryMidVolt, which
        /// reads the discharge capacity, range, sequence ID, cycle and step that it stores.
        /// </summary>
        private void QuerySortData(SortData sortData)
        {
            this.QueryTestID(sortData);
            // Without a test or a first-level table name, all other values keep their defaults.
            if (((sortData.TestID != 0) && (string.IsNullOrWhiteSpace(sortData.FirstTable) == false)))
            {
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryChgCap(sortData);
                this.ProgressSql(this._sortSqlIndex);
                this.QueryDchgCapAndTime(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryEndVolt(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryPaltData(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryOpenVolt(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryMidVolt(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryCCChgTime(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryChgDchgEff(sortData);
                this.ProgressSql(++this._sortSqlIndex);
                this.QueryRecveryVolt(sortData);
                this.ProgressSql(++this._sortSqlIndex);
            }
        }

        /// <summary>
        /// Picks the newest test of this device, unit and channel (highest test_id) and stores its
        /// ID, its two point-table names and its current range, which later queries use as the
        /// fallback range.
        /// </summary>
        private void QueryTestID(SortData sortData)
        {
            try
            {
                // Yields the tail of a where clause, for example "<uid> and unit_id = 2 and chl_id
                // = 5 order by test_id desc limit 1"; the query below prefixes "dev_uid = ".
                string sql = ((((Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = ") + sortData.UnitID) + " and chl_id = ") + sortData.ChlID) + " order by test_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, "select test_id,main_first_table,main_second_table,rng_cur from test where dev_uid = " + sql, false);
                sortData.TestID = Sql.ParseUInt32(view, 0, "test_id");
                sortData.FirstTable = Sql.ParseStr(view, 0, "main_first_table");
                sortData.SecondTable = Sql.ParseStr(view, 0, "main_second_table");
                sortData.CurrRange = (float)Sql.ParseDouble(view, 0, "rng_cur");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Returns the per-test table suffix for the cap_step queries. Below the server version
        /// threshold it returns an empty string, so the plain table names are used; otherwise the
        /// name is looked up for this device, unit, channel and test.
        /// </summary>
        private string GetTableName(SortData sortData)
        {
            if ((int)MySql.GetSvrVersion(sortData.SvrIP, false) < 0x800)
            {
                return string.Empty;
            }

            int iDevID = sortData.DevID;
            int iUnitID = sortData.UnitID;
            return MySql.LookForTableName(sortData.SvrIP, sortData.DevType, iDevID, iUnitID, sortData.ChlID, sortData.TestID);
        }

        /// <summary>
        /// The end voltage is test_vol of the newest cap_step row (highest seq_id) of the test.
        /// </summary>
        private void QueryEndVolt(SortData sortData)
        {
            try
            {
                string str = GetTableName(sortData);
                // An empty name on a server at or above the threshold means the lookup found no
                // table, and no other table is tried.
                if (string.IsNullOrWhiteSpace(str) && ((int)MySql.GetSvrVersion(sortData.SvrIP, false) >= 0x800))
                {
                    return;
                }
                // Device family prefix: Plus types get "85", other types at or above BattTestP_B8
                // get "83", the rest none. IsPlus is tested first, so a Plus type gets "85" even
                // where the second test would also hold. Example: an empty suffix on a Plus device
                // gives "cap_step85".
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    str = "85" + str;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    str = "83" + str;
                }
                string sql = "select * from cap_step" + str + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " order by seq_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    sortData.EndVolt = Sql.ParseInt32(view, 0, "test_vol");
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Sums the charge capacity of the newest cycle: rows of the listed step types are read
        /// newest first, and the sum stops at the first row whose cycle differs from the previous
        /// one. Example: rows (cycle 3, 500), (cycle 3, 200), (cycle 2, 900) sum 500 and 200 only.
        /// Each row is divided by the scale of its own current range.
        /// </summary>
        private void QueryChgCap(SortData sortData)
        {
            try
            {
                string strTableName = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    strTableName = "85" + strTableName;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    strTableName = "83" + strTableName;
                }

                string sql = "select cycle,test_capchg,cur_step_range from cap_step" + strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and (step_type =" + 0x1.ToString() + " or step_type = " + 0x3.ToString() + " or step_type = " + 0x7.ToString() + " or step_type = " + 0x9.ToString() + " or step_type = " + 0xb.ToString() + " or step_type = " + 0x1b.ToString() + " or step_type = " + 0x1d.ToString() + " or step_type = " + 0x12.ToString() + ") order by seq_id desc";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    // -1 means no cycle seen yet, so the first row is always accepted and fixes
                    // the cycle.
                    int lastCycle = -1;
                    double chgCapSum = 0.0;
                    for (int i = 0; i < view.Count; i++)
                    {
                        int cycleID = Sql.ParseInt32(view, i, "cycle");
                        if ((lastCycle >= 0) && (cycleID != lastCycle))
                        {
                            break;
                        }
                        // A row with a zero step range falls back to the range of the test.
                        float c = sortData.CurrRange;
                        float stepRange = (float)Sql.ParseDouble(view, i, "cur_step_range");
                        if (!Common.BTS.IsZero(stepRange))
                        {
                            c = stepRange;
                        }
                        // Overwritten on every row, so it ends holding the range of the oldest row
                        // that was summed.
                        sortData.ChgCapRange = c;
                        double currScale = Unit.GetCurrScale(c, sortData.DevType);
                        double stepChgCap = ((double)Sql.ParseUInt64(view, i, "test_capchg")) / currScale;
                        chgCapSum += stepChgCap;
                        lastCycle = cycleID;
                    }
                    sortData.ChgCap = chgCapSum;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Takes only the newest discharge-type row. Its capacity is scaled by its range, while its
        /// time is stored raw. Its sequence ID, cycle and step are kept because QueryMidVolt
        /// searches the point tables inside that discharge.
        /// </summary>
        private void QueryDchgCapAndTime(SortData sortData)
        {
            try
            {
                string strTableName = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    strTableName = "85" + strTableName;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    strTableName = "83" + strTableName;
                }

                string sql = "select test_capdchg,test_time,seq_id,cycle,step_id,cur_step_range from cap_step" + strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and (step_type =" + 0x2.ToString() + " or step_type = " + 0x13.ToString() + " or step_type = " + 20.ToString() + " or step_type = " + 8.ToString() + " or step_type = " + 0xa.ToString() + " or step_type = " + 0x1a.ToString() + " or step_type = " + 0x1c.ToString() + ") order by seq_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    float c = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(view, 0, "cur_step_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        c = stepRange;
                    }
                    sortData.DchgCapRange = c;
                    double currScale = Unit.GetCurrScale(c, sortData.DevType);
                    double dchgCap = ((double)Sql.ParseUInt64(view, 0, "test_capdchg")) / currScale;
                    sortData.DchgCap = dchgCap;
                    ulong dchgTime = Sql.ParseUInt64(view, 0, "test_time");
                    sortData.DchgTime = (double)dchgTime;
                    sortData.DchgCapSeqID = Sql.ParseUInt32(view, 0, "seq_id");
                    sortData.DchgCapCycleID = Sql.ParseInt32(view, 0, "cycle");
                    sortData.DchgCapStepID = Sql.ParseInt32(view, 0, "step_id");
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Reads the three plateau capacities and times of the test from one cap_plat row. The
        /// family tag is appended to the table name here instead of prefixed to a looked-up suffix.
        /// Each plateau is scaled by its own range, and a zero range falls back to the test's
        /// range.
        /// </summary>
        private void QueryPaltData(SortData sortData)
        {
            try
            {
                string tableList = "cap_plat";
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    tableList = tableList + "85";
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    tableList = tableList + "83";
                }

                string sql = "select plat1_time,plat1_cap,plat1_range,plat2_time,plat2_cap,plat2_range,plat3_time,plat3_cap,plat3_range from " + tableList + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString();
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    float c = sortData.CurrRange;
                    float platRange1 = (float)Sql.ParseDouble(view, 0, "plat1_range");
                    if (!Common.BTS.IsZero(platRange1))
                    {
                        c = platRange1;
                    }
                    sortData.PlatRange1 = c;
                    double currScale = Unit.GetCurrScale(c, sortData.DevType);
                    ulong platTime = Sql.ParseUInt64(view, 0, "plat1_time");
                    sortData.PlatTime1 = platTime;
                    double platCap = ((double)Sql.ParseUInt64(view, 0, "plat1_cap")) / currScale;
                    sortData.PlatCap1 = platCap;
                    // c is reset before each plateau so that a range found for the previous
                    // plateau is not carried over.
                    c = sortData.CurrRange;
                    float platRange2 = (float)Sql.ParseDouble(view, 0, "plat2_range");
                    if (!Common.BTS.IsZero(platRange2))
                    {
                        c = platRange2;
                    }
                    sortData.PlatRange2 = c;
                    currScale = Unit.GetCurrScale(c, sortData.DevType);
                    platTime = Sql.ParseUInt64(view, 0, "plat2_time");
                    sortData.PlatTime2 = platTime;
                    platCap = ((double)Sql.ParseUInt64(view, 0, "plat2_cap")) / currScale;
                    sortData.PlatCap2 = platCap;
                    c = sortData.CurrRange;
                    float platRange3 = (float)Sql.ParseDouble(view, 0, "plat3_range");
                    if (!Common.BTS.IsZero(platRange3))
                    {
                        c = platRange3;
                    }
                    sortData.PlatRange3 = c;
                    currScale = Unit.GetCurrScale(c, sortData.DevType);
                    platTime = Sql.ParseUInt64(view, 0, "plat3_time");
                    sortData.PlatTime3 = platTime;
                    platCap = ((double)Sql.ParseUInt64(view, 0, "plat3_cap")) / currScale;
                    sortData.PlatCap3 = platCap;
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// The open-circuit voltage is taken from the oldest cap_step row of the test (lowest
        /// seq_id), which is its first recorded voltage.
        /// </summary>
        private void QueryOpenVolt(SortData sortData)
        {
            try
            {
                string str = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    str = "85" + str;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    str = "83" + str;
                }

                string sql = "select test_vol from cap_step" + str + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " order by seq_id asc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                sortData.OpenVolt = Sql.ParseUInt32(view, 0, "test_vol");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Finds the voltage at half the discharge capacity. Zero discharge capacity returns at
        /// once. The first query only confirms that the discharge step exists; its seq_id is not
        /// read, so the point search starts at 0 and ends at the discharge's sequence ID. Both
        /// point tables are searched, and the candidate closest to the target wins.
        /// </summary>
        private void QueryMidVolt(SortData sortData)
        {
            try
            {
                uint nFirstSeqID = 0;
                if (sortData.DchgCap == 0.0)
                {
                    return;
                }
                string str = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    str = "85" + str;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    str = "83" + str;
                }

                string sql = "select seq_id from cap_step" + str + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and cycle = " + sortData.DchgCapCycleID.ToString() + " and step_id = " + sortData.DchgCapStepID.ToString() + " order by seq_id asc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    // The target goes back to raw units by multiplying with the same scale the
                    // capacity was divided by. Example: DchgCap 1000 at scale 100 gives a target
                    // of 500 x 100 = 50000.
                    double dMidCap = sortData.DchgCap / 2.0;
                    dMidCap *= Unit.GetCurrScale(sortData.DchgCapRange, sortData.DevType);
                    double dCap1 = 0.0;
                    int nVolt1 = 0;
                    double dCap2 = 0.0;
                    int nVolt2 = 0;
                    // In the second-level table the nearer of the two neighbours wins, and a tie
                    // goes to the lower record.
                    if (this.QueryNearestCap(sortData, sortData.SecondTable, nFirstSeqID, sortData.DchgCapSeqID, dMidCap, ref dCap1, ref nVolt1, ref dCap2, ref nVolt2))
                    {
                        double dSecondDiff1 = Math.Abs(dMidCap - dCap1);
                        double dSecondDiff2 = Math.Abs(dMidCap - dCap2);
                        if (dSecondDiff1 <= dSecondDiff2)
                        {
                            sortData.MidVolt = nVolt1;
                        }
                        else
                        {
                            sortData.MidVolt = nVolt2;
                        }
                        double dFirstCap1 = 0.0;
                        int nFirstVolt1 = 0;
                        double dFirstCap2 = 0.0;
                        int nFirstVolt2 = 0;
                        // A first-level candidate replaces the voltage only when it is strictly
                        // closer than both second-level neighbours.
                        if (this.QueryNearestCap(sortData, sortData.FirstTable, nFirstSeqID, sortData.DchgCapSeqID, dMidCap, ref dFirstCap1, ref nFirstVolt1, ref dFirstCap2, ref nFirstVolt2))
                        {
                            double dFirstDiff1 = Math.Abs(dMidCap - dFirstCap1);
                            double dFirstDiff2 = Math.Abs(dMidCap - dFirstCap2);
                            if (dFirstDiff1 < dFirstDiff2)
                            {
                                if ((dFirstDiff1 < dSecondDiff1) && (dFirstDiff1 < dSecondDiff2))
                                {
                                    sortData.MidVolt = nFirstVolt1;
                                }
                            }
                            else if ((dFirstDiff2 < dSecondDiff1) && (dFirstDiff2 < dSecondDiff2))
                            {
                                sortData.MidVolt = nFirstVolt2;
                            }
                        }
                    }
                    else if (this.QueryNearestCap(sortData, sortData.FirstTable, nFirstSeqID, sortData.DchgCapSeqID, dMidCap, ref dCap1, ref nVolt1, ref dCap2, ref nVolt2))
                    {
                        double dDiff1 = Math.Abs(dMidCap - dCap1);
                        double dDiff2 = Math.Abs(dMidCap - dCap2);
                        if (dDiff1 <= dDiff2)
                        {
                            sortData.MidVolt = nVolt1;
                        }
                        else
                        {
                            sortData.MidVolt = nVolt2;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Gets the two records that bracket the target within [nFirstSeqID, nLastSeqID]: the last
        /// record whose capacity is at or below the target, and the next record after it. If the
        /// first one already sits at the upper bound, both candidates are that record. Returns
        /// false for a blank table name or when either query finds no row.
        /// </summary>
        private bool QueryNearestCap(SortData sortData, string strTableName, uint nFirstSeqID, uint nLastSeqID, double dMidCap, ref double dCap1, ref int nVolt1, ref double dCap2, ref int nVolt2)
        {
            try
            {
                uint seqId;
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return false;
                }
                string sql = "select test_capdchg,test_vol,seq_id from " + strTableName + " where unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and seq_id >= " + nFirstSeqID.ToString() + " and seq_id <= " + nLastSeqID.ToString() + " and test_capdchg <= " + dMidCap.ToString() + " order by seq_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view == null) || (view.Count <= 0))
                {
                    return false;
                }
                dCap1 = Sql.ParseDouble(view, 0, "test_capdchg");
                nVolt1 = Sql.ParseInt32(view, 0, "test_vol");
                seqId = Sql.ParseUInt32(view, 0, "seq_id");
                if (seqId >= nLastSeqID)
                {
                    dCap2 = dCap1;
                    nVolt2 = nVolt1;
                    return true;
                }
                // The next record is looked up by seq_id at or above seqId+1, so gaps in seq_id are
                // tolerated.
                seqId = (uint)(((int)seqId) + 1);
                sql = "select test_capdchg,test_vol from " + strTableName + " where unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and seq_id >= " + seqId.ToString() + " and seq_id <= " + nLastSeqID.ToString() + " order by seq_id asc limit 1";
                view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view == null) || (view.Count <= 0))
                {
                    return false;
                }
                dCap2 = Sql.ParseDouble(view, 0, "test_capdchg");
                nVolt2 = Sql.ParseInt32(view, 0, "test_vol");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
            return true;
        }

        /// <summary>
        /// Takes test_time of the newest row of step type 0x1 as the constant-current charge time,
        /// stored raw.
        /// </summary>
        private void QueryCCChgTime(SortData sortData)
        {
            try
            {
                string strTableName = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    strTableName = "85" + strTableName;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    strTableName = "83" + strTableName;
                }

                string sql = "select test_time,cycle,step_id from cap_step" + strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and step_type =" + 0x1.ToString() + " order by seq_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                Sql.ParseUInt32(view, 0, "cycle");
                Sql.ParseUInt32(view, 0, "step_id");
                sortData.CcchgTime = (double)Sql.ParseUInt64(view, 0, "test_time");
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Charge/discharge efficiency of the newest cycle. The 255 newest rows are read, and
        /// reading stops at the first row whose cycle differs from the newest cycle. Charge
        /// capacities of charge steps and discharge capacities of discharge steps are summed, each
        /// scaled by its own range, and other step types are ignored. Example: 1000 charged and 950
        /// discharged give 95.
        /// </summary>
        private void QueryChgDchgEff(SortData sortData)
        {
            try
            {
                string tableName = GetTableName(sortData);
                if (string.IsNullOrWhiteSpace(tableName) && ((int)MySql.GetSvrVersion(sortData.SvrIP, false) >= 0x800))
                {
                    return;
                }
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    tableName = "85" + tableName;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    tableName = "83" + tableName;
                }

                string sql = "select * from cap_step" + tableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " order by seq_id desc limit 255";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                // -1 marks that no cycle is chosen yet; the first row fixes it, and the first
                // different cycle after that ends the loop.
                int cycleID = -1;
                double chgCapSum = 0.0;
                double dchgCapSum = 0.0;
                for (int i = 0; i < view.Count; i++)
                {
                    int stepCycle = Sql.ParseInt32(view, i, "cycle");
                    if (stepCycle != cycleID)
                    {
                        if (cycleID != -1)
                        {
                            break;
                        }
                        cycleID = stepCycle;
                    }
                    float part = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(view, i, "cur_step_range");
                    if (!Common.BTS.IsZero(stepRange))
                    {
                        part = stepRange;
                    }
                    double currScale = Unit.GetCurrScale(part, sortData.DevType);
                    StepType.type type = (StepType.type)Sql.ParseInt32(view, i, "step_type");
                    if (StepType.IsCharge(type))
                    {
                        double stepChgCap = ((double)Sql.ParseUInt64(view, i, "test_capchg")) / currScale;
                        chgCapSum += stepChgCap;
                    }
                    else if (StepType.IsDisCharge(type))
                    {
                        double stepDchgCap = ((double)Sql.ParseUInt64(view, i, "test_capdchg")) / currScale;
                        dchgCapSum += stepDchgCap;
                    }
                }
                // With no charge capacity the efficiency is left unchanged instead of being
                // divided by zero.
                if (chgCapSum != 0.0)
                {
                    sortData.ChgdchgEfficiency = Math.Abs((dchgCapSum / chgCapSum) * 100.0);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Recovery voltage is test_vol of the newest row of step type 0x4. A database NULL leaves
        /// the field unchanged.
        /// </summary>
        private void QueryRecveryVolt(SortData sortData)
        {
            try
            {
                string str = GetTableName(sortData);
                if (Common.DevType.IsPlus(sortData.DevType))
                {
                    str = "85" + str;
                }
                else if (sortData.DevType >= Common.DevType.type.BattTestP_B8)
                {
                    str = "83" + str;
                }

                string sql = "select test_vol from cap_step" + str + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)sortData.DevType, sortData.DevID) + " and unit_id = " + sortData.UnitID.ToString() + " and chl_id = " + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and step_type =" + 0x4.ToString() + " order by seq_id desc limit 1";
                DataView view = Common.MySqlHelper.Execute(sortData.SvrIP, sql, false);
                if ((view != null) && (view.Count > 0))
                {
                    if (view[0]["test_vol"] != DBNull.Value)
                    {
                        sortData.RecveryVolt = Sql.ParseUInt32(view, 0, "test_vol");
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Index 0 is the condition tab and 1 the result tab, following the order of Tabs.Add.
        /// Out-of-range indexes are ignored.
        /// </summary>
        public void SetSortTabIndex(int nIndex)
        {
            if (((nIndex >= 0) && (nIndex < this.tabControlSort.Tabs.Count)))
            {
                this.tabControlSort.SelectedTabIndex = nIndex;
            }
        }

        /// <summary>
        /// Rebuilds the picker: one root for the current device type, one device node for each
        /// ListChl entry with the 0x7fffffff ChlType and that device type, and channel nodes under
        /// each device. The device matching CurrDevID starts checked. Nodes are sorted after the
        /// check is set.
        /// </summary>
        public void InitDevTree()
        {
            this.devTree.Nodes.Clear();
            this.nodeDevType = new NodeEx();
            this.nodeDevType.CheckBoxVisible = true;
            this.nodeDevType.Expanded = true;
            this.nodeDevType.IsOnline = this._isSvrOnline;
            this.nodeDevType.NodeType = NodeEx.type.deviceType;
            this.nodeDevType.SvrIP = this._currentSvrIP;
            this.nodeDevType.DeviceType = this._currDevType;
            this.nodeDevType.imageList = this.imageListOnline;
            this.nodeDevType.Refresh();
            this.devTree.Nodes.Add(this.nodeDevType);
            List<Channel> listDev = (from table in this._listChl
                                  where ((int)table.ChlType == 0x7fffffff) && (table.DevType == this._currDevType)
                                  select table).ToList<Channel>();
            if ((listDev != null) && (listDev.Count != 0))
            {
                foreach (Channel channel in listDev)
                {
                    this.InitDevNode(channel, this.nodeDevType);
                }
                // The break makes only the first match checked, even if a device ID appears twice.
                foreach (NodeEx ex in this.nodeDevType.Nodes)
                {
                    if ((ex.DeviceType == this._currDevType) && (ex.DevID == this._currDevID))
                    {
                        ex.Checked = true;
                        break;
                    }
                }
                this.nodeDevType.Nodes.Sort(0, this.nodeDevType.Nodes.Count, NodeExComparer.Default);
            }
        }

        /// <summary>
        /// Adds the device node, then one child for each ListChl entry of the same device and type
        /// whose ChlType is not the device marker.
        /// </summary>
        private void InitDevNode(Channel chl, NodeEx nodeDevType)
        {
            NodeEx ex = new NodeEx();
            ex.CheckBoxVisible = true;
            ex.Expanded = false;
            ex.NodeType = NodeEx.type.device;
            ex.SvrIP = this._currentSvrIP;
            ex.DeviceType = chl.DevType;
            ex.DevID = chl.DevID;
            ex.IsOnline = chl.IsOnline;
            ex.imageList = this.imageListOnline;
            ex.Refresh();
            nodeDevType.Nodes.Add(ex);
            List<Channel> listDevChl = (from table in this._listChl
                                  where (table.DevID == chl.DevID) && ((table.DevType == chl.DevType) && (((int)table.ChlType != 0x7fffffff)))
                                  select table).ToList<Channel>();
            if ((listDevChl != null) && (listDevChl.Count != 0))
            {
                foreach (Channel channel in listDevChl)
                {
                    this.InitChlNode(ex, channel);
                }
            }
        }

        /// <summary>
        /// The Channel attached here is what GetSelectChl collects, so only nodes built by this
        /// method can be graded.
        /// </summary>
        private void InitChlNode(NodeEx nodeDev, Channel chl)
        {
            NodeEx ex = new NodeEx();
            ex.CheckBoxVisible = true;
            ex.Expanded = false;
            ex.NodeType = NodeEx.type.chl;
            ex.SvrIP = this._currentSvrIP;
            ex.DeviceType = chl.DevType;
            ex.DevID = chl.DevID;
            ex.IsOnline = chl.IsOnline;
            ex.Chl = chl;
            ex.Refresh();
            nodeDev.Nodes.Add(ex);
        }

        /// <summary>
        /// The parent of the changed cell is the node whose box changed. Checking cascades one
        /// level down and then up through fully checked ancestors. Unchecking cascades two levels
        /// down and to every ancestor, but only for mouse actions, so unchecks made by the code's
        /// own Checked assignments leave children as they are. UpdateParents then recomputes the
        /// tri-state of every ancestor.
        /// </summary>
        private void OnNodeChecked(object sender, AdvTreeCellEventArgs e)
        {
            NodeEx parent = e.Cell.Parent as NodeEx;
            if (parent != null)
            {
                if (parent.Checked)
                {
                    foreach (Node node2 in parent.Nodes)
                    {
                        node2.Checked = true;
                    }
                    this.SetNodeParentChecked(parent);
                }
                else if (e.Action == eTreeAction.Mouse)
                {
                    foreach (Node node3 in parent.Nodes)
                    {
                        node3.Checked = false;
                        foreach (Node node4 in node3.Nodes)
                        {
                            node4.Checked = false;
                        }
                    }
                    this.SetNodeParentUnchecked(parent);
                }
                this.UpdateParents(parent);
            }
        }

        /// <summary>
        /// Climbs while every sibling is checked. It stops at the first ancestor that still has an
        /// unchecked child.
        /// </summary>
        private void SetNodeParentChecked(Node node)
        {
            Node parent = node.Parent;
            if (parent != null)
            {
                bool allChecked = true;
                foreach (Node child in parent.Nodes)
                {
                    if (!child.Checked)
                    {
                        allChecked = false;
                        break;
                    }
                }
                if (allChecked)
                {
                    parent.Checked = true;
                    this.SetNodeParentChecked(parent);
                }
            }
        }

        /// <summary>
        /// Clears every ancestor up to the root without looking at siblings. UpdateParents then
        /// restores the indeterminate state where siblings are still checked.
        /// </summary>
        private void SetNodeParentUnchecked(Node node)
        {
            Node parent = node.Parent;
            if (parent != null)
            {
                parent.Checked = false;
                this.SetNodeParentUnchecked(parent);
            }
        }

        /// <summary>
        /// Walks exactly the three levels root, device and channel, in tree order. Only checked
        /// nodes with a Channel attached count.
        /// </summary>
        private List<Channel> GetSelectChl()
        {
            List<Channel> list = new List<Channel>();
            foreach (NodeEx nodeType in this.devTree.Nodes)
            {
                foreach (NodeEx nodeDev in nodeType.Nodes)
                {
                    foreach (NodeEx nodeChl in nodeDev.Nodes)
                    {
                        if ((nodeChl.Checked && (nodeChl.Chl != null)))
                        {
                            list.Add(nodeChl.Chl);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// A device is listed once if any of its channels is checked; the break prevents one entry
        /// per checked channel.
        /// </summary>
        private List<NodeEx> GetSelectDev()
        {
            List<NodeEx> list = new List<NodeEx>();
            foreach (NodeEx nodeType in this.devTree.Nodes)
            {
                foreach (NodeEx nodeDev in nodeType.Nodes)
                {
                    foreach (NodeEx nodeChl in nodeDev.Nodes)
                    {
                        if (nodeChl.Checked)
                        {
                            list.Add(nodeDev);
                            break;
                        }
                    }
                }
            }
            return list;
        }

        private void UpdateParents(NodeEx node)
        {
            for (NodeEx parent = node.Parent as NodeEx; parent != null; parent = parent.Parent as NodeEx)
            {
                this.SetNodeState(parent);
            }
        }

        /// <summary>
        /// A parent becomes Checked when all children are checked, which includes having no
        /// children, Unchecked when none are, and Indeterminate otherwise.
        /// </summary>
        private void SetNodeState(NodeEx parent)
        {
            if (this.IsAllChecked(parent.Nodes))
            {
                parent.Checked = true;
                parent.CheckState = CheckState.Checked;
            }
            else if (this.IsAllUnChecked(parent.Nodes))
            {
                parent.Checked = false;
                parent.CheckState = CheckState.Unchecked;
                foreach (Node node in parent.Nodes)
                {
                    if (node.CheckState == CheckState.Indeterminate)
                    {
                        return;
                    }
                }
            }
            else
            {
                parent.Checked = false;
                parent.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Returns true for an empty collection.
        /// </summary>
        public bool IsAllChecked(NodeCollection nodeChl)
        {
            foreach (Node node in nodeChl)
            {
                if (!node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsAllUnChecked(NodeCollection nodeChl)
        {
            foreach (Node node in nodeChl)
            {
                if (node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the node of one device with a fresh one built from ListChl. Devices are matched
        /// by ID alone because the root holds only the current type. Any matching entry can seed
        /// InitDevNode, which reads only its type, ID and online state. The old node's check states
        /// are not carried over.
        /// </summary>
        public void UpdateNodes(ushort devID)
        {
            if (this.nodeDevType != null)
            {
                NodeEx oldNode = null;
                foreach (Node node in this.nodeDevType.Nodes)
                {
                    NodeEx nodeDev = node as NodeEx;
                    if (nodeDev.DevID == devID)
                    {
                        oldNode = nodeDev;
                        this.nodeDevType.Nodes.Remove(oldNode);
                        break;
                    }
                }
                List<Channel> listDevChl = (from table in this._listChl
                                      where (table.DevID == devID) && (table.DevType == this._currDevType)
                                      select table).ToList<Channel>();
                if ((listDevChl != null) && (listDevChl.Count != 0))
                {
                    this.InitDevNode(listDevChl[0], this.nodeDevType);
                    this.nodeDevType.Nodes.Sort(0, this.nodeDevType.Nodes.Count, NodeExComparer.Default);
                }
            }
        }

        /// <summary>
        /// Holds the caller's list itself. InitDevTree and UpdateNodes read whatever it holds when
        /// they run.
        /// </summary>
        public List<Common.Channel> ListChl
        {
            get
            {
                return this._listChl;
            }
            set
            {
                this._listChl = value;
            }
        }

        /// <summary>
        /// Its SysUnit sets the display unit for range parsing, headers and detail values.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get
            {
                return this._sysConfig;
            }
            set
            {
                this._sysConfig = value;
            }
        }

        public bool IsSvrOnline
        {
            get
            {
                return this._isSvrOnline;
            }
            set
            {
                this._isSvrOnline = value;
            }
        }

        public string CurrentSvrIP
        {
            get
            {
                return this._currentSvrIP;
            }
            set
            {
                this._currentSvrIP = value;
            }
        }

        public Common.DevType.type CurrDevType
        {
            get
            {
                return this._currDevType;
            }
            set
            {
                this._currDevType = value;
            }
        }

        public ushort CurrDevID
        {
            get
            {
                return this._currDevID;
            }
            set
            {
                this._currDevID = value;
            }
        }

        /// <summary>
        /// Appends one column per sort type after colIndex and colDevChl, so OnResultSelected
        /// starts at index 2. Each column is named by CapSort.Text, the key RefreshResultDetail
        /// uses to address cells. A trailing Fill column takes up the remaining width.
        /// </summary>
        private void CreateSortResult()
        {
            ((ISupportInitialize)this.dataGridViewResultDetail).BeginInit();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (Common.CapSort.type type in Common.CapSort.CapSortTypes)
            {
                string str = Common.CapSort.Text(type);
                SortCol newColumn = new SortCol();
                newColumn.SortType = type;
                newColumn.DefaultCellStyle = style;
                newColumn.HeaderText = str;
                newColumn.Name = str;
                newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                newColumn.Width = 120;
                this.dataGridViewResultDetail.Columns.Add(newColumn);
            }
            DataGridViewTextBoxColumn fillColumn = new DataGridViewTextBoxColumn();
            fillColumn.DefaultCellStyle = style;
            fillColumn.HeaderText = "";
            fillColumn.Name = "Fill";
            fillColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            fillColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewResultDetail.Columns.Add(fillColumn);
            ((ISupportInitialize)this.dataGridViewResultDetail).EndInit();
        }

        /// <summary>
        /// Adds the unit to each sort-type header. Name is reset to the plain text so cells can
        /// still be found by CapSort.Text after the header changes.
        /// </summary>
        private void InitSortResultHead()
        {
            foreach (DataGridViewColumn column in this.dataGridViewResultDetail.Columns)
            {
                SortCol col = column as SortCol;
                if (col != null)
                {
                    if (Common.CapSort.UnitTypeTable.ContainsKey(col.SortType))
                    {
                        col.Name = Common.CapSort.Text(col.SortType);
                        col.HeaderText = col.Name + "(" + this._sysConfig.SysUnit.GetUnitStr(Common.CapSort.UnitTypeTable[col.SortType]) + ")";
                    }
                    else if (Common.CapSort.UnitTypeTableStr.ContainsKey(col.SortType))
                    {
                        col.Name = Common.CapSort.Text(col.SortType);
                        col.HeaderText = col.Name + "(" + Common.CapSort.UnitTypeTableStr[col.SortType] + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread with the worker's list. It writes one grid row per result,
        /// including empty grades and the catch-all. Only non-empty results go into the pie.
        /// Selecting row 0 fills the detail grid, and the lamp map is laid out again. Any exception
        /// is logged, and the flag is cleared in finally.
        /// </summary>
        private void InitSortResultData(object obj)
        {
            try
            {
                this._isRefreshingResult = true;
                // A new result starts with every lamp shown unlit.
                this._listLightedChl.Clear();
                List<SortResult> listResult = obj as List<SortResult>;
                if (listResult != null)
                {
                    string text = string.Empty;
                    int alpha = 120;
                    ArrayList listValue = new ArrayList();
                    ArrayList listDisplacement = new ArrayList();
                    ArrayList listText = new ArrayList();
                    ArrayList listColor = new ArrayList();
                    ArrayList listToolTip = new ArrayList();
                    int totalCount = 0;
                    int gradeIndex = 0;
                    this.progressSort.Visible = false;
                    // Switches to the result tab so the outcome is shown as soon as the sort ends.
                    this.tabControlSort.SelectedTabIndex = 1;
                    this.dataGridViewResult.Rows.Clear();
                    foreach (SortResult result in listResult)
                    {
                        this.dataGridViewResult.Rows.Add();
                        DataGridViewRow row = this.dataGridViewResult.Rows[this.dataGridViewResult.Rows.Count - 1];
                        row.Cells[this.colResultGrade.Name].Value = result;
                        row.Cells[this.colBatteryCount.Name].Value = result.ListSortData.Count;
                        row.Cells[this.colSortResultSelect.Name].Value = false;
                        row.Cells[this.colSortResultLigth.Name].Value = false;
                        if (result.ListSortData.Count > 0)
                        {
                            listValue.Add((decimal)result.ListSortData.Count);
                            listDisplacement.Add(0.01f);
                            listText.Add(result.ToString());
                            // Colors follow the grade index, not the slice index, so a grade keeps
                            // its color when earlier grades are empty. With a palette of N colors,
                            // grade N reuses color 0. Alpha 120 makes the slices partly
                            // transparent.
                            listColor.Add(Color.FromArgb(alpha, DefaultColor.Colors[gradeIndex % DefaultColor.Colors.Count<Color>()]));
                            totalCount += result.ListSortData.Count;
                        }
                        gradeIndex++;
                    }
                    foreach (SortResult gradeResult in listResult)
                    {
                        if (gradeResult.ListSortData.Count > 0)
                        {
                            // Share of all sorted cells. Example: 30 cells out of 120 give
                            // "25.00%". totalCount is nonzero here because only non-empty grades reach
                            // this line.
                            double percent = (((double)gradeResult.ListSortData.Count) * 100.0) / ((double)totalCount);
                            string item = percent.ToString("f2") + "%";
                            listToolTip.Add(item);
                            text = text + string.Format("{0}: {1}\n", gradeResult.ToString(), item);
                        }
                    }
                    // Row 0 always exists, at least as the catch-all. Setting the value raises
                    // CellValueChanged, which fills the detail grid through OnResultSelected.
                    this.dataGridViewResult.Rows[0].Cells[this.colSortResultSelect.Name].Value = true;
                    this.panelPieChart.Values = (decimal[])listValue.ToArray(typeof(decimal));
                    this.panelPieChart.SliceRelativeDisplacements = (float[])listDisplacement.ToArray(typeof(float));
                    this.panelPieChart.Texts = (string[])listText.ToArray(typeof(string));
                    this.panelPieChart.Colors = (Color[])listColor.ToArray(typeof(Color));
                    this.panelPieChart.ToolTips = (string[])listToolTip.ToArray(typeof(string));
                    this.panelPieChart.LeftMargin = 10f;
                    this.panelPieChart.RightMargin = 10f;
                    this.panelPieChart.TopMargin = 10f;
                    this.panelPieChart.BottomMargin = 10f;
                    this.panelPieChart.FitChart = true;
                    this.panelPieChart.SliceRelativeHeight = 0.1f;
                    this.panelPieChart.ShadowStyle = CommonCtrl.ShadowStyle.Bottom;
                    this.panelPieChart.InitialAngle = -30f;
                    this.panelPieChart.EdgeColorType = CommonCtrl.EdgeColorType.Nature;
                    this.panelPieChart.EdgeLineWidth = 1f;
                    this.lblResult.Text = text;
                    this.ResetLigthLoction();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
            finally
            {
                this._isRefreshingResult = false;
            }
        }

        /// <summary>
        /// One lamp row per unit, with units keyed as DevUid x 100 + UnitID (device 3, unit 2 gives
        /// 302), and one column per channel number. The cell width divides the panel width minus 50
        /// by the highest channel ID; the cell height divides the height minus 50 by 8. The square
        /// lamp side is the smaller of cellWidth-1, cellHeight-2 and 16.
        /// </summary>
        private void ResetLigthLoction()
        {
            IEnumerable<IGrouping<uint, Channel>> enumerable = from table in this._listSortChl
                                                               where (int)table.ChlType != 0x7fffffff
                                                               group table by (table.DevUid * 100) + table.UnitID into newtable
                                                               select newtable;
            int maxChlID = 0;
            foreach (IGrouping<uint, Channel> grouping in enumerable)
            {
                foreach (Channel channel in grouping)
                {
                    if (channel.ChlID > maxChlID)
                    {
                        maxChlID = channel.ChlID;
                    }
                }
            }
            // With no graded channel the grid is sized for 32 channels, and the display height
            // ends at 25.
            if (maxChlID <= 0)
            {
                maxChlID = 0x20;
            }
            int rowCount = 8;
            int cellWidth = (this.panelLight.Width - 50) / maxChlID;
            int cellHeight = (this.panelLight.Height - 50) / rowCount;
            // Example: a panel 530 x 308 with 32 channels gives cells of 15 x 32 and a lamp side
            // of min(14, 30, 16) = 14.
            int width = Math.Min(cellWidth - 1, 0x10);
            int height = Math.Min(cellHeight - 2, 0x10);
            width = Math.Min(width, height);
            height = width;
            int rowIndex = 0;
            this._listLoction.Clear();
            int maxBottom = 0;
            int maxRight = 0;
            // The query is evaluated again here, in the same unit order. Example: channel 5 of the
            // second unit sits at x = 4 x 15 + 15 = 75 and y = 1 x 32 + 15 = 47.
            foreach (IGrouping<uint, Channel> groupingUnit in enumerable)
            {
                foreach (Channel chl in groupingUnit)
                {
                    Rectangle rectangle = new Rectangle((((chl.ChlID - 1) * cellWidth) + 15), (rowIndex * cellHeight) + 15, width, height);
                    this._listLoction.Add(new Tuple<Channel, Rectangle>(chl, rectangle));
                    if (rectangle.Right > maxRight)
                    {
                        maxRight = rectangle.Right;
                    }
                    if (rectangle.Bottom > maxBottom)
                    {
                        maxBottom = rectangle.Bottom;
                    }
                }
                rowIndex++;
            }
            // More than 8 units simply extend the display downward, and panelLight scrolls because
            // AutoScroll is on.
            this.panelLightDisplay.Height = maxBottom + 0x19;
        }

        /// <summary>
        /// Paints every lamp rectangle with the lit or unlit image, scaling the 16 x 16 image into
        /// the rectangle.
        /// </summary>
        private void RefreshLigth(PaintEventArgs e)
        {
            foreach (Tuple<Channel, Rectangle> tuple in this._listLoction)
            {
                string key = "unligth";
                if (this.IsLighted(tuple.Item1))
                {
                    key = "ligth";
                }
                Image image = this.imageListLigth.Images[key];
                e.Graphics.DrawImage(image, tuple.Item2, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Matches by device type, device ID, unit and channel, not by object reference, because
        /// the lit list holds SortData and the map holds Channel.
        /// </summary>
        private bool IsLighted(Channel chl)
        {
            if (
                 (
                   from table in this._listLightedChl
                   where ((table.DevType == chl.DevType) && (table.DevID == chl.DevID)) && ((table.UnitID == chl.UnitID) && (table.ChlID == chl.ChlID))
                   select table
                 ).Count<SortData>() == 0
               )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hit-tests the pointer against the lamp rectangles; the first hit wins. The tooltip is
        /// shown again only when the pointer enters a different lamp or the tooltip is inactive, so
        /// moving inside one lamp does not restart it.
        /// </summary>
        private void OnLightPanelMouseMove(object sender, MouseEventArgs e)
        {
            Channel chl = null;
            Point p = this.panelLightDisplay.PointToClient(Control.MousePosition);
            foreach (Tuple<Channel, Rectangle> tuple in this._listLoction)
            {
                if (tuple.Item2.Contains(p))
                {
                    chl = tuple.Item1;
                    break;
                }
            }
            if (chl == null)
            {
                this._mouseInChl = null;
                this.toolTip1.Hide(this.panelLightDisplay);
            }
            else if (chl != this._mouseInChl)
            {
                this._mouseInChl = chl;
                this.toolTip1.Show(chl.ToString(), this.panelLightDisplay);
            }
            else if (!this.toolTip1.Active)
            {
                this.toolTip1.Show(chl.ToString(), this.panelLightDisplay);
            }
        }

        private void OnLightPanelMouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Hide(this.panelLightDisplay);
            this._mouseInChl = null;
        }

        /// <summary>
        /// Row index -1 is the header row and is ignored. Only the selection and lamp columns
        /// trigger work.
        /// </summary>
        private void OnSortResultChecked(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == this.colSortResultSelect.Index)
                {
                    this.OnResultSelected();
                }
                else if (e.ColumnIndex == this.colSortResultLigth.Index)
                {
                    this.OnLightSelected(e);
                }
            }
        }

        /// <summary>
        /// The checkbox value is already committed by CurrentCellDirtyStateChanged, so isLighted is the
        /// new state. When turning lamps on, a single channel in ChlSafety mode cancels the whole
        /// request before anything is sent. That early return also leaves the lamp map as it was.
        /// Channels no longer known to the client are left out.
        /// </summary>
        private void OnLightSelected(DataGridViewCellEventArgs e)
        {
            // Lamp commands need a connected client; without one, nothing changes.
            if ((this._client == null) || !this._client.Connected)
            {
                MessageBox.Show(Common.Resource.Resource.noConnectSvr);
            }
            else
            {
                // Checked in order: a change raised by InitSortResultData needs no permission, a
                // user allowed to use lamps needs none, and only otherwise is the password dialog
                // shown.
                if (this._isRefreshingResult || this.Allow(UserManager.type.Light) || UserLogin.CheckPwd(this._client, this._sysConfig, UserLogin.type.Login, UserManager.type.Light))
                {
                    bool isLighted = (bool)this.dataGridViewResult.Rows[e.RowIndex].Cells[this.colSortResultLigth.Name].Value;
                    SortResult result = this.dataGridViewResult.Rows[e.RowIndex].Cells[this.colResultGrade.Name].Value as SortResult;
                    // No lamp command is sent before any sort has run, but the lit list below is
                    // still rebuilt from the grid.
                    if ((result != null) && (this._lastSortClient != null))
                    {
                        List<Channel> listChl = new List<Channel>();
                        foreach (SortData data in result.ListSortData)
                        {
                            // The channel is looked up on the client that ran the sort, not on the
                            // current one.
                            Channel chl = this._lastSortClient.LookForChl(data.DevType, data.DevID, data.UnitID, data.ChlID);
                            if (chl != null)
                            {
                                if (isLighted && (WorkType.ToType(chl.WorkType) == WorkType.type.ChlSafety))
                                {
                                    MessageBox.Show(Common.Resource.Resource.chlWorkNoLight, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                listChl.Add(chl);
                            }
                        }
                        if (this._lastSortClient is Network.Client)
                        {
                            ((Network.Client)this._lastSortClient).SendLight(listChl, isLighted);
                        }
                    }
                    // The lit list is rebuilt from every row's box, not just the changed row, so
                    // the map matches the whole grid.
                    this._listLightedChl.Clear();
                    foreach (DataGridViewRow row in this.dataGridViewResult.Rows)
                    {
                        isLighted = (bool)row.Cells[this.colSortResultLigth.Name].Value;
                        result = row.Cells[this.colResultGrade.Name].Value as SortResult;
                        if (isLighted && (result != null))
                        {
                            this._listLightedChl.AddRange(result.ListSortData);
                        }
                    }
                    this.panelLightDisplay.Invalidate();
                }
            }
        }

        /// <summary>
        /// Shows the union of every selected grade in the detail grid, numbered from 1, with the
        /// channel written as device-unit-channel, for example "3-1-7". Columns from index 2 on are
        /// the sort-type columns added by CreateSortResult.
        /// </summary>
        private void OnResultSelected()
        {
            List<SortData> listSelectedData = new List<SortData>();
            foreach (DataGridViewRow row in this.dataGridViewResult.Rows)
            {
                bool isSelected = (bool)row.Cells[this.colSortResultSelect.Name].Value;
                SortResult result = row.Cells[this.colResultGrade.Name].Value as SortResult;
                if (isSelected && (result != null))
                {
                    listSelectedData.AddRange(result.ListSortData);
                }
            }
            this.dataGridViewResultDetail.Rows.Clear();
            for (int i = 0; i < listSelectedData.Count; i++)
            {
                this.dataGridViewResultDetail.Rows.Add();
                DataGridViewRow detailRow = this.dataGridViewResultDetail.Rows[this.dataGridViewResultDetail.Rows.Count - 1];
                detailRow.Cells[this.colIndex.Name].Value = i + 1;
                detailRow.Cells[this.colDevChl.Name].Value = string.Format("{0}-{1}-{2}", listSelectedData[i].DevID, listSelectedData[i].UnitID, listSelectedData[i].ChlID);
                for (int j = 2; j < this.dataGridViewResultDetail.Columns.Count; j++)
                {
                    SortCol col = this.dataGridViewResultDetail.Columns[j] as SortCol;
                    if ((col != null) && Common.CapSort.CapSortTypes.Contains(col.SortType))
                    {
                        this.RefreshResultDetail(detailRow, col.SortType, listSelectedData[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one sort value, converted to display units, into the cell named by the type text.
        /// Capacity types pass a current range for the conversion, and other types pass 0. A type
        /// without a branch here leaves its cell empty.
        /// </summary>
        private void RefreshResultDetail(DataGridViewRow row, Common.CapSort.type t, SortData sortData)
        {
            string key = Common.CapSort.Text(t);
            if (t == Common.CapSort.type.CapacityChg)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.ChgCap, t, this._sysConfig.SysUnit, sortData.DchgCapRange, true);
            }
            else if (t == Common.CapSort.type.CapacityDchg)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.DchgCap, t, this._sysConfig.SysUnit, sortData.ChgCapRange, true);
            }
            else if (t == Common.CapSort.type.WorkTimeDchg)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.DchgTime, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.PlatCap1)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap1, t, this._sysConfig.SysUnit, sortData.PlatRange1, true);
            }
            else if (t == Common.CapSort.type.PlatCap2)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap2, t, this._sysConfig.SysUnit, sortData.PlatRange2, true);
            }
            else if (t == Common.CapSort.type.PlatCap3)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatCap3, t, this._sysConfig.SysUnit, sortData.PlatRange3, true);
            }
            else if (t == Common.CapSort.type.PlatTime1)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime1, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.PlatTime2)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime2, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.PlatTime3)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.PlatTime3, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.VoltOpen)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.OpenVolt, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.VoltMid)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.MidVolt, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.CCChgTime)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.CcchgTime, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.ChgdchgEfficiency)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.ChgdchgEfficiency, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.RecveryVolt)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.RecveryVolt, t, this._sysConfig.SysUnit, 0f, true);
            }
            else if (t == Common.CapSort.type.VoltEnd)
            {
                row.Cells[key].Value = SortRangeItem.GetDisplayValue(sortData.EndVolt, t, this._sysConfig.SysUnit, 0f, true);
            }
        }

        /// <summary>
        /// Builds tab-separated text: a header line of every column, including the blank Fill
        /// header, then one line for each selected row in grid order. Only string and int cell
        /// values are written; a null value or any other type adds nothing, not even a tab.
        /// Trailing tabs are trimmed, lines end with CR LF, and the clipboard gets Unicode text.
        /// </summary>
        private void OnMenuResultDetailCopy(object sender, EventArgs e)
        {
            string str = string.Empty;
            foreach (DataGridViewColumn column in this.dataGridViewResultDetail.Columns)
            {
                str = str + column.HeaderText;
                str = str + "\t";
            }
            str = str.TrimEnd(new char[] { '\t' });
            str = str + "\r\n";
            string cellText = string.Empty;
            foreach (DataGridViewRow row in this.dataGridViewResultDetail.Rows)
            {
                if (row.Selected)
                {
                    foreach (DataGridViewColumn col in this.dataGridViewResultDetail.Columns)
                    {
                        object cellValue = row.Cells[col.Name].Value;
                        if (null != cellValue)
                        {
                            if (cellValue.GetType() == typeof(string))
                            {
                                cellText = cellValue as string;
                                str = str + cellText;
                            }
                            else
                            {
                                if (cellValue.GetType() != typeof(int))
                                {
                                    continue;
                                }
                                str = str + cellValue.ToString();
                            }
                            str = str + "\t";
                        }
                    }
                    str = str.TrimEnd(new char[] { '\t' });
                    str = str + "\r\n";
                }
            }
            Clipboard.Clear();
            Clipboard.SetText(str, TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// Adds the sort-type columns and one row per GradeTable entry, so a row index is the grade
        /// index stored as SortGrade everywhere else.
        /// </summary>
        private void CreateSortRange()
        {
            ((ISupportInitialize)this.dataGridViewSortRange).BeginInit();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (Common.CapSort.type type in Common.CapSort.CapSortTypes)
            {
                string str = Common.CapSort.Text(type);
                SortCol newColumn = new SortCol();
                newColumn.SortType = type;
                newColumn.DefaultCellStyle = style;
                newColumn.HeaderText = str;
                newColumn.Name = str;
                newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                newColumn.Width = 120;
                this.dataGridViewSortRange.Columns.Add(newColumn);
            }
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.DefaultCellStyle = style;
            column2.HeaderText = "";
            column2.Name = "Fill";
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewSortRange.Columns.Add(column2);
            for (int i = 0; i < CapSort.GradeTable.Count<string>(); i++)
            {
                this.dataGridViewSortRange.Rows.Add();
                this.dataGridViewSortRange.Rows[this.dataGridViewSortRange.Rows.Count - 1].Cells[this.colGrade.Name].Value = CapSort.GradeTable[i];
            }
            ((ISupportInitialize)this.dataGridViewSortRange).EndInit();
        }

        /// <summary>
        /// Same header update as InitSortResultHead, applied to the range grid.
        /// </summary>
        private void InitSortRangeHead()
        {
            foreach (DataGridViewColumn column in this.dataGridViewSortRange.Columns)
            {
                SortCol col = column as SortCol;
                if (col != null)
                {
                    if (Common.CapSort.UnitTypeTable.ContainsKey(col.SortType))
                    {
                        col.Name = Common.CapSort.Text(col.SortType);
                        col.HeaderText = col.Name + "(" + this._sysConfig.SysUnit.GetUnitStr(Common.CapSort.UnitTypeTable[col.SortType]) + ")";
                    }
                    else if (Common.CapSort.UnitTypeTableStr.ContainsKey(col.SortType))
                    {
                        col.Name = Common.CapSort.Text(col.SortType);
                        col.HeaderText = col.Name + "(" + Common.CapSort.UnitTypeTableStr[col.SortType] + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Clears every range cell but keeps the grade labels in column 0.
        /// </summary>
        private void InitSortRangeValue()
        {
            foreach (DataGridViewRow row in this.dataGridViewSortRange.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex != 0)
                    {
                        cell.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The validator returns an error text or nothing. A rejected value is cleared, so
        /// GetSortRange never sees it.
        /// </summary>
        private void OnSortRangeCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = this.dataGridViewSortRange.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string s = SortRangeItem.IsValidate(cell.Value as string, (SortCol)this.dataGridViewSortRange.Columns[cell.ColumnIndex]);
            if (!string.IsNullOrWhiteSpace(s))
            {
                MessageBox.Show(s, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cell.Value = string.Empty;
            }
        }

        /// <summary>
        /// Splits [Min, Max] into GradeCount equal ranges written into rows 0 to GradeCount-1 of
        /// the chosen type column. Example: 1000 to 1300 in 3 grades gives step 100 and
        /// "1000-1100", "1100-1200", "1200-1300". Neighbouring ranges share an end, and the
        /// half-open test in ApplaySortRange puts 1100 in the second grade only.
        /// </summary>
        private void OnBtnAddRange(object sender, EventArgs e)
        {
            CapSortRangeSet set = new CapSortRangeSet();

            if (set.ShowDialog() == DialogResult.OK)
            {
                string valueType = set.ValueType;
                double numMax = set.Max;
                double numMin = set.Min;
                int gradeCount = set.GradeCount;
                double step = (numMax - numMin) / ((double)set.GradeCount);
                string strMin = string.Empty;
                string strMax = string.Empty;
                for (int i = 0; i < gradeCount; i++)
                {
                    // F3 and then trimming zeros and the dot gives short text: 1000.000 becomes
                    // "1000" and 1.250 becomes "1.25".
                    strMin = string.Format("{0:F3}", numMin + (i * step));
                    strMax = string.Format("{0:F3}", numMin + ((i + 1) * step));
                    this.dataGridViewSortRange.Rows[i].Cells[valueType].Value = string.Format("{0}-{1}", strMin.TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }), strMax.TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }));
                }
            }
        }

        /// <summary>
        /// Clears the selected range cells; the grade label column is never cleared.
        /// </summary>
        private void OnBtnDelRange(object sender, EventArgs e)
        {
            foreach (DataGridViewCell cell in this.dataGridViewSortRange.SelectedCells)
            {
                if (cell.ColumnIndex != 0)
                {
                    cell.Value = string.Empty;
                }
            }
        }

        private void OnBtnDelAllRange(object sender, EventArgs e)
        {
            this.InitSortRangeValue();
        }

        /// <summary>
        /// Saves only ranges that pass CheckSortRange. Items are stored in base units, so a file
        /// loads correctly whatever unit is shown later. The folder is remembered in BTS.ini. A
        /// write failure is only logged.
        /// </summary>
        private void OnBtnSaveRangeMode(object sender, EventArgs e)
        {
            List<SortRangeItem> listSort = this.GetSortRange(this._sysConfig.SysUnit);
            if (this.CheckSortRange(listSort))
            {
                SaveFileDialog dialog = new SaveFileDialog();
                string s = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortMode", "", 0x400);
                if (!string.IsNullOrWhiteSpace(s) && Directory.Exists(s))
                {
                    dialog.InitialDirectory = s;
                }
                dialog.Filter = "*.sort|*.sort";
                dialog.Title = Common.Resource.Resource.saveMode;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortMode", Path.GetDirectoryName(dialog.FileName));
                    string strFileName = dialog.FileName;
                    try
                    {
                        Serializer.SerializeBinary<List<SortRangeItem>>(listSort, strFileName, Encoding.UTF8);
                        MessageBox.Show(Common.Resource.Resource.saveSuccess);
                    }
                    catch (Exception exception)
                    {
                        LogFile.LogErr(exception.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Loads saved items and writes them back into the grid in the current display unit. A read
        /// failure is logged and reported, and the grid keeps its contents.
        /// </summary>
        private void OnBtnLoadRangeMode(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string s = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortMode", "", 0x400);
            if (!string.IsNullOrWhiteSpace(s) && Directory.Exists(s))
            {
                dialog.InitialDirectory = s;
            }
            dialog.Filter = "*.sort|*sort|*.*|*.*";
            dialog.Title = Common.Resource.Resource.loadMode;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortMode", Path.GetDirectoryName(dialog.FileName));
                try
                {
                    List<SortRangeItem> listSort = Serializer.DeserializeBinary<List<SortRangeItem>>(dialog.FileName, Encoding.UTF8, "ViewSort.OnBtnLoadRangeMode");
                    this.SetSortRange(listSort);
                }
                catch (Exception exception)
                {
                    LogFile.LogErr(exception.ToString());
                    MessageBox.Show(Common.Resource.Resource.loadFailed, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Turns every cell of a sort-type column that parses as a "min-max" range into an item,
        /// converted to base units with the given unit system. The row index becomes the grade.
        /// Empty or unparsable cells are skipped without a message.
        /// </summary>
        private List<SortRangeItem> GetSortRange(SystemUnit sysUnit)
        {
            List<SortRangeItem> list = new List<SortRangeItem>();
            double dMin = 0.0;
            double dMax = 0.0;
            foreach (DataGridViewRow row in this.dataGridViewSortRange.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if ((cell.ColumnIndex != 0) && SortRangeItem.TryParse(cell.Value as string, ref dMin, ref dMax))
                    {
                        SortCol col = this.dataGridViewSortRange.Columns[cell.ColumnIndex] as SortCol;
                        if ((col != null) && Common.CapSort.CapSortTypes.Contains(col.SortType))
                        {
                            SortRangeItem item = new SortRangeItem();
                            item.SortType = col.SortType;
                            item.Min = SortRangeItem.GetBaseValue(dMin, item.SortType, sysUnit);
                            item.Max = SortRangeItem.GetBaseValue(dMax, item.SortType, sysUnit);
                            item.SortGrade = cell.RowIndex;
                            list.Add(item);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns false for null without a message. Items are ordered by Min and grouped by type,
        /// and the order is kept inside each group, so adjacent items of one type must not overlap.
        /// Example: 1000-1100 and 1050-1200 fail because 1100 &gt; 1050, and both cells are
        /// selected. Ranges that only touch, 1000-1100 and 1100-1200, pass.
        /// </summary>
        private bool CheckSortRange(List<SortRangeItem> listSort)
        {
            if (listSort == null)
            {
                return false;
            }
            IEnumerable<IGrouping<Common.CapSort.type, SortRangeItem>> enumerable = from table in listSort.OrderBy<SortRangeItem, double>(delegate(SortRangeItem table)
                                                                                                                               {
                                                                                                                                   return table.Min;
                                                                                                                               })
                                                                                        group table by table.SortType into newtable
                                                                                        select newtable;
            foreach (IGrouping<Common.CapSort.type, SortRangeItem> grouping in enumerable)
            {
                List<SortRangeItem> listTypeRange = (from table in grouping
                                             select table).ToList<SortRangeItem>();
                if ((listTypeRange != null) && (listTypeRange.Count > 1))
                {
                    for (int i = 0; i < (listTypeRange.Count - 1); i++)
                    {
                        if (listTypeRange[i].Max > listTypeRange[i + 1].Min)
                        {
                            this.dataGridViewSortRange.ClearSelection();
                            this.dataGridViewSortRange.Rows[listTypeRange[i].SortGrade].Cells[listTypeRange[i].SortTypeStr].Selected = true;
                            this.dataGridViewSortRange.Rows[listTypeRange[i + 1].SortGrade].Cells[listTypeRange[i + 1].SortTypeStr].Selected = true;
                            MessageBox.Show(string.Format(ResourceN.gradRangeErr, listTypeRange[i].SortTypeStr, CapSort.GradeTable[listTypeRange[i].SortGrade], CapSort.GradeTable[listTypeRange[i + 1].SortGrade]), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the grid, then writes each item as text in the current display unit. Items whose
        /// grade row does not exist or whose type is not in CapSortTypes are dropped.
        /// </summary>
        private void SetSortRange(List<SortRangeItem> listSort)
        {
            this.InitSortRangeValue();
            foreach (SortRangeItem item in listSort)
            {
                if (item.SortGrade < this.dataGridViewSortRange.Rows.Count)
                {
                    if (Common.CapSort.CapSortTypes.Contains(item.SortType))
                    {
                        this.dataGridViewSortRange.Rows[item.SortGrade].Cells[item.SortTypeStr].Value = item.ToString(this._sysConfig.SysUnit, 0x3e8);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the fixed layout: the condition tab holds the range grid, the progress ring and a
        /// hidden device tree, and the result tab holds the lamp panel, the pie panel and the split
        /// result and detail grids. Events are wired to the wrapper handlers further down. The
        /// image lists are filled with blank 16 x 16 bitmaps under the keys that NodeEx and
        /// RefreshLigth look up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ViewSort));
            BackgroundColorBlend colorBlend = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend2 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend3 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend4 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend5 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend6 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend7 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend8 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend9 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend10 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend11 = new BackgroundColorBlend();
            BackgroundColorBlend colorBlend12 = new BackgroundColorBlend();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            DataGridViewCellStyle style11 = new DataGridViewCellStyle();
            this.tabItemResult = new TabItem(this.components);
            this.tabControlPanel2 = new TabControlPanel();
            this.contextMenuStripSavePicture = new ContextMenuStrip(this.components);
            this.MenuStripSavePointsForFigure = new ToolStripMenuItem();
            this.splitContainerSortResult = new SplitContainer();
            this.contextMenuStripResultDetail = new ContextMenuStrip(this.components);
            this.StripMenuItemResultDetailCopy = new ToolStripMenuItem();
            this.progressSort = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.tabItemCondition = new TabItem(this.components);
            this.tabControlPanel1 = new TabControlPanel();
            this.panel1 = new Panel();
            this.contextMenuStripSortRange = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddRange = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ToolStripMenuItemDelRange = new ToolStripMenuItem();
            this.ToolStripMenuItemDelAllRange = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.ToolStripMenuItemSaveMode = new ToolStripMenuItem();
            this.ToolStripMenuItemLoadMode = new ToolStripMenuItem();
            this.panelEx2 = new PanelEx();
            this.devTree = new AdvTree();
            this.elementStyle1 = new ElementStyle();
            this.imageListOnline = new ImageList(this.components);
            this.nodeConnector1 = new NodeConnector();
            this.elementStyle2 = new ElementStyle();
            this.tabControlSort = new DevComponents.DotNetBar.TabControl();
            this.imageListLigth = new ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewSortRange = new DataGridViewNF();
            this.colGrade = new DataGridViewTextBoxColumn();
            this.btnSort = new ButtonExYellow();
            this.panelResult = new PanelNF();
            this.lblResult = new Label();
            this.lblSortResultTitle = new Label();
            this.panelPieChart = new PieChartControl();
            this.panelLight = new PanelNF();
            this.panelLightDisplay = new PanelNF();
            this.dataGridViewResult = new DataGridViewNF();
            this.colSortResultSelect = new DataGridViewCheckBoxColumn();
            this.colResultGrade = new DataGridViewTextBoxColumn();
            this.colBatteryCount = new DataGridViewTextBoxColumn();
            this.colSortResultLigth = new DataGridViewCheckBoxColumn();
            this.dataGridViewResultDetail = new DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colDevChl = new DataGridViewTextBoxColumn();
            this.tabControlPanel2.SuspendLayout();
            this.contextMenuStripSavePicture.SuspendLayout();
            ((ISupportInitialize)this.splitContainerSortResult).BeginInit();
            this.splitContainerSortResult.Panel1.SuspendLayout();
            this.splitContainerSortResult.Panel2.SuspendLayout();
            this.splitContainerSortResult.SuspendLayout();
            this.contextMenuStripResultDetail.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStripSortRange.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.devTree).BeginInit();
            ((ISupportInitialize)this.tabControlSort).BeginInit();
            this.tabControlSort.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewSortRange).BeginInit();
            this.panelResult.SuspendLayout();
            this.panelLight.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewResult).BeginInit();
            ((ISupportInitialize)this.dataGridViewResultDetail).BeginInit();
            base.SuspendLayout();
            this.tabItemResult.AttachedControl = this.tabControlPanel2;
            this.tabItemResult.Name = "tabItemResult";
            this.tabItemResult.Text = "分选结果";
            this.tabControlPanel2.Controls.Add(this.panelResult);
            this.tabControlPanel2.Controls.Add(this.panelLight);
            this.tabControlPanel2.Controls.Add(this.splitContainerSortResult);
            this.tabControlPanel2.DisabledBackColor = Color.Empty;
            this.tabControlPanel2.Dock = DockStyle.Fill;
            this.tabControlPanel2.Location = new Point(0, 0x19);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new Size(0x39f, 0x18e);
            this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(0xf4, 0xf2, 0xe8);
            this.tabControlPanel2.Style.BackColor2.Color = Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(0xac, 0xa8, 0x99);
            this.tabControlPanel2.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItemResult;
            this.contextMenuStripSavePicture.Items.AddRange(new ToolStripItem[] { this.MenuStripSavePointsForFigure });
            this.contextMenuStripSavePicture.Name = "contextMenuStripSavePicture";
            this.contextMenuStripSavePicture.Size = new Size(0x95, 0x1a);
            this.MenuStripSavePointsForFigure.Name = "MenuStripSavePointsForFigure";
            this.MenuStripSavePointsForFigure.Size = new Size(0x94, 0x16);
            this.MenuStripSavePointsForFigure.Text = "保存分容饼图";
            this.MenuStripSavePointsForFigure.Click += new EventHandler(this.MenuStripSavePointsForFigure_Click);
            this.splitContainerSortResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainerSortResult.FixedPanel = FixedPanel.Panel1;
            this.splitContainerSortResult.Location = new Point(1, 0x13e);
            this.splitContainerSortResult.Name = "splitContainerSortResult";
            this.splitContainerSortResult.Panel1.Controls.Add(this.dataGridViewResult);
            this.splitContainerSortResult.Panel2.Controls.Add(this.dataGridViewResultDetail);
            this.splitContainerSortResult.Size = new Size(0x39d, 0x4f);
            this.splitContainerSortResult.SplitterDistance = 0xd8;
            this.splitContainerSortResult.TabIndex = 0;
            this.contextMenuStripResultDetail.Items.AddRange(new ToolStripItem[] { this.StripMenuItemResultDetailCopy });
            this.contextMenuStripResultDetail.Name = "contextMenuStripResultDetail";
            this.contextMenuStripResultDetail.Size = new Size(0x65, 0x1a);
            this.StripMenuItemResultDetailCopy.Name = "StripMenuItemResultDetailCopy";
            this.StripMenuItemResultDetailCopy.Size = new Size(100, 0x16);
            this.StripMenuItemResultDetailCopy.Text = "复制";
            this.StripMenuItemResultDetailCopy.Click += new EventHandler(this.StripMenuItemResultDetailCopy_Click);
            this.progressSort.Anchor = AnchorStyles.None;
            this.progressSort.BackColor = Color.White;
            this.progressSort.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressSort.Location = new Point(0x14b, 0x44);
            this.progressSort.Name = "progressSort";
            this.progressSort.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.progressSort.ProgressColor = Color.MediumSpringGreen;
            this.progressSort.ProgressTextColor = Color.Lime;
            this.progressSort.ProgressTextVisible = true;
            this.progressSort.Size = new Size(0xe0, 0xe0);
            this.progressSort.Style = eDotNetBarStyle.OfficeXP;
            this.progressSort.TabIndex = 3;
            this.progressSort.Visible = false;
            this.tabItemCondition.AttachedControl = this.tabControlPanel1;
            this.tabItemCondition.Name = "tabItemCondition";
            this.tabItemCondition.Text = "分选条件";
            this.tabControlPanel1.Controls.Add(this.panel1);
            this.tabControlPanel1.Controls.Add(this.panelEx2);
            this.tabControlPanel1.DisabledBackColor = Color.Empty;
            this.tabControlPanel1.Dock = DockStyle.Fill;
            this.tabControlPanel1.Location = new Point(0, 0x19);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new Size(0x39f, 0x18e);
            this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(0xf4, 0xf2, 0xe8);
            this.tabControlPanel1.Style.BackColor2.Color = Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(0xac, 0xa8, 0x99);
            this.tabControlPanel1.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItemCondition;
            this.panel1.Controls.Add(this.progressSort);
            this.panel1.Controls.Add(this.dataGridViewSortRange);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x39d, 0x169);
            this.panel1.TabIndex = 5;
            this.contextMenuStripSortRange.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItemAddRange, this.toolStripSeparator1, this.ToolStripMenuItemDelRange, this.ToolStripMenuItemDelAllRange, this.toolStripSeparator2, this.ToolStripMenuItemSaveMode, this.ToolStripMenuItemLoadMode });
            this.contextMenuStripSortRange.Name = "contextMenuStripSortRange";
            this.contextMenuStripSortRange.Size = new Size(0x95, 0x7e);
            this.ToolStripMenuItemAddRange.Name = "ToolStripMenuItemAddRange";
            this.ToolStripMenuItemAddRange.Size = new Size(0x94, 0x16);
            this.ToolStripMenuItemAddRange.Text = "添加分选区间";
            this.ToolStripMenuItemAddRange.Click += new EventHandler(this.ToolStripMenuItemAddRange_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x91, 6);
            this.ToolStripMenuItemDelRange.Name = "ToolStripMenuItemDelRange";
            this.ToolStripMenuItemDelRange.Size = new Size(0x94, 0x16);
            this.ToolStripMenuItemDelRange.Text = "删除选中";
            this.ToolStripMenuItemDelRange.Click += new EventHandler(this.ToolStripMenuItemDelRange_Click);
            this.ToolStripMenuItemDelAllRange.Name = "ToolStripMenuItemDelAllRange";
            this.ToolStripMenuItemDelAllRange.Size = new Size(0x94, 0x16);
            this.ToolStripMenuItemDelAllRange.Text = "删除全部";
            this.ToolStripMenuItemDelAllRange.Click += new EventHandler(this.ToolStripMenuItemDelAllRange_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x91, 6);
            this.ToolStripMenuItemSaveMode.Name = "ToolStripMenuItemSaveMode";
            this.ToolStripMenuItemSaveMode.Size = new Size(0x94, 0x16);
            this.ToolStripMenuItemSaveMode.Text = "保存模板";
            this.ToolStripMenuItemSaveMode.Click += new EventHandler(this.ToolStripMenuItemSaveMode_Click);
            this.ToolStripMenuItemLoadMode.Name = "ToolStripMenuItemLoadMode";
            this.ToolStripMenuItemLoadMode.Size = new Size(0x94, 0x16);
            this.ToolStripMenuItemLoadMode.Text = "加载模板";
            this.ToolStripMenuItemLoadMode.Click += new EventHandler(this.ToolStripMenuItemLoadMode_Click);
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnSort);
            this.panelEx2.Controls.Add(this.devTree);
            this.panelEx2.DisabledBackColor = Color.Empty;
            this.panelEx2.Dock = DockStyle.Bottom;
            this.panelEx2.Location = new Point(1, 0x16a);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(0x39d, 0x23);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 7;
            this.devTree.AccessibleRole = AccessibleRole.Outline;
            this.devTree.AllowDrop = true;
            this.devTree.AllowExternalDrop = false;
            this.devTree.AlternateRowColor = Color.Transparent;
            this.devTree.BackColor = Color.Maroon;
            this.devTree.BackgroundStyle.Class = "TreeBorderKey";
            this.devTree.BackgroundStyle.CornerType = eCornerType.Square;
            this.devTree.CellStyleDefault = this.elementStyle1;
            this.devTree.DragDropEnabled = false;
            this.devTree.DragDropNodeCopyEnabled = false;
            this.devTree.GridLinesColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            this.devTree.ImageList = this.imageListOnline;
            this.devTree.Location = new Point(0x3f, 4);
            this.devTree.Name = "devTree";
            this.devTree.NodesConnector = this.nodeConnector1;
            this.devTree.NodeStyle = this.elementStyle1;
            this.devTree.PathSeparator = ";";
            this.devTree.Size = new Size(0x54, 0x14);
            this.devTree.Styles.Add(this.elementStyle1);
            this.devTree.Styles.Add(this.elementStyle2);
            this.devTree.TabIndex = 2;
            this.devTree.Text = "advTree1";
            this.devTree.TileGroupLineColor = Color.FromArgb(0xff, 0xc0, 0xc0);
            this.devTree.Visible = false;
            this.devTree.AfterCheck += new AdvTreeCellEventHandler(this.devTree_AfterCheck);
            this.devTree.AfterCollapse += new AdvTreeNodeEventHandler(this.devTree_AfterCollapse);
            this.devTree.AfterExpand += new AdvTreeNodeEventHandler(this.devTree_AfterExpand);
            this.elementStyle1.CornerType = eCornerType.Rounded;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = SystemColors.ControlText;
            // no image resources here: 9 blank 16x16 images for the keys below
            for (int i = 0; i < 9; i++) this.imageListOnline.Images.Add(new Bitmap(16, 16));
            this.imageListOnline.TransparentColor = Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "finish");
            this.imageListOnline.Images.SetKeyName(1, "offline");
            this.imageListOnline.Images.SetKeyName(2, "offlineClose");
            this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
            this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            this.imageListOnline.Images.SetKeyName(6, "running");
            this.imageListOnline.Images.SetKeyName(7, "protected");
            this.imageListOnline.Images.SetKeyName(8, "stop");
            this.nodeConnector1.LineColor = SystemColors.ControlText;
            this.elementStyle2.BackColor = Color.FromArgb(0xdd, 230, 0xf7);
            this.elementStyle2.BackColor2 = Color.FromArgb(0x8a, 0xa8, 0xe4);
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = Color.Black;
            this.tabControlSort.BackColor = Color.FromArgb(0xe3, 0xef, 0xff);
            this.tabControlSort.CanReorderTabs = true;
            this.tabControlSort.ColorScheme.TabBackground = SystemColors.Control;
            this.tabControlSort.ColorScheme.TabBackground2 = SystemColors.Control;
            colorBlend.Color = Color.FromArgb(0xd7, 230, 0xf9);
            colorBlend2.Color = Color.FromArgb(0xc7, 220, 0xf8);
            colorBlend2.Position = 0.45f;
            colorBlend3.Color = Color.FromArgb(0xb3, 0xd0, 0xf5);
            colorBlend3.Position = 0.45f;
            colorBlend4.Color = Color.FromArgb(0xd7, 0xe5, 0xf7);
            colorBlend4.Position = 1f;
            this.tabControlSort.ColorScheme.TabItemBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { colorBlend, colorBlend2, colorBlend3, colorBlend4 });
            colorBlend5.Color = Color.FromArgb(0xff, 0xfd, 0xeb);
            colorBlend6.Color = Color.FromArgb(0xff, 0xec, 0xa8);
            colorBlend6.Position = 0.45f;
            colorBlend7.Color = Color.FromArgb(0xff, 0xda, 0x59);
            colorBlend7.Position = 0.45f;
            colorBlend8.Color = Color.FromArgb(0xff, 230, 0x8d);
            colorBlend8.Position = 1f;
            this.tabControlSort.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { colorBlend5, colorBlend6, colorBlend7, colorBlend8 });
            colorBlend9.Color = Color.White;
            colorBlend10.Color = Color.FromArgb(0xfd, 0xfd, 0xfe);
            colorBlend10.Position = 0.45f;
            colorBlend11.Color = Color.FromArgb(0xfd, 0xfd, 0xfe);
            colorBlend11.Position = 0.45f;
            colorBlend12.Color = Color.FromArgb(0xfd, 0xfd, 0xfe);
            colorBlend12.Position = 1f;
            this.tabControlSort.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { colorBlend9, colorBlend10, colorBlend11, colorBlend12 });
            this.tabControlSort.Controls.Add(this.tabControlPanel1);
            this.tabControlSort.Controls.Add(this.tabControlPanel2);
            this.tabControlSort.Dock = DockStyle.Fill;
            this.tabControlSort.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tabControlSort.Location = new Point(0, 0);
            this.tabControlSort.Name = "tabControlSort";
            this.tabControlSort.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold);
            this.tabControlSort.SelectedTabIndex = 0;
            this.tabControlSort.Size = new Size(0x39f, 0x1a7);
            this.tabControlSort.Style = eTabStripStyle.Metro;
            this.tabControlSort.TabIndex = 5;
            this.tabControlSort.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSort.Tabs.Add(this.tabItemCondition);
            this.tabControlSort.Tabs.Add(this.tabItemResult);
            this.tabControlSort.Text = "容量分选";
            // no image resources here: 2 blank 16x16 images for the keys below
            for (int i = 0; i < 2; i++) this.imageListLigth.Images.Add(new Bitmap(16, 16));
            this.imageListLigth.TransparentColor = Color.Transparent;
            this.imageListLigth.Images.SetKeyName(0, "ligth");
            this.imageListLigth.Images.SetKeyName(1, "unligth");
            this.toolTip1.AutoPopDelay = 0xc350;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.UseFading = false;
            this.dataGridViewSortRange.AllowUserToAddRows = false;
            this.dataGridViewSortRange.AllowUserToResizeRows = false;
            this.dataGridViewSortRange.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewSortRange.bIntervalColor = false;
            this.dataGridViewSortRange.bNeedDisableGray = false;
            this.dataGridViewSortRange.BorderStyle = BorderStyle.None;
            this.dataGridViewSortRange.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewSortRange.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.FromArgb(0xe8, 0xe8, 0xe8);
            style.Font = new Font("微软雅黑", 9f);
            style.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSortRange.ColumnHeadersDefaultCellStyle = style;
            this.dataGridViewSortRange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSortRange.Columns.AddRange(new DataGridViewColumn[] { this.colGrade });
            this.dataGridViewSortRange.ContextMenuStrip = this.contextMenuStripSortRange;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("微软雅黑", 9f);
            style2.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style2.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style2.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewSortRange.DefaultCellStyle = style2;
            this.dataGridViewSortRange.Dock = DockStyle.Fill;
            this.dataGridViewSortRange.EnableCellValueChanged = true;
            this.dataGridViewSortRange.EnableHeadersVisualStyles = false;
            this.dataGridViewSortRange.Font = new Font("微软雅黑", 9f);
            this.dataGridViewSortRange.GridColor = Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dataGridViewSortRange.Location = new Point(0, 0);
            this.dataGridViewSortRange.Name = "dataGridViewSortRange";
            this.dataGridViewSortRange.ReDrawHead = false;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("微软雅黑", 9f);
            style3.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style3.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style3.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSortRange.RowHeadersDefaultCellStyle = style3;
            this.dataGridViewSortRange.RowHeadersVisible = false;
            this.dataGridViewSortRange.RowTemplate.Height = 0x17;
            this.dataGridViewSortRange.Size = new Size(0x39d, 0x169);
            this.dataGridViewSortRange.TabIndex = 0;
            this.dataGridViewSortRange.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewSortRange_CellEndEdit);
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colGrade.DefaultCellStyle = style4;
            this.colGrade.HeaderText = "等级";
            this.colGrade.Name = "colGrade";
            this.colGrade.ReadOnly = true;
            this.colGrade.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colGrade.Width = 60;
            this.btnSort.AccessibleRole = AccessibleRole.PushButton;
            this.btnSort.Anchor = AnchorStyles.Bottom;
            this.btnSort.BackColor = SystemColors.Control;
            this.btnSort.Font = new Font("微软雅黑", 9f);
            this.btnSort.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            this.btnSort.Location = new Point(0x1a5, 4);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new Size(0x4b, 0x17);
            this.btnSort.TabIndex = 4;
            this.btnSort.Text = "分选";
            this.btnSort.UseVisualStyleBackColor = false;
            this.btnSort.Click += new EventHandler(this.btnSort_Click);
            this.panelResult.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelResult.BackColor = SystemColors.Control;
            this.panelResult.BorderStyle = BorderStyle.FixedSingle;
            this.panelResult.ContextMenuStrip = this.contextMenuStripSavePicture;
            this.panelResult.Controls.Add(this.lblResult);
            this.panelResult.Controls.Add(this.lblSortResultTitle);
            this.panelResult.Controls.Add(this.panelPieChart);
            this.panelResult.Location = new Point(0x211, 4);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new Size(0x182, 0x134);
            this.panelResult.TabIndex = 0x25;
            this.lblResult.Location = new Point(0x128, 80);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(0x55, 0xd0);
            this.lblResult.TabIndex = 0x24;
            this.lblResult.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSortResultTitle.Font = new Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblSortResultTitle.Location = new Point(3, 8);
            this.lblSortResultTitle.Name = "lblSortResultTitle";
            this.lblSortResultTitle.Size = new Size(0x17a, 0x34);
            this.lblSortResultTitle.TabIndex = 0x23;
            this.lblSortResultTitle.Text = "分选结果";
            this.lblSortResultTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.panelPieChart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelPieChart.BackColor = Color.Transparent;
            this.panelPieChart.Location = new Point(3, 80);
            this.panelPieChart.Name = "panelPieChart";
            this.panelPieChart.Size = new Size(0x11f, 0xd0);
            this.panelPieChart.TabIndex = 0x22;
            this.panelPieChart.ToolTips = null;
            this.panelLight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelLight.AutoScroll = true;
            this.panelLight.BackColor = SystemColors.Control;
            this.panelLight.BorderStyle = BorderStyle.FixedSingle;
            this.panelLight.Controls.Add(this.panelLightDisplay);
            this.panelLight.Location = new Point(4, 4);
            this.panelLight.Name = "panelLight";
            this.panelLight.Size = new Size(0x207, 0x134);
            this.panelLight.TabIndex = 0x24;
            this.panelLight.Click += new EventHandler(this.panelLightDisplay_Click);
            this.panelLight.Resize += new EventHandler(this.panelLight_Resize);
            this.panelLightDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelLightDisplay.BackColor = Color.Transparent;
            this.panelLightDisplay.Location = new Point(0, 2);
            this.panelLightDisplay.Name = "panelLightDisplay";
            this.panelLightDisplay.Size = new Size(0x204, 0x12e);
            this.panelLightDisplay.TabIndex = 0x25;
            this.panelLightDisplay.Click += new EventHandler(this.panelLightDisplay_Click);
            this.panelLightDisplay.Paint += new PaintEventHandler(this.panelLight_Paint);
            this.panelLightDisplay.MouseLeave += new EventHandler(this.panelLight_MouseLeave);
            this.panelLightDisplay.MouseMove += new MouseEventHandler(this.panelLight_MouseMove);
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.AllowUserToResizeRows = false;
            this.dataGridViewResult.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewResult.bIntervalColor = false;
            this.dataGridViewResult.bNeedDisableGray = false;
            this.dataGridViewResult.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewResult.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style5.BackColor = Color.FromArgb(0xe8, 0xe8, 0xe8);
            style5.Font = new Font("微软雅黑", 9f);
            style5.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style5.SelectionBackColor = SystemColors.Highlight;
            style5.SelectionForeColor = SystemColors.HighlightText;
            style5.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResult.ColumnHeadersDefaultCellStyle = style5;
            this.dataGridViewResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResult.Columns.AddRange(new DataGridViewColumn[] { this.colSortResultSelect, this.colResultGrade, this.colBatteryCount, this.colSortResultLigth });
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = SystemColors.Window;
            style6.Font = new Font("微软雅黑", 9f);
            style6.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style6.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style6.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style6.WrapMode = DataGridViewTriState.False;
            this.dataGridViewResult.DefaultCellStyle = style6;
            this.dataGridViewResult.Dock = DockStyle.Fill;
            this.dataGridViewResult.EnableCellValueChanged = true;
            this.dataGridViewResult.EnableHeadersVisualStyles = false;
            this.dataGridViewResult.Font = new Font("微软雅黑", 9f);
            this.dataGridViewResult.GridColor = Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dataGridViewResult.Location = new Point(0, 0);
            this.dataGridViewResult.Name = "dataGridViewResult";
            this.dataGridViewResult.ReDrawHead = false;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = SystemColors.Control;
            style7.Font = new Font("微软雅黑", 9f);
            style7.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style7.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style7.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style7.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResult.RowHeadersDefaultCellStyle = style7;
            this.dataGridViewResult.RowHeadersVisible = false;
            this.dataGridViewResult.RowTemplate.Height = 0x17;
            this.dataGridViewResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResult.Size = new Size(0xd8, 0x4f);
            this.dataGridViewResult.TabIndex = 1;
            this.dataGridViewResult.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewResult_CellValueChanged);
            this.dataGridViewResult.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewResult_CurrentCellDirtyStateChanged);
            this.colSortResultSelect.HeaderText = "选择";
            this.colSortResultSelect.Name = "colSortResultSelect";
            this.colSortResultSelect.Resizable = DataGridViewTriState.True;
            this.colSortResultSelect.Width = 50;
            this.colResultGrade.HeaderText = "等级";
            this.colResultGrade.Name = "colResultGrade";
            this.colResultGrade.ReadOnly = true;
            this.colResultGrade.Resizable = DataGridViewTriState.True;
            this.colResultGrade.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colResultGrade.Width = 50;
            this.colBatteryCount.HeaderText = "电池个数";
            this.colBatteryCount.Name = "colBatteryCount";
            this.colBatteryCount.ReadOnly = true;
            this.colBatteryCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colBatteryCount.Width = 0x41;
            this.colSortResultLigth.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSortResultLigth.HeaderText = "点灯";
            this.colSortResultLigth.Name = "colSortResultLigth";
            this.colSortResultLigth.Resizable = DataGridViewTriState.True;
            this.dataGridViewResultDetail.AllowUserToAddRows = false;
            this.dataGridViewResultDetail.AllowUserToResizeRows = false;
            this.dataGridViewResultDetail.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewResultDetail.bIntervalColor = false;
            this.dataGridViewResultDetail.bNeedDisableGray = false;
            this.dataGridViewResultDetail.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewResultDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = Color.FromArgb(0xe8, 0xe8, 0xe8);
            style8.Font = new Font("微软雅黑", 9f);
            style8.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style8.SelectionBackColor = SystemColors.Highlight;
            style8.SelectionForeColor = SystemColors.HighlightText;
            style8.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResultDetail.ColumnHeadersDefaultCellStyle = style8;
            this.dataGridViewResultDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResultDetail.Columns.AddRange(new DataGridViewColumn[] { this.colIndex, this.colDevChl });
            this.dataGridViewResultDetail.ContextMenuStrip = this.contextMenuStripResultDetail;
            style9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style9.BackColor = SystemColors.Window;
            style9.Font = new Font("微软雅黑", 9f);
            style9.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style9.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style9.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style9.WrapMode = DataGridViewTriState.False;
            this.dataGridViewResultDetail.DefaultCellStyle = style9;
            this.dataGridViewResultDetail.Dock = DockStyle.Fill;
            this.dataGridViewResultDetail.EnableCellValueChanged = true;
            this.dataGridViewResultDetail.EnableHeadersVisualStyles = false;
            this.dataGridViewResultDetail.Font = new Font("微软雅黑", 9f);
            this.dataGridViewResultDetail.GridColor = Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dataGridViewResultDetail.Location = new Point(0, 0);
            this.dataGridViewResultDetail.Name = "dataGridViewResultDetail";
            this.dataGridViewResultDetail.ReadOnly = true;
            this.dataGridViewResultDetail.ReDrawHead = false;
            style10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style10.BackColor = SystemColors.Control;
            style10.Font = new Font("微软雅黑", 9f);
            style10.ForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style10.SelectionBackColor = Color.FromArgb(0xff, 170, 5);
            style10.SelectionForeColor = Color.FromArgb(0x24, 0x2f, 0x44);
            style10.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResultDetail.RowHeadersDefaultCellStyle = style10;
            this.dataGridViewResultDetail.RowHeadersVisible = false;
            this.dataGridViewResultDetail.RowTemplate.Height = 0x17;
            this.dataGridViewResultDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResultDetail.Size = new Size(0x2c1, 0x4f);
            this.dataGridViewResultDetail.TabIndex = 2;
            style11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = style11;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            this.colDevChl.HeaderText = "设备-通道";
            this.colDevChl.Name = "colDevChl";
            this.colDevChl.ReadOnly = true;
            this.colDevChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xe3, 0xef, 0xff);
            base.ClientSize = new Size(0x39f, 0x1a7);
            base.Controls.Add(this.tabControlSort);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ViewSort";
            this.Text = "ViewSort";
            base.Load += new EventHandler(this.ViewSort_Load);
            this.tabControlPanel2.ResumeLayout(false);
            this.contextMenuStripSavePicture.ResumeLayout(false);
            this.splitContainerSortResult.Panel1.ResumeLayout(false);
            this.splitContainerSortResult.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainerSortResult).EndInit();
            this.splitContainerSortResult.ResumeLayout(false);
            this.contextMenuStripResultDetail.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStripSortRange.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)this.devTree).EndInit();
            ((ISupportInitialize)this.tabControlSort).EndInit();
            this.tabControlSort.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewSortRange).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelLight.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewResult).EndInit();
            ((ISupportInitialize)this.dataGridViewResultDetail).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces every fixed text with the current language resource. RefreshUnit then adds the
        /// unit suffixes to the sort-type headers again.
        /// </summary>
        public void RefreshLanguage()
        {
            this.tabItemCondition.Text = Common.Resource.Resource.gradeSetting;
            this.tabItemResult.Text = Common.Resource.Resource.gradeResult;
            this.btnSort.Text = Common.Resource.Resource.grad;
            this.colGrade.HeaderText = Common.Resource.Resource.grade;
            this.lblSortResultTitle.Text = Common.Resource.Resource.gradeResult;
            this.colSortResultSelect.HeaderText = Common.Resource.Resource.select;
            this.colResultGrade.HeaderText = Common.Resource.Resource.grade;
            this.colBatteryCount.HeaderText = Common.Resource.Resource.batteryCount;
            this.colSortResultLigth.HeaderText = Common.Resource.Resource.light;
            this.colIndex.HeaderText = Common.Resource.Resource.index;
            this.colDevChl.HeaderText = Common.Resource.Resource.devChl;
            this.StripMenuItemResultDetailCopy.Text = Common.Resource.Resource.copy;
            this.ToolStripMenuItemAddRange.Text = Common.Resource.Resource.addGradRange;
            this.ToolStripMenuItemDelRange.Text = Common.Resource.Resource.deleteSelect;
            this.ToolStripMenuItemDelAllRange.Text = Common.Resource.Resource.deleteAll;
            this.ToolStripMenuItemSaveMode.Text = Common.Resource.Resource.saveMode;
            this.ToolStripMenuItemLoadMode.Text = Common.Resource.Resource.loadMode;
            this.MenuStripSavePointsForFigure.Text = Common.Resource.Resource.saveCapPieChart;
            this.tabControlSort.Text = Common.Resource.Resource.capSeparation;
            this.Text = Common.Resource.Resource.gradeRangeSetting;
            this.RefreshUnit();
        }
        /// <summary>
        /// A running sort thread is aborted first. Its ThreadAbortException is logged, and its
        /// finally block still calls OnEndSortThread, which checks IsDisposed and IsHandleCreated
        /// before it invokes anything.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((this._thread != null) && this._thread.IsAlive)
            {
                this._thread.Abort();
                this._thread = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes the unit snapshot before RefreshUnit, so the first round trip parses and writes
        /// the grid in the same unit.
        /// </summary>
        private void ViewSort_Load(object sender, EventArgs e)
        {
            try
            {
                this._oldSystemUnit = this._sysConfig.SysUnit.Clone();
                this.RefreshUnit();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Headers are updated first. The grid is then parsed with the previous unit into base
        /// values and rewritten in the current unit, so a range keeps its meaning when the unit
        /// changes. Result selections are cleared, which empties the detail grid through
        /// CellValueChanged. Last, the current unit is saved as the new previous one.
        /// </summary>
        public void RefreshUnit()
        {
            this.InitSortRangeHead();
            this.InitSortResultHead();
            List<SortRangeItem> listSort = this.GetSortRange(this._oldSystemUnit);
            this.SetSortRange(listSort);
            foreach (DataGridViewRow row in this.dataGridViewResult.Rows)
            {
                row.Cells[this.colSortResultSelect.Name].Value = false;
            }
            this._oldSystemUnit = this._sysConfig.SysUnit.Clone();
        }

        /// <summary>
        /// This and the following wrappers forward to the matching handler and log any exception it
        /// throws, so a failing handler does not reach the message loop.
        /// </summary>
        private void dataGridViewSortRange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.OnSortRangeCellEndEdit(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void ToolStripMenuItemAddRange_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnAddRange(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void ToolStripMenuItemDelRange_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnDelRange(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void ToolStripMenuItemDelAllRange_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnDelAllRange(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void ToolStripMenuItemSaveMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnSaveRangeMode(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void ToolStripMenuItemLoadMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBtnLoadRangeMode(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// A sort needs a connected client and the grading permission, either granted to the
        /// logged-in user or confirmed through the password dialog, before OnBtnSort runs.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this._client != null) && this._client.Connected)
                {
                    if ((!this.Allow(UserManager.type.Grading) && !UserLogin.CheckPwd(this._client, this._sysConfig, UserLogin.type.Login, UserManager.type.Grading)))
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.noConnectSvr);
                    return;
                }
                this.OnBtnSort(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// A client that is not a Network.Client is allowed everything. A Network.Client must be
        /// connected with a user logged in, and then the user group's admin flag and permission set
        /// decide.
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            if (!(this._client is Network.Client))
            {
                return true;
            }
            Network.Client id = (Network.Client)this._client;
            if (((id == null) || !id.Connected) || !id.IsUserLogin)
            {
                return false;
            }
            return UserManager.Allow(id.UserGroup.IsAdmin, id.UserGroup.Popedom, t, false);
        }

        private void devTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            try
            {
                this.OnNodeChecked(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void dataGridViewResult_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.OnSortResultChecked(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Commits a checkbox click at once, so CellValueChanged fires on the click, not when the
        /// cell loses focus.
        /// </summary>
        private void dataGridViewResult_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewResult.IsCurrentCellDirty)
                {
                    this.dataGridViewResult.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void StripMenuItemResultDetailCopy_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnMenuResultDetailCopy(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Refreshing after collapse or expand lets the node redraw its own state.
        /// </summary>
        private void devTree_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node != null)
            {
                node.Refresh();
            }
        }

        private void devTree_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            NodeEx node = e.Node as NodeEx;
            if (node != null)
            {
                node.Refresh();
            }
        }

        private void panelLight_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.RefreshLigth(e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void panelLight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                this.OnLightPanelMouseMove(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void panelLight_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.OnLightPanelMouseLeave(sender, e);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// The lamp layout depends on the panel size, so it is recomputed whenever the panel is
        /// resized.
        /// </summary>
        private void panelLight_Resize(object sender, EventArgs e)
        {
            try
            {
                this.ResetLigthLoction();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void panelLightDisplay_Click(object sender, EventArgs e)
        {
            this.panelLight.Focus();
        }

        private void MenuStripSavePointsForFigure_Click(object sender, EventArgs e)
        {
            try
            {
                this.SavePointsForFigure();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("分选-右键菜单--保存分容饼图异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Asks for a file, remembers its folder in BTS.ini under a key separate from the range
        /// files, captures panelResult (title, pie chart and percentage list) and saves the image.
        /// Cancelling the dialog writes nothing.
        /// </summary>
        private void SavePointsForFigure()
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                string s = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SortFigure", "", 0x400);
                if (!string.IsNullOrWhiteSpace(s) && Directory.Exists(s))
                {
                    dialog.InitialDirectory = s;
                }
                dialog.Filter = "jpeg|*.jpg|bmp|*.bmp|gif|*.gif";
                dialog.RestoreDirectory = true;
                string strFileName = "";
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SortFigure", Path.GetDirectoryName(dialog.FileName));
                    strFileName = dialog.FileName;
                }
                else
                {
                    return;
                }
                Bitmap memoryImage = null;
                this.CaptureScreen(this.panelResult, out memoryImage);
                if (memoryImage != null)
                {
                    memoryImage.Save(strFileName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("分选-保存分容饼图异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// The bitmap has the size of the whole control, while the copy covers the client rectangle
        /// from the control's window. With panelResult's single border, the strip outside the
        /// client area keeps the bitmap's initial contents. 0xcc0020 is the GDI source-copy raster
        /// operation. Failures are logged, and memoryImage may then be null.
        /// </summary>
        private void CaptureScreen(Control control, out Bitmap memoryImage)
        {
            memoryImage = null;
            try
            {
                Graphics graphics = control.CreateGraphics();
                Size size = control.Size;
                memoryImage = new Bitmap(size.Width, size.Height, graphics);
                Graphics g = Graphics.FromImage(memoryImage);
                IntPtr hdc = graphics.GetHdc();
                IntPtr hdcDest = g.GetHdc();
                BitBlt(hdcDest, 0, 0, control.ClientRectangle.Width, control.ClientRectangle.Height, hdc, 0, 0, 0xcc0020);
                graphics.ReleaseHdc(hdc);
                g.ReleaseHdc(hdcDest);
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("截取控件图片异常:{0}", exception.ToString()));
            }
        }

        /// <summary>
        /// Used for connection checks, permissions and flush requests. Lamp commands use the client
        /// saved when the sort started.
        /// </summary>
        public Network.IClient Client
        {
            get
            {
                return this._client;
            }
            set
            {
                this._client = value;
            }
        }

        /// <summary>
        /// Signatures for Invoke calls from the worker thread: one carries a progress percent, the
        /// other the finished result list.
        /// </summary>
        private delegate void ProgressDelegate(int iProgress);

        private delegate void UpdateListDelegate(object obj);
    }
}
