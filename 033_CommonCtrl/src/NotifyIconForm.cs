// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A main window that keeps an icon in the notification area (tray) while it lives.
    /// When ShowInTaskBarWhenMin is off, minimising hides the window to the tray; a double-click
    /// on the tray icon brings it back.
    /// </summary>
    public class NotifyIconForm : Form
    {
        private readonly NotifyIcon _notifyIcon = new NotifyIcon();

        public NotifyIconForm()
        {
            _notifyIcon.DoubleClick += (s, e) => RestoreFromTray();
        }

        /// <summary>The tray icon; it shows the window's icon and title.</summary>
        protected NotifyIcon NotifyIcon => _notifyIcon;

        /// <summary>Whether a minimised window stays in the task bar (true) or hides to the tray (false).</summary>
        public bool ShowInTaskBarWhenMin { get; set; } = true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateNotifyIcon();
            _notifyIcon.Visible = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateNotifyIcon();
        }

        private void UpdateNotifyIcon()
        {
            _notifyIcon.Icon = Icon;
            // The tray tip holds at most 63 characters.
            string text = Text ?? "";
            _notifyIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (WindowState == FormWindowState.Minimized && !ShowInTaskBarWhenMin)
            {
                ShowInTaskbar = false;
                Hide();
            }
        }

        /// <summary>Shows the window again in its normal state and brings it to the front.</summary>
        private void RestoreFromTray()
        {
            ShowInTaskbar = true;
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _notifyIcon.Visible = false;
                _notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
