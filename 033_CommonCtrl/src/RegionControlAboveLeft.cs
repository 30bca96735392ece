// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Content of a popup that opens above and to the left of the button that shows it
    /// (display settings, zoom, alarms). PopupParent is the popup while it hosts this control.
    /// </summary>
    public class RegionControlAboveLeft : UserControl
    {
        public PopupControlHostAboveLeft PopupParent { get; internal set; }
    }

    /// <summary>
    /// A popup holding one RegionControlAboveLeft. It closes when the user clicks elsewhere, unless
    /// EnableHide is off (the content turns it off while it needs to stay open, e.g. during its own dialog).
    /// </summary>
    public class PopupControlHostAboveLeft : ToolStripDropDown
    {
        private readonly ToolStripControlHost _host;

        public PopupControlHostAboveLeft(RegionControlAboveLeft content)
        {
            Content = content;
            content.PopupParent = this;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            _host = new ToolStripControlHost(content) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            Size = content.Size;
            _host.Size = content.Size;
            Items.Add(_host);
        }

        public RegionControlAboveLeft Content { get; }

        /// <summary>Whether a click outside closes the popup.</summary>
        public bool EnableHide { get; set; } = true;

        /// <summary>Shows the popup with its lower right corner at the upper right of area (screen coordinates of the caller's button).</summary>
        public void ShowAboveLeft(Rectangle area)
        {
            Size = Content.Size;
            _host.Size = Content.Size;
            Show(new Point(area.Right - Width, area.Top - Height));
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            if (!EnableHide && e.CloseReason != ToolStripDropDownCloseReason.CloseCalled)
                e.Cancel = true;
            base.OnClosing(e);
        }
    }
}
