// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// Bars show their items as a menu strip; a bar whose LayoutType is DockContainer shows the panel of the
// selected DockContainerItem under a caption, with tabs at the bottom when it holds more than one pane.
// Dock sites hold the bars; the manager only keeps which site is which.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control, System.ComponentModel.ISupportInitialize
    {
        // designer code brackets its set-up with BeginInit/EndInit; nothing to defer here
        public void BeginInit() { }
        public void EndInit() { }

        private readonly MenuStrip _strip = new MenuStrip();
        private readonly Label _caption = new Label();
        private readonly TabStrip _dockTabs = new TabStrip();
        private eLayoutType _layoutType;
        private int _selectedDockTab = -1;
        private bool _autoSyncBarCaption;

        public Bar()
        {
            // the designer code gives bars a transparent background
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(OnItemsChanged);
            _strip.Dock = DockStyle.Fill;
            _strip.AutoSize = false;
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _caption.Dock = DockStyle.Top;
            _caption.Height = 20;
            _caption.TextAlign = ContentAlignment.MiddleLeft;
            _caption.BackColor = SystemColors.ActiveCaption;
            _caption.ForeColor = SystemColors.ActiveCaptionText;
            _dockTabs.Dock = DockStyle.Bottom;
            _dockTabs.SelectedIndexChanged += (s, e) => SelectedDockTab = _dockTabs.SelectedIndex;
            Controls.Add(_strip);
        }

        public SubItemsCollection Items { get; }

        protected override Size DefaultSize => new Size(200, 24);

        /// <summary>
        /// The docking flags from here to MenuBar are only stored. The user cannot move, undock,
        /// re-dock or auto-hide a bar here, whereas DotNetBar lets the user do these as the flags
        /// allow. ColorScheme, Style and GrabHandleStyle are not drawn.
        /// </summary>
        public bool AlwaysDisplayDockTab { get; set; }
        public bool AntiAlias { get; set; }
        public bool AutoHide { get; set; }
        public bool CanAutoHide { get; set; } = true;
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; } = true;
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; } = true;
        public bool CanDockRight { get; set; } = true;
        public bool CanDockTop { get; set; } = true;
        public bool CanMove { get; set; } = true;
        public bool CanUndock { get; set; } = true;
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public Color SingleLineColor { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eBarType BarType { get; set; }
        public bool MenuBar { get; set; }

        public eTabStripAlignment DockTabAlignment
        {
            get { return _dockTabs.Dock == DockStyle.Top ? eTabStripAlignment.Top : eTabStripAlignment.Bottom; }
            set { _dockTabs.Dock = value == eTabStripAlignment.Top ? DockStyle.Top : DockStyle.Bottom; }
        }

        /// <summary>When set, the caption shows the text of the selected pane.</summary>
        public bool AutoSyncBarCaption
        {
            get { return _autoSyncBarCaption; }
            set { _autoSyncBarCaption = value; UpdateCaption(); }
        }

        public eLayoutType LayoutType
        {
            get { return _layoutType; }
            set { _layoutType = value; ArrangeChildren(); }
        }

        /// <summary>Raised when another pane of a dock-container bar is selected.</summary>
        public event DotNetBarManager.DockTabChangeEventHandler DockTabChange;

        private List<DockContainerItem> DockItems => Items.OfType<DockContainerItem>().ToList();

        /// <summary>Index of the selected pane among the bar's DockContainerItems.</summary>
        public int SelectedDockTab
        {
            get { return _selectedDockTab; }
            set
            {
                var panes = DockItems;
                if (value < -1 || value >= panes.Count || value == _selectedDockTab)
                    return;
                _selectedDockTab = value;
                ArrangeChildren();
                DockTabChange?.Invoke(this, new DockTabChangeEventArgs());
            }
        }

        public DockContainerItem SelectedDockContainerItem
        {
            get
            {
                var panes = DockItems;
                return _selectedDockTab >= 0 && _selectedDockTab < panes.Count ? panes[_selectedDockTab] : null;
            }
            set { SelectedDockTab = DockItems.IndexOf(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateCaption();
        }

        private void OnItemsChanged()
        {
            foreach (BaseItem item in Items)
            {
                if (item is ButtonItem b)
                    b.Siblings = Items;
                if (item is DockContainerItem d)
                {
                    d.Changed -= OnPaneChanged;
                    d.Changed += OnPaneChanged;
                    d.VisibleChanged -= OnPaneChanged;
                    d.VisibleChanged += OnPaneChanged;
                }
            }
            if (_selectedDockTab < 0 && DockItems.Count > 0)
                _selectedDockTab = 0;
            if (_selectedDockTab >= DockItems.Count)
                _selectedDockTab = DockItems.Count - 1;
            Items.FillStrip(_strip.Items);
            ArrangeChildren();
        }

        private void OnPaneChanged(object sender, EventArgs e)
        {
            ArrangeChildren();
        }

        private void UpdateCaption()
        {
            var sel = SelectedDockContainerItem;
            _caption.Text = _autoSyncBarCaption && sel != null ? BaseItem.DisplayText(sel.Text) : Text;
        }

        /// <summary>Shows the strip, or the caption, the selected pane and the pane tabs.</summary>
        private void ArrangeChildren()
        {
            bool dock = _layoutType == eLayoutType.DockContainer;
            SuspendLayout();
            _strip.Visible = !dock;
            if (dock)
            {
                if (!Controls.Contains(_caption)) Controls.Add(_caption);
                if (!Controls.Contains(_dockTabs)) Controls.Add(_dockTabs);
                var panes = DockItems.Where(p => p.Visible).ToList();
                var all = DockItems;
                _dockTabs.SetTabs(all.Select(p => BaseItem.DisplayText(p.Text)).ToArray(), all.Select(p => p.Visible).ToArray(), _selectedDockTab);
                _dockTabs.Visible = panes.Count > 1 || (AlwaysDisplayDockTab && panes.Count > 0);
                var selected = SelectedDockContainerItem;
                foreach (var pane in all)
                {
                    if (pane.Control == null)
                        continue;
                    if (pane.Control.Parent != this)
                        Controls.Add(pane.Control);
                    pane.Control.Dock = DockStyle.Fill;
                    pane.Control.Visible = pane == selected && pane.Visible;
                    if (pane.Control.Visible)
                        pane.Control.BringToFront();
                }
                UpdateCaption();
            }
            else
            {
                Controls.Remove(_caption);
                Controls.Remove(_dockTabs);
            }
            ResumeLayout(true);
        }
    }

    /// <summary>Part of a dock site's layout: a bar or a row/column of further containers.</summary>
    public class DocumentBaseContainer
    {
        internal Size LayoutSize { get; set; }
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            LayoutSize = new Size(width, height);
        }

        internal Bar Bar { get; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents.AddRange(documents);
            Orientation = orientation;
        }

        internal List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();
        internal eOrientation Orientation { get; }
    }

    /// <summary>A docked area holding bars: the bars share it in the order and proportions its
    /// DocumentDockContainer gives, side by side (Horizontal) or stacked (Vertical).</summary>
    public class DockSite : Control
    {
        private DocumentDockContainer _document;

        public Color BackColor2 { get; set; }

        public DocumentDockContainer DocumentDockContainer
        {
            get { return _document; }
            set { _document = value; PerformLayout(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += (s, a) => PerformLayout();
            PerformLayout();
        }

        /// <summary>
        /// Bars get fixed shares of the site with no splitter between them, so the user cannot
        /// resize them, unlike DotNetBar dock sites.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            var bars = Controls.OfType<Bar>().Where(b => b.Visible).ToList();
            if (bars.Count == 0)
            {
                base.OnLayout(levent);
                return;
            }
            var order = _document?.Documents.OfType<DocumentBarContainer>().Where(d => bars.Contains(d.Bar)).ToList()
                ?? new List<DocumentBarContainer>();
            foreach (var bar in bars)
                if (!order.Any(d => d.Bar == bar))
                    order.Add(new DocumentBarContainer(bar, bar.Width, bar.Height));
            bool horizontal = _document == null || _document.Orientation == eOrientation.Horizontal;
            Rectangle area = DisplayRectangle;
            int total = order.Sum(d => Math.Max(1, horizontal ? d.LayoutSize.Width : d.LayoutSize.Height));
            int pos = horizontal ? area.Left : area.Top;
            for (int i = 0; i < order.Count; i++)
            {
                var d = order[i];
                int full = horizontal ? area.Width : area.Height;
                int end = horizontal ? area.Right : area.Bottom;
                int size = i == order.Count - 1 ? end - pos : full * Math.Max(1, horizontal ? d.LayoutSize.Width : d.LayoutSize.Height) / total;
                d.Bar.Dock = DockStyle.None;
                d.Bar.Bounds = horizontal ? new Rectangle(pos, area.Top, size, area.Height) : new Rectangle(area.Left, pos, area.Width, size);
                pos += size;
            }
        }
    }

    /// <summary>Keeps the dock sites of a form; the sites and bars do their own layout.</summary>
    public class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
        public delegate void DockTabChangeEventHandler(object sender, DockTabChangeEventArgs e);

        public DotNetBarManager()
        {
        }

        public DotNetBarManager(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// These settings are only kept. Setting them docks no bar and offers no customization,
        /// which DotNetBar's manager would do.
        /// </summary>
        public bool AllowUserBarCustomize { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
    }
}
