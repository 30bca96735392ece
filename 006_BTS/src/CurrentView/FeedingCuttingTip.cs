using System.Windows.Forms;

namespace BTS.CurrentView
{
    /// <summary>
    /// 上料/切料提示窗口 (MainFrame 只持有字段 _FeedingCuttingTip，没有使用任何成员)
    /// </summary>
    public class FeedingCuttingTip : Form
    {
    }
}
