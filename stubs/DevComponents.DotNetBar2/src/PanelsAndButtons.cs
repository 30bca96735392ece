// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// Labels, buttons and panels of the DevComponents.DotNetBar namespace as thin subclasses of their
// Windows Forms base controls; the look properties are kept but the standard look is drawn.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        private StringAlignment _textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }
        /// <summary>
        /// WordWrap is only stored and never read. Wrapping follows the Label base, which wraps
        /// text whenever AutoSize is off. In DotNetBar's LabelX, this property decides whether the
        /// text wraps.
        /// </summary>
        public bool WordWrap { get; set; }

        /// <summary>Horizontal alignment of the text.</summary>
        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                TextAlign = value == StringAlignment.Far ? ContentAlignment.MiddleRight
                    : value == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>A button; with SubItems, a click on its right part (SubItemsExpandWidth) opens them as a menu.</summary>
    public class ButtonX : Button
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _tooltip = "";
        private bool _pressedOnExpand;

        public ButtonX()
        {
            SubItems = new SubItemsCollection(null);
        }

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ImageList Images { get; set; }
        public SubItemsCollection SubItems { get; }
        public int SubItemsExpandWidth { get; set; } = 12;

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value ?? ""; _toolTip.SetToolTip(this, _tooltip); }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _pressedOnExpand = SubItems.Count > 0 && mevent.X >= Width - SubItemsExpandWidth;
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            if (_pressedOnExpand)
            {
                _pressedOnExpand = false;
                ShowSubItems();
                return;
            }
            base.OnClick(e);
        }

        /// <summary>Opens the sub items as a drop-down menu under the button.</summary>
        internal void ShowSubItems()
        {
            var menu = new ContextMenuStrip();
            foreach (BaseItem item in SubItems)
                if (item is ButtonItem b) b.Siblings = SubItems;
            SubItems.FillStrip(menu.Items);
            menu.Closed += (s, a) => BeginInvoke((Action)(() => { menu.Items.Clear(); menu.Dispose(); }));
            menu.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PanelEx : Panel
    {
        /// <summary>The panel takes focus (Focus() on a page panel), and a scrolling parent then shows it.</summary>
        public PanelEx()
        {
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Parent is ScrollableControl parent && parent.AutoScroll)
                parent.ScrollControlIntoView(this);
        }

        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }

        /// <summary>The panel draws its Text, aligned by Style.Alignment, in the middle of its height.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    /// <summary>The panel that a DockContainerItem shows in its bar.</summary>
    public class PanelDockContainer : PanelEx
    {
    }

    /// <summary>Buttons stacked in a scrollable panel (vertical or horizontal).</summary>
    public class ItemPanel : ScrollableControl
    {
        private readonly ToolStrip _strip = new ToolStrip();

        public ItemPanel()
        {
            Items = new SubItemsCollection(OnItemsChanged);
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _strip.Dock = DockStyle.None;
            _strip.AutoSize = true;
            _strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            _strip.CanOverflow = false;
            Controls.Add(_strip);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return _strip.LayoutStyle == ToolStripLayoutStyle.HorizontalStackWithOverflow ? eOrientation.Horizontal : eOrientation.Vertical; }
            set
            {
                _strip.LayoutStyle = value == eOrientation.Horizontal ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow;
                PerformLayout();
            }
        }

        private void OnItemsChanged()
        {
            foreach (BaseItem item in Items)
                if (item is ButtonItem b) b.Siblings = Items;
            Items.FillStrip(_strip.Items);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Size pref = _strip.GetPreferredSize(Size.Empty);
            if (LayoutOrientation == eOrientation.Vertical)
                _strip.Size = new Size(ClientSize.Width, Math.Max(pref.Height, 1));
            else
                _strip.Size = new Size(Math.Max(pref.Width, 1), ClientSize.Height);
            AutoScrollMinSize = _strip.Size;
        }

        /// <summary>Scrolls the panel so that the item is in view.</summary>
        public void EnsureVisible(BaseItem item)
        {
            ToolStripItem strip = item?.CurrentStripItem;
            if (strip == null || !AutoScroll)
                return;
            Rectangle r = strip.Bounds;
            r.Offset(_strip.Location);
            Rectangle view = ClientRectangle;
            int y = -AutoScrollPosition.Y, x = -AutoScrollPosition.X;
            if (r.Top < view.Top) y += r.Top;
            else if (r.Bottom > view.Bottom) y += r.Bottom - view.Bottom;
            if (r.Left < view.Left) x += r.Left;
            else if (r.Right > view.Right) x += r.Right - view.Right;
            AutoScrollPosition = new Point(x, y);
        }
    }
}
