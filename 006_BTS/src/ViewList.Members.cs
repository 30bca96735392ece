/*
 * Shows the channels of the chosen node in a DataGridView, with one column object per ListParam
 * type. A header context menu hides or shows columns, and column drags are saved as the new order.
 * Refresh swaps in a new list of ListChlItem rows and reuses items for channels already listed, so
 * looked-up test info survives. A background thread started on Load fills in missing barcode,
 * serial, creator, start time, test name and step file name from the server database, then asks
 * the UI thread to repaint. A 500 ms timer steps the running icon and repaints the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Network;

namespace BTS
{
    /// <summary>
    /// 列表视图: MainFrame 切到"列表"时显示当前节点的通道，一行一个通道(虚拟模式)
    /// </summary>
    public partial class ViewList : Form
    {
        #region 变量
        private IContainer components;
        private DataGridViewNF dataGridView;
        private ContextMenuStrip contextMenuStripBarcode;
        private ToolStripMenuItem MenuExportBarcode;
        private ToolStripMenuItem menuBarcodeCopy;
        private ContextMenuStrip contextMenuStripScanBarcode;
        private ToolStripMenuItem MenuScanDelBarcode;
        private ToolStripMenuItem MenuScanClearBarcode;
        private ToolStripMenuItem MenuScanAutoBarcode;
        private ToolStripMenuItem MenuScanImportBarcode;
        private ToolStripMenuItem MenuScanExportBarcode;
        private ToolStripMenuItem menuScanBarcodeCopy;
        private ToolStripMenuItem menuScanBarcodePaste;
        private ImageList _imageList;

        /// <summary>通道的右键菜单(InitRightMenu 按配置生成)</summary>
        private ContextMenuStrip _contextMenuStripChlView;
        /// <summary>列头的右键菜单: 勾选显示的列</summary>
        private ContextMenuStrip _menuHead = new ContextMenuStrip();

        private SysConfigParam _sysConfig;
        private IClient _currentClient;
        private NodeEx _currNode;
        private DownLoad.DownLoadWnd _downLoadWnd;

        /// <summary>每种列一个列对象</summary>
        private Dictionary<ListParam.type, ListParamCol> _dicListCol = new Dictionary<ListParam.type, ListParamCol>();
        /// <summary>列的显示顺序</summary>
        private List<ListParam.type> _listParamOrder = new List<ListParam.type>(ListParam.DefaultOrder);

        /// <summary>排序的列和方向(双击列头)</summary>
        private int _currSortIndex = -1;
        private ListSortDirection _currSort = ListSortDirection.Descending;

        /// <summary>运行图标的动画帧(Chg0..3/DChg0..3)</summary>
        private int _runningImageIndex;
        /// <summary>
        /// Created with the components container in the constructor and started only on Load.
        /// </summary>
        private System.Windows.Forms.Timer _timerImage;
        /// <summary>从服务器数据库补查测试信息(条码、电池名、制作者...)的线程</summary>
        private Thread _threadQuery;
        /// <summary>
        /// Attempt limit per field and per test; see the post-increment tests in QueryThread.
        /// </summary>
        private const int MaxQueryCount = 3;
        #endregion

        #region 事件
        /// <summary>列表改了要保存的配置</summary>
        public event EventHandler OnSaveConfig;
        /// <summary>通道的单位设置改了</summary>
        public event EventHandler OnUnitSet;
        #endregion

        public ViewList()
        {
            InitializeComponent();
            // Must exist before Refresh or QueryThread reads it.
            _listChl = new List<ListChlItem>();
            // _sysConfig is still null here, so columns get the not-set start mode labels until
            // Load relabels them.
            InitColumns();
            _timerImage = new System.Windows.Forms.Timer(components);
            // Four frames at 500 ms each give a full icon cycle every 2 seconds.
            _timerImage.Interval = 500;
            _timerImage.Tick += TimerImage_Tick;
        }

        #region 属性
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public DownLoad.DownLoadWnd DownloadWnd
        {
            get { return _downLoadWnd; }
            set { _downLoadWnd = value; }
        }
        #endregion

        #region 列
        /// <summary>
        /// 每种列建一个列对象，列名和列头为 ListParam.Text(条码菜单按列名取单元格)
        /// </summary>
        private void InitColumns()
        {
            // All three are cleared so that a rebuild adds no duplicate columns or menu items.
            dataGridView.Columns.Clear();
            _dicListCol.Clear();
            _menuHead.Items.Clear();
            SystemSet.StartMode mode = _sysConfig != null ? _sysConfig.sysSet.StartModee : SystemSet.StartMode.NOT_SET_START_MODE;
            foreach (ListParam.type t in _listParamOrder)
            {
                ListParamCol col = new ListParamCol();
                col.ColType = t;
                col.Name = ListParam.Text(t, mode);
                col.HeaderText = col.Name;
                // The grid's own header-click sorting is turned off.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                // 只有扫码条码可以编辑
                col.ReadOnly = t != ListParam.type.RFID_CODE;
                if (t == ListParam.type.STATE)
                {
                    col.MinimumWidth = 24;
                }
                // MES 绑定信息只在相应客户的模式下有值: 默认不显示，可在列头菜单中勾选
                col.Visible = !t.ToString().StartsWith("Mes") && t != ListParam.type.QuavilorMesBindInfo;
                dataGridView.Columns.Add(col);
                _dicListCol[t] = col;

                // Each column gets a menu item whose check mirrors its visibility; toggling it
                // goes to MenuHead_CheckedChanged.
                ListParamMunuItem menu = new ListParamMunuItem();
                menu.Typee = t;
                menu.Text = col.HeaderText;
                menu.Checked = col.Visible;
                menu.CheckOnClick = true;
                menu.CheckedChanged += MenuHead_CheckedChanged;
                _menuHead.Items.Add(menu);
            }
        }

        /// <summary>
        /// 列头菜单: 显示或隐藏一列，序号列和通道列不能隐藏
        /// </summary>
        private void MenuHead_CheckedChanged(object sender, EventArgs e)
        {
            ListParamMunuItem menu = sender as ListParamMunuItem;
            if (menu == null || !_dicListCol.ContainsKey(menu.Typee))
            {
                return;
            }
            if (menu.Typee == ListParam.type.INDEX || menu.Typee == ListParam.type.CHL_ID)
            {
                // Re-checking from inside the handler raises CheckedChanged once more. That nested
                // call finds Checked already true, so it sets nothing new and stops.
                menu.Checked = true;
                return;
            }
            // Visibility changes are redrawn at once and persisted through SaveConfig.
            _dicListCol[menu.Typee].Visible = menu.Checked;
            dataGridView.Invalidate();
            SaveConfig();
        }

        /// <summary>
        /// 拖动列后按新的显示顺序记下列顺序(状态图标的位置按它算)
        /// </summary>
        private void dataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The order is rebuilt from every column's DisplayIndex, hidden ones included, so
                // it holds each type in _dicListCol once.
                _listParamOrder = _dicListCol.Values.OrderBy(c => c.DisplayIndex).Select(c => c.ColType).ToList();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        private void ViewList_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a config the headers keep the not-set labels and no channel context menu
                // is built.
                if (_sysConfig != null)
                {
                    // 列头按启动模式的文字
                    foreach (ListParamCol col in _dicListCol.Values)
                    {
                        col.HeaderText = ListParam.Text(col.ColType, _sysConfig.sysSet.StartModee);
                        // Name follows the header here just as in InitColumns.
                        col.Name = col.HeaderText;
                    }
                    InitRightMenu();
                }
                _timerImage.Start();
                _threadQuery = new Thread(QueryThread);
                // As a background thread it does not keep the process alive. It ends itself when
                // the form is disposed.
                _threadQuery.IsBackground = true;
                _threadQuery.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void TimerImage_Tick(object sender, EventArgs e)
        {
            // 状态图标换帧; 电压、电流、时间等随实时数据变(同卡片视图的定时重绘)
            _runningImageIndex = (_runningImageIndex + 1) % 4;
            // The whole grid is redrawn, so each visible row's values are read again.
            dataGridView.Invalidate();
        }

        /// <summary>
        /// 显示节点的通道。同一通道保留已查到的测试信息(换了测试的由查询线程重新查)
        /// </summary>
        public void Refresh(List<Channel> listChl, IClient client, NodeEx node)
        {
            try
            {
                _currentClient = client;
                _currNode = node;
                // A new list is built and swapped in with one assignment. QueryThread works on its
                // own snapshot of _listChl and never sees this list half filled.
                List<ListChlItem> newList = new List<ListChlItem>();
                if (listChl != null)
                {
                    foreach (Channel chl in listChl)
                    {
                        // An existing item for the same channel keeps its looked-up info; only its
                        // Channel reference is replaced with the new object.
                        ListChlItem item = LookForChl(chl.SvrIP, chl);
                        if (item == null)
                        {
                            item = new ListChlItem(chl);
                        }
                        item.Chl = chl;
                        newList.Add(item);
                    }
                }
                _listChl = newList;
                // Null input gives 0 rows; RowCount is set only when it changes.
                if (dataGridView.RowCount != _listChl.Count)
                {
                    dataGridView.RowCount = _listChl.Count;
                }
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 单位设置改了: 重画
        /// </summary>
        public void RefreshUnit()
        {
            dataGridView.Invalidate();
        }

        /// <summary>
        /// 列表中的通道(同一服务器、设备类型、设备、单元、通道)
        /// </summary>
        private ListChlItem LookForChl(string svrIP, Channel chl)
        {
            if (chl == null)
            {
                return null;
            }
            // Returns the first item matching all five keys, or null.
            return _listChl.FirstOrDefault(t => t.Chl.SvrIP == svrIP && t.Chl.DevType == chl.DevType
                && t.Chl.DevID == chl.DevID && t.Chl.UnitID == chl.UnitID && t.Chl.ChlID == chl.ChlID);
        }

        /// <summary>
        /// 条码重置后清掉列表里该通道的条码，下次再从服务器查
        /// </summary>
        public void ReasetBarcode(string svrIP, DevType.type devType, ushort devID, byte unitID, int chlID)
        {
            // Uses the same five keys as LookForChl and does nothing if the channel is not listed.
            ListChlItem item = _listChl.FirstOrDefault(t => t.Chl.SvrIP == svrIP && t.Chl.DevType == devType
                && t.Chl.DevID == devID && t.Chl.UnitID == unitID && t.Chl.ChlID == chlID);
            if (item != null)
            {
                item.Barcode = string.Empty;
                item.HaveBarcode = false;
                dataGridView.Invalidate();
            }
        }

        /// <summary>
        /// 从服务器数据库补查正在测试的通道的测试信息；每项最多查 MaxQueryCount 次
        /// </summary>
        private void QueryThread()
        {
            // Sleeps first on each pass, and does no queries while the view is hidden.
            while (!IsDisposed)
            {
                try
                {
                    Thread.Sleep(1000);
                    if (!Visible)
                    {
                        continue;
                    }
                    bool changed = false;
                    // Takes a snapshot of the reference, so a list swapped in by Refresh is only
                    // picked up on the next pass.
                    List<ListChlItem> listChl = _listChl;
                    for (int i = 0; i < listChl.Count; i++)
                    {
                        ListChlItem item = listChl[i];
                        Channel chl = item.Chl;
                        // Channels that are missing or belong to 9S device types are skipped.
                        if (chl == null || DevType.Is9S(chl.DevType))
                        {
                            continue;
                        }
                        // 测试ID: 实时数据带的(启动后 TestID 归零); Plus 的实时数据不带, 运行中的通道取它当前的测试
                        uint testID = chl.RtTestID != 0 ? chl.RtTestID : chl.IsRunning ? Common.MySql.GetCurrTestID(chl) : item.TestID;
                        if (testID == 0)
                        {
                            continue;
                        }
                        if (item.TestID != testID)
                        {
                            // 换了测试: 重新查
                            item = listChl[i] = new ListChlItem(chl);
                            item.TestID = testID;
                            changed = true;
                        }
                        string v;
                        // Have* 置 true 时查询次数归零，所以查到才置
                        if (!item.HaveBarcode && item.QueryBarcodeCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetBarcode(chl, testID)))
                        {
                            item.Barcode = v;
                            item.HaveBarcode = changed = true;
                        }
                        if (!item.HaveSn && item.QuerySnCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetSn(chl, testID)))
                        {
                            item.SN = v;
                            item.HaveSn = changed = true;
                        }
                        if (!item.HaveCreator && item.QueryCreatorCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetCreator(chl, testID)))
                        {
                            item.Creator = v;
                            item.HaveCreator = changed = true;
                        }
                        if (!item.HaveStartTime && item.QueryStartTimeCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetStartTime(chl, testID)))
                        {
                            item.StartTime = v;
                            item.HaveStartTime = changed = true;
                        }
                        if (!item.HaveTestName && item.QueryTestNameCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetRemark(chl, testID)))
                        {
                            item.TestName = v;
                            item.HaveTestName = changed = true;
                        }
                        if (!item.HaveStepName && item.QueryStepNameCount++ < MaxQueryCount && !string.IsNullOrEmpty(v = Common.MySql.GetStepFileName(chl, testID)))
                        {
                            item.StepName = v;
                            item.HaveStepName = changed = true;
                        }
                    }
                    // BeginInvoke needs a window handle, and the repaint must run on the UI
                    // thread.
                    if (changed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(() => dataGridView.Invalidate()));
                    }
                }
                catch (ObjectDisposedException)
                {
                    // The form was disposed during the pass, so the thread ends.
                    return;
                }
                catch (Exception ex)
                {
                    // Other errors are logged and the loop carries on.
                    LogFile.LogErr(ex.ToString());
                }
            }
        }
    }
}
