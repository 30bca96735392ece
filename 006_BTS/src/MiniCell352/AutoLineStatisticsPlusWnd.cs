using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 产能统计(L52, 非模态): 与产量统计相同的内容, 关闭时只隐藏, 再次显示时重新统计
    /// </summary>
    public class AutoLineStatisticsPlusWnd : OutputStatistics
    {
        public AutoLineStatisticsPlusWnd()
        {
            this.VisibleChanged += (s, e) => { if (this.Visible) RefreshStatistics(); };
            this.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            };
        }
    }
}
