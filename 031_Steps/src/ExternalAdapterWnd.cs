/*
 * Recursively sets Enabled on the leaf controls of a container tree, leaving the containers
 * themselves enabled.
 */
using System;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// 外部设备(转换器)设置窗口; 各转换器设置窗口共用它的控件使能帮助
    /// </summary>
    public partial class ExternalAdapterWnd : Form
    {
        /// <summary>
        /// 容器里的全部控件(含各层子控件)设为可用/不可用; 容器本身不变, 以便仍可滚动查看
        /// </summary>
        public static void SetControlEnable(Control parent, bool bEnable)
        {
            if (parent == null)
            {
                return;
            }
            foreach (Control ctrl in parent.Controls)
            {
                // Containers with children are entered instead of disabled. A UserControl is
                // switched as a whole, and a container with no children, such as an empty panel,
                // is switched like a leaf.
                if (ctrl.HasChildren && !(ctrl is UserControl))
                {
                    SetControlEnable(ctrl, bEnable);
                }
                else
                {
                    ctrl.Enabled = bEnable;
                }
            }
        }
    }
}
