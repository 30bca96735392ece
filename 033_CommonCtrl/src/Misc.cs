// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>Cursors of the channel map: dragging a main or an aux channel onto a place that takes it (Select) or not (No).</summary>
    public static class MyCursors
    {
        public static Cursor SelectMain => Cursors.Hand;
        public static Cursor NoMain => Cursors.No;
        public static Cursor SelectAux => Cursors.Cross;
        public static Cursor NoAux => Cursors.No;
    }

    /// <summary>The project's message box.</summary>
    public static class frmMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>只有"确定"按钮的提示</summary>
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// The auto-line "stop" sign: a label whose text comes from TextSource, read again by RefreshLanguage
    /// after the language has changed.
    /// </summary>
    public class AutoLineStopSign : Label
    {
        public Func<string> TextSource { get; set; }

        public void RefreshLanguage()
        {
            if (TextSource != null)
                Text = TextSource();
        }
    }
}
