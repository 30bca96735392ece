/*
 * Lays out a scrollable grid of channel cells and manages how channel nodes are mapped onto them,
 * with a main cell and a row of auxiliary cells for each unit and channel. One of the Init methods
 * rebuilds _listChlPanel, then both AddExitMap overloads replay stored mappings, and user actions
 * (drag and drop, double-click, right-click menu commands) bind and unbind nodes through BindMap
 * and FreeMap. Binding rules depend on _devType: for devices where DevType.IsPlus is true, a
 * non-BMU node can sit on many cells; otherwise a node holds one MapChannel. Scrolling is done by
 * hand: RefreshScrollBar sizes the two bars from the farthest cell edge, and
 * GetCellClientRectangle shifts every cell rectangle by the bar values for painting and hit tests.
 * _isChanged records whether a user edit happened since the last load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTS.RigthMenuView.ChlMap;

namespace BTS.ChlMap
{
    public class MapPanel : Panel
    {
        /// <summary>
        /// Set to true by BindMap and FreeMap, reset to false at the end of both AddExitMap
        /// overloads so that loading stored mappings does not count as an edit, and forced back to
        /// true after a confirmed double-click edit.
        /// </summary>
        private bool _isChanged = false;
        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = true; }
        }

        /// <summary>
        /// Device type that decides the binding rules in BindMap, the drop rules in OnMouseUp and
        /// OnMouseMove, and which menu commands do anything.
        /// </summary>
        private DevType.type _devType;
        public DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        /// <summary>
        /// Read in OnMenuClear, where it turns a unit and channel into a flat channel number for
        /// devices where DevType.IsPlus is true.
        /// </summary>
        public int ChlCountEachRow
        {
            get { return _chlCountEachRow; }
            set { _chlCountEachRow = value; }
        }

        /// <summary>
        /// Cell under the cursor, recorded by IsEnableMenuUndo when the context menu is checked and
        /// used later by OnMenuUndo, IsEnableMenuAuxPriority and OnMenuAuxPriority, so
        /// IsEnableMenuUndo must run first.
        /// </summary>
        private PanelChl _rithtClickPanel;
        public PanelChl RightClickPanel
        {
            get { return _rithtClickPanel; }
        }

        /// <summary>
        /// Exact main or auxiliary cell under the cursor at that same right click, or null when the
        /// click missed every cell.
        /// </summary>
        private PanelAux _rightClickItem;
        public PanelAux RightClickItem
        {
            get { return _rightClickItem; }
        }

        int _MainWidth = 144;
        public int MainWidth
        {
            get { return _MainWidth; }
            set { _MainWidth = value; }
        }

        int _MainHeight = 144;
        public int MainHeight
        {
            get { return _MainHeight; }
            set { _MainHeight = value; }
        }

        int _AuxWidth = 36;
        public int AuxWidth
        {
            get { return _AuxWidth; }
            set { _AuxWidth = value; }
        }

        int _AuxHeight = 60;
        public int AuxHeight
        {
            get { return _AuxHeight; }
            set { _AuxHeight = value; }
        }

        /// <summary>
        /// Every cell on the map, in creation order (unit by unit, then channel by channel), so
        /// index 0 is unit 1 channel 1 after InitMainMap or InitSupperMap.
        /// </summary>
        List<PanelChl> _listChlPanel = new List<PanelChl>();
        int _chlCountEachRow = 16;

        /// <summary>
        /// Shared painting resources held by the panel; within this class only _stringFormatCenter
        /// is configured and only _colorBackground is used, as BackColor.
        /// </summary>
        internal SolidBrush _brushText = new SolidBrush(Color.Black);
        internal Font _mainFont = new Font("宋体", 12.0f, FontStyle.Bold);
        internal Font _auxFont = new Font("宋体", 9.0f);
        internal StringFormat _stringFormatCenter = new StringFormat();

        internal Color _colorBackground = Color.FromArgb(220, 220, 220);
        internal int _bulgeHeight = 5;
        internal Color _colorCellFrameBackground = Color.FromArgb(200, 200, 200);
        internal Color _colorCellBackground = Color.FromArgb(180, 180, 180);
        internal Color _color3DHilight = Color.FromArgb(255, 255, 255);
        internal Color _color3DShadow = Color.FromArgb(129, 129, 129);

        public MapPanel()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole control after each resize, and AllPaintingInWmPaint
            // with OptimizedDoubleBuffer keeps the many Invalidate calls made while scrolling and
            // hovering from flickering.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = _colorBackground;

            // Both alignments are centered, so text drawn with this format sits in the middle of
            // its rectangle horizontally and vertically.
            _stringFormatCenter.Alignment = StringAlignment.Center;
            _stringFormatCenter.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Both bars start hidden; RefreshScrollBar shows them only when the cells reach past the
        /// client area, and their Value is the pixel offset subtracted from every cell rectangle.
        /// </summary>
        VScrollBar vScrollBar;
        HScrollBar hScrollBar;

        #region 初始化数据
        /// <summary>
        /// Builds a grid in which u is the unit ID (row) and i the channel ID (column), both
        /// counted from 1, and gives every cell a main cell with aux ID 0 plus nAuxCountEachMain
        /// auxiliary cells numbered from 1. With 0 rows or columns the list stays empty and
        /// RefreshScrollBar(0, 0) hides both bars.
        /// </summary>
        public void InitMainMap(uint nRowCount, uint nColCount, uint nAuxCountEachMain, uint nAuxCountEachRow)
        {
            _listChlPanel.Clear();
            int nMaxBottom = 0;
            int nMaxRight = 0;
            for (uint u = 1; u <= nRowCount; u++)
            {
                for (uint i = 1; i <= nColCount; i++)
                {
                    PanelChl clbNodeChlView = new PanelChl();
                    clbNodeChlView.MapUnitID = u;
                    clbNodeChlView.MapChlID = i;
                    clbNodeChlView.MainPanel = new PanelAux();
                    clbNodeChlView.MainPanel.Aux.MapUnitID = u;
                    clbNodeChlView.MainPanel.Aux.MapChlID = i;
                    clbNodeChlView.MainPanel.Aux.MapAuxChlID = 0;
                    clbNodeChlView.MainPanel.ParentPanel = this;
                    for (uint j = 1; j <= nAuxCountEachMain; j++)
                    {
                        PanelAux clbAuxView = new PanelAux();
                        clbAuxView.Aux.MapUnitID = u;
                        clbAuxView.Aux.MapChlID = i;
                        clbAuxView.Aux.MapAuxChlID = j;
                        clbAuxView.ParentPanel = this;
                        clbNodeChlView.ListAuxPanel.Add(clbAuxView);
                    }
                    _listChlPanel.Add(clbNodeChlView);
                    // Demo is set before InitRect, and the cell is added to the list first; the
                    // rectangle it computes is then used for the extents below.
                    clbNodeChlView.Demo = this;
                    clbNodeChlView.InitRect(nAuxCountEachMain, nAuxCountEachRow, true, u, i);

                    // The largest Right and Bottom over all cells are the content size that
                    // RefreshScrollBar compares with the client area.
                    if (clbNodeChlView.Rect.Right > nMaxRight)
                    {
                        nMaxRight = clbNodeChlView.Rect.Right;
                    }
                    if (clbNodeChlView.Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = clbNodeChlView.Rect.Bottom;
                    }
                }

            }
            RefreshScrollBar(nMaxRight, nMaxBottom);
        }

        /// <summary>
        /// Builds a single cell with no main cell, holding only nAuxCount auxiliary cells, as used
        /// by the auxiliary map dialog. With nAuxCount 0 the list is emptied and the method returns
        /// before the scroll bars are recomputed.
        /// </summary>
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            _listChlPanel.Clear();
            if (nAuxCount == 0)
            {
                return;
            }
            int nMaxBottom = 0;
            int nMaxRight = 0;

            PanelChl clbNodeChlView = new PanelChl();
            clbNodeChlView.MapUnitID = nUnitID;
            clbNodeChlView.MapChlID = nChlID;
            for (uint j = 1; j <= nAuxCount; j++)
            {
                PanelAux clbAuxView = new PanelAux();
                clbAuxView.Aux.MapUnitID = nUnitID;
                clbAuxView.Aux.MapChlID = nChlID;
                clbAuxView.Aux.MapAuxChlID = j;
                clbAuxView.ParentPanel = this;
                clbNodeChlView.ListAuxPanel.Add(clbAuxView);
            }
            _listChlPanel.Add(clbNodeChlView);
            clbNodeChlView.Demo = this;
            // Layout is laid out as row 1, column 1 with the main flag off, so the auxiliary cells
            // start at the first grid position.
            clbNodeChlView.InitRect(nAuxCount, nAuxCountEachRow, false, 1, 1);

            if (clbNodeChlView.Rect.Right > nMaxRight)
            {
                nMaxRight = clbNodeChlView.Rect.Right;
            }
            if (clbNodeChlView.Rect.Bottom > nMaxBottom)
            {
                nMaxBottom = clbNodeChlView.Rect.Bottom;
            }

            RefreshScrollBar(nMaxRight, nMaxBottom);
        }

        /// <summary>
        /// Like InitMainMap but with main cells only: no auxiliary cells are created, and InitRect
        /// gets 0 for both auxiliary counts.
        /// </summary>
        public void InitSupperMap(uint nRowCount, uint nColCount)
        {
            _listChlPanel.Clear();
            int nMaxBottom = 0;
            int nMaxRight = 0;
            for (uint u = 1; u <= nRowCount; u++)
            {
                for (uint i = 1; i <= nColCount; i++)
                {
                    PanelChl clbNodeChlView = new PanelChl();
                    clbNodeChlView.MapUnitID = u;
                    clbNodeChlView.MapChlID = i;
                    clbNodeChlView.MainPanel = new PanelAux();
                    clbNodeChlView.MainPanel.Aux.MapUnitID = u;
                    clbNodeChlView.MainPanel.Aux.MapChlID = i;
                    clbNodeChlView.MainPanel.Aux.MapAuxChlID = 0;
                    clbNodeChlView.MainPanel.ParentPanel = this;
                    _listChlPanel.Add(clbNodeChlView);
                    clbNodeChlView.Demo = this;
                    clbNodeChlView.InitRect(0, 0, true, u, i);

                    if (clbNodeChlView.Rect.Right > nMaxRight)
                    {
                        nMaxRight = clbNodeChlView.Rect.Right;
                    }
                    if (clbNodeChlView.Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = clbNodeChlView.Rect.Bottom;
                    }
                }

            }
            RefreshScrollBar(nMaxRight, nMaxBottom);
        }
        #endregion

        /// <summary>
        /// 用于显示通道映射 利用此方法将传入的映射信息进行显示
        /// </summary>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nAuxID"></param>
        /// <param name="nRealID"></param>
        public void AddExitMap(List<MapNodeChl> listChlNode, uint nUnitID, uint nChlID, uint nAuxID, uint nRealID, bool bAllowMap)
        {
            //增添主通道映射
            List<PanelChl> listPanelChl = _listChlPanel.Where(table => table.MapUnitID == nUnitID && table.MapChlID == nChlID).ToList();
            // A unit and channel that is not on the map is ignored, so stored mappings for cells
            // outside the current grid are dropped silently.
            if (listPanelChl == null || listPanelChl.Count == 0) return;
            PanelAux clbAuxView = null;
            // Aux ID 0 means the main cell; in a map built by InitAuxMap MainPanel is null, so
            // this path reaches the null check below and returns.
            if (nAuxID == 0) { clbAuxView = listPanelChl[0].MainPanel; }
            else//否则就找到辅助通道
            {
                List<PanelAux> listPanelAux = listPanelChl[0].ListAuxPanel.Where(table => table.Aux.MapAuxChlID == nAuxID).ToList();
                //先找到对应单元的对应通道的对象 clbNodeChlView
                if (listPanelAux.Count == 0)    //先找到对应辅助通道的对象 clbAuxView，没有则在同一个MAP中添加一个为映射的辅助通道节点
                {
                    clbAuxView = new PanelAux();
                    clbAuxView.Rect = new Rectangle(); clbAuxView.ParentPanel = this;
                    clbAuxView.Aux.MapUnitID = nUnitID; clbAuxView.Aux.MapChlID = nChlID; clbAuxView.Aux.MapAuxChlID = nAuxID;
                    listPanelChl[0].ListAuxPanel.Add(clbAuxView);
                }
                else { clbAuxView = listPanelAux[0]; }
            }
            if (clbAuxView == null) return;
            // The lock flag from the stored data is applied before binding; cells with AllowMap
            // false are later rejected by drag, double-click, undo and clear.
            clbAuxView.AllowMap = bAllowMap;
            //根据RealID查找对应的ChlNode对象，进行对应映射，没有则创建未映射的节点对象，并添加到ListChlNode中重新绑定
            List<MapNodeChl> listChlNodeEx = listChlNode.Where(table => table.RealChlID == nRealID).ToList();
            if (listChlNodeEx != null && listChlNodeEx.Count > 0)
            {
                BindMap(listChlNodeEx[0], clbAuxView);
            }
            else if (nAuxID == 0 && DevType.IsPlus(_devType))
            {
                MapNodeChl nodeChl = new MapNodeChl(ChlType.type.CHANNEL, nRealID);
                BindMap(nodeChl, clbAuxView);
            }
            else
            {
                MapNodeChl nodeTemp = new MapNodeChl(ChlType.type.INVALID, nRealID);
                BindMap(nodeTemp, clbAuxView);
            }
            // BindMap has just set the flag to true, so it is cleared here to report the loaded
            // map as unchanged.
            _isChanged = false;
        }

        public void AddExitMap(List<MapNodeChl> listChlMap, uint nUnitID, uint nChlID, uint nAuxChlID, uint nRealChlID, ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            List<PanelChl> listPanelChl = _listChlPanel.Where(table => table.MapUnitID == nUnitID && table.MapChlID == nChlID).ToList();
            if (listPanelChl == null || listPanelChl.Count == 0) return;
            PanelAux clbAuxView = null;
            // On devices where DevType.IsPlus is true nAuxChlID is not used to pick the cell: the
            // node goes to the first auxiliary cell that is still unmapped, so replayed entries
            // fill cells in call order.
            if (DevType.IsPlus(DevTypee))
            {
                foreach (var item in listPanelChl[0].ListAuxPanel)
                {
                    if (!item.IsMaped)
                    {
                        clbAuxView = item;
                        break;
                    }
                }

            }
            else
            {
                List<PanelAux> listPanelAux = listPanelChl[0].ListAuxPanel.Where(table => table.Aux.MapAuxChlID == nAuxChlID).ToList();
                if (listPanelAux.Count != 0)
                {
                    clbAuxView = listPanelAux[0];
                }
            }

            // When no cell is found (no free cell, or no cell with that ID), a new cell with
            // nAuxChlID and an empty Rectangle is appended.
            if (clbAuxView == null)
            {
                clbAuxView = new PanelAux();
                clbAuxView.Rect = new Rectangle();
                clbAuxView.ParentPanel = this;
                clbAuxView.Aux.MapUnitID = nUnitID;
                clbAuxView.Aux.MapChlID = nChlID;
                clbAuxView.Aux.MapAuxChlID = nAuxChlID;
                listPanelChl[0].ListAuxPanel.Add(clbAuxView);
            }
            clbAuxView.AllowMap = bAllowMap;
            // Unlike the other overload, a node must match on all three of RealChlID, ChannelType
            // and TypeID; otherwise a new node of the given type is created and bound, so it is
            // not part of listChlMap.
            List<MapNodeChl> listChlNodeEx = listChlMap.Where(table => table.RealChlID == nRealChlID && table.ChannelType == chlType && table.TypeID == nTypeID).ToList();
            if (listChlNodeEx != null && listChlNodeEx.Count > 0)
            {
                BindMap(listChlNodeEx[0], clbAuxView);
            }
            else
            {
                MapNodeChl nodeTemp = new MapNodeChl(chlType, nRealChlID, (int)nTypeID);
                BindMap(nodeTemp, clbAuxView);
            }
            _isChanged = false;
        }

        #region 通道映射控制数据的绑定和解除
        //映射解除
        void FreeMap(PanelAux item)
        {
            // Works for mapped and unmapped cells alike; _isChanged is set to true in both cases.
            if (item == null) return;
            //判断是否有绑定映射信息，有则取消绑定
            if (item.NodeChl != null)
            {
                // Clears the link on both sides: the cell's Aux is taken out of the node's
                // multi-cell list, the single MapChannel link is cleared, and then the cell
                // forgets its node.
                item.NodeChl.ListMapChl.Remove(item.Aux);
                item.NodeChl.MapChannel = null;
            }
            item.NodeChl = null;
            _isChanged = true;
        }

        //映射绑定
        void BindMap(Common.MapNodeChl chlNode, PanelAux chlView)
        {
            // For devices where DevType.IsPlus is true, a non-BMU node may map to many cells, kept
            // in ListMapChl; any other node keeps one cell in MapChannel.
            if (chlNode == null || chlView == null) return;
            if (DevType.IsPlus(_devType) && chlNode.ChannelType != ChlType.type.BMU)
            {
                bool bIsContains = false;
                foreach (Common.MapChlPanelBase item in chlNode.ListMapChl)
                {
                    // A node is never listed twice for the same unit and channel. If it is already
                    // there, the method returns without setting chlView.NodeChl, so the cell stays
                    // unmapped and _isChanged keeps its old value.
                    if (item.MapUnitID == chlView.Aux.MapUnitID && item.MapChlID == chlView.Aux.MapChlID)
                    {
                        bIsContains = true;
                        break;
                    }
                }
                if (!bIsContains) chlNode.ListMapChl.Add(chlView.Aux);
                else { return; }
            }
            else
            {
                // The single-cell link is replaced outright: binding node N to cell B after cell A
                // points N.MapChannel at B, while A.NodeChl is left as it was.
                chlNode.MapChannel = chlView.Aux;
            }
            chlView.NodeChl = chlNode;
            _isChanged = true;
        }
        #endregion

        private void InitializeComponent()
        {
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(183, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 83);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Visible = false;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.Location = new System.Drawing.Point(0, 83);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.Visible = false;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);

            Controls.Add(this.vScrollBar);
            Controls.Add(this.hScrollBar);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// nRight and nBottom are the farthest cell edges in content pixels. The Rest lengths are
        /// how far the content reaches past the client area; a positive value means that bar is
        /// needed.
        /// </summary>
        void RefreshScrollBar(int nRight, int nBottom)
        {
            int nHRestLength = nRight - ClientRectangle.Width + 1; bool bHScrollBarVisible = false;
            if (nHRestLength > 0) { hScrollBar.Visible = true; bHScrollBarVisible = true; }
            else hScrollBar.Visible = false;

            int nVRestLength = nBottom - ClientRectangle.Height + 1; bool bVScrollBarVisible = false;
            if (nVRestLength > 0) { vScrollBar.Visible = true; bVScrollBarVisible = true; }
            else vScrollBar.Visible = false;


            // A shown bar covers part of the client area, which can make the other direction
            // overflow too. Example with a 17-pixel bar: client 400 wide and right edge 390 gives
            // nHRestLength -9; if the vertical bar is shown, -9 + 17 = 8 > 0, so the horizontal
            // bar is shown as well and its height is added to nVRestLength.
            if (bHScrollBarVisible)
            {
                nVRestLength += hScrollBar.Height;
                if (nVRestLength > 0 && !bVScrollBarVisible)
                {
                    vScrollBar.Visible = true;
                    bVScrollBarVisible = true;
                }
            }
            if (bVScrollBarVisible)
            {
                nHRestLength += vScrollBar.Width;
                if (nHRestLength > 0 && !bHScrollBarVisible)
                {
                    hScrollBar.Visible = true;
                    nVRestLength += hScrollBar.Height;
                    bHScrollBarVisible = true;
                }
            }

            // LargeChange is one twentieth of the overflow, at least 1, and Maximum is set so that
            // the highest Value a user can reach (Maximum - LargeChange + 1) equals the overflow.
            // Example: overflow 400 gives LargeChange 20, Maximum 419, highest Value 400.
            int nYLeastStep = nVRestLength / 20;
            if (nYLeastStep <= 0) nYLeastStep = 1;
            vScrollBar.LargeChange = nYLeastStep;
            vScrollBar.Maximum = nVRestLength + nYLeastStep - 1;
            vScrollBar.Minimum = 0;

            int nXLeastStep = nHRestLength / 20;
            if (nXLeastStep <= 0) nXLeastStep = 1;
            hScrollBar.LargeChange = nXLeastStep;
            hScrollBar.Maximum = nHRestLength + nXLeastStep - 1;
            hScrollBar.Minimum = 0;
        }


        /// <summary>
        /// Changing either bar's Value only triggers a repaint; OnPaint reads the new offset
        /// through GetCellClientRectangle.
        /// </summary>
        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        //根据偏移量来表示对应的Rectangle对象
        internal Rectangle GetCellClientRectangle(Rectangle rect)
        {
            // The offset is applied only while a bar is visible, so a Value left over from a bar
            // that is now hidden does not shift the cells.
            if (hScrollBar.Visible)
                rect.X -= hScrollBar.Value;
            if (vScrollBar.Visible)
                rect.Y -= vScrollBar.Value;
            return rect;
        }

        #region 重写事件

        /// <summary>
        /// Each PanelChl paints itself and its own main and auxiliary cells; cells whose shifted
        /// rectangle ends at or before the top or left edge, or starts at or past this control's
        /// Bottom or Right, are skipped.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            foreach (PanelChl view in _listChlPanel)
            {
                Rectangle realRect = GetCellClientRectangle(view.Rect);
                if (realRect.Bottom <= 0) continue;
                if (realRect.Right <= 0) continue;
                if (realRect.Top >= this.Bottom) continue;
                if (realRect.Left >= this.Right) continue;
                view.OnPaint(e.Graphics);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                // The wheel scrolls vertically; with Shift held it scrolls the horizontal bar
                // instead.
                ScrollBar scrollBar = vScrollBar;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                    scrollBar = hScrollBar;
                // nMaxValue is the highest reachable offset, equal to the overflow computed in
                // RefreshScrollBar.
                int nMaxValue = scrollBar.Maximum - scrollBar.LargeChange + 1;
                int nWheelStep = 200;
                // Each notch moves 200 pixels and stops exactly at the ends. Example: Value 150,
                // wheel up: 150 is not above 0 + 200, so Value becomes 0; with nMaxValue 400 and
                // Value 250, wheel down: 250 is not below 200, so Value becomes 400.
                if (e.Delta < 0)
                {
                    if (scrollBar.Value < nMaxValue - nWheelStep)
                    { scrollBar.Value += nWheelStep; }
                    else
                    { scrollBar.Value = nMaxValue; }

                }
                else if (e.Delta > 0)
                {
                    if (scrollBar.Value > scrollBar.Minimum + nWheelStep)
                    { scrollBar.Value -= nWheelStep; }
                    else
                    { scrollBar.Value = scrollBar.Minimum; }
                }
            }
            catch (System.Exception)
            {
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Only Home and End are handled here; every key, handled or not, ends in a
                // repaint.
                switch (e.KeyCode)
                {
                    case Keys.End:
                        OnEndKeyDown();
                        break;
                    case Keys.Home:
                        OnHomeKeyDown();
                        break;
                }
                Invalidate();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each resize changes the client area, so the scroll bars are recomputed from the current
        /// extents of all cells, which are not stored between calls.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                int nMaxRight = 0;
                int nMaxBottom = 0;
                foreach (PanelChl view in _listChlPanel)
                {
                    if (view.Rect.Right > nMaxRight)
                    {
                        nMaxRight = view.Rect.Right;
                    }
                    if (view.Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = view.Rect.Bottom;
                    }
                }
                RefreshScrollBar(nMaxRight, nMaxBottom);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Home alone resets the horizontal offset; Ctrl+Home resets both offsets; any other
        /// modifier combination does nothing.
        /// </summary>
        void OnHomeKeyDown()
        {
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Minimum;
            }
            else if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Minimum;
                hScrollBar.Value = hScrollBar.Minimum;
            }
        }

        /// <summary>
        /// End sets Value to Maximum, which is LargeChange - 1 past the highest offset the wheel
        /// reaches; with Ctrl the vertical bar moves too.
        /// </summary>
        void OnEndKeyDown()
        {
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Maximum;
            }
            else if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Maximum;
                hScrollBar.Value = hScrollBar.Maximum;
            }
        }
        #endregion

        #region 右键菜单需实现的功能函数   
        //找到鼠标指针所在的节点
        public PanelChl CurrPanelChl(Point pt)
        {
            foreach (PanelChl view in _listChlPanel)
            {
                if (GetCellClientRectangle(view.Rect).Contains(pt))
                {
                    return view;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles the drop of a dragged node (mapInfo.CurrentChlNode) at ptMouse. The hover
        /// highlights set by OnMouseMove are cleared first, so they disappear even when the drop is
        /// rejected.
        /// </summary>
        public void OnMouseUp(Common.SelectMapInfo mapInfo, Point ptMouse)
        {
            if (mapInfo.CurrentChlNode == null) return;
            foreach (PanelChl item in _listChlPanel)
            {
                if (item.MainPanel != null)
                    item.MainPanel.BatteryHover = false;
                foreach (PanelAux item2 in item.ListAuxPanel)
                    item2.BatteryHover = false;
            }
            // The super-node check and the lock flag (AllowMap false) both cancel the drop, after
            // the highlights are already gone.
            if (!IsEnableMaped(mapInfo.CurrentChlNode)) return;
            PanelChl current = CurrPanelChl(ptMouse);
            if (current == null) return;
            if (current.MainPanel != null && !current.MainPanel.AllowMap) return;
            // A drop on the main cell binds only a BMU node, and only if the main cell is still
            // unmapped.
            if (current.MainPanel != null && GetCellClientRectangle(current.MainPanel.Rect).Contains(ptMouse))
            {
                {
                    //主体节点绑定为MB MBB
                    if (mapInfo.CurrentChlNode.ChannelType == ChlType.type.BMU && !current.MainPanel.IsMaped)
                    {
                        BindMap(mapInfo.CurrentChlNode, current.MainPanel);
                    }
                }
            }
            else
            {
                // A drop on an auxiliary cell binds only a non-BMU node to an unmapped cell whose
                // main cell, if there is one, is already mapped; the loop stops at the first cell
                // that contains the point, whether or not it binds.
                foreach (PanelAux item in current.ListAuxPanel)
                {
                    if (GetCellClientRectangle(item.Rect).Contains(ptMouse))
                    {
                        //辅助节点绑定为AUX
                        if (mapInfo.CurrentChlNode.ChannelType == ChlType.type.BMU ||
                            item.IsMaped ||
                            (current.MainPanel != null && !current.MainPanel.IsMaped)) break;
                        //九节点设备特殊处理：辅助通道添加时需判断是否属于同一个Main
                        if (DevType.Is9S(_devType) && current.MapUnitID != mapInfo.CurrentChlNode.MapMainUnit) break;
                        BindMap(mapInfo.CurrentChlNode, item);
                        break;
                    }
                }
            }
            Invalidate();//强制重绘
        }

        /// <summary>
        /// Shows with the cursor whether a drop at ptMouse would be accepted, using the same rules
        /// as OnMouseUp. The hover flag is only ever set here, never cleared; OnMouseUp clears it.
        /// </summary>
        public void OnMouseMove(Common.SelectMapInfo mapInfo, Point ptMouse, Control control)
        {
            if (mapInfo.CurrentChlNode == null) return;
            PanelChl current = CurrPanelChl(ptMouse);
            if (current == null) return;

            // The cursor is compared before it is set so that repeated mouse moves do not reassign
            // it.
            if (!IsEnableMaped(mapInfo.CurrentChlNode)) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; return; }
            //主体不可以映射
            if (current.MainPanel != null && !current.MainPanel.AllowMap) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; return; }

            if (current.MainPanel != null && GetCellClientRectangle(current.MainPanel.Rect).Contains(ptMouse))
            {
                //根据类型和是否被绑定来判断选中状态和光标形状
                if (mapInfo.CurrentChlNode.ChannelType != ChlType.type.BMU)
                {
                    if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor;
                }
                else if (current.MainPanel.IsMaped)
                {
                    if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor;
                }
                else
                {
                    if (control.Cursor != mapInfo.SelectCursor) control.Cursor = mapInfo.SelectCursor;
                    // The panel is repainted only when the hover flag changes from false to true,
                    // not on every move over the same cell.
                    if (!current.MainPanel.BatteryHover) { current.MainPanel.BatteryHover = true; Invalidate(); }
                }
                return;
            }

            // If the point lies in the cell but in neither the main cell nor an auxiliary cell,
            // the cursor keeps whatever shape it had.
            foreach (PanelAux item in current.ListAuxPanel)
            {
                if (GetCellClientRectangle(item.Rect).Contains(ptMouse))
                {
                    //根据类型和是否被绑定来判断选中状态和光标形状
                    if (mapInfo.CurrentChlNode.ChannelType == ChlType.type.BMU) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; }
                    else if (item.IsMaped) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; }
                    else if (current.MainPanel != null && !current.MainPanel.IsMaped) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; }
                    //九节点设备特殊处理：辅助通道添加时需判断是否属于同一个Main
                    else if (DevType.Is9S(_devType) && current.MapUnitID != mapInfo.CurrentChlNode.MapMainUnit) { if (control.Cursor != mapInfo.NoCursor) control.Cursor = mapInfo.NoCursor; }
                    else
                    {
                        if (control.Cursor != mapInfo.SelectCursor) control.Cursor = mapInfo.SelectCursor;
                        if (!item.BatteryHover) { item.BatteryHover = true; Invalidate(); }
                    }
                    break;
                }
            }
        }

        //超节点时：
        //    1. 判断同一待选映射的列表内是否有已映射节点 无 直接全部选中
        //    2. 有 判断第1个节点是否与nodeChl的单元类型相同||第2个节点是否为256个 相同 && ！=256则可选中  不满足上述条件的，则所有都没办法选中
        bool IsEnableMaped(MapNodeChl mapInfo)
        {
            if (mapInfo == null) return false;
            if (!mapInfo.IsSupperMap) return true;
            List<PanelChl> listView = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped).ToList();
            if (listView.Count == 0) return true;
            // From 256 mapped main cells onward no further super-map node is accepted.
            if (listView.Count >= 256) return false;
            if (listView[0].MainPanel.NodeChl.SupperMapRealDevType != mapInfo.SupperMapRealDevType) return false;
            return true;
        }

        //映射线框选中多个列表双击事件
        /// <summary>
        /// 双击弹出一个自定义大小的映射主通道框口
        /// 弹出丹通道映射的界面
        /// </summary>
        /// <param name="listChls"></param>
        public void OnMouseDoubleCkick(List<MapNodeChl> listChls)
        {
            Point pt = PointToClient(Cursor.Position);
            PanelChl current = CurrPanelChl(pt);
            if (current == null || current.MainPanel == null || !current.MainPanel.IsMaped) return;
            if (!current.MainPanel.AllowMap) return;
            List<MapNodeChl> listChlNode = new List<MapNodeChl>();
            List<MapNodeChl> listChlSelect = new List<MapNodeChl>();
            foreach (MapNodeChl item in listChls)
            {
                // BMU nodes are main-cell nodes and are never offered for auxiliary mapping.
                if (item.ChannelType == ChlType.type.BMU)
                    continue;
                else
                {
                    if (!item.IsMaped)
                    {
                        listChlNode.Add(item);
                    }
                    else
                    {
                        //双击后所跳转的界面
                        if (DevType.IsPlus(_devType))
                        {
                            listChlNode.Add(item);
                            foreach (MapChlPanelBase item2 in item.ListMapChl)
                            {
                                if (item2.MapUnitID == current.MapUnitID && item2.MapChlID == current.MapChlID)
                                {
                                    listChlSelect.Add(item); break;
                                }
                            }

                        }
                        else
                        {
                            if (item.MapChannel != null && item.MapChannel.MapUnitID == current.MapUnitID && item.MapChannel.MapChlID == current.MapChlID)
                            {
                                listChlNode.Add(item);
                                listChlSelect.Add(item);
                            }
                        }
                    }
                }
            }
            List<MapNodeChl> listTemp = new List<MapNodeChl>();
            //辅助通道不能映射到原来的位置，因此列出出来，同时克隆部分需要映射的不显示
            foreach (MapNodeChl item in listChlNode)
            {
                MapNodeChl nodeChl = new MapNodeChl(item.ChannelType, item.RealChlID, item.TypeID);
                listTemp.Add(nodeChl);
            }

            ChlMapView wnd = new ChlMapView();
            wnd.DevTypee = _devType;
            wnd.AuxHeight = 85;
            // The dialog normally has 256 auxiliary cells in rows of 32. On devices where
            // DevType.IsPlus is true it grows to fit the candidate nodes and rounds up to a full
            // row: for 300 nodes, 300 % 32 = 12, so (300 / 32 + 1) * 32 = 320 cells.
            uint nChlCount = 256,   //单台设备的最大通道数
                 nChlCountEveryRow = 32;  //每行显示的数目
            if (DevType.IsPlus(_devType))
            {
                if (listTemp.Count > nChlCount)
                {
                    nChlCount = (uint)listTemp.Count;
                }
                if (nChlCount % nChlCountEveryRow != 0)
                {
                    nChlCount = (nChlCount / nChlCountEveryRow + 1) * nChlCountEveryRow;
                }
            }
            wnd.InitAuxMap(current.MapUnitID, current.MapChlID, nChlCount, nChlCountEveryRow);
            wnd.ListChlNode = listTemp;
            // Existing bindings are replayed into the dialog with their aux IDs and the main
            // cell's lock flag, so the dialog opens showing the current layout.
            foreach (MapNodeChl item in listChlSelect)
            {
                if (DevType.IsPlus(_devType))
                {
                    foreach (MapChlPanelBase item2 in item.ListMapChl)
                    {
                        if (item2.MapUnitID == current.MapUnitID && item2.MapChlID == current.MapChlID)
                        {
                            wnd.AddExitMap(current.MapUnitID, current.MapChlID, item2.MapAuxChlID, item.RealChlID, item.ChannelType, (uint)item.TypeID, current.MainPanel.AllowMap);
                        }
                    }
                }
                else
                {
                    wnd.AddExitMap(current.MapUnitID, current.MapChlID, item.MapChannel.MapAuxChlID, item.RealChlID, current.MainPanel.AllowMap);
                }
            }
            wnd.SetAuxMenuStrip();
            wnd.NoQuestionWhenClose = true;
            wnd.ShowDialog();
            // After a confirmed change, all auxiliary cells of this channel are unbound. Each copy
            // that the dialog mapped is then bound again through this panel's AddExitMap against
            // listChlNode, so the original node with the same real ID (and on IsPlus devices the
            // same type and TypeID) is bound.
            if (wnd.IsChanged)
            {
                //解除所有映射
                foreach (PanelAux item in current.ListAuxPanel) { FreeMap(item); }
                //更新映射
                foreach (MapNodeChl item in listTemp)
                {
                    if (item.IsMaped)
                    {
                        if (DevType.IsPlus(_devType))
                        {
                            foreach (MapChlPanelBase item2 in item.ListMapChl)
                            {
                                if (item2.MapUnitID == current.MapUnitID && item2.MapChlID == current.MapChlID)
                                {
                                    AddExitMap(listChlNode, current.MapUnitID, current.MapChlID, item2.MapAuxChlID, item.RealChlID, item.ChannelType, (uint)item.TypeID, current.MainPanel.AllowMap);
                                }
                            }
                        }
                        else
                        {
                            AddExitMap(listChlNode, current.MapUnitID, current.MapChlID, item.MapChannel.MapAuxChlID, item.RealChlID, current.MainPanel.AllowMap);
                        }
                    }
                }
                // The AddExitMap calls above have reset the flag to false, so it is set to true
                // again to report the edit.
                _isChanged = true;
                Invalidate();//强制重绘
            }
        }

        //当前是否有撤销的任务
        public bool IsEnableMenuUndo()
        {
            _rightClickItem = null;
            Point pt = PointToClient(Cursor.Position);
            PanelChl current = CurrPanelChl(pt);
            _rithtClickPanel = current;
            if (current == null) return false;
            if (current.MainPanel != null && !current.MainPanel.AllowMap) return false;
            if (current.MainPanel != null && GetCellClientRectangle(current.MainPanel.Rect).Contains(pt))
            {
                _rightClickItem = current.MainPanel;
                // A main cell is never undoable on devices where DevType.IsPlus is true; otherwise
                // Undo is offered only when the main cell is mapped.
                if (DevType.IsPlus(_devType))
                {
                    return false;
                }
                else if (current.MainPanel.IsMaped)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // For an auxiliary cell, Undo is offered exactly when that cell is mapped; a point
            // inside the channel but outside every cell records no item.
            foreach (PanelAux item in current.ListAuxPanel)
            {
                if (GetCellClientRectangle(item.Rect).Contains(pt))
                {
                    _rightClickItem = item;
                    return item.IsMaped;
                }
            }
            return false;
        }

        //是否可以设置辅助通道优先
        public bool IsEnableMenuAuxPriority()
        {
            if (_rithtClickPanel == null) return false;
            if (_rithtClickPanel.MainPanel == null) return false;
            if (!_rithtClickPanel.MainPanel.IsMaped) return false;
            if (!_rithtClickPanel.MainPanel.AllowMap) return false;
            return true;
        }

        //清除当前区域映射任务
        public void OnMenuUndo()
        {
            if (_rithtClickPanel == null || _rightClickItem == null) return;
            // Undoing a main cell (aux ID 0) first unbinds all of its auxiliary cells, since an
            // auxiliary cell may only be mapped while its main cell is mapped; an auxiliary item
            // is unbound alone.
            if (_rightClickItem.Aux.MapAuxChlID == 0)
            {
                foreach (PanelAux item in _rithtClickPanel.ListAuxPanel)
                {
                    FreeMap(item);
                }

            }

            FreeMap(_rightClickItem);
            Invalidate();
        }

        //清除所有任务
        public void OnMenuClear()
        {
            // Locked cells (AllowMap false) are listed in the confirmation text, and answering
            // anything but Yes cancels the whole clear.
            IEnumerable<PanelChl> enumerable = _listChlPanel.Where(f => f.MainPanel != null && !f.MainPanel.AllowMap);
            if (enumerable.Count() > 0)
            {
                string strInfo = "";
                foreach (PanelChl item in enumerable)
                {
                    // On devices where DevType.IsPlus is true a cell is named by a flat number,
                    // (unit - 1) * ChlCountEachRow + channel; with 16 per row, unit 2 channel 3
                    // becomes 19. Other devices show "unit-channel", such as "2-3".
                    if (DevType.IsPlus(item.MainPanel.ParentPanel.DevTypee))
                    {
                        strInfo += (((item.MapUnitID - 1) * item.MainPanel.ParentPanel.ChlCountEachRow) + item.MapChlID).ToString();
                    }
                    else
                    {
                        strInfo += $"{item.MapUnitID}-{item.MapChlID}";
                    }
                    strInfo += "、";
                }

                if (MessageBox.Show(String.Format(Resource1.channelStatusNoClearedMapping, strInfo.TrimEnd('、')), Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                {
                    return;
                }

            }

            // Locked cells keep both their main and auxiliary bindings. On unlocked cells the main
            // binding is cleared only when DevType.Is4SNormal is true, while auxiliary bindings
            // are always cleared.
            foreach (PanelChl item in _listChlPanel)
            {
                if (item.MainPanel != null)
                {
                    if (!item.MainPanel.AllowMap)
                    {
                        continue;
                    }
                    if (DevType.Is4SNormal(_devType))
                        FreeMap(item.MainPanel);
                }
                foreach (var item2 in item.ListAuxPanel)
                {
                    //1. 主设备总场显示，单通道映射数据需要解除 2.其他情况d则不需要
                    if (item.MainPanel == null || item.MainPanel.AllowMap)
                        FreeMap(item2);
                }
            }
            Invalidate();

        }

        //主通道一一匹配
        public void OnMenuMain(uint nCountEveryRow, List<MapNodeChl> listChls)
        {
            List<MapNodeChl> listNodeChl = listChls.Where(table => !table.IsMaped && table.ChannelType == ChlType.type.BMU).ToList();
            if (listNodeChl == null || listNodeChl.Count == 0) return;
            //超节点时：主通道绑定规则，根据第1个节点特性判断后续节点是否可以绑定
            //处理映射超级节点设备拉框选中映射时
            if (!IsEnableMaped(listNodeChl[0])) return;

            List<PanelChl> listView = _listChlPanel.Where(table => table.MainPanel != null && !table.MainPanel.IsMaped).ToList();
            if (listView == null || listView.Count == 0) return;
            int nChlNodeIndex = 0;
            int nChlViewIndex = 0;
            while (nChlNodeIndex < listNodeChl.Count && nChlViewIndex < listView.Count)
            {
                MapNodeChl nodeChl = listNodeChl[nChlNodeIndex];
                PanelChl chlView = listView[nChlViewIndex];
                //一行32个主通道：超出每行个数，则序号放置在第2行第2列
                if (chlView.MainPanel.Aux.MapChlID > nCountEveryRow)
                { nChlViewIndex++; continue; }
                BindMap(nodeChl, chlView.MainPanel);
                nChlNodeIndex++;
                nChlViewIndex++;
            }
            Invalidate();//强制重绘
        }

        //辅助通道平均匹配  主要用在映射不均分情况下
        public void OnMenuAuxAvgPlus(List<MapNodeChl> listChls)
        {
            List<PanelChl> chlPanels = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (chlPanels == null || chlPanels.Count == 0)
            {
                return;
            }

            //先将CMU和CAN分类
            foreach (var item3 in listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).OrderBy(table => table.ChannelType).GroupBy(chl => chl.ChannelType))
            {
                List<MapNodeChl> listNodeChl = item3.ToList();
                if (listNodeChl == null || listNodeChl.Count == 0) return;
                // The quota per main cell is the integer quotient, at least 1. Each main cell gets
                // nodes until GetAuxChlCount for this type reaches the quota, and the main cells
                // are visited only once per type.
                int nAverageCount = listNodeChl.Count / chlPanels.Count;
                if (nAverageCount == 0)
                {
                    nAverageCount++;
                }
                int nloopNodeChl = 0;
                int nloopChlPanel = 0;
                while (nloopNodeChl < listNodeChl.Count)
                {
                    while (nloopChlPanel < chlPanels.Count)
                    {
                        while (chlPanels[nloopChlPanel].GetAuxChlCount(item3.Key) < nAverageCount)
                        {
                            if (nloopNodeChl >= listNodeChl.Count) break;
                            AddAuxPanel(chlPanels[nloopChlPanel], listNodeChl[nloopNodeChl++]);
                        }
                        nloopChlPanel++;    //下一个pannel
                    }
                    // Once every main cell has been visited, this loop only counts through the
                    // remaining nodes, which stay unmapped; any remainder left by the integer
                    // quotient is not placed.
                    nloopNodeChl++;
                }
            }
            Invalidate();//强制重绘
        }

        //辅助通道平均匹配  主要用在映射不均分情况下
        public void OnMenuAuxAvg(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> listNodeChl = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).ToList();
            if (listNodeChl == null || listNodeChl.Count == 0) return;

            List<PanelChl> chlPanels = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (chlPanels == null || chlPanels.Count == 0)
            {
                return;
            }

            if (listNodeChl.Count % chlPanels.Count != 0 && MessageBox.Show(Resource.auxCanNotAvg, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Node i goes to main cell i / nAverageCount. Example: 10 nodes on 3 main cells gives
            // a quota of 3, so nodes 0-2, 3-5 and 6-8 fill the three cells, and node 9 would need
            // index 3 and stops the loop unmapped.
            int nAverageCount = listNodeChl.Count / chlPanels.Count;
            //超节点情况下的处理：如果当前单元0通道选中进行平均分配逻辑下：平均数为0的情况下，至少得出1：避免超级节点辅助通道平均分配失效的问题
            if (nAverageCount == 0)
            {
                // With fewer nodes than main cells the quotient is 0, and raising it to 1 gives
                // one node each to the first cells: 2 nodes on 3 cells fill cells 0 and 1.
                nAverageCount++;
            }
            for (int i = 0; i < listNodeChl.Count; i++)
            {
                int mainIndex = i / nAverageCount;
                if (mainIndex >= chlPanels.Count) break;
                AddAuxPanel(chlPanels[mainIndex], listNodeChl[i]);
            }

            Invalidate();//强制重绘
        }

        //辅助通道平均匹配  主要用在映射不均分情况下
        public void OnMenuAuxAvg9s(List<MapNodeChl> listChls)
        {
            // Groups nodes by MapMainUnit and spreads each group over the mapped mains of that
            // unit. An empty group or a unit with no mains is skipped; a No answer returns at
            // once, so later units stay unmapped and there is no repaint.
            foreach (var AuxChlgroup in listChls.GroupBy(MapNodeChl => MapNodeChl.MapMainUnit))
            {
                List<MapNodeChl> listNodeChl = AuxChlgroup.ToList().Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).ToList(); if (listNodeChl == null || listNodeChl.Count == 0) continue;
                // Only main cells on the unit equal to the group's MapMainUnit receive that
                // group's nodes, which matches the same-unit rule of the drag-and-drop path.
                List<PanelChl> chlPanels = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap && table.MapUnitID == AuxChlgroup.Key).ToList();
                if (chlPanels == null || chlPanels.Count == 0) continue;
                if (listNodeChl.Count % chlPanels.Count != 0 && MessageBox.Show(Resource.auxCanNotAvg, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The split within a unit works as in OnMenuAuxAvg: quotient per main cell, at
                // least 1, with any remainder left unmapped.
                int nAverageCount = listNodeChl.Count / chlPanels.Count;
                if (nAverageCount == 0)
                {
                    nAverageCount++;
                }
                for (int i = 0; i < listNodeChl.Count; i++)
                {
                    int mainIndex = i / nAverageCount;
                    if (mainIndex >= chlPanels.Count) break;
                    AddAuxPanel(chlPanels[mainIndex], listNodeChl[i]);
                }
            }
            Invalidate();//强制重绘
        }

        //辅助通道优先设置
        public void OnMenuAuxPriority(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> listNodeChl = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).ToList(); if (listNodeChl == null || listNodeChl.Count == 0) return;
            if (_rithtClickPanel == null || _rithtClickPanel.MainPanel == null || !_rithtClickPanel.MainPanel.IsMaped || !_rithtClickPanel.MainPanel.AllowMap)
                return;
            foreach (MapNodeChl item in listNodeChl)
            {
                AddAuxPanel(_rithtClickPanel, item);
            }
            Invalidate();//强制重绘
        }

        //辅助自定义配置通道个数
        public void OnMenuAuxCustom(uint nCountEveryMain, List<MapNodeChl> listChls)
        {
            List<MapNodeChl> listNodeChl = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).ToList(); if (listNodeChl == null || listNodeChl.Count == 0) return;
            List<PanelChl> chlPanels = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (chlPanels == null || chlPanels.Count == 0) return;

            for (int i = 0; i < listNodeChl.Count; i++)
            {
                int mainIndex = (int)(i / nCountEveryMain);
                if (mainIndex >= chlPanels.Count) break;
                AddAuxPanel(chlPanels[mainIndex], listNodeChl[i]);
            }
            Invalidate();
        }

        /// <summary>
        /// Binds chl to the first unmapped auxiliary cell of panel. If every cell is mapped, a new
        /// cell is appended with ID Count + 1 (four mapped cells give ID 5) and an empty Rectangle.
        /// </summary>
        void AddAuxPanel(PanelChl panel, MapNodeChl chl)
        {
            bool bIsUse = false;

            for (int i = 0; i < panel.ListAuxPanel.Count; i++)
            {
                if (!panel.ListAuxPanel[i].IsMaped)
                {
                    // When BindMap declines (a node already listed for this unit and channel), the
                    // chosen cell stays unmapped, but the search still stops here.
                    BindMap(chl, panel.ListAuxPanel[i]);
                    bIsUse = true;
                    break;
                }
            }
            if (!bIsUse)
            {
                PanelAux clbAuxView = new PanelAux();
                clbAuxView.Rect = new Rectangle(); clbAuxView.ParentPanel = this;
                clbAuxView.Aux.MapUnitID = panel.MapUnitID; clbAuxView.Aux.MapChlID = panel.MapChlID; clbAuxView.Aux.MapAuxChlID = (uint)(panel.ListAuxPanel.Count + 1);
                panel.ListAuxPanel.Add(clbAuxView);
                BindMap(chl, clbAuxView);
            }
        }

        //辅助默认配置
        public void OnMenuAuxDefault(List<MapNodeChl> listChls)
        {
            List<MapNodeChl> listNodeChl = listChls.Where(table => !table.IsMaped && table.ChannelType != ChlType.type.BMU).ToList(); if (listNodeChl == null || listNodeChl.Count == 0) return;
            if (_listChlPanel == null || _listChlPanel.Count == 0) return;
            for (int i = 0; i < listNodeChl.Count; i++)
            {
                AddAuxPanel(_listChlPanel[0], listNodeChl[i]);
            }
            Invalidate();
        }

        /// <summary>
        /// Adds one node to every mapped, unlocked main cell, one auxiliary cell each. It does
        /// nothing when the device type's numeric value is 255 or DevType.Is4SNormal is true.
        /// </summary>
        public void MapToAllChl(MapNodeChl nodeChl)
        {
            if ((int)(_devType) == 255 || DevType.Is4SNormal(_devType)) return;
            List<PanelChl> chlPanels = _listChlPanel.Where(table => table.MainPanel != null && table.MainPanel.IsMaped && table.MainPanel.AllowMap).ToList();
            if (chlPanels == null || chlPanels.Count == 0) return;

            foreach (PanelChl item in chlPanels)
            {
                AddAuxPanel(item, nodeChl);
            }
            Invalidate();
        }

        public void MapToCustomChl(MapNodeChl nodeChl)
        {
            if ((int)(_devType) == 255 || DevType.Is4SNormal(_devType)) return;
            List<PanelChl> listSelectPanels = new List<PanelChl>();
            List<PanelAux> listSelectAux = new List<PanelAux>();
            // Collects the cells that currently hold this node (at most one auxiliary cell per
            // channel is noted), so the selection window opens with them preselected.
            foreach (PanelChl item in _listChlPanel)
            {
                if (item.MainPanel != null && item.MainPanel.AllowMap)
                {
                    foreach (var item2 in item.ListAuxPanel)
                    {
                        if (nodeChl.ListMapChl.Contains(item2.Aux))
                        {
                            listSelectPanels.Add(item);
                            listSelectAux.Add(item2);
                            break;
                        }
                    }
                }
            }
            BTS.RigthMenuView.ChlMap.MapToCustomChlWnd window = new BTS.RigthMenuView.ChlMap.MapToCustomChlWnd();
            window.ListAllChlPanel = _listChlPanel;
            window.ListSelectChlPanel.AddRange(listSelectPanels);
            // On OK the old placements are cleared before the new ones are added; without this,
            // BindMap would skip every channel that already lists the node, and deselected
            // channels would keep it. Cancel leaves the mapping unchanged.
            if (window.ShowDialog() == DialogResult.OK)
            {
                foreach (PanelAux item2 in listSelectAux)
                {
                    FreeMap(item2);
                }
                foreach (PanelChl item in window.ListSelectChlPanel)
                {
                    AddAuxPanel(item, nodeChl);
                }
            }
            Invalidate();
        }




        #endregion
    }
}
