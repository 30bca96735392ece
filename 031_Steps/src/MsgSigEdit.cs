using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// DBC 报文/信号编辑窗口; 各配置页的表格右键菜单也借它判断菜单是否打开
    /// </summary>
    public partial class MsgSigEdit : Form
    {
        /// <summary>
        /// 右键菜单 Opening 时调用: 返回 true 表示取消打开.
        /// 不可编辑 (enable = false) 或菜单没有可见项时取消; 否则打开, 各项随 enable 可用
        /// </summary>
        public static bool MenuStripIsCancel(object sender, bool enable)
        {
            ContextMenuStrip cms = sender as ContextMenuStrip;
            if (cms == null || !enable)
            {
                return true;
            }
            foreach (ToolStripItem item in cms.Items)
            {
                item.Enabled = enable;
            }
            return !cms.Items.Cast<ToolStripItem>().Any(i => i.Available);
        }
    }
}
