/*
 * Runs an action on the thread that owns a WinForms control, directly when it is already on that
 * thread. Nothing runs for a null action or a null or disposed control.
 */
using System;
using System.Windows.Forms;

namespace Common.FunctionalFormula
{
    /// <summary>
    /// 从工作线程操作界面控件: 需要时转到控件所在的界面线程执行
    /// </summary>
    public static class CrossThreadAccess
    {
        /// <summary>
        /// 在控件的界面线程上执行并等待完成; 控件为空或已释放时不执行
        /// </summary>
        public static void ControlInvoke(Control control, Action action)
        {
            if (control == null || control.IsDisposed || action == null)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                // Blocks until the UI thread runs the action, so it must not be called while that
                // thread waits on the caller. Exceptions from the action come back to the caller.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 在控件的界面线程上执行, 不等待; 控件为空或已释放时不执行
        /// </summary>
        public static void ControlBeginInvoke(Control control, Action action)
        {
            if (control == null || control.IsDisposed || action == null)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                // On the UI thread the action runs at once, before this method returns.
                action();
            }
        }
    }
}
