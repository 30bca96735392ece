/*
 * Edits which auxiliary channel each main channel maps to, in a dialog whose grid runs in virtual
 * mode. The caller fills ListMainChl and ListAuxChlMap before showing it. On Load, Init copies the
 * auxiliary unit and channel from the existing mappings onto each main-channel row. The grid then
 * pulls its cell text from ListMainChl by row index. The context menu changes those row objects
 * and invalidates the grid so it asks for the text again. OK, or Yes when closing with changes,
 * groups the rows into DiclistZwjAuxChlMap by MidNuid_Main and sets DialogResult to OK.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// Modal dialog that reads its input lists through the public properties and leaves its result
    /// in DiclistZwjAuxChlMap.
    /// </summary>
    public class AuxChlMapWnd : Form
    {
        public string SvrIP { get => _svrIP; set => _svrIP = value; }

        public DevType.type DevTypee { get => _devType; set => _devType = value; }

        public ushort DevID { get => _devID; set => _devID = value; }

        /// <summary>
        /// The setter splits the packed id into device type and device ID through ValueValidate.
        /// The getter packs the two back together, with the type narrowed to a byte.
        /// </summary>
        public uint DevUid
        {
            set
            {
                DevTypee = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
            }
            get
            {
                return ValueValidate.MakeDevUid((byte)DevTypee, DevID);
            }
        }

        /// <summary>
        /// Existing mappings. Init reads them only to seed the auxiliary fields of the rows in
        /// ListMainChl.
        /// </summary>
        public List<AuxChlMap> ListAuxChlMap { get => _listAuxChlMap; set => _listAuxChlMap = value; }

        /// <summary>
        /// One entry per grid row, in grid order. Menu actions write straight into these entries,
        /// and CellValueNeeded reads them back by row index.
        /// </summary>
        public List<AuxChlMap> ListMainChl { get => _listMainChl; set => _listMainChl = value; }

        /// <summary>
        /// Result of OK or Yes, keyed by MidNuid_Main. Rows are appended to whatever lists the
        /// caller already put in, and existing entries are never removed here.
        /// </summary>
        public Dictionary<uint, List<AuxChlMap>> DiclistZwjAuxChlMap { get => _diclistZwjAuxChlMap; set => _diclistZwjAuxChlMap = value; }

        /// <summary>
        /// Set only by SetAuxChl and cleared by OK or Yes. When true, FormClosing asks whether to
        /// save.
        /// </summary>
        private bool _isChanged = false;//用户修改标志
        private Client9 CurrentClient;                  //通信数据体
        private DevType.type _devType;                  //当前设备类型
        private ushort _devID;                         //当前设备ID号
        private string _svrIP = string.Empty;
        /// <summary>
        /// Upper bound for the channel number picked in SetAuxChl. EnableMenuItemCancelMap also
        /// compares a list count against it.
        /// </summary>
        const int MaxBus = 8;                           //最大CAN总线数
        private List<AuxChlMap> _listAuxChlMap = new List<AuxChlMap>();
        private List<AuxChlMap> _listMainChl = new List<AuxChlMap>();        //主CAN映射辅助CAN
        private Dictionary<uint, List<AuxChlMap>> _diclistZwjAuxChlMap = new Dictionary<uint, List<AuxChlMap>>();//存放整机映射关系

        /// <summary>
        /// Row that the context-menu actions work on. CellClick updates it and it starts at 0, so a
        /// menu action before any click acts on the first row.
        /// </summary>
        private int nCurrentRow = 0;                //当前行
        private int nCurrentCol = 0;                //当前列

        private IContainer components = null;
        private Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewAuxChlMap;
        private ContextMenuStrip contextMenuStripAuxChl;
        private Button btnCancel;
        private Button btnOK;
        private Panel panel2;
        private ToolStripMenuItem MenuItemCancelMap;
        private ToolStripMenuItem MenuItemClearMap;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemAverageMap;
        private ToolStripSeparator toolStripSeparator3;
        private DataGridViewTextBoxColumn colDevID;
        private DataGridViewTextBoxColumn colChlID;
        private DataGridViewTextBoxColumn ColAuxDevID;
        private DataGridViewTextBoxColumn colAuxChlID;
        private DataGridViewTextBoxColumn colFill;
        private ToolStripMenuItem MenuItemCustomMapCan;
        private ToolStripMenuItem MenuItemCanBusIndex1;
        private ToolStripMenuItem MenuItemBusIndex2;
        private ToolStripMenuItem MenuItemBusIndex3;
        private ToolStripMenuItem MenuItemBusIndex4;
        private ToolStripMenuItem MenuItemBusIndex5;
        private ToolStripMenuItem MenuItemBusIndex6;
        private ToolStripMenuItem MenuItemBusIndex7;
        private ToolStripMenuItem MenuItemBusIndex8;

        /// <summary>
        /// InitializeComponent must run before RefreshLanguage, because the controls whose texts it
        /// sets are created there. RefreshLanguage then replaces the designer's fixed texts with
        /// resource strings.
        /// </summary>
        public AuxChlMapWnd(Client9 client)
        {
            CurrentClient = client;

            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Init runs here rather than in the constructor, so the list properties set after
        /// construction are in place before the grid is filled.
        /// </summary>
        private void AuxChlMapWnd_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void RefreshLanguage()
        {
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colChlID.HeaderText = Common.Resource.Resource.chlID;
            ColAuxDevID.HeaderText = Common.Resource.Resource.auxChl + Common.Resource.Resource.devID;

            MenuItemCancelMap.Text = Common.Resource.Resource.CancelMap;
            MenuItemClearMap.Text = Common.Resource.Resource.clearAll;
            MenuItemAverageMap.Text = Common.Resource.Resource.mapAvg;
            MenuItemCustomMapCan.Text = Common.Resource.Resource.customMap;

            Text = Common.Resource.Resource.auxChl + Common.Resource.Resource.map;

            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;

            colAuxChlID.HeaderText = Common.Resource.Resource.auxChlID;
        }

        /// <summary>
        /// Builds the grid rows and fills each main-channel row's auxiliary fields from the
        /// existing mappings. Any exception is logged, and the grid keeps whatever state it had
        /// reached.
        /// </summary>
        private void Init()
        {
            try
            {
                // In virtual mode rows hold no data, so setting the count to 0 and then to the
                // list size discards old rows. For example, three main channels give three rows,
                // and their cells are requested later through CellValueNeeded.
                dataGridViewAuxChlMap.RowCount = 0;
                dataGridViewAuxChlMap.RowCount = ListMainChl.Count;
                foreach (AuxChlMap item in _listMainChl)
                {
                    //给list赋值
                    List<AuxChlMap> unitWithDevList = _listAuxChlMap.Where(f => f.MidNuid_Main == item.MidNuid_Main).ToList();

                    // When several existing mappings share the main MidNuid, the first one in
                    // ListAuxChlMap gives the auxiliary unit and MidNuid.
                    if (unitWithDevList.Count > 0)
                    {
                        item.UnitID_Aux = unitWithDevList[0].UnitID_Aux;
                        item.MidNuid_Aux = unitWithDevList[0].MidNuid_Aux;
                    }
                    // The auxiliary channel is matched on main unit and main physical channel
                    // together. It carries BtAuxChlIndex_Main with it, so a copied non-zero value
                    // marks the row as mapped.
                    List<AuxChlMap> listMainAndAuxChl = _listAuxChlMap.Where(f => f.BtunitID_Main == item.BtunitID_Main && f.BtPhyChlID_Main == item.BtPhyChlID_Main).ToList();

                    if (listMainAndAuxChl.Count > 0)
                    {
                        item.BtPhyChlID_Aux = listMainAndAuxChl[0].BtPhyChlID_Aux;
                        item.BtAuxChlIndex_Main = listMainAndAuxChl[0].BtAuxChlIndex_Main;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Supplies cell text on demand from ListMainChl[row]. colFill matches no branch and stays
        /// empty.
        /// </summary>
        private void dataGridViewAuxChlMap_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // RowCount and the list can differ if the list is replaced after Init, so rows
                // past the end are left blank.
                if (e.RowIndex >= ListMainChl.Count)
                {
                    return;
                }
                AuxChlMap chlMap = ListMainChl[e.RowIndex];
                if (e.ColumnIndex == colDevID.Index)
                {
                    e.Value = chlMap.BtunitID_Main.ToString();
                }
                else if (e.ColumnIndex == colChlID.Index)
                {
                    e.Value = chlMap.BtPhyChlID_Main.ToString();
                }
                else if (e.ColumnIndex == ColAuxDevID.Index)
                {
                    e.Value = chlMap.UnitID_Aux.ToString();
                }
                else if (e.ColumnIndex == colAuxChlID.Index)
                {
                    // A BtAuxChlIndex_Main of 0 means not mapped, and the cell is shown blank.
                    // BtPhyChlID_Aux is kept, so setting the flag to 1 again shows the old channel
                    // number.
                    if (chlMap.BtAuxChlIndex_Main == 0)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = chlMap.BtPhyChlID_Aux.ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewAuxChlMap_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Records the clicked cell so the context-menu actions apply to this row. Setting
        /// CurrentCell also moves the full-row selection to it.
        /// </summary>
        private void dataGridViewAuxChlMap_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                nCurrentRow = e.RowIndex;
                nCurrentCol = e.ColumnIndex;
                dataGridViewAuxChlMap.CurrentCell = dataGridViewAuxChlMap.Rows[nCurrentRow].Cells[nCurrentCol];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// When MsgSigEdit.MenuStripIsCancel returns true, the menu does not open.
        /// </summary>
        private void contextMenuStripAuxChl_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (MsgSigEdit.MenuStripIsCancel(sender, true))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The item is enabled for a null list and for any count other than MaxBus. For example, 8
        /// entries disable it and show the tooltip, while 7 keep it enabled.
        /// </summary>
        private void EnableMenuItemCancelMap(List<byte> listAuxChl, ToolStripMenuItem menuItem)
        {
            try
            {
                bool bEnable = true;
                if (listAuxChl != null && listAuxChl.Count == MaxBus)
                {
                    bEnable = false;
                }

                EnableMenuItem(menuItem, bEnable, "未映射辅助通道");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The item is disabled when the list is null or empty, and enabled for any other count.
        /// </summary>
        private void EnableMenuItemAverageMap(List<byte> listAuxChl, ToolStripMenuItem menuItem)
        {
            try
            {
                bool bEnable = true;
                if (listAuxChl == null || listAuxChl.Count == 0)
                {
                    bEnable = false;
                }

                EnableMenuItem(menuItem, bEnable, "没有可用的辅助通道");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The tooltip appears only on a disabled item. Enabling the item clears it, so an old
        /// reason does not linger.
        /// </summary>
        private void EnableMenuItem(ToolStripMenuItem menuItem, bool bEnabled, string strTip)
        {
            try
            {
                if (!bEnabled)
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = strTip;
                }
                else
                {
                    menuItem.Enabled = true;
                    menuItem.ToolTipText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <param name="listIndex">可选择的序号</param>
        /// <param name="menuItem"></param>
        private void SetMenuItemAuxChl(List<byte> listIndex, ToolStripMenuItem menuItem)
        {
            try
            {
                // A null list leaves every sub-item as it was.
                if (listIndex == null)
                {
                    return;
                }

                int nbusCount = 0;

                // Only the first 8 sub-items are touched, and item i stands for channel i+1. For
                // example, listIndex {1, 3} leaves items "1" and "3" visible and hides the other
                // six.
                int ncount = Math.Min(8, menuItem.DropDownItems.Count);
                for (int i = 0; i < ncount; i++)
                {
                    if (!listIndex.Contains((byte)(i + 1)))
                    {
                        menuItem.DropDownItems[i].Visible = false;
                        nbusCount++;
                    }
                    else
                    {
                        menuItem.DropDownItems[i].Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCancelMap_Click(object sender, EventArgs e)
        {
            try
            {
                //撤销映射关系
                CancelMap(colAuxChlID.Index);

                // Only the current row's rectangle is repainted, which is enough because CancelMap
                // changes that row alone.
                dataGridViewAuxChlMap.Invalidate(dataGridViewAuxChlMap.GetRowDisplayRectangle(nCurrentRow, false));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void CancelMap(int nCol)
        {
            try
            {
                // Only the mapped flag is cleared. The auxiliary channel number stays, and the
                // cell shows blank because of the check in CellValueNeeded. An empty list throws
                // here, and the exception is caught and logged.
                ListMainChl[nCurrentRow].BtAuxChlIndex_Main = 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClearMap_Click(object sender, EventArgs e)
        {
            try
            {
                //清除映射关系
                foreach (AuxChlMap item in _listMainChl)
                {
                    // Same flag-only clearing as CancelMap, applied to every row.
                    item.BtAuxChlIndex_Main = 0;
                }

                // Repaints the whole grid because every row may have changed.
                dataGridViewAuxChlMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAverageMap_Click(object sender, EventArgs e)
        {
            try
            {
                //平均映射关系
                AverageMap();

                //设置膜去绘制的方位
                dataGridViewAuxChlMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Maps each row to the auxiliary channel with the same number as its own physical channel
        /// and marks it as mapped. For example, main channel 5 gets auxiliary channel 5. Whether
        /// auxiliary channels exist is not checked.
        /// </summary>
        private void AverageMap()
        {
            try
            {
                foreach (AuxChlMap chlMap in _listMainChl)
                {
                    chlMap.BtPhyChlID_Aux = (byte)chlMap.BtPhyChlID_Main;
                    chlMap.BtAuxChlIndex_Main = 1;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// All eight channel sub-items share this handler. The clicked item's Text is what
        /// identifies the channel.
        /// </summary>
        private void MenuItemSetAuxChl_Click(object sender, EventArgs e)
        {
            SetAuxChl(sender);
        }

        private void SetAuxChl(object sender)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null)
                {
                    return;
                }

                byte index = 0;
                // The sub-items' texts "1" to "8" are parsed as the channel number, so clicking
                // item "3" sets BtPhyChlID_Aux to 3 and the flag to 1 on the current row.
                byte.TryParse(menuItem.Text, out index);
                if (index <= MaxBus)
                {
                    var chl = _listMainChl[nCurrentRow];
                    chl.BtPhyChlID_Aux = index;
                    chl.BtAuxChlIndex_Main = 1;
                    // Only this action marks the dialog as changed, so only it triggers the save
                    // prompt when closing.
                    _isChanged = true;
                }

                dataGridViewAuxChlMap.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 取消按钮事件，退出AuxChlMapWnd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks about saving when _isChanged is set.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 确认按钮释监听函数，退出辅助通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Groups rows by main MidNuid. For example, rows with MidNuid_Main A, A, B give
                // A:[row1, row2] and B:[row3], or are appended to lists already present under A
                // and B.
                foreach (AuxChlMap item in _listMainChl)
                {
                    uint uid = item.MidNuid_Main;
                    if (_diclistZwjAuxChlMap.ContainsKey(uid))
                    {
                        _diclistZwjAuxChlMap[uid].Add(item);
                    }
                    else
                    {
                        _diclistZwjAuxChlMap.Add(uid, new List<AuxChlMap>() { item });
                    }
                }
                // Must be cleared before Close. Otherwise FormClosing would prompt and, on Yes,
                // append every row a second time.
                _isChanged = false;
                Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 监听是否修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AuxChlMapWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_isChanged)
                {
                    // Yes keeps the edits, groups the rows as the OK button does and returns OK.
                    // No closes and leaves DialogResult as it is. Cancel keeps the dialog open.
                    DialogResult dr = MessageBox.Show(Common.Resource.Resource.saveQuery, Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        // Same grouping as btnOK_Click, so both ways of saving produce the same
                        // dictionary.
                        foreach (AuxChlMap item in _listMainChl)
                        {
                            uint uid = item.MidNuid_Main;
                            if (_diclistZwjAuxChlMap.ContainsKey(uid))
                            {
                                _diclistZwjAuxChlMap[uid].Add(item);
                            }
                            else
                            {
                                _diclistZwjAuxChlMap.Add(uid, new List<AuxChlMap>() { item });
                            }
                        }
                        _isChanged = false;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The context menu was created with components as its container, so it is disposed here.
        /// The base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. VirtualMode makes the grid ask CellValueNeeded for every cell. All
        /// columns are read-only, so values change only through the context menu. The eight
        /// sub-items of MenuItemCustomMapCan share MenuItemSetAuxChl_Click, and their Text values
        /// "1" to "8" are parsed as the channel number, so changing those texts changes the mapping
        /// chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.dataGridViewAuxChlMap = new CommonCtrl.DataGridViewNF();
            this.colDevID = new DataGridViewTextBoxColumn();
            this.colChlID = new DataGridViewTextBoxColumn();
            this.ColAuxDevID = new DataGridViewTextBoxColumn();
            this.colAuxChlID = new DataGridViewTextBoxColumn();
            this.colFill = new DataGridViewTextBoxColumn();
            this.contextMenuStripAuxChl = new ContextMenuStrip(this.components);
            this.MenuItemCancelMap = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemClearMap = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.MenuItemAverageMap = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.MenuItemCustomMapCan = new ToolStripMenuItem();
            this.MenuItemCanBusIndex1 = new ToolStripMenuItem();
            this.MenuItemBusIndex2 = new ToolStripMenuItem();
            this.MenuItemBusIndex3 = new ToolStripMenuItem();
            this.MenuItemBusIndex4 = new ToolStripMenuItem();
            this.MenuItemBusIndex5 = new ToolStripMenuItem();
            this.MenuItemBusIndex6 = new ToolStripMenuItem();
            this.MenuItemBusIndex7 = new ToolStripMenuItem();
            this.MenuItemBusIndex8 = new ToolStripMenuItem();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewAuxChlMap)).BeginInit();
            this.contextMenuStripAuxChl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(510, 416);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = SystemColors.Window;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dataGridViewAuxChlMap);
            this.panel2.Location = new Point(10, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5);
            this.panel2.Size = new Size(490, 355);
            this.panel2.TabIndex = 79;
            // 
            // dataGridViewAuxChlMap
            // 
            this.dataGridViewAuxChlMap.AllowUserToAddRows = false;
            this.dataGridViewAuxChlMap.AllowUserToDeleteRows = false;
            this.dataGridViewAuxChlMap.AllowUserToResizeRows = false;
            this.dataGridViewAuxChlMap.BackgroundColor = SystemColors.Window;
            this.dataGridViewAuxChlMap.bIntervalColor = false;
            this.dataGridViewAuxChlMap.bNeedDisableGray = false;
            this.dataGridViewAuxChlMap.BorderStyle = BorderStyle.None;
            this.dataGridViewAuxChlMap.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewAuxChlMap.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewAuxChlMap.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 9F);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewAuxChlMap.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewAuxChlMap.ColumnHeadersHeight = 25;
            this.dataGridViewAuxChlMap.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAuxChlMap.Columns.AddRange(new DataGridViewColumn[] {
            this.colDevID,
            this.colChlID,
            this.ColAuxDevID,
            this.colAuxChlID,
            this.colFill});
            this.dataGridViewAuxChlMap.ContextMenuStrip = this.contextMenuStripAuxChl;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewAuxChlMap.DefaultCellStyle = cellStyle;
            this.dataGridViewAuxChlMap.Dock = DockStyle.Fill;
            this.dataGridViewAuxChlMap.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAuxChlMap.EnableCellValueChanged = true;
            this.dataGridViewAuxChlMap.EnableHeadersVisualStyles = false;
            this.dataGridViewAuxChlMap.Font = new Font("微软雅黑", 9F);
            this.dataGridViewAuxChlMap.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewAuxChlMap.Location = new Point(5, 5);
            this.dataGridViewAuxChlMap.MultiSelect = false;
            this.dataGridViewAuxChlMap.Name = "dataGridViewAuxChlMap";
            this.dataGridViewAuxChlMap.ReDrawHead = false;
            this.dataGridViewAuxChlMap.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewAuxChlMap.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewAuxChlMap.RowHeadersVisible = false;
            this.dataGridViewAuxChlMap.RowHeadersWidth = 40;
            this.dataGridViewAuxChlMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.BackColor = SystemColors.Window;
            rowsStyle.ForeColor = SystemColors.WindowText;
            rowsStyle.SelectionBackColor = SystemColors.Highlight;
            rowsStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dataGridViewAuxChlMap.RowsDefaultCellStyle = rowsStyle;
            this.dataGridViewAuxChlMap.RowTemplate.Height = 25;
            this.dataGridViewAuxChlMap.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAuxChlMap.Size = new Size(478, 343);
            this.dataGridViewAuxChlMap.TabIndex = 76;
            this.dataGridViewAuxChlMap.VirtualMode = true;
            this.dataGridViewAuxChlMap.CellClick += new DataGridViewCellEventHandler(this.dataGridViewAuxChlMap_CellClick);
            this.dataGridViewAuxChlMap.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewAuxChlMap_CellValidating);
            this.dataGridViewAuxChlMap.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewAuxChlMap_CellValueNeeded);
            // 
            // colDevID
            // 
            this.colDevID.Frozen = true;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 80;
            // 
            // colChlID
            // 
            this.colChlID.Frozen = true;
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChlID.Width = 80;
            // 
            // ColAuxDevID
            // 
            this.ColAuxDevID.Frozen = true;
            this.ColAuxDevID.HeaderText = "辅助通道设备号";
            this.ColAuxDevID.Name = "ColAuxDevID";
            this.ColAuxDevID.ReadOnly = true;
            // 
            // colAuxChlID
            // 
            this.colAuxChlID.Frozen = true;
            this.colAuxChlID.HeaderText = "辅助通道号";
            this.colAuxChlID.Name = "colAuxChlID";
            this.colAuxChlID.ReadOnly = true;
            this.colAuxChlID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colAuxChlID.Width = 130;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.Resizable = DataGridViewTriState.True;
            this.colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripAuxChl
            // 
            this.contextMenuStripAuxChl.Items.AddRange(new ToolStripItem[] {
            this.MenuItemCancelMap,
            this.toolStripSeparator1,
            this.MenuItemClearMap,
            this.toolStripSeparator2,
            this.MenuItemAverageMap,
            this.toolStripSeparator3,
            this.MenuItemCustomMapCan});
            this.contextMenuStripAuxChl.Name = "contextMenuStripAuxChl";
            this.contextMenuStripAuxChl.Size = new Size(137, 110);
            this.contextMenuStripAuxChl.Opening += new CancelEventHandler(this.contextMenuStripAuxChl_Opening);
            // 
            // MenuItemCancelMap
            // 
            this.MenuItemCancelMap.Name = "MenuItemCancelMap";
            this.MenuItemCancelMap.Size = new Size(136, 22);
            this.MenuItemCancelMap.Text = "撤销映射";
            this.MenuItemCancelMap.Click += new EventHandler(this.MenuItemCancelMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(133, 6);
            // 
            // MenuItemClearMap
            // 
            this.MenuItemClearMap.Name = "MenuItemClearMap";
            this.MenuItemClearMap.Size = new Size(136, 22);
            this.MenuItemClearMap.Text = "全部清空";
            this.MenuItemClearMap.Click += new EventHandler(this.MenuItemClearMap_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(133, 6);
            // 
            // MenuItemAverageMap
            // 
            this.MenuItemAverageMap.Name = "MenuItemAverageMap";
            this.MenuItemAverageMap.Size = new Size(136, 22);
            this.MenuItemAverageMap.Text = "平均映射";
            this.MenuItemAverageMap.Click += new EventHandler(this.MenuItemAverageMap_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(133, 6);
            // 
            // MenuItemCustomMapCan
            // 
            this.MenuItemCustomMapCan.DropDownItems.AddRange(new ToolStripItem[] {
            this.MenuItemCanBusIndex1,
            this.MenuItemBusIndex2,
            this.MenuItemBusIndex3,
            this.MenuItemBusIndex4,
            this.MenuItemBusIndex5,
            this.MenuItemBusIndex6,
            this.MenuItemBusIndex7,
            this.MenuItemBusIndex8});
            this.MenuItemCustomMapCan.Name = "MenuItemCustomMapCan";
            this.MenuItemCustomMapCan.Size = new Size(136, 22);
            this.MenuItemCustomMapCan.Text = "自定义映射";
            // 
            // MenuItemCanBusIndex1
            // 
            this.MenuItemCanBusIndex1.Name = "MenuItemCanBusIndex1";
            this.MenuItemCanBusIndex1.Size = new Size(83, 22);
            this.MenuItemCanBusIndex1.Text = "1";
            this.MenuItemCanBusIndex1.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex2
            // 
            this.MenuItemBusIndex2.Name = "MenuItemBusIndex2";
            this.MenuItemBusIndex2.Size = new Size(83, 22);
            this.MenuItemBusIndex2.Text = "2";
            this.MenuItemBusIndex2.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex3
            // 
            this.MenuItemBusIndex3.Name = "MenuItemBusIndex3";
            this.MenuItemBusIndex3.Size = new Size(83, 22);
            this.MenuItemBusIndex3.Text = "3";
            this.MenuItemBusIndex3.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex4
            // 
            this.MenuItemBusIndex4.Name = "MenuItemBusIndex4";
            this.MenuItemBusIndex4.Size = new Size(83, 22);
            this.MenuItemBusIndex4.Text = "4";
            this.MenuItemBusIndex4.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex5
            // 
            this.MenuItemBusIndex5.Name = "MenuItemBusIndex5";
            this.MenuItemBusIndex5.Size = new Size(83, 22);
            this.MenuItemBusIndex5.Text = "5";
            this.MenuItemBusIndex5.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex6
            // 
            this.MenuItemBusIndex6.Name = "MenuItemBusIndex6";
            this.MenuItemBusIndex6.Size = new Size(83, 22);
            this.MenuItemBusIndex6.Text = "6";
            this.MenuItemBusIndex6.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex7
            // 
            this.MenuItemBusIndex7.Name = "MenuItemBusIndex7";
            this.MenuItemBusIndex7.Size = new Size(83, 22);
            this.MenuItemBusIndex7.Text = "7";
            this.MenuItemBusIndex7.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // MenuItemBusIndex8
            // 
            this.MenuItemBusIndex8.Name = "MenuItemBusIndex8";
            this.MenuItemBusIndex8.Size = new Size(83, 22);
            this.MenuItemBusIndex8.Text = "8";
            this.MenuItemBusIndex8.Click += new EventHandler(this.MenuItemSetAuxChl_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(319, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 78;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(116, 371);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 77;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // AuxChlMapWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(510, 416);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuxChlMapWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "辅助通道映射";
            this.FormClosing += new FormClosingEventHandler(this.AuxChlMapWnd_FormClosing);
            this.Load += new EventHandler(this.AuxChlMapWnd_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewAuxChlMap)).EndInit();
            this.contextMenuStripAuxChl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
