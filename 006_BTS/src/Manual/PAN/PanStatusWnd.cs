using System.Windows.Forms;

namespace BTS.Manual.PAN
{
    /// <summary>
    /// PAN 状态窗口. MainFrame 只声明了这个窗口的字段(_panStatusWnd), 不打开也不调用它的成员,
    /// 所以这里只有窗口本身.
    /// </summary>
    public class PanStatusWnd : Form
    {
    }
}
