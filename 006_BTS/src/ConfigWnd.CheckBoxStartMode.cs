/*
 * Nested check box that holds one SystemSet.StartMode fixed at construction, exposes it read-only
 * through T and uses SystemSet.Text of that mode as its caption.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using Common.Resource;

namespace BTS
{
    public partial class ConfigWnd : System.Windows.Forms.Form
    {
        /// <summary>
        /// 启动方式（定时，循环等）
        /// </summary>
        private class CheckBoxStartMode : CheckBoxX
        {
            private SystemSet.StartMode _t;

            public SystemSet.StartMode T
            {
                get { return _t; }
            }

            public CheckBoxStartMode(SystemSet.StartMode t)
            {
                _t = t;
                Text = SystemSet.Text(t);
            }
        }
    }
}
