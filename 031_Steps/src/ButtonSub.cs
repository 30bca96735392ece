using DevComponents.DotNetBar;

namespace Steps
{
    /// <summary>
    /// 带下拉子项的按钮 (BackupWnd 的查询按钮: 一周/一月/范围); ColorTable、Style、SubItems 均来自 ButtonX
    /// </summary>
    public class ButtonSub : ButtonX
    {
    }
}
