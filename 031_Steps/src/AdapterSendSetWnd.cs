using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;
using CommonCtrl.NwCtrlEx;
using Newtonsoft.Json;

namespace Steps
{
    public partial class AdapterSendSetWnd : Form
    {
        #region 字段
        /// <summary>
        /// When false, both context menus refuse to open and the select, cancel, select-all and
        /// invert commands return without changing anything.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Shared configuration object: its PLC communication list is overwritten per converter
        /// while sending, and it is temporarily swapped and restored while comparing JSON.
        /// </summary>
        private AdapterInfo _allPlc = new AdapterInfo();
        /// <summary>
        /// Keyed by server IP. Init reads it on Load, and its enumeration order decides the order
        /// of rows after an Add.
        /// </summary>
        private Dictionary<string,Network.Client> _dicClient = new Dictionary<string, Network.Client>(); 
        /// <summary>
        /// Defaults merged into every converter's PLC list. They are also the reference for
        /// highlighting changed cells, and their count sizes the PLC panel.
        /// </summary>
        private List<Common.AdapterPlcComm> _listDefaultPlcComm = new List<Common.AdapterPlcComm>();  
        private Thread _threadSendCmd;
        /// <summary>
        /// Set on the worker thread and cleared inside the worker's final Invoke; while it is true,
        /// both FormClosing and the Cancel button refuse to close the window.
        /// </summary>
        private bool _bSending;
        /// <summary>
        /// Index i of this list is also index i of _listUsedDev and of each Add submenu, whose item
        /// names carry that index.
        /// </summary>
        private List<AdapterDevItem> _listNormalDev = new List<AdapterDevItem>();//服务器列表所有的普通设备
        /// <summary>
        /// True while the device at the same index of _listNormalDev is used as a converter row or
        /// bound to one; the Add submenus disable such entries.
        /// </summary>
        private List<bool> _listUsedDev = new List<bool>();//服务器列表所有的普通设备是否被转换器连接
        /// <summary>
        /// Drives the bound-device and PLC grids; when it is null both grids show nothing and the
        /// handlers that read it return early.
        /// </summary>
        private AdapterDeployItemView _currConvert;//当前选中的转换器
        /// <summary>
        /// Backing store of the virtual converter grid: grid row i always shows _listItem[i], so
        /// removals and reorders must keep both in step.
        /// </summary>
        private List<AdapterDeployItemView> _listItem = new List<AdapterDeployItemView>();//表格显示的转换器列表
        /// <summary>
        /// Rebuilt from the checked rows by GetAdapterEnvironment each time OK is pressed.
        /// </summary>
        private Common.AdapterDeploy _deploy = new Common.AdapterDeploy();
        private Color _changeColor = Color.FromArgb(255,215,0);//调用说明书修改的背景颜色
        #endregion

        #region 属性
        /// <summary>
        ///  读写模式
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// PLC配置参数（包含轮训） 里边的PLC数量必须是8个，默认的配置参数
        /// </summary>
        public AdapterInfo AllPlc
        {
            get { return _allPlc; }
            set { _allPlc = value; }
        }

        /// <summary>
        /// 所有中位机设备集合
        /// </summary>
        public Dictionary<string, Network.Client> DicClient
        {
            // Init reads this dictionary once on Load, so it must be assigned before the form is
            // shown; later assignments do not rebuild any list.
            get { return _dicClient; }
            set { _dicClient = value; }
        }

        /// <summary>
        /// 模块内置的默认的PLC驱动的端口号和IP限制等配置参数
        /// </summary>
        public List<AdapterPlcComm> ListDefaultPlcComm
        {
            // Read on Load as the base of every converter's PLC list, and later to highlight cells
            // that differ from it and to size the PLC panel.
            get { return _listDefaultPlcComm; }
            set { _listDefaultPlcComm = value; }
        }

        #endregion

        public AdapterSendSetWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            // Runs after InitializeComponent because it writes into controls that call creates;
            // every designer text it touches is replaced by a resource string.
            RefreshLanguage();
        }

        /// <summary>
        /// The lists are built on Load rather than in the constructor, so properties assigned
        /// between construction and showing the form are taken into account.
        /// </summary>
        private void AdapterSendSetWnd_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void AdapterSendSetWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // While the worker is sending, the close is cancelled; the worker's final step
                // clears the flag before calling Close, so that close is not blocked here.
                if (_bSending)
                {
                    MessageBox.Show(Resource.SendingSetDoNotClose, Resource.error, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void AdapterSendSetWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs only after a close was allowed. A worker still alive at that point is
                // aborted; the worker catches ThreadAbortException and logs it.
                if (_threadSendCmd != null && _threadSendCmd.IsAlive)
                {
                    _threadSendCmd.Abort();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 更新控件的显示语言
        /// </summary>
        public void RefreshLanguage()
        {
            //标题
            Text = Resource.sentSetting;
            // Only the texts listed here are localized; colPlc, colIP, colDevIndex and the filler
            // columns keep the header text set in the designer.
            lblTip.Text = Resource.SendExtDevConverterConfigFileRestartDevTip;

            //转换器列表
            lblConvert.Text = Resource.Converter;

            //转换设备列表列名
            colConvertCheck.HeaderText = Resource.select;
            colConvertSvr.HeaderText = Resource.svrIP;
            colConvertZwj.HeaderText = Resource.device;

            //转换器列表右键菜单
            ConvertMenuItemAdd.Text = Resource.add;
            ConvertMenuItemDelete.Text = Resource.delete;
            ConvertMenuItemClear.Text = Resource.Clear;
            ConvertMenuItemSelect.Text = Resource.select;
            ConvertMenuItemCancel.Text = Resource.cancel;
            ConvertMenuItemSelectAll.Text = Resource.selectAll;
            ConvertMenuItemInvertSelect.Text = Resource.InverseSelection;

            //右下角通讯参数
            lblPlcComm.Text = Resource.PlcCommParam;
            colPort.HeaderText = Resource.Port;
            colDevAdd.HeaderText = Resource.ExtDevAddr;

            //左侧连接接设备列表
            lblDev.Text = Resource.ConnectingConverterDev;
            colSvrIp.HeaderText = Resource.svrIP;
            colDev.HeaderText = Resource.device;

            //右侧连接设备列表右键菜单
            DevMenuItemAdd.Text = Resource.add;
            DevMenuItemDelete.Text = Resource.delete;
            DevMenuItemClear.Text = Resource.Clear;

            //按钮统一显示
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        #region 数据初始化
        /// <summary>
        /// 初始化设备列表下面的转换器设备列表，同时初始化设备列表的数据
        /// </summary>
        private void Init()
        {
            try
            {
                // Both lists are replaced; _listUsedDev is appended to in step with _listNormalDev
                // below, one false flag per normal device.
                _listNormalDev = new List<AdapterDevItem>();//服务器列表所有的普通设备
                _listItem = new List<AdapterDeployItemView>();//表格显示的转换器设备列表
                //获取服务器列表里包含的所有普通设备
                foreach (KeyValuePair<string, Network.Client> item in _dicClient)
                {
                    List<Device> devList = item.Value.LookForAllDev(DevType.type.IO_CZ);
                    foreach (Device devItem in devList)
                    {
                        // A device is skipped if it is offline, its server disallows adapters, or
                        // its own adapter function is off; skipped devices appear in none of the
                        // lists.
                        if (devItem.IsOnline == false || item.Value.AllowAdapter == false || devItem.EnableAdapterFun == false) //离线 没有权限
                        {
                            continue;
                        }
                        //转换器
                        if (devItem.AdapterType == DevType.AdapterTypes.StandardConverter)
                        {
                            // Converters are identified by server IP plus DevUid, so a second
                            // report of the same converter adds no row.
                            if (_listItem.FindIndex(p => p.SvrIP.Equals(item.Key) && p.DevUid == devItem.DevUid) != -1)
                            {
                                continue;
                            }
                            AdapterDeployItem convert = new AdapterDeployItem();
                            convert.SvrIP = item.Key;
                            convert.DevUid = devItem.DevUid;
                            convert.AdapterType = devItem.AdapterType;

                            //设置通讯参数(根据数据库中查询到的设备的特有PLC参数和初始的设备上的默认设置为最终的通讯参数)
                            List<AdapterPlcComm> dbPlcList = Common.MySql.GetZwjListAdapterPlcComm(devItem.SvrIP,
                                (byte) devItem.DevType, (int) devItem.DevID);
                            // SetInitPlcComm combines the module defaults with the per-device
                            // parameters read from the database; the result is what the PLC grid
                            // shows and edits.
                            convert.SetInitPlcComm(ListDefaultPlcComm, dbPlcList);

                            _listItem.Add(new AdapterDeployItemView(false, convert));
                        }
                        else if (devItem.AdapterType == DevType.AdapterTypes.StandardConverter_ZICM) //通用转换器
                        {
                            //获取该设备所在中位机
                            Common.Device convertDev = Network.Client.LookForAdapterZwj(_dicClient, devItem.AdapterZwjIp);
                            // A generic-converter device is not a row of its own. It is attached
                            // to the converter found at its AdapterZwjIp, and if no such converter
                            // exists it is logged and left out.
                            if (convertDev == null)
                            {
                                LogFile.LogErr(string.Format("设备{0}-{1}连接的通用转换器所在中位机IP{2}，在服务器列表中未找到!",
                                    devItem.SvrIP, devItem.DevID, devItem.AdapterZwjIp));
                                continue;
                            }
                            int convertIndex = _listItem.FindIndex(p => p.SvrIP.Equals(convertDev.SvrIP) && p.DevUid == convertDev.DevUid);
                            // If the host converter is not yet a row, it is created with this
                            // device as its first bound entry; otherwise the device is appended
                            // unless the same server, type and ID are already bound.
                            if (convertIndex == -1)
                            {
                                AdapterDeployItem convert = new AdapterDeployItem();
                                convert.SvrIP = convertDev.SvrIP;
                                convert.DevUid = convertDev.DevUid;
                                convert.AdapterType = convertDev.AdapterType;
                                //设置通讯参数(根据数据库中查询到的设备的特有PLC参数和初始的设备上的默认设置为最终的通讯参数)
                                List<AdapterPlcComm> dbPlcList = Common.MySql.GetZwjListAdapterPlcComm(convertDev.SvrIP,
                                    (byte)convertDev.DevType, (int)convertDev.DevID);
                                convert.SetInitPlcComm(ListDefaultPlcComm, dbPlcList);

                                convert.ListBindDev = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>();
                                convert.ListBindDev.Add(new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(devItem.SvrIP,
                                    devItem.DevType, devItem.DevID, devItem.AdapterType));

                                _listItem.Add(new AdapterDeployItemView(false, convert));
                            }
                            else
                            {
                                if (
                                    _listItem[convertIndex].ListBindDev.FindIndex(
                                        p =>
                                            p.Item1.Equals(devItem.SvrIP) && p.Item2 == devItem.DevType &&
                                            p.Item3 == devItem.DevID) == -1)
                                {
                                    _listItem[convertIndex].ListBindDev.Add(new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(
                                        devItem.SvrIP,
                                        devItem.DevType, devItem.DevID, devItem.AdapterType));
                                }
                            }
                        }
                        else
                        {
                            // Every other adapter type becomes a normal device offered in the Add
                            // submenus, starting as unused.
                            _listNormalDev.Add(new AdapterDevItem(item.Key, devItem.DevType, devItem.DevID, devItem.AdapterType));
                            _listUsedDev.Add(false);
                        }
                    }
                }
                // Each grid is set to 0 rows first so virtual mode drops cached rows; the new
                // counts that follow make it request every value again.
                dataGridViewPlcComm.RowCount = 0;
                dataGridViewConvertDev.RowCount = 0;
                dataGridViewDev.RowCount = 0;
                dataGridViewConvertDev.RowCount = _listItem.Count;
                if (_listItem.Count > 0)
                {
                    // The first converter becomes current so the two detail grids open filled;
                    // with no converters they stay empty and _currConvert stays null.
                    dataGridViewConvertDev.CurrentCell = dataGridViewConvertDev.Rows[0].Cells[0];
                    _currConvert = _listItem[0];
                    dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                    dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
                }
                // The submenus are built from _listNormalDev, so they must follow the loop; the
                // layout calls come last because the PLC panel height depends on the default PLC
                // count.
                InitConvertMenuItemAdd();
                InitDevMenuItemAdd();
                SetPlcCommPanelHeight();
                ResetButtonLocation();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化转换器添加菜单
        /// </summary>
        private void InitConvertMenuItemAdd()
        {
            try
            {
                DevMenuItemAdd.DropDownItems.Clear();
                int count = _listNormalDev.Count;
                for (int i = 0; i < count; i++)
                {
                    AdapterDevItem item = _listNormalDev[i];

                    ToolStripMenuItem devMenuItem = new ToolStripMenuItem();
                    // The name carries the index into _listNormalDev after the dash, for example
                    // ConvertMenuDev-3 for index 3; ConvertMenuItemAddSub_Click parses it back, so
                    // the name format and the list order must stay as built.
                    devMenuItem.Name = string.Format("ConvertMenuDev-{0}", i);
                    devMenuItem.Text = string.Format("{0}-{1}", item.SvrIP, item.DevID);
                    devMenuItem.Click += ConvertMenuItemAddSub_Click;
                    ConvertMenuItemAdd.DropDownItems.Add(devMenuItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化设备添加菜单
        /// </summary>
        private void InitDevMenuItemAdd()
        {
            try
            {
                DevMenuItemAdd.DropDownItems.Clear();
                int count = _listNormalDev.Count;
                for (int i = 0; i < count; i++)
                {
                    AdapterDevItem item = _listNormalDev[i];

                    ToolStripMenuItem devMenuItem = new ToolStripMenuItem();
                    // Same scheme as the converter submenu: DevMenuDev-i, where i is the index
                    // into _listNormalDev and _listUsedDev, parsed back by
                    // DevMenuItemAddSub_Click.
                    devMenuItem.Name = string.Format("DevMenuDev-{0}", i);
                    devMenuItem.Text = string.Format("{0}-{1}", item.SvrIP, item.DevID);
                    devMenuItem.Click += DevMenuItemAddSub_Click;
                    DevMenuItemAdd.DropDownItems.Add(devMenuItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 转换器添加二级菜单 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem devMenu = sender as ToolStripMenuItem;
                if (devMenu == null)
                {
                    return;
                }
                // Splitting ConvertMenuDev-3 on the dash gives two parts, ConvertMenuDev and 3, so
                // tag[1] holds the list index.
                string[] tag = devMenu.Name.Split(new string[] {"-" }, StringSplitOptions.RemoveEmptyEntries);
                if (tag == null || tag.Count() <= 0)
                {
                    return;
                }
                int subIndex;
                // If the text does not parse, int.TryParse leaves subIndex at 0.
                int.TryParse(tag[1], out subIndex);

                AdapterDevItem addItem = _listNormalDev[subIndex];

                // The chosen normal device becomes a converter row that keeps the device's own
                // AdapterType; Delete and Clear later remove only rows whose type is Normal.
                AdapterDeployItem convert = new AdapterDeployItem();
                convert.SvrIP = addItem.SvrIP;
                convert.DevUid = addItem.DevUid;
                convert.AdapterType = addItem.AdapterType;

                //设置通讯参数(根据数据库中查询到的设备的特有PLC参数和初始的设备上的默认设置为最终的通讯参数)
                List<AdapterPlcComm> dbPlcList = Common.MySql.GetZwjListAdapterPlcComm(addItem.SvrIP,
                    (byte)addItem.DevTypee, (int)addItem.DevID);
                convert.SetInitPlcComm(ListDefaultPlcComm, dbPlcList);

                _listItem.Add(new AdapterDeployItemView(true, convert));
                // Marks the device as used so both Add submenus disable it the next time they
                // open.
                _listUsedDev[subIndex] = true;
                //排序 根据服务器列表
                List<AdapterDeployItemView> listTemp = new List<AdapterDeployItemView>();
                foreach (KeyValuePair<string, Network.Client> svrItem in _dicClient)
                {
                    List<AdapterDeployItemView> listDevTemp =
                        _listItem.FindAll(p => p.SvrIP.Equals(svrItem.Key)).OrderBy(p => p.DevUid).ToList();
                    if (listDevTemp != null && listDevTemp.Count > 0)
                    {
                        listTemp.AddRange(listDevTemp);
                    }
                }
                _listItem.Clear();
                _listItem.AddRange(listTemp);

                // The converter that was current keeps its selection at its new index after
                // sorting; with none current, row 0 is selected.
                int selectIndex = 0;
                if (_currConvert != null)
                {
                    if (_listItem.Contains(_currConvert))
                    {
                        selectIndex = _listItem.IndexOf(_currConvert);
                    }
                }

                dataGridViewConvertDev.RowCount = _listItem.Count;
                dataGridViewConvertDev.CurrentCell = dataGridViewConvertDev.Rows[selectIndex].Cells[0];
                // Reference comparison: the detail grids are reloaded only when the current
                // converter really changed, for example when none was current before this add.
                if ((object)_currConvert != _listItem[selectIndex])
                {
                    _currConvert = _listItem[selectIndex];
                    dataGridViewPlcComm.RowCount = 0;
                    dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
                    dataGridViewDev.RowCount = 0;
                    dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设备添加二级菜单 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                // Bound devices belong to the current converter, so nothing is added while no
                // converter is selected.
                if (_currConvert == null)
                {
                    return;
                }
                ToolStripMenuItem devMenu = sender as ToolStripMenuItem;
                if (devMenu == null)
                {
                    return;
                }
                string[] tag = devMenu.Name.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                if (tag == null || tag.Count() <= 0)
                {
                    return;
                }
                int subIndex;
                int.TryParse(tag[1], out subIndex);

                AdapterDevItem addItem = _listNormalDev[subIndex];
                // A device already bound with the same server, type and ID is not added twice.
                if (_currConvert.ListBindDev.FindIndex(p => p.Item1.Equals(addItem.SvrIP) && p.Item2 == addItem.DevTypee && p.Item3 == addItem.DevID) != -1)
                {
                    return;
                }

                _currConvert.ListBindDev.Add(new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(addItem.SvrIP, addItem.DevTypee,
                    addItem.DevID, addItem.AdapterType));
                _listUsedDev[subIndex] = true;
                //排序 根据服务器列表
                List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listTemp =
                    new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>();
                // Bound devices are regrouped by server in _dicClient order and sorted within each
                // server by the uid that ValueValidate.MakeDevUid builds from type and ID.
                foreach (KeyValuePair<string, Network.Client> svrItem in _dicClient)
                {
                    List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listDevTemp =
                        _currConvert.ListBindDev.FindAll(p => p.Item1.Equals(svrItem.Key)).OrderBy(p => ValueValidate.MakeDevUid((byte)p.Item2, p.Item3)).ToList();
                    if (listDevTemp != null && listDevTemp.Count > 0)
                    {
                        listTemp.AddRange(listDevTemp);
                    }
                }
                _currConvert.ListBindDev.Clear();
                _currConvert.ListBindDev.AddRange(listTemp);

                // The previous row index, not the previous device, is restored; after sorting the
                // same index may show a different device.
                int selectIndex = 0;
                if (dataGridViewDev.CurrentCell != null)
                {
                    selectIndex = dataGridViewDev.CurrentCell.RowIndex;
                }
                dataGridViewDev.RowCount = 0;
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                if (dataGridViewDev.RowCount > selectIndex)
                {
                    dataGridViewDev.CurrentCell = dataGridViewDev.Rows[selectIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ShowProgress()
        {
            // The ring sits over the centre of the body, placed there by ResetButtonLocation; it
            // runs while the worker is sending.
            ProgressSelect.Visible = true;
            ProgressSelect.IsRunning = true;
            ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            ProgressSelect.ProgressTextVisible = false;
        }

        private void HideProgress()
        {
            // Called on the UI thread only; the worker reaches it through Invoke.
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;
            Refresh();//强制刷新界面 消除重影
        }

        #endregion

        #region 转换器设备列表事件

        /// <summary>
        /// 转换器设别列表单击选中某个转换器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConvertDev_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (_listItem.Count <= e.RowIndex)
                {
                    return;
                }
                // Clicking any cell of a converter row makes it current; each detail grid is reset
                // to 0 first so virtual mode asks for fresh values even when the row count is
                // unchanged.
                _currConvert = _listItem[e.RowIndex];
                dataGridViewDev.RowCount = 0;
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                dataGridViewPlcComm.RowCount = 0;
                dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 根据列表获取值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConvertDev_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listItem.Count)
                {
                    return;
                }
                var item = _listItem[e.RowIndex];
                // Each value is read from _listItem at the requested row; the filler column gets
                // no value.
                if (e.ColumnIndex == colConvertCheck.Index)
                {
                    e.Value = item.Select;
                }
                else if (e.ColumnIndex == colConvertSvr.Index)
                {
                    e.Value = item.SvrIP;
                }
                else if (e.ColumnIndex == colConvertZwj.Index)
                {
                    // The device column shows the converter's DevID.
                    e.Value = item.DevID;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 将修改后的值赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConvertDev_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listItem.Count)
                {
                    return;
                }
                var item = _listItem[e.RowIndex];
                // Only the checkbox column is writable. The pushed bool is stored in Select, which
                // GetAdapterEnvironment reads to choose what is sent.
                if (e.ColumnIndex == colConvertCheck.Index)
                {
                    item.Select = (bool)e.Value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 复选框点击时 立刻执行将选中信号拷贝 去掉颤抖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConvertDev_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                // Committing as soon as the checkbox cell becomes dirty makes the grid push the
                // value at once, so Select changes on the click rather than when the cell loses
                // focus.
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuConvert_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // In read-only mode the menu never opens.
                if (_enableEdit == false)
                {
                    e.Cancel = true;
                    return;
                }
                // The mouse position is converted to grid coordinates; anything above the header
                // height counts as a header click and the menu stays closed.
                Point point = dataGridViewConvertDev.PointToClient(Control.MousePosition);
                if (point.Y < dataGridViewConvertDev.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                // With no rows, every command except Add is disabled.
                if (_listItem == null || _listItem.Count <= 0)
                {
                    ConvertMenuItemDelete.Enabled = false;
                    ConvertMenuItemClear.Enabled = false;
                    ConvertMenuItemSelect.Enabled = false;
                    ConvertMenuItemCancel.Enabled = false;
                    ConvertMenuItemSelectAll.Enabled = false;
                    ConvertMenuItemInvertSelect.Enabled = false;
                }
                else
                {
                    // Clear shows only if some row is Normal-typed; Delete also needs a
                    // highlighted Normal-typed row and is hidden whenever Clear is hidden.
                    // Available is read because it gives the state just set even though the menu
                    // is not shown yet.
                    ConvertMenuItemClear.Visible = AllowClear(_listItem);
                    if (ConvertMenuItemClear.Available)
                    {
                        ConvertMenuItemClear.Enabled = true;
                        ConvertMenuItemDelete.Visible = AllowDelete(_listItem, dataGridViewConvertDev);
                        if (ConvertMenuItemDelete.Available)
                        {
                            ConvertMenuItemDelete.Enabled = true;
                        }
                    }
                    else
                    {
                        ConvertMenuItemDelete.Visible = false;
                        ConvertMenuItemDelete.Enabled = false;
                    }
                    ConvertMenuItemSelect.Enabled = true;
                    ConvertMenuItemCancel.Enabled = true;
                    ConvertMenuItemSelectAll.Enabled = true;
                    ConvertMenuItemInvertSelect.Enabled = true;
                }
                if (ConvertMenuItemAdd.DropDownItems == null || ConvertMenuItemAdd.DropDownItems.Count <= 0)
                {
                    ConvertMenuItemAdd.Visible = false;
                }
                else
                {
                    ConvertMenuItemAdd.Visible = true;
                    int subCount = ConvertMenuItemAdd.DropDownItems.Count;
                    // Submenu item i matches _listUsedDev[i]; used devices are disabled with a
                    // tooltip and the others re-enabled, since the flags change between openings.
                    for (int i = 0; i < subCount; i++)
                    {
                        if (_listUsedDev.Count > i && _listUsedDev[i])
                        {
                            ConvertMenuItemAdd.DropDownItems[i].Enabled = false;
                            ConvertMenuItemAdd.DropDownItems[i].ToolTipText = Resource.ConvertOrConnectListExist;
                        }
                        else
                        {
                            ConvertMenuItemAdd.DropDownItems[i].Enabled = true;
                            ConvertMenuItemAdd.DropDownItems[i].ToolTipText = string.Empty;
                        }
                    }
                }
                bool bOpen;
                // Hides separators next to hidden items and cancels the opening when no top-level
                // menu item is available.
                SetContextMenuStripVisible(MenuConvert, out bOpen);
                if (!bOpen)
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
        /// 右键菜单-转换器-选择 被选择信号设置为选中
        /// </summary>
        private void ConvertMenuItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit == false)
                {
                    return;
                }
                // The keys of the entries returned by NetCommWnd.GetSelectRow are used as
                // _listItem indexes of the highlighted rows.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewConvertDev, true))
                {
                    _listItem[item.Key].Select = true;
                }
                ContextMenuStrip root = Rs485Edit.GetContextMenuStrip(sender);
                if (root != null)
                {
                    root.Close();
                }
                // RefreshEdit and Invalidate make the virtual grid ask again for checkbox values,
                // including the one in the cell being edited.
                dataGridViewConvertDev.RefreshEdit();
                dataGridViewConvertDev.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 右键菜单-转换器-取消选择 被选择信号取消选择
        /// </summary>
        private void ConvertMenuItemCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit == false)
                {
                    return;
                }
                // Same rows as the Select command, clearing the flag instead; this command does
                // not close the menu explicitly.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewConvertDev, true))
                {
                    _listItem[item.Key].Select = false;
                }
                dataGridViewConvertDev.RefreshEdit();
                dataGridViewConvertDev.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ConvertMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit == false)
                {
                    return;
                }
                // Affects every row, highlighted or not.
                foreach (AdapterDeployItemView item in _listItem)
                {
                    item.Select = true;
                }
                dataGridViewConvertDev.RefreshEdit();
                dataGridViewConvertDev.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ConvertMenuItemInvertSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit == false)
                {
                    return;
                }
                foreach (AdapterDeployItemView item in _listItem)
                {
                    // Each flag flips on its own, so checked, unchecked, checked becomes
                    // unchecked, checked, unchecked.
                    item.Select = !item.Select;
                }
                dataGridViewConvertDev.RefreshEdit();
                dataGridViewConvertDev.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-转换器-删除
        /// </summary>
        private void ConvertMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                {
                    return;
                }
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewConvertDev, false))
                {
                    AdapterDeployItemView deleteItem = _listItem[item.Key];
                    // Only Normal-typed rows are removed; converters found on Load stay even when
                    // highlighted.
                    if (deleteItem.AdapterType == DevType.AdapterTypes.Normal)
                    {
                        // The row's own used flag and those of its bound devices are freed so they
                        // are offered again in the Add submenus.
                        int flagIndex = _listNormalDev.FindIndex(p => p.SvrIP.Equals(deleteItem.SvrIP) && p.DevUid == deleteItem.DevUid);
                        if (flagIndex != -1 && _listUsedDev.Count > flagIndex)
                        {
                            _listUsedDev[flagIndex] = false;
                        }
                        ReleaseBindDevFlags(deleteItem);
                        _listItem.RemoveAt(item.Key);
                        // The list entry and the grid row are removed by the same index, keeping
                        // row i equal to _listItem[i].
                        dataGridViewConvertDev.Rows.RemoveAt(item.Key);
                    }
                }
                // Drops the reference if the current converter was one of the removed rows.
                if (_listItem.Contains(_currConvert) == false)
                {
                    _currConvert = null;
                }

                dataGridViewConvertDev.RowCount = _listItem.Count;
                // The new current converter is the one at the grid's current row, or row 0; if
                // that index is past the end of the list, both detail grids are emptied.
                int selectIndex = 0;
                if (dataGridViewConvertDev != null)
                {
                    if (dataGridViewConvertDev.CurrentCell != null)
                    {
                        selectIndex = dataGridViewConvertDev.CurrentCell.RowIndex;
                    }
                }
                if (_listItem.Count > selectIndex)
                {
                    _currConvert = _listItem[selectIndex];
                    dataGridViewDev.RowCount = 0;
                    dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                    dataGridViewPlcComm.RowCount = 0;
                    dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
                }
                else
                {
                    _currConvert = null;
                    dataGridViewDev.RowCount = 0;
                    dataGridViewPlcComm.RowCount = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单-转换器-清除
        /// </summary>
        private void ConvertMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (_listItem == null)
                {
                    dataGridViewConvertDev.RowCount = 0;
                    return;
                }

                // After each removal the index steps back so the element shifted into slot i is
                // checked too: for [converter, N1, N2], N1 is removed at i = 1, i returns to 0 and
                // then to 1, where N2 now sits and is removed.
                for (int i = 0; i < _listItem.Count; i++)
                {
                    AdapterDeployItemView deleteItem = _listItem[i];
                    if (deleteItem.AdapterType == DevType.AdapterTypes.Normal)
                    {
                        int flagIndex = _listNormalDev.FindIndex(p => p.SvrIP.Equals(deleteItem.SvrIP) && p.DevUid == deleteItem.DevUid);
                        if (flagIndex != -1 && _listUsedDev.Count > flagIndex)
                        {
                            _listUsedDev[flagIndex] = false;
                        }
                        ReleaseBindDevFlags(deleteItem);
                        _listItem.RemoveAt(i);
                        i--;
                    }
                }

                // Grid rows are not removed one by one here; setting RowCount realigns the virtual
                // grid with the shortened list.
                dataGridViewConvertDev.RowCount = _listItem.Count;
                int selectIndex = 0;
                if (dataGridViewConvertDev != null)
                {
                    if (dataGridViewConvertDev.CurrentCell != null)
                    {
                        selectIndex = dataGridViewConvertDev.CurrentCell.RowIndex;
                    }
                }
                if (_listItem.Count > selectIndex)
                {
                    _currConvert = _listItem[selectIndex];
                    dataGridViewDev.RowCount = 0;
                    dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                    dataGridViewPlcComm.RowCount = 0;
                    dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
                }
                else
                {
                    _currConvert = null;
                    dataGridViewDev.RowCount = 0;
                    dataGridViewPlcComm.RowCount = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Frees the used flag of every device bound to the given row, matching _listNormalDev by
        /// server, type and ID; bound devices not found there are ignored.
        /// </summary>
        private void ReleaseBindDevFlags(AdapterDeployItemView convertItem)
        {
            if (convertItem.ListBindDev == null)
            {
                return;
            }
            foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> bindDev in convertItem.ListBindDev)
            {
                int flagIndex = _listNormalDev.FindIndex(p => p.SvrIP.Equals(bindDev.Item1) && p.DevTypee == bindDev.Item2 && p.DevID == bindDev.Item3);
                if (flagIndex != -1 && _listUsedDev.Count > flagIndex)
                {
                    _listUsedDev[flagIndex] = false;
                }
            }
        }

        #region 通讯参数事件
        private void dataGridViewPlcComm_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // With no current converter the PLC grid receives no values.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || _currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListPlcComm.Count)
                {
                    return;
                }
                bool bChange = false;
                var item = _currConvert.ListPlcComm[e.RowIndex];
                if (e.ColumnIndex == colPlc.Index)
                {
                    // Labels come from the row index, so row 0 shows PLC1 and row 7 shows PLC8.
                    e.Value = string.Format("PLC{0}", (e.RowIndex + 1));
                }
                else if (e.ColumnIndex == colIP.Index)
                {
                    e.Value = item.Ip;
                    // A cell is compared with the default entry at the same row index; rows beyond
                    // the default list are never highlighted.
                    if (_listDefaultPlcComm.Count > e.RowIndex)
                    {
                        if (!item.Ip.Equals(_listDefaultPlcComm[e.RowIndex].Ip))
                        {
                            //改变
                            bChange = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colPort.Index)
                {
                    e.Value = item.Port;
                    if (_listDefaultPlcComm.Count > e.RowIndex)
                    {
                        if (!item.Port.Equals(_listDefaultPlcComm[e.RowIndex].Port))
                        {
                            //改变
                            bChange = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colDevAdd.Index)
                {
                    e.Value = item.DevAddr;
                    if (_listDefaultPlcComm.Count > e.RowIndex)
                    {
                        if (!item.DevAddr.Equals(_listDefaultPlcComm[e.RowIndex].DevAddr))
                        {
                            //改变
                            bChange = true;
                        }
                    }
                }
                // The style is set on every request, so a cell edited back to its default value
                // loses the highlight on the next repaint.
                if (bChange)
                {
                    dataGridViewPlcComm.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = _changeColor;
                }
                else
                {
                    dataGridViewPlcComm.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dataGridViewPlcComm.DefaultCellStyle.BackColor;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewPlcComm_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || _currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListPlcComm.Count)
                {
                    return;
                }
                // A null value becomes an empty string, so clearing a cell stores an empty string,
                // never null.
                string value = string.Empty;
                if (e.Value != null)
                {
                    value = e.Value.ToString();
                }
                // Edits go straight into the current converter's ListPlcComm; pushes for the label
                // and filler columns change nothing.
                var item = _currConvert.ListPlcComm[e.RowIndex];
                if (e.ColumnIndex == colIP.Index)
                {
                    item.Ip = value;
                }
                else if (e.ColumnIndex == colPort.Index)
                {
                    item.Port = value;
                }
                else if (e.ColumnIndex == colDevAdd.Index)
                {
                    item.DevAddr = value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 每一项编辑数据检测合法性
        /// </summary>
        private void dataGridViewPlcComm_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (_currConvert != null)
                {
                    List<AdapterErr> listErr = new List<AdapterErr>();
                    // The whole deploy item is checked each time the grid loses focus. When
                    // CheckingParam returns true and yields messages, they are shown one per line
                    // as PLC n:message, with n the first sub index plus 1, and cancelling keeps
                    // focus in the grid.
                    if (_currConvert.DeployItem.CheckingParam(listErr))
                    {
                        List<string> listErrTip = new List<string>();
                        foreach (AdapterErr item in listErr)
                        {
                            listErrTip.Add(string.Format("PLC{0}:{1}", item.ListSubIndex.First() + 1, item.Err));
                        }
                        if (listErrTip.Count > 0)
                        {
                            MessageBox.Show(string.Join("\r\n", listErrTip), Resource.tip, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 连接转换器设备事件
        private void dataGridViewDev_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || _currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListBindDev.Count)
                {
                    return;
                }
                var item = _currConvert.ListBindDev[e.RowIndex];
                if (e.ColumnIndex == colDevIndex.Index)
                {
                    // The index column is 1-based: row 0 shows 1.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colSvrIp.Index)
                {
                    e.Value = item.Item1;
                }
                else if (e.ColumnIndex == colDev.Index)
                {
                    // The device column shows the bound device ID.
                    e.Value = item.Item3.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Attached to the converter grid; handling DataError with an empty body stops the grid
        /// from showing its default error dialog.
        /// </summary>
        private void dataGridViewDev_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void MenuStripDev_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (_enableEdit == false)
                {
                    e.Cancel = true;
                    return;
                }
                Point point = dataGridViewDev.PointToClient(Control.MousePosition);
                if (point.Y < dataGridViewDev.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }
                // Without a current converter or bound devices, Delete and Clear are disabled; Add
                // stays, but its click does nothing while no converter is current.
                if (_currConvert == null || _currConvert.ListBindDev.Count <= 0)
                {
                    DevMenuItemDelete.Enabled = false;
                    DevMenuItemClear.Enabled = false;
                }
                else
                {
                    // Same rules as the converter menu: Clear needs a Normal-typed bound device,
                    // and Delete also needs one among the highlighted rows.
                    DevMenuItemClear.Visible = AllowClear(_currConvert.ListBindDev);
                    if (DevMenuItemClear.Available)
                    {
                        DevMenuItemClear.Enabled = true;
                        DevMenuItemDelete.Visible = AllowDelete(_currConvert.ListBindDev, dataGridViewDev);
                        if (DevMenuItemDelete.Available)
                        {
                            DevMenuItemDelete.Enabled = true;
                        }
                    }
                    else
                    {
                        DevMenuItemDelete.Visible = false;
                        DevMenuItemDelete.Enabled = false;
                    }
                }
                if (DevMenuItemAdd.DropDownItems == null || DevMenuItemAdd.DropDownItems.Count <= 0)
                {
                    DevMenuItemAdd.Visible = false;
                }
                else
                {
                    DevMenuItemAdd.Visible = true;
                    int subCount = DevMenuItemAdd.DropDownItems.Count;
                    for (int i = 0; i < subCount; i++)
                    {
                        // Shares _listUsedDev with the converter menu, so a device used as a
                        // converter row or bound to any converter is disabled in both submenus.
                        if (_listUsedDev.Count > i && _listUsedDev[i])
                        {
                            DevMenuItemAdd.DropDownItems[i].Enabled = false;
                            DevMenuItemAdd.DropDownItems[i].ToolTipText = Resource.ConvertOrConnectListExist;
                        }
                        else
                        {
                            DevMenuItemAdd.DropDownItems[i].Enabled = true;
                            DevMenuItemAdd.DropDownItems[i].ToolTipText = string.Empty;
                        }
                    }
                }
                bool bOpen;
                SetContextMenuStripVisible(MenuStripDev, out bOpen);
                if (!bOpen)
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
        /// MenuStripDev右键菜单 [删除]【连接设备】
        /// </summary>
        private void DevMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                {
                    return;
                }
                // Only Normal-typed bound devices are removed, each freeing its used flag;
                // generic-converter entries found on Load stay.
                foreach (var item in NetCommWnd.GetSelectRow(dataGridViewDev, false))
                {
                    var deleteItem = _currConvert.ListBindDev[item.Key];
                    if (deleteItem.Item4 == DevType.AdapterTypes.Normal)
                    {
                        int flagIndex = _listNormalDev.FindIndex(p => p.SvrIP.Equals(deleteItem.Item1) && p.DevTypee == deleteItem.Item2 && p.DevID == deleteItem.Item3);
                        if (flagIndex != -1 && _listUsedDev.Count > flagIndex)
                        {
                            _listUsedDev[flagIndex] = false;
                        }
                        _currConvert.ListBindDev.RemoveAt(item.Key);
                        dataGridViewDev.Rows.RemoveAt(item.Key);
                    }
                }

                // The previous row index is reapplied if it still exists in the shortened list.
                int selectIndex = 0;
                if (dataGridViewDev.CurrentCell != null)
                {
                    selectIndex = dataGridViewDev.CurrentCell.RowIndex;
                }
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                if (dataGridViewDev.RowCount > selectIndex)
                {
                    dataGridViewDev.CurrentCell = dataGridViewDev.Rows[selectIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// MenuStripDev右键菜单 [清除]【连接设备】
        /// </summary>
        private void DevMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currConvert == null || _currConvert.ListBindDev == null)
                {
                    dataGridViewDev.RowCount = 0;
                    return;
                }
                // Same step-back removal as the converter Clear, so consecutive Normal entries are
                // all removed.
                for (int i = 0; i < _currConvert.ListBindDev.Count; i++)
                {
                    var deleteItem = _currConvert.ListBindDev[i];
                    if (deleteItem.Item4 == DevType.AdapterTypes.Normal)
                    {
                        int flagIndex = _listNormalDev.FindIndex(p => p.SvrIP.Equals(deleteItem.Item1) && p.DevTypee == deleteItem.Item2 && p.DevID == deleteItem.Item3);
                        if (flagIndex != -1 && _listUsedDev.Count > flagIndex)
                        {
                            _listUsedDev[flagIndex] = false;
                        }
                        _currConvert.ListBindDev.RemoveAt(i);
                        i--;
                    }
                }

                int selectIndex = 0;
                if (dataGridViewDev.CurrentCell != null)
                {
                    selectIndex = dataGridViewDev.CurrentCell.RowIndex;
                }
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                if (dataGridViewDev.RowCount > selectIndex)
                {
                    dataGridViewDev.CurrentCell = dataGridViewDev.Rows[selectIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 设置通讯参数列表的高度
        /// </summary>
        private void SetPlcCommPanelHeight()
        {
            try
            {
                int height = dataGridViewPlcComm.ColumnHeadersHeight;
                // height2 reserves room for the bound-device grid's header plus one row, and
                // bottom2 is the current gap between the two right-hand panels.
                int height2 = dataGridViewDev.ColumnHeadersHeight + dataGridViewDev.RowTemplate.Height;
                int bottom2 = panelPlcComm.Top - panelDev.Bottom;
                // rowCount is how many PLC rows fit in the converter panel's height once that
                // reserved room is taken away.
                int rowCount = (panelConvert.Height - bottom2 - height2 - dataGridViewPlcComm.ColumnHeadersHeight - dataGridViewPlcComm.Top) /
                               dataGridViewPlcComm.RowTemplate.Height;
                // The panel aims at one row more than the default PLC count, clamped to at least 2
                // and at most rowCount: 8 defaults give 9 rows, and with a 25-pixel header the
                // panel becomes 25 + 9 * 23 + 5 = 237 pixels high.
                int realRow = _listDefaultPlcComm.Count + 1;
                if (realRow < 2)
                {
                    realRow = 2;
                }
                else if (realRow > rowCount)
                {
                    realRow = rowCount;
                }
                height += realRow*dataGridViewPlcComm.RowTemplate.Height;
                panelPlcComm.Height = height + 5;
                // The PLC panel is bottom-aligned with the converter panel, its label sits 15
                // pixels above it, and the bound-device panel takes the height left down to 6
                // pixels above that label.
                panelPlcComm.Location = new Point(panelPlcComm.Location.X, panelConvert.Bottom - panelPlcComm.Height);
                lblPlcComm.Location = new Point(panelPlcComm.Location.X, panelPlcComm.Location.Y - 15);

                panelDev.Height = lblPlcComm.Top - 6 - panelConvert.Top;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 重置底部按钮（出现进度条时按钮位置改变）
        /// </summary>
        private void ResetButtonLocation()
        {
            // The body width minus both buttons is split into three equal gaps: with the
            // designer's 633-pixel body and 84-pixel buttons, space is 155, so OK starts 155
            // pixels past panelBody.Left and Cancel ends 155 pixels before panelBody.Right.
            int space = ((panelBody.Width - btnOK.Width - btnCancel.Width)/3);
            btnOK.Location = new Point(panelBody.Left + space, btnOK.Location.Y);
            btnCancel.Location = new Point(panelBody.Right - space - btnCancel.Width, btnCancel.Location.Y);
            // The ring is centred on the body, for example (633 - 115) / 2 = 259 pixels in from
            // its left edge.
            ProgressSelect.Location = new Point(panelBody.Left + (panelBody.Width - ProgressSelect.Width)/2,
                panelBody.Top + (panelBody.Height - ProgressSelect.Height)/2);
        }

        #region 启动下发设置任务线程

        /// <summary>
        /// 开启操作任务线程
        /// </summary>
        private void StartThread(List<AdapterDeployItem> listSend)
        {
            try
            {
                // A new worker starts only when none is alive, so a second request while sending
                // does nothing; OK is already disabled by then.
                if (_threadSendCmd == null || !_threadSendCmd.IsAlive)
                {
                    // The worker is a background thread; the list travels as its start parameter
                    // and is read back in RunThreadSendCmd.
                    _threadSendCmd = new Thread(RunThreadSendCmd) { IsBackground = true };
                    _threadSendCmd.Start(listSend);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="obj"></param>
        private void RunThreadSendCmd(object obj)
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, true);

                List<AdapterDeployItem> listSend = obj as List<AdapterDeployItem>;
                // A missing list ends the work at once, but the finally block still runs and
                // reports completion.
                if (listSend == null)
                {
                    return;
                }
                // Set on this thread; from here on the window refuses to close until the final
                // Invoke clears the flag.
                _bSending = true;
                List<Tuple<string, DevType.type, ushort, DateTime>> listOk = new List<Tuple<string, DevType.type, ushort, DateTime>>();
                foreach (AdapterDeployItem deployItem in listSend)
                {
                    //设置通讯参数
                    _allPlc.SetAdapterPlcComm(deployItem.ListPlcComm);
                    ExternalAdapter.AllPlcConfig c = new ExternalAdapter.AllPlcConfig();
                    _allPlc.ThisConvertOther(c);

                    if (_dicClient.ContainsKey(deployItem.SvrIP))
                    {
                        // IsSendZwj was set by CheckZwjAdapterJsonIsSame in btnOK_Click; unchanged
                        // items are only logged, and they are neither sent nor restarted.
                        if (!deployItem.IsSendZwj)
                        {
                            LogFile.LogHit(string.Format("{0}-{1}与上一次下发的json配置文件一致,本次不再重复发送", deployItem.SvrIP, deployItem.DevID));
                        }
                        else
                        {
                            //序列化与中位机Json配置文件不一致的转换器
                            string jsonString = JsonConvert.SerializeObject(c);
                            // The JSON and the configuration's GUID go to the server that owns the
                            // converter; the converter and its send time are recorded in listOk
                            // for the restart phase.
                            _dicClient[deployItem.SvrIP].SendAllPlcConfigJson(deployItem.DevTypee, deployItem.DevID, jsonString, c.GUID);
                            LogFile.LogHit(string.Format("{0}-{1}发送外部设备转换器json配置文件:{2}", deployItem.SvrIP, deployItem.DevID, jsonString));
                            //需要重启的转换器
                            listOk.Add(new Tuple<string, DevType.type, ushort, DateTime>(deployItem.SvrIP,
                                deployItem.DevTypee, deployItem.DevID, DateTime.Now));
                            Thread.Sleep(100);//区分每个转换器发送的时间
                        }
                        //更新数据库中的通讯参数
                        Common.MySql.UpdateZwjExternalAdapterConfig(deployItem.SvrIP, (byte)deployItem.DevTypee, (int)deployItem.DevID, _allPlc);
                        foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> item in deployItem.ListBindDev)
                        {
                            Common.MySql.UpdateZwjExternalAdapterConfig(item.Item1, (byte)item.Item2, (int)item.Item3, _allPlc);
                        }
                    }
                }
                // Second phase: only converters recorded in listOk are restarted, in the order of
                // listSend.
                foreach (AdapterDeployItem deployItem in listSend)
                {
                    Tuple<string, DevType.type, ushort, DateTime> item = listOk.Find(p => p.Item1.Equals(deployItem.SvrIP) && p.Item2 == deployItem.DevTypee && p.Item3 == deployItem.DevID);
                    if (item != null)
                    {
                        if (deployItem.IsSendZwj)
                        {
                            // At least 3 whole seconds must pass between a converter's send and
                            // its restart: after 1.4 s usedSecond is 1 and the thread sleeps 2000
                            // ms; from 3 s on it does not wait. Since sends run one after another,
                            // later items have usually waited already.
                            int usedSecond = (int)(DateTime.Now - item.Item4).TotalSeconds;
                            if (usedSecond < 3)
                            {
                                Thread.Sleep((3 - usedSecond) * 1000);
                            }
                        }
                        if (_dicClient.ContainsKey(item.Item1))
                        {
                            //发送指令重启转换器
                            Network.Client client = _dicClient[item.Item1];
                            if (deployItem.IsSendZwj)
                            {
                                client.SendRestartZwj(item.Item2, item.Item3, 0);
                            }
                            //整排 可能会有一些设备不符合规定
                            List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listAll = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>() { new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(deployItem.SvrIP, deployItem.DevTypee, deployItem.DevID, deployItem.AdapterType) };
                            // The converter itself and every bound device are then checked for
                            // stored mapping data.
                            listAll.AddRange(deployItem.ListBindDev);
                            foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> judgeDev in listAll)
                            {
                                if (_dicClient.ContainsKey(judgeDev.Item1))
                                {
                                    Network.Client clientTemp = _dicClient[judgeDev.Item1];
                                    //映射 提示信号是否异常更新
                                    List<Channel> ch = clientTemp.LookForChls(judgeDev.Item2, judgeDev.Item3);
                                    List<Common.AdapterMapItem> listMap = Common.MySql.GetListAdapterMapItem(judgeDev.Item1, ch);
                                    bool bRestMap = false;
                                    // If any stored mapping with a value carries a GUID other than
                                    // _allPlc's, the mapping is either updated automatically when
                                    // IsAllowAutoUpdateMapInfo accepts it, or flagged for a remap
                                    // prompt.
                                    if (listMap != null && listMap.Count > 0 && listMap.FindIndex(p => p.HasValue() && !_allPlc.GUID.Equals(p.GUID)) != -1)
                                    {
                                        //一样更新guid
                                        if (ExternalAdapterMapWnd.IsAllowAutoUpdateMapInfo(_allPlc, listMap))
                                        {
                                            Common.MySql.UpdateExternalAdapterMap(clientTemp.SvrIP, listMap);
                                            clientTemp.SendAdapterMapPlus((byte)judgeDev.Item2, judgeDev.Item3, listMap);
                                            LogFile.LogHit("外部设备转换器配置文件和外部设备转换器映射仅GUID不同，映射信号一致，自动更新!");
                                        }
                                        else
                                        {
                                            bRestMap = true;
                                        }
                                    }
                                    if (bRestMap)
                                    {
                                        if (!IsDisposed && IsHandleCreated)
                                        {
                                            // Invoke runs the prompt on the UI thread and blocks
                                            // the worker until the user has answered and any
                                            // mapping dialog has closed; the ring is hidden for
                                            // that time and shown again after.
                                            Invoke(new Action(() =>
                                            {
                                                HideProgress();
                                                string tip = judgeDev.Item3.ToString();
                                                bool bSame = false;
                                                // With more than one server, the prompt and the
                                                // dialog name the device as SvrIP-DevID instead of
                                                // just its ID.
                                                if (_dicClient != null && _dicClient.Count > 1)
                                                {
                                                    bSame = true;
                                                }
                                                if (bSame)
                                                {
                                                    tip = string.Format("{0}-{1}", judgeDev.Item1, judgeDev.Item3);
                                                }
                                                if (MessageBox.Show(string.Format(Resource1.AdapterFileChangeRemap, tip), Resource.tip, MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) ==
                                                    DialogResult.Yes)
                                                {
                                                    ExternalAdapterMapWnd wnd = new ExternalAdapterMapWnd(clientTemp, _allPlc, listMap, bRestMap)
                                                    {
                                                        SvrIP = clientTemp.SvrIP,
                                                        DevTypee = judgeDev.Item2,
                                                        DevID = judgeDev.Item3,
                                                        IsShowSvrIP = bSame
                                                    };
                                                    wnd.ShowDialog();
                                                }
                                                ShowProgress();
                                            }));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // The final step runs on the UI thread whether the work succeeded or failed. It
                // re-enables both buttons, reports completion, clears _bSending before Close so
                // FormClosing lets the window close, and sets DialogResult.OK.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        btnOK.Enabled = true;
                        btnCancel.Enabled = true;
                        HideProgress();
                        MessageBox.Show(Resource.DeliverySettingsComplete, Resource.tip, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        _bSending = false;
                        DialogResult = DialogResult.OK;
                        Close();
                    }));
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取下发信息
        /// </summary>
        private void GetAdapterEnvironment()
        {
            try
            {
                // _deploy is rebuilt on every call from the checked rows, in display order.
                _deploy = new AdapterDeploy();
                int itemCount = _listItem.Count;
                for (int i = 0; i < itemCount; i++)
                {
                    AdapterDeployItemView viewItem = _listItem[i];
                    if (viewItem.Select)
                    {
                        _deploy.ListDeployItem.Add(viewItem.DeployItem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets deployItem.IsSendZwj to true when there is no client, when the device's running
        /// GUID differs from allPlc's, when no stored config exists, or when the JSON built from
        /// the item's PLC parameters differs from the JSON of the stored config. After an exception
        /// the flag is left as it was.
        /// </summary>
        public static void CheckZwjAdapterJsonIsSame(Network.Client client, AdapterDeployItem deployItem, Common.AdapterInfo allPlc)
        {
            try
            {
                //无对比对象
                if (client == null)
                {
                    deployItem.IsSendZwj = true;
                    return;
                }
                Device clientDev = client.LookForDev(deployItem.DevTypee, deployItem.DevID);
                if (clientDev != null)
                {
                    //如果已运行设备配置文件已经更新不管当前这个
                    if (clientDev.AdapterType == DevType.AdapterTypes.StandardConverter_ZICM || clientDev.AdapterType == DevType.AdapterTypes.StandardConverter)
                    {
                        // The device's AdapterGuid bytes are turned into a Guid and compared as
                        // text with allPlc.GUID; a mismatch forces a send at once, while a null or
                        // empty list goes on to the JSON comparison.
                        if (clientDev.AdapterGuid != null)
                        {
                            if (clientDev.AdapterGuid.Count > 0)
                            {
                                //中位机配置无修改不需要重下
                                if (!allPlc.GUID.Equals(new Guid(clientDev.AdapterGuid.ToArray()).ToString()))
                                {
                                    deployItem.IsSendZwj = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                // allPlc is shared, so its own PLC list is saved, swapped for the item's list just
                // long enough to serialize, and then put back.
                List<AdapterPlcComm> listComm = allPlc.GetAdapterPlcComm();
                allPlc.SetAdapterPlcComm(deployItem.ListPlcComm);
                ExternalAdapter.AllPlcConfig param = new ExternalAdapter.AllPlcConfig();
                allPlc.ThisConvertOther(param);
                string source = JsonConvert.SerializeObject(param);//源数据
                allPlc.SetAdapterPlcComm(listComm);

                Common.AdapterInfo temp = Common.MySql.GetZwjExternalAdapterConfig(deployItem.SvrIP, (byte)deployItem.DevTypee, (int)deployItem.DevID);
                if (temp != null)
                {
                    ExternalAdapter.AllPlcConfig param2 = new ExternalAdapter.AllPlcConfig();
                    temp.ThisConvertOther(param2);
                    string target = JsonConvert.SerializeObject(param2);//数据库存储数据

                    // Equal JSON means the stored configuration already matches what would be
                    // sent, so the converter is not sent to again.
                    deployItem.IsSendZwj = !source.Equals(target); //数据库数据与中位机数据不相等
                }
                else
                {
                    deployItem.IsSendZwj = true;//没有查询到历史 需要重启
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// True when a highlighted row, taken from the keys of NetCommWnd.GetSelectRow, maps to a
        /// Normal-typed item; the scan stops at the first row index beyond the list.
        /// </summary>
        public static bool AllowDelete(List<AdapterDeployItemView> listItem, DataGridView dgv)
        {
            try
            {
                List<int> listRows = NetCommWnd.GetSelectRow(dgv, true).Keys.ToList();
                int rowCount = listRows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    if (listItem.Count <= listRows[i])
                    {
                        break;
                    }
                    if (listItem[listRows[i]].AdapterType == DevType.AdapterTypes.Normal)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// True when at least one item is Normal-typed; an empty list gives false.
        /// </summary>
        public static bool AllowClear(List<AdapterDeployItemView> listItem)
        {
            try
            {
                if (listItem.FindIndex(p => p.AdapterType == DevType.AdapterTypes.Normal) != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same rule as the other AllowDelete, for bound devices, whose type is Item4.
        /// </summary>
        public static bool AllowDelete(List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listItem, DataGridView dgv)
        {
            try
            {
                List<int> listRows = NetCommWnd.GetSelectRow(dgv, true).Keys.ToList();
                int rowCount = listRows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    if (listItem.Count <= listRows[i])
                    {
                        break;
                    }
                    if (listItem[listRows[i]].Item4 == DevType.AdapterTypes.Normal)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same rule as the other AllowClear, using Item4; an empty list gives false.
        /// </summary>
        public static bool AllowClear(List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listItem)
        {
            try
            {
                if (listItem.FindIndex(p => p.Item4 == DevType.AdapterTypes.Normal) != -1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 设置右键菜单的选项组的菜单项是否可见
        /// 问题：菜单项可能有子菜单项 所以要判断不止一层 
        /// 算法思路：找到MenuStrip.Items最外层的菜单项集合 
        /// 先得到第一个菜单项，如果它是分隔符 继续往后面看 直到看到不是分割符的一项 如果这一项为子菜单做处理 判断这一项是否可见(AND判断) 不可见接着判断
        /// 如果可见并且是子菜单 那么循环遍历这个子菜单 处理菜单组 判断子菜单项是否可见(OR判断)
        /// </summary>
        /// <param name="menuRoot">右键菜单根菜单</param>
        /// <param name="bOpen">是否有可打开的右键菜单</param>
        public static void SetContextMenuStripVisible(ContextMenuStrip menuRoot, out bool bOpen)
        {
            // Only the top-level items of menuRoot are inspected; submenu items are never visited.
            bOpen = false;
            try
            {
                if (menuRoot == null)
                {
                    return;
                }
                bool bVisible = false; //记录上一个菜单项是否为可用菜单项
                bool bNoOpenItem = true;//记录菜单项是否都不可用（未打开菜单）
                int count = menuRoot.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    ToolStripItem item = menuRoot.Items[i];
                    //分隔号
                    if (item is ToolStripSeparator)
                    {
                        if (bVisible) //前面的菜单项要可见 再判断分隔号是否也可见
                        {
                            bool bNextItemVisible = false;//设置当前分隔符是否可见
                            for (int j = i + 1; j < count; j++)
                            {
                                //遇到菜单项可见
                                ToolStripItem itemTemp = menuRoot.Items[j];
                                if ((itemTemp is ToolStripMenuItem) && itemTemp.Available)
                                {
                                    bNextItemVisible = true;
                                    break;
                                }
                            }
                            if (!bNextItemVisible) //前面的要都不可见
                            {
                                bVisible = false;//菜单项设置为不可见
                            }
                        }
                        // For the converter menu with Add, Delete and Clear hidden: separator 1
                        // stays visible because Cancel precedes it and Select All follows it,
                        // separator 2 is hidden because nothing after it is available, and
                        // separator 3 is hidden because no available item follows separator 2.
                        item.Visible = bVisible;
                        // Resetting here means two separators in a row never both show.
                        bVisible = false; //退出循环为 他的上一个菜单项是不可见的
                    }
                    else if ((item is ToolStripMenuItem) && item.Available)
                    {
                        bVisible = true;
                        bNoOpenItem = false;
                    }
                }
                // bOpen is true only if at least one top-level menu item is available; separators
                // alone never open the menu.
                bOpen = !bNoOpenItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void AdapterSendSetWnd_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Layout depends on the current panel sizes, so both steps run again on every
                // resize.
                SetPlcCommPanelHeight();
                ResetButtonLocation();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 发送修改【发送配置文件】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                GetAdapterEnvironment();//获取下发信息
                // With no row checked, the user is told and nothing is sent.
                if (_deploy.ListDeployItem.Count <= 0)
                {
                    MessageBox.Show(Resource.NoSelectDevice);
                    return;
                }
                //检验每个设备的轮训通讯参数是否为空
                foreach (AdapterDeployItem item in _deploy.ListDeployItem)
                {
                    List<AdapterErr> listErr = new List<AdapterErr>();
                    // Validation stops at the first item whose check yields messages, and then
                    // nothing is sent at all.
                    if (item.CheckingParam(listErr))
                    {
                        List<string> listErrTip = new List<string>();
                        foreach (AdapterErr adapterErr in listErr)
                        {
                            listErrTip.Add(string.Format("PLC{0}:{1}", adapterErr.ListSubIndex.First() + 1,adapterErr.Err));
                        }
                        if (listErrTip.Count > 0)
                        {
                            MessageBox.Show(string.Join("\r\n", listErrTip), Resource.tip, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                List<string> listErrTip2 = new List<string>();
                //看看是否要发，或者发的设备是否满足条件
                List<AdapterDeployItem> listSend = new List<AdapterDeployItem>();
                foreach (AdapterDeployItem deployItem in _deploy.ListDeployItem)
                {
                    bool bSend = true;
                    //服务器列表中的正在发送的中位机
                    if (!_dicClient.ContainsKey(deployItem.SvrIP))
                    {
                        bSend = false;
                    }
                    else
                    {
                        Network.Client client = _dicClient[deployItem.SvrIP];
                        // Must run before the worker starts, because RunThreadSendCmd reads the
                        // IsSendZwj flag set here.
                        CheckZwjAdapterJsonIsSame(client,deployItem,_allPlc);
                        if (!client.AllowSendJsonConfFile(deployItem.DevTypee, deployItem.DevID, _allPlc, deployItem))
                        {
                            bSend = false;
                        }
                    }
                    List<string> listUsedChlTip = new List<string>();
                    // Each bound device is also checked against its own server; a device whose
                    // server is missing from _dicClient counts as rejected.
                    foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> bindDev in deployItem.ListBindDev)
                    {
                        if (!_dicClient.ContainsKey(bindDev.Item1))
                        {
                            listUsedChlTip.Add(string.Format("{0}-{1}", bindDev.Item1, bindDev.Item3));
                        }
                        else if (!_dicClient[bindDev.Item1].AllowSendJsonConfFile(bindDev.Item2, bindDev.Item3, _allPlc, deployItem))
                        {
                            listUsedChlTip.Add(string.Format("{0}-{1}", bindDev.Item1, bindDev.Item3));
                        }
                    }
                    // A rejected bound device blocks its whole converter, reported as SvrIP-DevID
                    // followed by the rejected devices in parentheses, like S1-3(S2-7,S2-9); a
                    // converter rejected by its own server is reported without the parentheses.
                    if (listUsedChlTip.Count > 0)
                    {
                        listErrTip2.Add(string.Format("{0}-{1}({2})", deployItem.SvrIP, deployItem.DevID,
                            string.Join(",", listUsedChlTip)));
                    }
                    else if (!bSend)
                    {
                        listErrTip2.Add(string.Format("{0}-{1}", deployItem.SvrIP, deployItem.DevID));
                    }
                    else
                    {
                        listSend.Add(deployItem);
                    }
                }

                if (listErrTip2.Count > 0)
                {
                    // If nothing is left to send, the user is only told why; otherwise the user
                    // may send the remaining converters or stop.
                    if (listSend.Count <= 0)
                    {
                        MessageBox.Show(
                            string.Format(Resource1.ChlRunCannotSendConfigFileToConverter, string.Join(",", listErrTip2)),
                            Resource.tip,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(string.Format(Resource1.ChlRunCannotSendConfigFileToOtherConverter, string.Join(",", listErrTip2)), Resource.tip,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                // OK stays disabled until the worker's final step enables it again.
                btnOK.Enabled = false;
                ShowProgress();
                StartThread(listSend);//发送修改
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                btnOK.Enabled = true;
                HideProgress();
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same guard as FormClosing, checked first so the error shows before Close is
                // attempted.
                if (_bSending)
                {
                    MessageBox.Show(Resource.SendingSetDoNotClose, Resource.error, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
