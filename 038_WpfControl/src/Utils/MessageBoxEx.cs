/*
 * Shows a question message box parented to the given window, or else to the first active window of
 * the application, and returns the button the user picked.
 */
using System.Windows;

namespace WpfControl.Utils
{
    /// <summary>
    /// 消息框: 以 owner(为空时为当前活动窗口)为父窗口显示
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 询问框, 返回用户的选择
        /// </summary>
        public static MessageBoxResult ShowQuestion(string text, string caption, Window owner, MessageBoxButton button)
        {
            if (owner == null && Application.Current != null)
            {
                foreach (Window w in Application.Current.Windows)
                {
                    if (w.IsActive)
                    {
                        owner = w;
                        break;
                    }
                }
            }
            // When no owner is found, the box is shown without a parent window.
            return owner == null
                ? MessageBox.Show(text, caption, button, MessageBoxImage.Question)
                : MessageBox.Show(owner, text, caption, button, MessageBoxImage.Question);
        }
    }
}
