// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// Items (buttons, labels, dock panes) live in a Bar, an ItemPanel or another item's SubItems.
// Each item shows itself through a ToolStripItem that the host strip holds.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Items of a bar, item panel or parent item; a change rebuilds the host's strip.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action _changed;

        internal SubItemsCollection(Action changed)
        {
            _changed = changed;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                base.InsertItem(Count, item);
            _changed?.Invoke();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            _changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _changed?.Invoke();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            _changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _changed?.Invoke();
        }

        /// <summary>Puts the strip items of the visible-or-not items into a strip collection, in order.</summary>
        internal void FillStrip(ToolStripItemCollection target)
        {
            target.Clear();
            foreach (BaseItem item in this)
            {
                ToolStripItem strip = item.StripItem;
                if (strip != null)
                    target.Add(strip);
            }
        }
    }

    public class BaseItem : Component
    {
        private string _text = "";
        private string _tooltip = "";
        private bool _visible = true;
        private bool _enabled = true;
        private ToolStripItem _stripItem;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(OnSubItemsChanged);
        }

        public string Name { get; set; }
        public string GlobalName { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; }
        public SubItemsCollection SubItems { get; }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value ?? ""; UpdateStripItem(); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value ?? ""; UpdateStripItem(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; UpdateStripItem(); VisibleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateStripItem(); }
        }

        public event EventHandler Click;

        internal event EventHandler VisibleChanged;

        /// <summary>The strip item showing this item, made on first use; null for items not shown in a strip.</summary>
        internal ToolStripItem StripItem
        {
            get
            {
                if (_stripItem == null)
                {
                    _stripItem = CreateStripItem();
                    if (_stripItem != null)
                    {
                        _stripItem.Click += (s, e) => RaiseClick();
                        UpdateStripItem();
                    }
                }
                return _stripItem;
            }
        }

        internal virtual ToolStripItem CreateStripItem()
        {
            return null;
        }

        /// <summary>Copies the item's state to its strip item.</summary>
        internal virtual void UpdateStripItem()
        {
            if (_stripItem == null)
                return;
            _stripItem.Text = DisplayText(_text);
            _stripItem.ToolTipText = _tooltip;
            _stripItem.Visible = _visible;
            _stripItem.Enabled = _enabled;
            _stripItem.Name = Name;
        }

        internal ToolStripItem CurrentStripItem => _stripItem;

        protected virtual void OnSubItemsChanged()
        {
        }

        /// <summary>Raises Click, as a user click on the item does.</summary>
        internal virtual void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Text without the markup tags (&lt;b&gt;, &lt;a href=...&gt;) that callers put into item texts.</summary>
        internal static string DisplayText(string text)
        {
            return Regex.Replace(text ?? "", "<[^>]*>", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _stripItem?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A menu or tool button; with sub items it opens a drop-down.</summary>
    public class ButtonItem : BaseItem
    {
        private bool _checked;
        private Image _image;
        private eItemAlignment _itemAlignment;

        private eButtonStyle _buttonStyle;

        /// <summary>Default: on a tool or status bar (not a menu bar, not a drop-down) a button with an image shows the image only.</summary>
        public eButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set { _buttonStyle = value; UpdateStripItem(); }
        }

        public Image HoverImage { get; set; }
        public int ImageIndex { get; set; } = -1;

        /// <summary>Buttons with the same group in one parent are exclusive: a click checks this one and unchecks the others.</summary>
        public string OptionGroup { get; set; } = "";

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                if (value)
                    UncheckGroup();
                UpdateStripItem();
            }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateStripItem(); }
        }

        public eItemAlignment ItemAlignment
        {
            get { return _itemAlignment; }
            set { _itemAlignment = value; UpdateStripItem(); }
        }

        /// <summary>Raised when the drop-down of the sub items is about to show.</summary>
        public event EventHandler PopupShowing;

        /// <summary>Raised when the drop-down of the sub items opens.</summary>
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        /// <summary>The item list this button sits in (bar, panel or parent SubItems), for option groups.</summary>
        internal SubItemsCollection Siblings { get; set; }

        internal override ToolStripItem CreateStripItem()
        {
            var menu = new ToolStripMenuItem();
            menu.DropDownOpening += (s, e) =>
            {
                PopupShowing?.Invoke(this, EventArgs.Empty);
                PopupOpen?.Invoke(this, new PopupOpenEventArgs());
            };
            SubItems.FillStrip(menu.DropDownItems);
            foreach (BaseItem sub in SubItems)
                if (sub is ButtonItem b) b.Siblings = SubItems;
            return menu;
        }

        internal override void UpdateStripItem()
        {
            base.UpdateStripItem();
            if (CurrentStripItem is ToolStripMenuItem menu)
            {
                menu.Checked = _checked;
                menu.Image = _image;
                bool barButton = menu.Owner is MenuStrip && menu.Owner.Parent is Bar bar && !bar.MenuBar;
                menu.DisplayStyle = barButton && _buttonStyle == eButtonStyle.Default && _image != null
                    ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
                menu.Alignment = _itemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            }
        }

        protected override void OnSubItemsChanged()
        {
            foreach (BaseItem sub in SubItems)
                if (sub is ButtonItem b) b.Siblings = SubItems;
            if (CurrentStripItem is ToolStripMenuItem menu)
                SubItems.FillStrip(menu.DropDownItems);
        }

        internal override void RaiseClick()
        {
            if (!string.IsNullOrEmpty(OptionGroup))
                Checked = true;
            base.RaiseClick();
        }

        private void UncheckGroup()
        {
            if (string.IsNullOrEmpty(OptionGroup) || Siblings == null)
                return;
            foreach (BaseItem item in Siblings)
                if (item != this && item is ButtonItem b && b.OptionGroup == OptionGroup)
                    b.Checked = false;
        }
    }

    /// <summary>A text in a bar; a text holding an &lt;a&gt; tag is a link that raises MarkupLinkClick.</summary>
    public class LabelItem : BaseItem
    {
        private Color _backColor = Color.Empty;

        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public Color SingleLineColor { get; set; }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; UpdateStripItem(); }
        }

        /// <summary>Where the label is drawn in its bar.</summary>
        public Rectangle DisplayRectangle => CurrentStripItem?.Bounds ?? Rectangle.Empty;

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        internal override ToolStripItem CreateStripItem()
        {
            var label = new ToolStripLabel();
            label.Click += (s, e) =>
            {
                if (label.IsLink)
                    MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs());
            };
            return label;
        }

        internal override void UpdateStripItem()
        {
            base.UpdateStripItem();
            if (CurrentStripItem is ToolStripLabel label)
            {
                label.IsLink = Text.IndexOf("<a", StringComparison.OrdinalIgnoreCase) >= 0;
                if (!_backColor.IsEmpty)
                    label.BackColor = _backColor;
            }
        }
    }

    /// <summary>A pane of a dock-container bar; the bar shows Control while this item is selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;

        public Size DefaultFloatingSize { get; set; }

        public Control Control
        {
            get { return _control; }
            set { _control = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler Changed;
    }

    public class PopupOpenEventArgs : EventArgs
    {
    }

    public class MarkupLinkClickEventArgs : EventArgs
    {
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class DockTabChangeEventArgs : EventArgs
    {
    }
}
