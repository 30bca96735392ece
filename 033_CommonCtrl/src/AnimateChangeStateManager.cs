// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Shows where a window goes when it is hidden or minimised: a frame shrinks from the window to
    /// the target control (e.g. the status bar that reopens it), and grows back when it is shown again.
    /// </summary>
    public static class AnimateChangeStateManager
    {
        private const int Steps = 8;

        /// <summary>Animates the hiding and showing of form towards and from target from now on.</summary>
        public static void Animate(Form form, Control target)
        {
            if (form == null || target == null)
                return;
            Rectangle lastBounds = form.Bounds;
            form.Move += (s, e) => { if (form.Visible && form.WindowState == FormWindowState.Normal) lastBounds = form.Bounds; };
            form.Resize += (s, e) =>
            {
                if (form.WindowState == FormWindowState.Normal && form.Visible) lastBounds = form.Bounds;
                else if (form.WindowState == FormWindowState.Minimized) Run(lastBounds, TargetBounds(target));
            };
            form.VisibleChanged += (s, e) =>
            {
                if (form.Visible) Run(TargetBounds(target), form.Bounds);
                else Run(lastBounds, TargetBounds(target));
            };
        }

        private static Rectangle TargetBounds(Control target)
        {
            return target.IsHandleCreated && target.Parent != null ? target.Parent.RectangleToScreen(target.Bounds) : target.Bounds;
        }

        /// <summary>Draws the moving frame from one screen rectangle to the other.</summary>
        private static void Run(Rectangle from, Rectangle to)
        {
            if (from.IsEmpty || to.IsEmpty)
                return;
            for (int i = 1; i <= Steps; i++)
            {
                var r = new Rectangle(
                    from.X + (to.X - from.X) * i / Steps, from.Y + (to.Y - from.Y) * i / Steps,
                    from.Width + (to.Width - from.Width) * i / Steps, from.Height + (to.Height - from.Height) * i / Steps);
                ControlPaint.DrawReversibleFrame(r, Color.Black, FrameStyle.Thick);
                Thread.Sleep(10);
                ControlPaint.DrawReversibleFrame(r, Color.Black, FrameStyle.Thick);
            }
        }
    }
}
