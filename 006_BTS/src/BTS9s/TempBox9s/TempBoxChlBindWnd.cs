/*
 * Lets the user bind channels to temperature-box areas by dragging an area row from the left grid
 * onto a channel row in the right grid. The caller sets ListChl and ListTempBoxArea before the
 * form loads; Init then fills both grids and records each channel's starting binding in
 * _dicHaveBindChl. The drag handlers and context-menu items only change the area cell of
 * right-grid rows, and nothing else is touched until OK. btnOK_Click compares each row with its
 * starting binding and builds the bind and unbind lists, which the caller reads through
 * ListNeedBindTempBoxArea and ListNeedUnBindTempBoxArea after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BTS9;
using Network;
using Common;
using Common.Resource;
using System.Drawing;

namespace BTS.BTS9s.TempBox9s
{
    public partial class TempBoxChlBindWnd : Form
    {
        private List<Channel> _listChl = new List<Channel>();
        private List<TempBoxArea> _listTempBoxArea = new List<TempBoxArea>();
        /// <summary>
        /// Starting binding of each channel as found in Init; btnOK_Click diffs the grid against
        /// it, so it must not change while the user edits.
        /// </summary>
        private Dictionary<Channel, TempBoxArea> _dicHaveBindChl = new Dictionary<Channel, TempBoxArea>();

        /// <summary>
        /// Must be set before the form is shown, because Load runs Init from these lists.
        /// </summary>
        public List<Channel> ListChl { get { return _listChl; } set { _listChl = value; } }
        public List<TempBoxArea> ListTempBoxArea { get { return _listTempBoxArea; } set { _listTempBoxArea = value; } }
        private List<TempBoxArea> _listNeedBindTempBoxArea = new List<TempBoxArea>();
        private List<TempBoxArea> _listNeedUnBindTempBoxArea = new List<TempBoxArea>();

        /// <summary>
        /// Meaningful only after btnOK_Click has set DialogResult.OK; each entry is a new
        /// TempBoxArea holding only the channels to change.
        /// </summary>
        public List<TempBoxArea> ListNeedBindTempBoxArea { get { return _listNeedBindTempBoxArea; } }
        public List<TempBoxArea> ListNeedUnBindTempBoxArea { get { return _listNeedUnBindTempBoxArea; } }

        public TempBoxChlBindWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            // Replaces the designer's fixed captions with localized resource strings.
            RefreshLanguage();
        }

        private void TempBoxChlBindWnd_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            lock (this)
            {
                try
                {
                    // Clearing first keeps a reload from leaving stale bindings behind.
                    _dicHaveBindChl.Clear();
                    // Setting RowCount creates the empty rows that the loop then fills by index.
                    dataGridViewRight.RowCount = _listChl.Count;
                    for (int i = 0; i < _listChl.Count; i++)
                    {
                        DataGridViewRow row = dataGridViewRight.Rows[i];
                        row.Tag = _listChl[i];
                        row.Cells[colMapIndex.Index].Value = i + 1;
                        // Channel text is DevID-UnitIDDisplay-RealChlID, for example 1-2-3.
                        string chlStr = string.Format("{0}-{1}-{2}", _listChl[i].DevID, _listChl[i].UnitIDDisplay, _listChl[i].RealChlID);
                        row.Cells[colMapChl.Index].Value = chlStr;
                        // If a channel appears in the BindChannels of several areas, the first
                        // area in list order wins.
                        TempBoxArea tempBoxArea = _listTempBoxArea.Where(area => area.BindChannels.Contains(_listChl[i])).FirstOrDefault();
                        if (tempBoxArea != null)
                        {
                            row.Cells[colMapTempArea.Index].Value = tempBoxArea;
                            _dicHaveBindChl[_listChl[i]] = tempBoxArea;
                        }
                    }
                    dataGridViewLeft.RowCount = _listTempBoxArea.Count;
                    for (int i = 0; i < _listTempBoxArea.Count; i++)
                    {
                        DataGridViewRow row = dataGridViewLeft.Rows[i];
                        row.Tag = _listTempBoxArea[i];
                        row.Cells[colMapIndex.Index].Value = i + 1;
                        // NUID is shown as eight hex digits, so 255 becomes 000000FF.
                        row.Cells[colTempCtrlNuid.Index].Value = _listTempBoxArea[i].CtrlNUID.ToString("X8");
                        row.Cells[colTempBoxID.Index].Value = _listTempBoxArea[i].TempBoxIndex;
                        row.Cells[colTempAreaID.Index].Value = _listTempBoxArea[i].AreaID;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        void RefreshLanguage()
        {
            Text = Resource.tempBoxAreaBind;
            lblTempAreaList.Text = Resource.tempBoxAreaList;
            lblChlList.Text = Resource.chlList;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            MenuItemClearAllBindChl.Text = Resource.clearAllTempAreaBindChl;
            MenuItemClearBind.Text = Resource.clearBind;
            colTempBoxAreaIndex.HeaderText = Resource.index;
            colTempCtrlNuid.HeaderText = "NUID";
            colTempBoxID.HeaderText = Resource.tempBoxID;
            colTempAreaID.HeaderText = Resource.tempBoxAreaID;
            colMapIndex.HeaderText = Resource.index;
            colMapChl.HeaderText = Resource.chl;
            colMapTempArea.HeaderText = Resource.tempArea;
            lblTip.Text = Resource.TempBoxBindTip;
        }

        public void Client_OnLineMsg(NetEvent e)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    // Re-enters this method on the UI thread, as long as the window handle exists.
                    if (!IsDisposed &&IsHandleCreated)
                        BeginInvoke(new NetMsg(Client_OnLineMsg), e);
                    return;
                }
                if (e.MsgType == PRO.TEMPBOXAREA_NOTIFY)
                {
                    // A notify rebuilds both grids from fresh data, so any unsaved drags in the
                    // right grid are lost.
                    dataGridViewLeft.Rows.Clear();
                    dataGridViewRight.Rows.Clear();
                    // If e.Client is not a Client9, the cast yields null, and the resulting
                    // exception is caught and logged below.
                    _listTempBoxArea = (e.Client as Client9).LookForAllTempBoxArea();
                    Init();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Merges a channel into the entry for the same area in list, with the area matched on
        /// CtrlNUID, TempBoxIndex and AreaID. A new TempBoxArea is made so the source area's
        /// BindChannels is never changed. For example, moving two channels from area A to B gives
        /// one A entry with both channels in the unbind list and one B entry with both in the bind
        /// list.
        /// </summary>
        private void AddToAreaList(List<TempBoxArea> list, TempBoxArea baseArea, Channel ch)
        {
            TempBoxArea area = list.Where(item => item.CtrlNUID == baseArea.CtrlNUID && item.TempBoxIndex == baseArea.TempBoxIndex && item.AreaID == baseArea.AreaID).FirstOrDefault();
            if (area == null)
            {
                area = new TempBoxArea();
                area.CtrlNUID = baseArea.CtrlNUID;
                area.TempBoxIndex = baseArea.TempBoxIndex;
                area.AreaID = baseArea.AreaID;
                list.Add(area);
            }
            if (!area.BindChannels.Contains(ch))
                area.BindChannels.Add(ch);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing empties any lists the caller still holds from an earlier OK before
                // fresh lists replace them.
                _listNeedBindTempBoxArea.Clear();
                _listNeedUnBindTempBoxArea.Clear();
                List<TempBoxArea> listUnBindTempBoxArea = new List<TempBoxArea>();
                List<TempBoxArea> listBindTempBoxArea = new List<TempBoxArea>();
                for (int i = 0; i < dataGridViewRight.RowCount; i++)
                {
                    DataGridViewRow row = dataGridViewRight.Rows[i];
                    Channel ch = row.Tag as Channel;
                    if (ch == null)
                        continue;
                    // A cell cleared with string.Empty also yields null here and counts as
                    // unbound.
                    TempBoxArea tempBoxArea = row.Cells[colMapTempArea.Index].Value as TempBoxArea;
                    if (tempBoxArea == null)
                    {
                        // The cell is empty: a channel that had a starting binding is unbound from
                        // it, and one that never had a binding needs nothing.
                        if (_dicHaveBindChl.ContainsKey(ch))
                        {
                            TempBoxArea baseArea = _dicHaveBindChl[ch];
                            AddToAreaList(listUnBindTempBoxArea, baseArea, ch);
                        }
                        continue;
                    }
                    if (_dicHaveBindChl.ContainsKey(ch))
                    {
                        TempBoxArea baseArea = _dicHaveBindChl[ch];
                        // When the area differs from the starting one, the channel is unbound from
                        // the old area and bound to the new one; the same area means no change.
                        if (tempBoxArea != baseArea)
                        {
                            AddToAreaList(listUnBindTempBoxArea, baseArea, ch);
                            AddToAreaList(listBindTempBoxArea, tempBoxArea, ch);
                        }
                        continue;
                    }
                    // The channel had no starting binding, so it is only bound.
                    AddToAreaList(listBindTempBoxArea, tempBoxArea, ch);
                }
                _listNeedBindTempBoxArea = listBindTempBoxArea;
                _listNeedUnBindTempBoxArea = listUnBindTempBoxArea;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the dialog stays open without a result.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void contextMenuStripLeft_Opening(object sender, CancelEventArgs e)
        {
            // Suppresses the menu when no left-grid row is current, so the item never runs without
            // a target.
            if (dataGridViewLeft.CurrentCell == null || dataGridViewLeft.CurrentCell.RowIndex < 0)
            {
                e.Cancel = true;
            }
        }

        private void MenuItemClearAllBindChl_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLeft.CurrentCell == null || dataGridViewLeft.CurrentCell.RowIndex < 0)
                    return;
                TempBoxArea tempArea = dataGridViewLeft.Rows[dataGridViewLeft.CurrentCell.RowIndex].Tag as TempBoxArea;
                if (tempArea == null)
                {
                    return;
                }
                for (int i = 0; i < dataGridViewRight.RowCount; i++)
                {
                    Channel ch = dataGridViewRight.Rows[i].Tag as Channel;
                    if (ch == null)
                        continue;
                    // Checks the area's stored BindChannels, not the current cell values, to
                    // decide which channel rows to clear.
                    if (tempArea.BindChannels.Contains(ch))
                        dataGridViewRight.Rows[i].Cells[colMapTempArea.Index].Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemClearBind_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewRight.CurrentCell == null || dataGridViewRight.CurrentCell.RowIndex < 0)
                    return;
                // Clears only the area cell; the unbind is worked out later in btnOK_Click against
                // _dicHaveBindChl.
                dataGridViewRight.Rows[dataGridViewRight.CurrentCell.RowIndex].Cells[colMapTempArea.Index].Value = null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void contextMenuStripRight_Opening(object sender, CancelEventArgs e)
        {
            if (dataGridViewRight.CurrentCell == null || dataGridViewRight.CurrentCell.RowIndex < 0)
            {
                e.Cancel = true;
            }
        }

        private void dataGridViewLeft_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks give negative indexes and start no drag.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                var row = dataGridViewLeft.Rows[e.RowIndex];
                if (row == null)
                {
                    return;
                }
                var area = row.Tag as TempBoxArea;
                if (area == null)
                {
                    return;
                }
                // The TempBoxArea object itself is the drag payload, which is the type the right
                // grid's drag handlers look for.
                dataGridViewLeft.DoDragDrop(area, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewRight_DragDrop(object sender, DragEventArgs e)
        {
            // DragEventArgs coordinates are screen coordinates, which GetPointInf expects.
            Point point = GetPointInf(e.X, e.Y, dataGridViewRight);
            if (point.X >= 0 && point.Y >= 0)
            {
                object dragObject = e.Data.GetData(typeof(TempBoxArea));
                if (dragObject == null)
                {
                    return;
                }
                // point.X is the row index; the dropped area replaces any earlier binding in that
                // row's cell.
                dataGridViewRight.Rows[point.X].Cells[colMapTempArea.Index].Value = dragObject;
            }
        }

        private void dataGridViewRight_DragOver(object sender, DragEventArgs e)
        {
            // Copy is allowed only over a data cell and only for a TempBoxArea payload, so the
            // cursor shows a drop is refused elsewhere.
            Point point = GetPointInf(e.X, e.Y, dataGridViewRight);
            if (point.X >= 0 && point.Y >= 0)
            {
                if (e.Data.GetDataPresent(typeof(TempBoxArea)))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Maps a screen point to a grid cell, returning (row index, column index) with -1 on an
        /// axis the point misses. A point inside row 3 and column 2 gives (3, 2); a point over the
        /// header row or empty space gives X = -1.
        /// </summary>
        public static Point GetPointInf(int nX, int nY, DataGridView dgv)
        {
            int PonitX = -1;
            int PonitY = -1;
            for (int i = 0; i < dgv.Rows.Count; i += 1)
            {
                Rectangle Rect = dgv.GetRowDisplayRectangle(i, false);//获取行的显示区域
                // Each row rectangle is converted to screen coordinates before the test, because
                // the drag point is in screen coordinates.
                if (dgv.RectangleToScreen(Rect).Contains(nX, nY))
                {
                    PonitX = i;
                }
            }
            for (int j = 0; j < dgv.Columns.Count; j++)
            {
                Rectangle Rect = dgv.GetColumnDisplayRectangle(j, false);//获取列的显示区域
                if (dgv.RectangleToScreen(Rect).Contains(nX, nY))
                {
                    PonitY = j;
                }
            }
            return new Point(PonitX, PonitY);
        }
    }
}
