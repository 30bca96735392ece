/*
 * Repaints a GroupBox by hand from the sender of its Paint event, ignoring any other sender. It
 * clears the box to its back color and draws a one-pixel rectangle in a fixed blue-grey. It then
 * redraws the caption over the top edge, grayed when the box is disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 分组框边框着色: 作为 GroupBox 的 Paint 处理, 用统一的边框色重画边框和标题
    /// </summary>
    public static class BorderColor
    {
        /// <summary>
        /// 边框色
        /// </summary>
        private static readonly Color _borderColor = Color.FromArgb(127, 157, 185);

        public static void grpBorderColor(object sender)
        {
            GroupBox box = sender as GroupBox;
            if (box == null)
            {
                return;
            }
            using (Graphics g = box.CreateGraphics())
            {
                SizeF textSize = g.MeasureString(box.Text, box.Font);
                // The rectangle starts half a caption height down, so the top edge runs through
                // the middle of the caption text.
                int top = (int)(textSize.Height / 2);
                g.Clear(box.BackColor);
                using (Pen pen = new Pen(_borderColor))
                {
                    Rectangle rect = new Rectangle(0, top, box.Width - 1, box.Height - top - 1);
                    g.DrawRectangle(pen, rect);
                }
                if (!string.IsNullOrEmpty(box.Text))
                {
                    using (Brush back = new SolidBrush(box.BackColor))
                    using (Brush fore = new SolidBrush(box.Enabled ? box.ForeColor : SystemColors.GrayText))
                    {
                        // Filling the caption area with the back color first blanks the border
                        // line where the text sits, at x = 6.
                        g.FillRectangle(back, 6, 0, textSize.Width, textSize.Height);
                        g.DrawString(box.Text, box.Font, fore, 6, 0);
                    }
                }
            }
        }
    }
}
