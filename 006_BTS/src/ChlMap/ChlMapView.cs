/*
 * Hosts a drag-and-drop editor that maps channels listed in a grid onto slots drawn by a MapPanel,
 * with the grid on the left split panel and the map on the right. The caller fills ListChlNode,
 * sets device type and layout sizes, calls InitMainMap or InitAuxMap plus AddExitMap for existing
 * mappings, then shows the form. A mouse press on a grid row records the dragged node in
 * _selectMapInfo, mouse moves and releases from the form, grid and panel are all funnelled into
 * OnMouseMove and OnMouseUp, and MapPanel does the actual placement. Context menu handlers
 * delegate bulk mapping, undo and clear to MapPanel and then repaint the grid so its mapped icons
 * follow. Closing returns OK only after a save path passes CheckAuxType; the caller then reads
 * SaveAll and IsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace BTS.ChlMap
{
    public partial class ChlMapView : Form
    {
        /// <summary>
        /// Grid rows and this list are kept in the same order: Form1_Load adds rows in list order,
        /// and the insert and remove handlers change both at the same index, which
        /// MenuItemRecoverMain_Click relies on when it removes by row index.
        /// </summary>
        private List<MapNodeChl> _listChlNode = new List<MapNodeChl>();
        /// <summary>
        /// Must be assigned before the form loads, because Form1_Load copies the list into the grid
        /// once; later replacement does not refill the rows.
        /// </summary>
        public List<MapNodeChl> ListChlNode
        {
            get { return _listChlNode; }
            set { _listChlNode = value; }
        }

        private string _svrIP = string.Empty;
        public string SvrIP
        {
            get { return _svrIP; }
            set { _svrIP = value; }
        }

        private Common.DevType.type _devType;
        /// <summary>
        /// The setter writes through to panelMap, so it is only usable after the constructor has
        /// run InitializeComponent.
        /// </summary>
        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set
            {
                _devType = value;
                panelMap.DevTypee = value;
            }
        }

        private ushort _devID;
        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        /// <summary>
        /// Starts at 16, matching the designer value on panelMap; the setter keeps both in step.
        /// </summary>
        private int _chlCountEachRow = 16;
        public int ChlCountEachRow
        {
            get { return _chlCountEachRow; }
            set
            {
                _chlCountEachRow = value;
                panelMap.ChlCountEachRow = value;
            }
        }

        /// <summary>
        /// When true, FormClosing returns without asking or validating, leaving DialogResult as it
        /// already stands.
        /// </summary>
        private bool _noQuestionWhenClose;
        public bool NoQuestionWhenClose
        {
            get { return _noQuestionWhenClose; }
            set { _noQuestionWhenClose = value; }
        }

        /// <summary>
        /// Reads the panel's flag, so mapping edits, undo and clear all count, and
        /// MenuItemRecoverMain_Click sets it directly.
        /// </summary>
        public bool IsChanged
        {
            get { return panelMap.IsChanged; }
        }

        public ChlMapView()
        {
            // Language refresh must follow InitializeComponent because it writes to the menu items
            // and columns that method creates.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Overrides the texts the designer loaded from resources with the shared resource strings
        /// for the current language; separators and the numbered main layouts keep their designer
        /// text.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.SetMap;
            colChlID.HeaderText = Common.Resource.Resource.chlID;
            colChlType.HeaderText = Common.Resource.Resource.chlType;
            StripMenuItemAuxDel.Text = Common.Resource.Resource.delete;
            StripMenuItemAuxClear.Text = Common.Resource.Resource.Clear;
            StripMenuItemAuxDefault.Text = Common.Resource.Resource.defaultMap;
            StripMenuItemUndo.Text = Common.Resource.Resource.undoCurrChl;
            StripMenuItemClear.Text = Common.Resource.Resource.clearAll;
            StripMenuItemSave.Text = Common.Resource.Resource.saveMap;
            StripMenuItemMain.Text = Common.Resource.Resource.defaultMainMap;
            StripMenuItemMainCustom.Text = Common.Resource.Resource.custom;
            StripMenuItemAux.Text = Common.Resource.Resource.defaultAuxMap;
            StripMenuItemAuxAvg.Text = Common.Resource.Resource.mapAvg;
            StripMenuItemAuxPriority.Text = Common.Resource.Resource.mapFirst;
            StripMenuItemAuxCustom.Text = Common.Resource.Resource.custom;
            StripMenuItemTemp.Text = Common.Resource.Resource.defaultTempMap;
            StripMenuItemTempAvg.Text = Common.Resource.Resource.mapAvg;
            StripMenuItemTempPriority.Text = Common.Resource.Resource.mapFirst;
            MenuItemMapToAllChl.Text = Common.Resource.Resource.MapToAllChl;
            MenuItemMapToCustomChl.Text = Common.Resource.Resource.MapToCustomChl;
        }

        /// <summary>
        /// Each row holds the node object itself in the ID column, so other handlers recover it
        /// with "as MapNodeChl"; the second column shows its type string.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            dataGridViewChlInfo.BeginInit();

            foreach (var item in _listChlNode)
            {
                dataGridViewChlInfo.Rows.Add(item, item.ChlTypeStr());
            }

            dataGridViewChlInfo.EndInit();

            // The Save All entry is only shown when EnableSaveAll was set before the form was
            // shown.
            if (_enableSaveAll)
            {
                StripMenuItemSaveAll.Visible = true;
            }

            // For server and 4S normal device types the grid's legacy ContextMenu is cleared;
            // contextMenuStripPlusAux_Opening separately cancels its strip for 4S normal.
            if (_devType == Common.DevType.type.BTSServer || Common.DevType.Is4SNormal(_devType))
            {
                dataGridViewChlInfo.ContextMenu = null;
            }
        }
        #region 地图固定的值

        /// <summary>
        /// Slot sizes in pixels, copied into panelMap only when InitMainMap or InitAuxMap runs, so
        /// they must be set before those calls to take effect.
        /// </summary>
        private int _MainWidth = 144;
        private int _MainHeight = 144;
        private int _AuxWidth = 36;
        private int _AuxHeight = 60;
        public int MainWidth
        {
            get { return _MainWidth; }
            set { _MainWidth = value; }
        }

        public int MainHeight
        {
            get { return _MainHeight; }
            set { _MainHeight = value; }
        }
        public int AuxWidth
        {
            get { return _AuxWidth; }
            set { _AuxWidth = value; }
        }

        public int AuxHeight
        {
            get { return _AuxHeight; }
            set { _AuxHeight = value; }
        }
        #endregion

        /// <summary>
        /// Pushes the stored sizes first so the panel lays out the grid of main slots with them;
        /// for example 2 rows by 8 columns with 4 aux per main and 4 aux per row.
        /// </summary>
        public void InitMainMap(uint nRowCount, uint nColCount, uint nAuxCountEachMain,
            uint nAuxCountEachRow)
        {
            panelMap.MainHeight = _MainHeight;
            panelMap.MainWidth = _MainWidth;
            panelMap.AuxHeight = _AuxHeight;
            panelMap.AuxWidth = _AuxWidth;
            panelMap.InitMainMap(nRowCount, nColCount, nAuxCountEachMain, nAuxCountEachRow);
        }

        /// <summary>
        /// Same size push as InitMainMap, but builds the layout for the aux slots of one unit and
        /// channel.
        /// </summary>
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            panelMap.MainHeight = _MainHeight;
            panelMap.MainWidth = _MainWidth;
            panelMap.AuxHeight = _AuxHeight;
            panelMap.AuxWidth = _AuxWidth;
            panelMap.InitAuxMap(nUnitID, nChlID, nAuxCount, nAuxCountEachRow);
        }

        /// <summary>
        /// Records a mapping that already exists so the panel shows it as placed; the list is
        /// passed so the panel can mark the matching node. bAllowMap decides whether the slot may
        /// be remapped, as panelMap_MouseDown shows.
        /// </summary>
        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxID, uint nRealID, bool bAllowMap)
        {
            panelMap.AddExitMap(_listChlNode, nUnitID, nChlID, nAuxID, nRealID, bAllowMap);
        }

        /// <summary>
        /// Overload carrying the channel type and type ID of the aux channel being placed.
        /// </summary>
        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxChlID, uint nRealChlID,
            Common.ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            panelMap.AddExitMap(_listChlNode, nUnitID, nChlID, nAuxChlID, nRealChlID, chlType, nTypeID, bAllowMap);
        }
        /// <summary>
        /// Switches the map to the aux editing menu (delete, clear, default) instead of the main
        /// one.
        /// </summary>
        public void SetAuxMenuStrip()
        {
            panelMap.ContextMenuStrip = contextMenuStripAux;
            dataGridViewChlInfo.ContextMenu = null;
        }
        #region 关闭时检查

        /// <summary>
        /// Decides whether the form may close and what DialogResult the caller sees. Unchanged maps
        /// always report Cancel so the caller skips saving. An OK result, set by Save or Save All
        /// before Close, is validated by CheckAuxType and closing is blocked if the user rejects
        /// mixed types. Otherwise the user is asked: Cancel keeps the form open, Yes validates and
        /// turns the result into OK, No closes with the existing result.
        /// </summary>
        private void ChlMapView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (panelMap.IsChanged == false)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (_noQuestionWhenClose)
                return;

            if (this.DialogResult == DialogResult.OK)
            {
                if (CheckAuxType() == false)
                {
                    e.Cancel = true;
                    return;
                }
                return;
            }


            DialogResult dr = MessageBox.Show(Common.Resource.Resource.saveQuery,
                Common.Resource.Resource.ask,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (dr == DialogResult.Yes)
            {

                if (CheckAuxType() == false)
                {
                    e.Cancel = true;
                    return;
                }
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true unless some real channel has aux nodes of different types mapped onto it
        /// and the user declines to continue. Plus devices skip the check entirely.
        /// </summary>
        private bool CheckAuxType()
        {
            if (Common.DevType.IsPlus(_devType))
            {
                return true;
            }

            bool bDiffAux = false;
            // Mapped non-main nodes are grouped by a combined key of unit times 10000 plus
            // channel, so unit 2 channel 5 gives 20005; this assumes channel IDs stay below 10000.
            var groupRealChlIDs = from table in _listChlNode
                                  where ((table.IsMaped) && (table.ChannelType != Common.ChlType.type.Main))
                                  group table by
                                      table.MapChannel.MapUnitID*10000 + table.MapChannel.MapChlID into newTable
                                  select newTable;
            foreach (var p in groupRealChlIDs)
            {
                // The first node in a group sets the reference type; any later node with another
                // type flags the mix and stops both loops early.
                Common.ChlType.type tempAux = Common.ChlType.type.Unknow;
                foreach (var node in p.ToList())
                {
                    if (tempAux == Common.ChlType.type.Unknow)
                    {
                        tempAux = node.ChannelType;
                    }
                    else if (tempAux != node.ChannelType)
                    {
                        bDiffAux = true;
                        break;
                    }
                }
                if (bDiffAux)
                {
                    break;
                }
            }
            if (bDiffAux)
            {
                if (MessageBox.Show(Common.Resource.Resource.diffAuxType,
                    Common.Resource.Resource.ask,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 鼠标画板事件

        /// <summary>
        /// Draws a 30 by 30 icon at the left of each row, choosing main or aux art and the mapped
        /// or unmapped variant; any drawing error is swallowed so painting continues.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                MapNodeChl node = dataGridViewChlInfo.Rows[e.RowIndex].Cells[colChlID.Name].Value as MapNodeChl;
                if (node == null)
                {
                    return;
                }
                Image img = null;
                if (node.ChannelType == Common.ChlType.type.Main)
                {
                    if (node.IsMaped)
                    {
                        img = imageList1.Images["main2"];
                    }
                    else
                    {
                        img = imageList1.Images["main1"];
                    }
                }
                else
                {
                    if (node.IsMaped)
                    {
                        img = imageList1.Images["aux2"];
                    }
                    else
                    {
                        img = imageList1.Images["aux1"];
                    }
                }
                if (img == null)
                {
                    return;
                }

                // Centres the icon vertically: a row at Y 60 with height 30 gives middle 75, so
                // the icon box starts at 60.
                int middle = e.RowBounds.Y + e.RowBounds.Height/2; //计算出行的中位置
                Rectangle rectangle = new Rectangle(e.RowBounds.X, middle - 15, 30, 30); //定义绘图的范围
                e.Graphics.DrawImage(img, rectangle, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a drag only for draggable nodes; for other rows _selectMapInfo is left as it is,
        /// and it was cleared on the previous mouse up, so nothing is dragged.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.RowIndex >= dataGridViewChlInfo.Rows.Count))
            {
                return;
            }
            MapNodeChl node = dataGridViewChlInfo.Rows[e.RowIndex].Cells[colChlID.Name].Value as MapNodeChl;
            if (node == null)
            {
                return;
            }
            if (node.ChannelType == Common.ChlType.type.Main)
            {
                if (!node.IsMaped)
                {
                    //未映射的主通道才可拖拽
                    _selectMapInfo.SelectCursor = CommonCtrl.MyCursors.SelectMain;
                    _selectMapInfo.NoCursor = CommonCtrl.MyCursors.NoMain;
                    _selectMapInfo.MouseDownPoint = e.Location;
                    _selectMapInfo.CurrentChlNode = node;
                    _selectMapInfo.RowIndex = e.RowIndex;
                }
            }
            else
            {
                //辅助未映射或者PLUS的辅助可拖拽
                if (!node.IsMaped || Common.DevType.IsPlus(_devType))
                {
                    // Aux nodes may be dragged again after mapping on Plus devices, so the same
                    // aux can be placed in more than one slot there.
                    _selectMapInfo.SelectCursor = CommonCtrl.MyCursors.SelectAux;
                    _selectMapInfo.NoCursor = CommonCtrl.MyCursors.NoAux;
                    _selectMapInfo.MouseDownPoint = e.Location;
                    _selectMapInfo.CurrentChlNode = node;
                    _selectMapInfo.RowIndex = e.RowIndex;
                }
            }
        }

        /// <summary>
        /// Shows the No cursor when the press lands on a main slot that is mapped and locked by
        /// bAllowMap false; OnMouseUp resets the cursor.
        /// </summary>
        private void panelMap_MouseDown(object sender, MouseEventArgs e)
        {
            Point mouse = panelMap.PointToClient(Cursor.Position);
            PanelChl panelchl = panelMap.CurrPanelChl(mouse);
            if (panelchl != null)
            {
                if (panelchl.MainPanel != null)
                {
                    if ((panelchl.MainPanel.IsMaped) && (panelchl.MainPanel.AllowMap == false))
                    {
                        Cursor = Cursors.No;
                    }
                }
            }
        }

        private void panelMap_Click(object sender, EventArgs e)
        {
            // Gives the panel focus on click so its keyboard handling, if any, receives input.
            panelMap.Focus();
        }

        /// <summary>
        /// Registered for the form, the grid and the panel, so a release anywhere ends the drag.
        /// </summary>
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e.Location);
        }

        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            OnMouseUp(e.Location);
        }

        /// <summary>
        /// Converts the point by subtracting the splitter distance so the panel receives a position
        /// relative to its own side, then lets the panel drop the node. The selection is cleared
        /// afterwards so the next press starts fresh, and the grid is repainted so icons show the
        /// new mapped state.
        /// </summary>
        private void OnMouseUp(Point loaction)
        {
            Point mouse = new Point(loaction.X - splitContainer1.SplitterDistance, loaction.Y);
            panelMap.OnMouseUp(_selectMapInfo, mouse);

            _selectMapInfo.Clear();
            Cursor = Cursors.Default;
            dataGridViewChlInfo.Invalidate();
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e.Location);
        }

        private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            OnMouseMove(e.Location);
        }

        /// <summary>
        /// The drag cursor appears only once a drag is active and the pointer has left the exact
        /// press point, so a plain click keeps the default cursor. The panel is only fed moves
        /// while a node is selected, with the same splitter offset used by OnMouseUp.
        /// </summary>
        private void OnMouseMove(Point loaction)
        {
            if ((_selectMapInfo.SelectCursor != null) && (_selectMapInfo.SelectCursor != Cursor) &&
                (_selectMapInfo.MouseDownPoint != loaction))
            {
                Cursor = _selectMapInfo.SelectCursor;
            }

            if (_selectMapInfo.CurrentChlNode != null)
            {
                Point mouse = new Point(loaction.X - splitContainer1.SplitterDistance, loaction.Y);
                panelMap.OnMouseMove(_selectMapInfo, mouse, this);
            }
        }
        #endregion

        /// <summary>
        /// Enables or hides entries each time the main map menu opens, based on panel state and
        /// device type; the 9S block runs last and so overrides the priority state set earlier.
        /// </summary>
        private void contextMenuStripBatteryView_Opening(object sender, CancelEventArgs e)
        {
            if (panelMap.IsEnableMenuUndo())
            {
                StripMenuItemUndo.Enabled = true;
            }
            else
            {
                StripMenuItemUndo.Enabled = false;
            }

            if (panelMap.IsEnableMenuAuxPriority())
            {
                StripMenuItemAuxPriority.Enabled = true;
            }
            else
            {
                StripMenuItemAuxPriority.Enabled = false;
            }
            if (Common.DevType.IsPlus(_devType))
            {
                StripMenuItemMain.Visible = false;
                StripMenuItemAuxCustom.Visible = false;
                MenuItemAuxVolt.Visible = true;

                // Aux voltage is enabled only when the right-clicked slot has aux channel ID 0 and
                // carries a node; any other case, including no right-clicked slot, disables it.
                if (panelMap.RightClickItem != null && panelMap.RightClickItem.Aux.MapAuxChlID == 0)
                {
                    if (panelMap.RightClickItem.NodeChl != null)
                    {
                        MenuItemAuxVolt.Enabled = true;
                    }
                    else
                    {
                        MenuItemAuxVolt.Enabled = false;
                    }
                }
                else
                {
                    MenuItemAuxVolt.Enabled = false;
                }
            }
            else
            {
                MenuItemAuxVolt.Visible = false;
            }

            if (Common.DevType.Is9S(_devType))
            {
                StripMenuItemMain.Visible = false;
                StripMenuItemAuxCustom.Visible = false;
                StripMenuItemAuxPriority.Enabled = false;
            }
        }

        /// <summary>
        /// Inserts the right-clicked slot's main node into the list and grid at the position that
        /// keeps RealChlID ascending, then undoes the panel's current slot. If the ID already
        /// exists it logs and returns before the undo.
        /// </summary>
        private void MenuItemAuxVolt_Click(object sender, EventArgs e)
        {
            if (panelMap.RightClickPanel != null)
            {
                MapNodeChl chl = panelMap.RightClickPanel.MainPanel.NodeChl;
                if (chl == null)
                    return;
                int nInsertIndex = -1;
                // Example with IDs 0, 1, 5 and a new ID 3: the index reaches 1, the loop stops at
                // 5, and the node goes in at position 2.
                for (int i = 0; i < _listChlNode.Count; i++)
                {
                    if (_listChlNode[i].RealChlID == chl.RealChlID)
                    {
                        Common.LogFile.LogDebug(string.Format("通道{0}已存在", chl.RealChlID));
                        return;
                    }
                    if (_listChlNode[i].RealChlID > chl.RealChlID)
                    {
                        break;
                    }
                    nInsertIndex = i;
                }
                _listChlNode.Insert(nInsertIndex + 1, chl);
                dataGridViewChlInfo.Rows.Insert(nInsertIndex + 1, chl, chl.ChlTypeStr());
            }

            panelMap.OnMenuUndo();
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemUndo_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuUndo();
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemClear_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuClear();
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// Setting OK before Close makes FormClosing validate and keep OK instead of asking the
        /// user.
        /// </summary>
        private void StripMenuItemSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Read by the caller after the dialog closes to tell Save All from Save; it is only set by
        /// the Save All handler.
        /// </summary>
        private bool _saveAll;

        public bool SaveAll
        {
            get { return _saveAll; }
        }

        /// <summary>
        /// Only read in Form1_Load, so it has to be set before the form is shown.
        /// </summary>
        private bool _enableSaveAll;
        public bool EnableSaveAll
        {
            get { return _enableSaveAll; }
            set { _enableSaveAll = value; }
        }

        private void StripMenuItemSaveAll_Click(object sender, EventArgs e)
        {
            _saveAll = true;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The four fixed main layouts pass a count to the panel, which places main channels from
        /// the list in that pattern.
        /// </summary>
        private void StripMenuItemMain8_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(8, _listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemMain16_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(16, _listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItem24_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(24, _listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemMain32_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuMain(32, _listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// Custom count comes from the dialog and is only applied when the user confirms with OK.
        /// </summary>
        private void StripMenuItemMainCustom_Click(object sender, EventArgs e)
        {
            MapMainCustom dlg = new MapMainCustom();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                uint nCountEachRow = (uint) dlg.CountEveryRow;

                panelMap.OnMenuMain(nCountEachRow, _listChlNode);
                dataGridViewChlInfo.Invalidate();
            }
        }

        /// <summary>
        /// Shared drag state written by dataGridView1_CellMouseDown, read by OnMouseMove, and
        /// consumed and cleared by OnMouseUp.
        /// </summary>
        private SelectMapInfo _selectMapInfo = new SelectMapInfo();

        /// <summary>
        /// Plus devices use the Plus average; 9S devices use the 9S average; other devices use the
        /// plain one. A device both Plus and 9S would get both Plus and 9S passes.
        /// </summary>
        private void StripMenuItemAuxAvg_Click(object sender, EventArgs e)
        {
            if (Common.DevType.IsPlus(_devType))
            {
                panelMap.OnMenuAuxAvgPlus(ListChlNode);
            }
            if (Common.DevType.Is9S(_devType))
            {
                panelMap.OnMenuAuxAvg9s(ListChlNode);
            }
            else if (!Common.DevType.IsPlus(_devType))
            {
                panelMap.OnMenuAuxAvg(_listChlNode);
            }
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemAuxPriority_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuAuxPriority(_listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemAuxCustom_Click(object sender, EventArgs e)
        {
            MapAuxCustom dlg = new MapAuxCustom();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                uint nCountEachRow = (uint) dlg.CountEveryRow;

                panelMap.OnMenuAuxCustom(nCountEachRow, _listChlNode);
                dataGridViewChlInfo.Invalidate();
            }
        }

        private void StripMenuItemTempAvg_Click(object sender, EventArgs e)
        {

        }

        private void StripMenuItemTempPriority_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete is enabled under the same panel condition that enables Undo in the main menu,
        /// since both call OnMenuUndo.
        /// </summary>
        private void contextMenuStripAux_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (panelMap.IsEnableMenuUndo())
            {
                StripMenuItemAuxDel.Enabled = true;
            }
            else
            {
                StripMenuItemAuxDel.Enabled = false;
            }
        }

        private void StripMenuItemAuxDel_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuUndo();
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemAuxClear_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuClear();
            dataGridViewChlInfo.Invalidate();
        }

        private void StripMenuItemAuxDefault_Click(object sender, EventArgs e)
        {
            panelMap.OnMenuAuxDefault(_listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// Double-clicking a slot is handed to the panel together with the list so it can update
        /// the affected nodes, then the grid icons are repainted.
        /// </summary>
        private void panelMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            panelMap.OnMouseDoubleCkick(_listChlNode);
            dataGridViewChlInfo.Invalidate();
        }

        /// <summary>
        /// Applies the selected grid node to every channel through the panel; a missing row or node
        /// does nothing and exceptions are logged instead of thrown.
        /// </summary>
        private void MenuItemMapToAllChl_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewChlInfo.CurrentRow == null)
                {
                    return;
                }
                MapNodeChl node = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                if (node == null)
                {
                    return;
                }
                panelMap.MapToAllChl(node);
                dataGridViewChlInfo.Invalidate();
            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(string.Format("MenuItemMapToAllChl_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same guards as MenuItemMapToAllChl_Click, but the panel chooses the target channels
        /// itself.
        /// </summary>
        private void MenuItemMapToCustomChl_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewChlInfo.CurrentRow == null)
                {
                    return;
                }
                MapNodeChl node = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                if (node == null)
                {
                    return;
                }
                panelMap.MapToCustomChl(node);
                dataGridViewChlInfo.Invalidate();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemMapToCustomChl_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Turns a MainAsAux node that has no mappings back into a main channel: it is removed from
        /// list and grid, then re-added to the panel as an existing main mapping that may be
        /// remapped.
        /// </summary>
        private void MenuItemRecoverMain_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewChlInfo.CurrentRow == null)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewChlInfo.CurrentRow;
                MapNodeChl node = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                if (node == null)
                {
                    return;
                }
                if (node.ChannelType != Common.ChlType.type.MainAsAux)
                {
                    return;
                }
                if (node.ListMapChl.Count > 0)
                {
                    return;
                }
                _listChlNode.RemoveAt(row.Index);
                dataGridViewChlInfo.Rows.Remove(row);

                // Splits the real ID into a 1-based unit and channel with 8 channels per unit, so
                // RealChlID 13 gives unit 2, channel 6.
                uint nUnitID = node.RealChlID / 8 + 1;
                uint nChlID = node.RealChlID % 8 + 1;
                AddExitMap(nUnitID, nChlID, 0, node.RealChlID, true);
                panelMap.IsChanged = true;
                panelMap.Invalidate();
            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(string.Format("MenuItemMapToCustomChl_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Prepares the grid menu: cancelled entirely for 4S normal, map-to entries disabled for
        /// 9S, and Recover shown only in debug modes. Recover is enabled under the same MainAsAux
        /// with no mappings condition that MenuItemRecoverMain_Click checks.
        /// </summary>
        private void contextMenuStripPlusAux_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (Common.DevType.Is4SNormal(_devType))
                {
                    e.Cancel = true;
                    return;
                }

                if (Common.DevType.Is9S(_devType))
                {
                    MenuItemMapToAllChl.Enabled = false;
                    MenuItemMapToCustomChl.Enabled = false;
                }

                if (Common.TestSimuIni.IsDeBugMode() || Common.TestSimuIni.IsBTSClientDebug())
                {
                    MenuItemRecoverMain.Visible = true;
                }
                else
                {
                    MenuItemRecoverMain.Visible = false;
                }
                bool enableMainMap = false;
                if (dataGridViewChlInfo.CurrentRow != null)
                {
                    MapNodeChl node = dataGridViewChlInfo.CurrentRow.Cells[colChlID.Name].Value as MapNodeChl;
                    if (node != null)
                    {
                        if (node.ChannelType == Common.ChlType.type.MainAsAux)
                        {
                            if (node.ListMapChl.Count == 0)
                            {
                                enableMainMap = true;
                            }
                        }
                    }
                }
                MenuItemRecoverMain.Enabled = enableMainMap;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("contextMenuStripPlusAux_Opening {0}", ex.ToString()));
            }
        }
    }
}
