/*
 * A plain window whose title is the localized error string.
 */
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 恒温箱问题显示窗口
    /// </summary>
    public class ShowAlarm : Form
    {
        public ShowAlarm()
        {
            this.Size = new System.Drawing.Size(420, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            RefreshLanguage();
        }

        /// <summary>
        /// The title is read again from the resources, so calling this after a language change
        /// updates it.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.error;
        }
    }
}
