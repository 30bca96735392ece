/*
 * Base class for one page of the production-line settings window, shown as a borderless,
 * non-top-level Form inside a TabPage. _sysConfig and _sysConfigParam are static, so assigning
 * them through any page changes them for every page. _configPlus, _client and _enableEdit belong
 * to each page. Subclasses override the virtual hooks, and the helpers cover unit conversion,
 * enabling nested controls, closing the gaps left by hidden controls, and deleting grid rows from
 * a context menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 产线参数设置(PiefConfigWnd)中一页参数的基类: 页嵌在 TabPage 里,
    /// PiefConfigWnd 先给各页 SysConfig/ConfigPlus/SysConfigParam/ClientBts/EnableEdit, 再调 SetConfig 显示;
    /// 确定时先逐页 OnApply 检查, 全部通过后逐页 GetConfig 把界面值写回配置.
    /// </summary>
    public class AutoLineConfigForm : Form
    {
        /// <summary>
        /// 产线配置(各页共用同一个对象, 所以是静态的)
        /// </summary>
        protected static AutoLineSysConfig _sysConfig = new AutoLineSysConfig();
        /// <summary>
        /// 拓展配置参数
        /// </summary>
        protected AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();
        /// <summary>
        /// 系统配置(各页共用)
        /// </summary>
        protected static SysConfigParam _sysConfigParam = new SysConfigParam();
        /// <summary>
        /// 服务端连接
        /// </summary>
        protected Network.Client _client = null;
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        protected bool _enableEdit = true;
        /// <summary>
        /// 正在把配置填到界面上(控件事件据此区分程序赋值和用户修改)
        /// </summary>
        protected bool _loading = false;

        public AutoLineConfigForm()
        {
            // 页作为子控件放进 TabPage
            this.TopLevel = false;
        }

        public AutoLineSysConfig SysConfig
        {
            get { return _sysConfig; }
            // Assigning replaces the static object, so every page, including pages already filled,
            // reads and writes the new object from then on.
            set { _sysConfig = value; }
        }

        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            set { _configPlus = value; }
        }

        public SysConfigParam SysConfigParam
        {
            get { return _sysConfigParam; }
            set { _sysConfigParam = value; }
        }

        public Network.Client ClientBts
        {
            // The property is write-only; pages reach the stored client through _client.
            set { _client = value; }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 把配置显示到界面
        /// </summary>
        public virtual void SetConfig()
        {
        }

        /// <summary>
        /// 把界面的值写回配置
        /// </summary>
        public virtual void GetConfig()
        {
        }

        /// <summary>
        /// 检查界面的值, 不合法时提示并返回false
        /// </summary>
        public virtual bool OnApply()
        {
            return true;
        }

        /// <summary>
        /// 导入配置文件后, 清掉本页不允许从文件导入的项(本机相关的设置)
        /// </summary>
        public virtual void ClearNotAllowedImportConfig()
        {
        }

        /// <summary>
        /// 界面文字(按配置的单位) → 基本单位的值
        /// </summary>
        protected string ToBaseValue(string strValue, Unit.UnitIndex index)
        {
            // Conversion is delegated to SystemUnit; the page itself keeps no unit state.
            return SystemUnit.ToBaseValueStr(strValue, index);
        }

        /// <summary>
        /// 基本单位的值 → 界面文字
        /// </summary>
        protected string ToDisplayValue(string strValue, Unit.UnitIndex index)
        {
            return SystemUnit.ToDisplayValueStr(strValue, index);
        }

        /// <summary>
        /// 设置控件及其所有子控件的可用状态
        /// </summary>
        protected void ControlEnable(Control parent, bool bEnable)
        {
            foreach (Control c in parent.Controls)
            {
                // Recurses into plain containers only and never disables the container itself; a
                // DataGridView or UserControl is switched as a whole. For example, a GroupBox
                // holding two TextBoxes stays enabled while both text boxes change.
                if (c.Controls.Count > 0 && !(c is DataGridView) && !(c is UserControl))
                {
                    ControlEnable(c, bEnable);
                }
                else
                {
                    c.Enabled = bEnable;
                }
            }
        }

        /// <summary>
        /// 隐藏了部分控件后, 把同一容器中仍显示的控件按原来的上下顺序往上靠, 不留空白
        /// (流式/表格布局和停靠的控件由容器自己排列, 不动)
        /// </summary>
        protected void InitHideAutomaticLayout(Control parent)
        {
            // These containers place their children themselves, so Top is left untouched.
            if (parent is FlowLayoutPanel || parent is TableLayoutPanel)
            {
                return;
            }
            // 同一 Top 的控件算一行
            List<IGrouping<int, Control>> rows = parent.Controls.Cast<Control>()
                .Where(c => c.Dock == DockStyle.None)
                .GroupBy(c => c.Top).OrderBy(g => g.Key).ToList();
            int shift = 0;
            // Rows are grouped on the exact Top value, so two controls one pixel apart count as
            // separate rows. Docked controls are neither grouped nor moved.
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].All(c => !IsSelfVisible(c)))
                {
                    // 整行隐藏: 下面的行上移这一行所占的高度
                    int nextTop = i + 1 < rows.Count ? rows[i + 1].Key : rows[i].Max(c => c.Bottom);
                    shift += nextTop - rows[i].Key;
                    continue;
                }
                foreach (Control c in rows[i])
                {
                    // Every control in a shown row moves, including hidden ones mixed into it, so
                    // they keep their position relative to the row.
                    c.Top -= shift;
                    if (IsSelfVisible(c) && c.Controls.Count > 0)
                    {
                        // Children are compacted inside their own parent; hidden containers are
                        // not entered.
                        InitHideAutomaticLayout(c);
                    }
                }
            }
        }

        /// <summary>
        /// 控件自己的可见设置(窗口显示前 Visible 还会受父控件影响)
        /// </summary>
        private static bool IsSelfVisible(Control c)
        {
            // Reads the control's own visible flag through the non-public Control.GetState, looked
            // up again on every call. Visible is not used here because it reports false for every
            // control while its form is not yet shown.
            System.Reflection.MethodInfo mi = typeof(Control).GetMethod("GetState",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new Type[] { typeof(int) }, null);
            // If the framework lacks that method, Visible is used instead, which can treat
            // controls as hidden before the window appears.
            if (mi == null)
            {
                return c.Visible;
            }
            // STATE_VISIBLE = 0x2
            return (bool)mi.Invoke(c, new object[] { 0x2 });
        }

        /// <summary>
        /// 取右键菜单所在的表格
        /// </summary>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            // Returns null unless the sender is a menu item on a ContextMenuStrip that was opened
            // over a DataGridView.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
                return null;
            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner == null)
                return null;
            return owner.SourceControl as DataGridView;
        }

        /// <summary>
        /// 右键菜单"删除": 确认后删除所在表格的选中行
        /// </summary>
        protected void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = GetMenuDataGridView(sender);
                if (dgv == null)
                    return;
                // Any answer other than Yes leaves the grid untouched.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Removes each row index that GetSelectRow returns for this grid.
                foreach (var item in Steps.NetCommWnd.GetSelectRow(dgv))
                {
                    dgv.Rows.RemoveAt(item.Key);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and is not shown to the user.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
