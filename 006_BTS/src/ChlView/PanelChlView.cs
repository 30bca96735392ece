/*
 * Draws a scrollable grid of channel cells for the current node and handles hover and selection.
 * AddCellRange creates a large or small cell per channel, depending on the configured view, and
 * ResetAllCellRect lays the cells out in rows sized by the configuration. OnPaint asks each cell
 * to draw itself with the shared brushes, formats, image list and animation frame that this panel
 * exposes as public fields. A 500 ms timer advances the running frame and repaints. Mouse events
 * update IsMouseIn and IsSelect on the channels, and SelectChanged reports selection clicks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace BTS.ChlView
{
    /// <summary>
    /// 化成命令类型(FormationCmdEvent 的参数)
    /// </summary>
    public enum FormationCmdTypes
    {
    }

    /// <summary>
    /// 化成命令事件
    /// </summary>
    public delegate void FormationCmd(FormationCmdTypes cmdType, object sender, EventArgs e);

    /// <summary>
    /// 通道视图: 按行排列当前节点的通道格子(中图 BatteryCellLarge, 小图 BatteryCellSmall), 滚动、选择、鼠标悬停,
    /// 并定时重绘, 使格子显示通道的实时值和运行动画
    /// </summary>
    public class PanelChlView : Panel
    {
        #region 格子绘制共用的资源
        /// <summary>
        /// Shared drawing resources that the cells read from this panel, so every cell draws with
        /// the same objects.
        /// </summary>
        public StringFormat _stringFormatCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
        public StringFormat _stringFormatFar = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
        public StringFormat _stringFormatNear = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
        public StringFormat _stringFormatWrap = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        public SolidBrush _brushChlID = new SolidBrush(Color.Black);
        public SolidBrush _brushAux = new SolidBrush(Color.DimGray);
        public SolidBrush _brushUnit = new SolidBrush(Color.DimGray);
        public Color _colorCellBackground = Color.White;
        public Color _colorCellFrameBackground = Color.DimGray;
        public Color _color3DHilight = Color.WhiteSmoke;
        public Color _color3DShadow = Color.Gray;
        /// <summary>
        /// 状态图标(按名字取, 见 LookForImg)
        /// </summary>
        public ImageList _imageList = new ImageList();
        /// <summary>
        /// 运行动画帧 0..3, 定时器每次重绘前加一
        /// </summary>
        public int _runningImageIndex = 0;
        /// <summary>
        /// 中图曲线: 所有格子共用一个曲线控件(格子首次画曲线时创建)
        /// </summary>
        public Curve.MultiYDemo _curve;
        public Curve.CurverItem _curveItem;
        #endregion

        /// <summary>
        /// Layout constants in pixels at 100% battery size; Scale adjusts the cell widths but not
        /// the gap.
        /// </summary>
        const int CellGap = 6;
        const int LargeCellWidth = 150;
        const int SmallCellWidth = 96;

        private readonly List<BatteryCellBase> _cells = new List<BatteryCellBase>();
        private readonly SolidBrush _brushValue = new SolidBrush(Color.Black);
        private readonly SolidBrush _brushPrt = new SolidBrush(Color.Red);
        private readonly SolidBrush _brushDBC = new SolidBrush(Color.DarkBlue);
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread and can invalidate the panel
        /// directly.
        /// </summary>
        private readonly Timer _timerRefresh = new Timer();
        /// <summary>
        /// _mouseInCell tracks the hovered cell so that only its IsMouseIn flag needs clearing;
        /// _lastClickCell is the anchor for Shift range selection.
        /// </summary>
        private BatteryCellBase _mouseInCell;
        private BatteryCellBase _lastClickCell;

        public PanelChlView()
        {
            // Double buffering avoids flicker from the full repaint on every timer tick, and
            // Selectable lets the Focus call in OnMouseDown take keyboard focus.
            DoubleBuffered = true;
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _timerRefresh.Interval = 500;
            _timerRefresh.Tick += TimerRefresh_Tick;
            _timerRefresh.Start();
        }

        /// <summary>
        /// 化成命令
        /// </summary>
        public event FormationCmd FormationCmdEvent;

        /// <summary>
        /// 选择的通道变化
        /// </summary>
        public event EventHandler SelectChanged;

        #region 属性
        public Common.SysConfigParam SysConfig { get; set; }

        public AutoLine.AutoLineSysConfig AutoLineConfig { get; set; }

        /// <summary>
        /// 当前节点的设备类型和节点类型(格子按它们决定画法)
        /// </summary>
        public Common.DevType.type DevType { get; set; }

        public NodeEx.type NodeType { get; set; } = NodeEx.type.device;

        /// <summary>
        /// 当前设备的温箱映射
        /// </summary>
        public Common.TempBoxMap TempBox { get; set; } = new Common.TempBoxMap();

        /// <summary>
        /// 货架层映射(电芯安全入柜)
        /// </summary>
        public Common.TempBoxMap Shelf { get; set; } = new Common.TempBoxMap();

        public List<BatteryCellBase> Cells
        {
            get { return _cells; }
        }

        public int SelectChlCount
        {
            // Counts selection from the channels' own flags, so it reflects IsSelect no matter
            // where it was set.
            get { return _cells.Count(c => c.ChlItem.IsSelect); }
        }

        /// <summary>
        /// 格子的字体: 配置的字体(缺省宋体9)
        /// </summary>
        public Font CellFont
        {
            // Falls back to the panel's own Font when there is no config or no configured font.
            get { return (SysConfig != null && SysConfig.CellFont != null) ? SysConfig.CellFont : Font; }
        }

        /// <summary>
        /// 主显示区一行的高度: 配置的行高, 未配置时按字体
        /// </summary>
        public int CellValueHeight
        {
            get
            {
                if (SysConfig != null && SysConfig.CellValueHeight > 0)
                {
                    return SysConfig.CellValueHeight;
                }
                // A font height of 12 gives 16 pixels per value row.
                return CellFont.Height + 4;
            }
        }

        /// <summary>
        /// 辅助通道一行的高度
        /// </summary>
        public int CellValueAuxHeight
        {
            get { return CellFont.Height + 2; }
        }

        /// <summary>
        /// 电池外框左右留白
        /// </summary>
        public int BlankWidth
        {
            // At BatterySize 100 this is 4 and at 50 it is 2; the minimum keeps at least 2 pixels
            // at very small sizes.
            get { return Math.Max(2, Scale(4)); }
        }

        /// <summary>
        /// 电池外框上下留白
        /// </summary>
        public int BlackHeight
        {
            get { return Math.Max(2, Scale(3)); }
        }

        /// <summary>
        /// 电池正极凸起的高度
        /// </summary>
        public int BulgeHeight
        {
            get { return Math.Max(3, Scale(6)); }
        }
        #endregion

        /// <summary>
        /// 按电池缩放比例(BatterySize %)换算
        /// </summary>
        private int Scale(int value)
        {
            // BatterySize is a percentage, taken as 100 when there is no config and clamped to at
            // least 10. Scale(150) at 80 gives 120, and integer division truncates, so Scale(6) at
            // 10 is 0 and BulgeHeight falls back to 3.
            int size = SysConfig == null ? 100 : SysConfig.BatterySize;
            return value * Math.Max(size, 10) / 100;
        }

        private bool IsLarge
        {
            // Only the middle view uses large cells; any other view type, or no config, uses small
            // cells.
            get { return SysConfig != null && SysConfig.ViewType == Common.SysConfigParam.View_Type.middle; }
        }

        #region 格子
        /// <summary>
        /// 清除所有格子; bClearSelect 时同时取消通道的选择
        /// </summary>
        public void ClearCells(bool bClearSelect)
        {
            // Selection lives on the channels, which outlive the cells, so it is cleared before
            // the cell list is dropped.
            if (bClearSelect)
            {
                foreach (BatteryCellBase cell in _cells)
                {
                    cell.ChlItem.IsSelect = false;
                }
            }
            foreach (BatteryCellBase cell in _cells)
            {
                // Hover flags are always reset, so no channel keeps a stale IsMouseIn after its
                // cell is gone.
                cell.ChlItem.IsMouseIn = false;
            }
            _cells.Clear();
            _mouseInCell = null;
            _lastClickCell = null;
        }

        /// <summary>
        /// 为通道建格子(视图为中图时大格子, 否则小格子)并排版
        /// </summary>
        public void AddCellRange(List<Channel> listChl, bool bClearSelect, NodeEx node, Network.IClient client)
        {
            // Without a config no cell can be sized, so nothing is added. Cells are appended, not
            // replaced, so a rebuild calls ClearCells first.
            if (SysConfig == null || listChl == null)
            {
                return;
            }
            // A null node keeps the previous NodeType and DevType.
            if (node != null)
            {
                NodeType = node.NodeType;
                DevType = node.DeviceType;
            }
            foreach (Channel chl in listChl)
            {
                if (bClearSelect)
                {
                    chl.IsSelect = false;
                }
                BatteryCellBase cell;
                if (IsLarge)
                {
                    cell = new BatteryCellLarge(this, SysConfig, chl, client);
                }
                else
                {
                    cell = new BatteryCellSmall(this, SysConfig, chl, client);
                }
                // Index continues from the current count and is the position used for Shift range
                // selection.
                cell.Index = _cells.Count;
                cell.NodeType = NodeType;
                _cells.Add(cell);
            }
            ResetAllCellRect();
        }

        /// <summary>
        /// 清除所有格子的临时显示信息
        /// </summary>
        public void ClearAllCellTempInfo()
        {
            foreach (BatteryCellBase cell in _cells)
            {
                cell.ClearTempInfo();
            }
        }

        /// <summary>
        /// 格子重新排版: 从左到右、从上到下, 一行的高度取该行最高的格子
        /// </summary>
        public void ResetAllCellRect()
        {
            // Cells flow left to right and wrap when the next one plus its gap would pass the
            // client width; the x > CellGap test keeps at least one cell per row. Example: width
            // 96 in a 400-pixel client puts cells at 6, 108 and 210, and the next cell at 312
            // wraps because 312+96+6=414 is more than 400.
            int width = Scale(IsLarge ? LargeCellWidth : SmallCellWidth);
            int mainHeight = MainHeight();
            // Client width is taken as at least one cell plus two gaps, so a very narrow panel
            // still lays out one column.
            int clientWidth = Math.Max(ClientSize.Width, width + CellGap * 2);
            int x = CellGap, y = CellGap, rowHeight = 0;
            foreach (BatteryCellBase cell in _cells)
            {
                if (x + width + CellGap > clientWidth && x > CellGap)
                {
                    x = CellGap;
                    y += rowHeight + CellGap;
                    rowHeight = 0;
                }
                int height = mainHeight;
                if (cell.IsShowAux)
                {
                    // A cell showing aux channels grows by one aux row height per aux row plus one
                    // more, so cell heights differ and each row takes the height of its tallest
                    // cell.
                    height += (AuxRows(cell) + 1) * CellValueAuxHeight;
                }
                // RectMain is the fixed main area; Rect is the whole cell including aux rows and
                // is what HitTest uses.
                cell.RectMain = new Rectangle(x, y, width, mainHeight);
                cell.Rect = new Rectangle(x, y, width, height);
                rowHeight = Math.Max(rowHeight, height);
                x += width + CellGap;
            }
            // Only a minimum height is set, so the panel scrolls vertically but never
            // horizontally; with no cells the scroll area collapses to 0.
            AutoScrollMinSize = new Size(0, _cells.Count == 0 ? 0 : y + rowHeight + CellGap);
            Invalidate();
        }

        /// <summary>
        /// 主显示区高度: 外框、凸起、状态图标行、值的行数(运行中与完成时的显示项取多者)
        /// </summary>
        private int MainHeight()
        {
            // Reads SysConfig without a null check, so it must be set whenever layout runs;
            // AddCellRange only creates cells when it is.
            int rows;
            if (IsLarge)
            {
                // A Curve item and an EndTimedPoint item each add one extra row. The longer of the
                // running and finished lists decides, plus one row.
                int running = SysConfig.ListLargeChlViewDisplay.Count + (SysConfig.ListLargeChlViewDisplay.Contains(ChlViewDisplay.type.Curve) ? 1 : 0);
                int finish = SysConfig.ListBigFinishViewDisplay.Count + (SysConfig.ListBigFinishViewDisplay.Contains(ChlViewDisplay.type.EndTimedPoint) ? 1 : 0);
                rows = Math.Max(running, finish) + 1;
            }
            else
            {
                rows = SysConfig.ListSmallChlViewDisplay.Count + 1;
            }
            // One more value row is added on top of rows. Example for the small view with 3 items,
            // BatterySize 100 and CellValueHeight 16: rows is 4, giving 3*2+6+4+16*5 = 96 pixels.
            return BlackHeight * 2 + BulgeHeight + 4 + CellValueHeight * (rows + 1);
        }

        private static int AuxRows(BatteryCellBase cell)
        {
            // Only the two concrete cell types report an aux row count; any other cell type counts
            // as 0.
            BatteryCellLarge large = cell as BatteryCellLarge;
            if (large != null)
            {
                return large.AuxRows();
            }
            BatteryCellSmall small = cell as BatteryCellSmall;
            return small != null ? small.AuxRows() : 0;
        }

        /// <summary>
        /// 格子坐标(不含滚动)换成客户区坐标
        /// </summary>
        public Rectangle GetCellClientRectangle(Rectangle rect)
        {
            // AutoScrollPosition is zero or negative once scrolled, so this offset turns content
            // coordinates into visible client coordinates.
            rect.Offset(AutoScrollPosition);
            return rect;
        }

        /// <summary>
        /// 客户区一点所在的格子
        /// </summary>
        private BatteryCellBase HitTest(Point pt)
        {
            // Returns the first cell in list order whose full rect, aux rows included, contains
            // the point; a point in a gap between cells gives null.
            foreach (BatteryCellBase cell in _cells)
            {
                if (GetCellClientRectangle(cell.Rect).Contains(pt))
                {
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// 设置鼠标所在的格子(null: 没有); bInvalidate 时立即重绘
        /// </summary>
        public void SetMouseInCell(BatteryCellBase cell, bool bInvalidate)
        {
            // The early return keeps mouse moves inside one cell from repainting on every event.
            if (_mouseInCell == cell)
            {
                return;
            }
            if (_mouseInCell != null)
            {
                _mouseInCell.ChlItem.IsMouseIn = false;
            }
            _mouseInCell = cell;
            if (cell != null)
            {
                cell.ChlItem.IsMouseIn = true;
            }
            if (bInvalidate)
            {
                Invalidate();
            }
        }
        #endregion

        #region 画笔和图标
        /// <summary>
        /// 值的画笔: 保护、故障的通道为红色
        /// </summary>
        public SolidBrush GetBrush(Channel chl, int auxID)
        {
            // Protect, Fault and ForceStop states draw values in red; otherwise main values (auxID
            // 0) are black and aux values are gray.
            if (chl != null && (chl.WorkTypee == WorkType.type.Protect || chl.WorkTypee == WorkType.type.Fault || chl.WorkTypee == WorkType.type.ForceStop))
            {
                return _brushPrt;
            }
            return auxID == 0 ? _brushValue : _brushAux;
        }

        /// <summary>
        /// DBC、SMBUS 值的画笔
        /// </summary>
        public SolidBrush GetDBCBrush(Channel chl, int auxID)
        {
            // Unlike GetBrush, ForceStop is not drawn red here, and auxID does not change the
            // colour.
            if (chl != null && (chl.WorkTypee == WorkType.type.Protect || chl.WorkTypee == WorkType.type.Fault))
            {
                return _brushPrt;
            }
            return _brushDBC;
        }

        /// <summary>
        /// 按名字取状态图标, 没有则为 null
        /// </summary>
        public Image LookForImg(string name)
        {
            // Returns null for a null, empty or unknown name.
            if (string.IsNullOrEmpty(name) || !_imageList.Images.ContainsKey(name))
            {
                return null;
            }
            return _imageList.Images[name];
        }
        #endregion

        #region 事件
        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            // A hidden or empty panel skips the tick, so the frame stops advancing and nothing is
            // repainted.
            if (!Visible || _cells.Count == 0)
            {
                return;
            }
            // The frame cycles 0, 1, 2, 3, 0, and the whole panel is invalidated so that running
            // cells animate.
            _runningImageIndex = (_runningImageIndex + 1) % 4;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Paints from a copy of the list, so the loop is not broken if _cells changes while a
            // cell paints.
            foreach (BatteryCellBase cell in _cells.ToList())
            {
                cell.OnPaint(e.Graphics);
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Layout runs again on resize, so the number of cells per row follows the width.
            if (_cells.Count > 0)
            {
                ResetAllCellRect();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover is recomputed on every move, and a repaint happens only when the hovered cell
            // changes.
            SetMouseInCell(HitTest(e.Location), true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // 右键菜单盖住格子时鼠标也"离开": 菜单项执行时还要找鼠标所在的通道
            if (ContextMenuStrip != null && ContextMenuStrip.Visible)
            {
                return;
            }
            SetMouseInCell(null, true);
        }

        /// <summary>
        /// 左键: 选中格子(Ctrl 加选/取消, Shift 连选); 右键点到未选中的格子时只选它
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Takes focus first so the panel can receive keys after a click.
            Focus();
            BatteryCellBase cell = HitTest(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                // Ctrl toggles one cell and keeps the rest. A Ctrl click on empty space changes
                // nothing but still raises SelectChanged.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (cell != null)
                    {
                        cell.ChlItem.IsSelect = !cell.ChlItem.IsSelect;
                    }
                }
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift && cell != null && _lastClickCell != null && _cells.Contains(_lastClickCell))
                {
                    // Shift selects the closed index range between the last clicked cell and this
                    // one and deselects every other cell; an anchor at 3 and a click on 7 select 3
                    // to 7. The anchor must still be in the list.
                    int from = Math.Min(_lastClickCell.Index, cell.Index), to = Math.Max(_lastClickCell.Index, cell.Index);
                    foreach (BatteryCellBase item in _cells)
                    {
                        item.ChlItem.IsSelect = item.Index >= from && item.Index <= to;
                    }
                }
                else
                {
                    // A plain click selects only the clicked cell; a click on empty space clears
                    // all selection.
                    foreach (BatteryCellBase item in _cells)
                    {
                        item.ChlItem.IsSelect = item == cell;
                    }
                }
                // The anchor moves only on a hit, so a click in a gap keeps the previous Shift
                // anchor.
                if (cell != null)
                {
                    _lastClickCell = cell;
                }
                OnSelectChanged();
            }
            else if (e.Button == MouseButtons.Right && cell != null && !cell.ChlItem.IsSelect)
            {
                // A right click on an unselected cell makes it the only selection. A right click
                // on a cell that is already selected keeps the current multi-selection for the
                // context menu.
                foreach (BatteryCellBase item in _cells)
                {
                    item.ChlItem.IsSelect = item == cell;
                }
                _lastClickCell = cell;
                OnSelectChanged();
            }
            base.OnMouseDown(e);
        }

        private void OnSelectChanged()
        {
            Invalidate();
            // Raised after invalidation, on every left click and on right clicks that change the
            // selection.
            SelectChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer stops further ticks once the panel is gone.
                _timerRefresh.Dispose();
                _imageList.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
