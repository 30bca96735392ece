using System.Windows.Forms;

namespace BTS.CurrentView.QuavilorReport
{
    /// <summary>
    /// LG 保护参数窗口 (MainFrame 只持有字段 _lgPrtWnd，没有使用任何成员；
    /// QuavilorReport 文件夹不参与编译，故放在这里)
    /// </summary>
    public class LgPrtWnd : Form
    {
    }
}
