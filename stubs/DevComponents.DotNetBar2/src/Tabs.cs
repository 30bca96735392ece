// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// Tab controls: a strip of tabs and the panels they show; selecting a tab shows its attached panel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A row of tabs; a click selects a tab.</summary>
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private string[] _texts = new string[0];
        private bool[] _visible = new bool[0];
        private int[] _images = new int[0];
        private int _selectedIndex = -1;
        private readonly List<Rectangle> _bounds = new List<Rectangle>();

        public TabStrip()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Height = 24;
        }

        internal ImageList ImageList { get; set; }
        internal Font SelectedFont { get; set; }

        internal event EventHandler SelectedIndexChanged;

        internal int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                    return;
                _selectedIndex = value;
                Invalidate();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetTabs(string[] texts, bool[] visible, int selected, int[] images = null)
        {
            _texts = texts;
            _visible = visible;
            _images = images ?? new int[texts.Length];
            _selectedIndex = selected;
            Invalidate();
        }

        private void Measure(Graphics g)
        {
            _bounds.Clear();
            int x = 2;
            for (int i = 0; i < _texts.Length; i++)
            {
                if (!_visible[i])
                {
                    _bounds.Add(Rectangle.Empty);
                    continue;
                }
                Font font = i == _selectedIndex && SelectedFont != null ? SelectedFont : Font;
                int w = TextRenderer.MeasureText(g, _texts[i], font).Width + 12;
                if (ImageList != null && _images[i] >= 0 && _images[i] < ImageList.Images.Count)
                    w += ImageList.ImageSize.Width + 2;
                _bounds.Add(new Rectangle(x, 1, w, Height - 2));
                x += w;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Measure(e.Graphics);
            for (int i = 0; i < _texts.Length; i++)
            {
                Rectangle r = _bounds[i];
                if (r.IsEmpty)
                    continue;
                bool sel = i == _selectedIndex;
                using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control))
                    e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                Rectangle text = r;
                if (ImageList != null && _images[i] >= 0 && _images[i] < ImageList.Images.Count)
                {
                    e.Graphics.DrawImage(ImageList.Images[_images[i]], r.X + 3, r.Y + (r.Height - ImageList.ImageSize.Height) / 2);
                    text.X += ImageList.ImageSize.Width + 2;
                    text.Width -= ImageList.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, _texts[i], sel && SelectedFont != null ? SelectedFont : Font, text, ForeColor);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
                Measure(g);
            int hit = _bounds.FindIndex(r => r.Contains(e.Location));
            if (hit >= 0)
                SelectedIndex = hit;
        }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
    }

    /// <summary>A tab of a TabControl; AttachedControl is the panel it shows.</summary>
    public class TabItem : BaseItem
    {
        private Control _attachedControl;
        private int _imageIndex = -1;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        internal TabControl Owner { get; set; }

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set { _attachedControl = value; Owner?.RefreshTabs(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; Owner?.RefreshTabs(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Owner?.RefreshTabs(); }
        }

        public bool IsSelected => Owner != null && Owner.SelectedTab == this;
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl _owner;

        internal TabsCollection(TabControl owner)
        {
            _owner = owner;
        }

        public void AddRange(TabItem[] tabs)
        {
            foreach (var t in tabs) Add(t);
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.RefreshTabs();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.RefreshTabs();
        }

        protected override void ClearItems()
        {
            foreach (var t in this) t.Owner = null;
            base.ClearItems();
            _owner.RefreshTabs();
        }
    }

    /// <summary>Tabs along the top or bottom and the panel of the selected tab filling the rest.</summary>
    public class TabControl : Control, System.ComponentModel.ISupportInitialize
    {
        // designer code brackets its set-up with BeginInit/EndInit; nothing to defer here
        public void BeginInit() { }
        public void EndInit() { }

        private readonly TabStrip _strip = new TabStrip();
        private int _selectedTabIndex = -1;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            _strip.Dock = DockStyle.Top;
            _strip.SelectedIndexChanged += (s, e) => SelectedTabIndex = _strip.SelectedIndex;
            Controls.Add(_strip);
        }

        public TabsCollection Tabs { get; }
        /// <summary>
        /// CanReorderTabs, Style and TabLayoutType are only stored in this stub, and ColorScheme is
        /// never read, so the strip keeps one look and order. In DotNetBar these set the tab style
        /// and layout, and whether the user can drag tabs to a new place.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public ImageList ImageList
        {
            get { return _strip.ImageList; }
            set { _strip.ImageList = value; RefreshTabs(); }
        }

        public Font SelectedTabFont
        {
            get { return _strip.SelectedFont; }
            set { _strip.SelectedFont = value; _strip.Invalidate(); }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return _strip.Dock == DockStyle.Bottom ? eTabStripAlignment.Bottom : eTabStripAlignment.Top; }
            set { _strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top; }
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                if (value < -1 || value >= Tabs.Count || value == _selectedTabIndex)
                    return;
                _selectedTabIndex = value;
                RefreshTabs();
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs());
            }
        }

        public TabItem SelectedTab
        {
            get { return _selectedTabIndex >= 0 && _selectedTabIndex < Tabs.Count ? Tabs[_selectedTabIndex] : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        internal void RefreshTabs()
        {
            if (_selectedTabIndex >= Tabs.Count)
                _selectedTabIndex = Tabs.Count - 1;
            if (_selectedTabIndex < 0 && Tabs.Count > 0)
                _selectedTabIndex = 0;
            _strip.SetTabs(Tabs.Select(t => BaseItem.DisplayText(t.Text)).ToArray(), Tabs.Select(t => t.Visible).ToArray(),
                _selectedTabIndex, Tabs.Select(t => t.ImageIndex).ToArray());
            TabPanels.ShowSelected(this, Tabs.Select(t => t.AttachedControl), SelectedTab?.AttachedControl);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
                RefreshTabs();
        }
    }

    internal static class TabPanels
    {
        /// <summary>Shows the selected panel filling the host and hides the other tab panels.</summary>
        internal static void ShowSelected(Control host, IEnumerable<Control> panels, Control selected)
        {
            foreach (Control panel in panels)
            {
                if (panel == null || panel.Parent != host)
                    continue;
                panel.Dock = DockStyle.Fill;
                panel.Visible = panel == selected;
            }
            if (selected != null && selected.Parent == host)
                selected.BringToFront();
        }
    }

    /// <summary>The panel a TabItem shows.</summary>
    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>The menu and close buttons at the end of a SuperTabControl's strip.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem MenuBox { get; } = new BaseItem();
        public BaseItem CloseBox { get; } = new BaseItem();
    }

    /// <summary>A tab of a SuperTabControl; AttachedControl is the panel it shows.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control _attachedControl;

        internal SuperTabControl Owner { get; set; }

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set { _attachedControl = value; Owner?.RefreshTabs(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Owner?.RefreshTabs(); }
        }
    }

    public class SuperTabControlPanel : PanelEx
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>Tabs (SuperTabItems among its Tabs) along the top or bottom and the selected tab's panel.</summary>
    public class SuperTabControl : Control, System.ComponentModel.ISupportInitialize
    {
        // designer code brackets its set-up with BeginInit/EndInit; nothing to defer here
        public void BeginInit() { }
        public void EndInit() { }

        private readonly TabStrip _strip = new TabStrip();
        private int _selectedTabIndex = -1;

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(OnTabsChanged);
            _strip.Dock = DockStyle.Top;
            _strip.SelectedIndexChanged += (s, e) => SelectedTabIndex = _strip.SelectedIndex;
            Controls.Add(_strip);
        }

        public SubItemsCollection Tabs { get; }
        /// <summary>
        /// The menu and close boxes are never drawn in this stub, unlike DotNetBar, which shows
        /// them at the end of the tab strip.
        /// </summary>
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        /// <summary>
        /// ReorderTabsEnabled, TabFont, the two spacings and TabStripColor are only stored in this
        /// stub and change nothing that is drawn, unlike DotNetBar, where they set tab dragging,
        /// font, spacing and colours.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Font TabFont { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public Rendering.SuperTabColorTable TabStripColor { get; set; }

        public Font SelectedTabFont
        {
            get { return _strip.SelectedFont; }
            set { _strip.SelectedFont = value; _strip.Invalidate(); }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return _strip.Dock == DockStyle.Bottom ? eTabStripAlignment.Bottom : eTabStripAlignment.Top; }
            set { _strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top; }
        }

        private List<SuperTabItem> TabItems => Tabs.OfType<SuperTabItem>().ToList();

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                if (value < -1 || value >= TabItems.Count || value == _selectedTabIndex)
                    return;
                _selectedTabIndex = value;
                RefreshTabs();
            }
        }

        private void OnTabsChanged()
        {
            foreach (var t in TabItems)
                t.Owner = this;
            RefreshTabs();
        }

        internal void RefreshTabs()
        {
            var tabs = TabItems;
            if (_selectedTabIndex >= tabs.Count)
                _selectedTabIndex = tabs.Count - 1;
            if (_selectedTabIndex < 0 && tabs.Count > 0)
                _selectedTabIndex = 0;
            _strip.SetTabs(tabs.Select(t => BaseItem.DisplayText(t.Text)).ToArray(), tabs.Select(t => t.Visible).ToArray(), _selectedTabIndex);
            var selected = _selectedTabIndex >= 0 ? tabs[_selectedTabIndex].AttachedControl : null;
            TabPanels.ShowSelected(this, tabs.Select(t => t.AttachedControl), selected);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip)
                RefreshTabs();
        }
    }
}
