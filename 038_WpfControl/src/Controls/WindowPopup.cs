/*
 * Base window that opens centred on screen, cannot be resized, and takes its background and
 * foreground through resource references, so a later change to those keys recolours open windows.
 */
using System.Windows;
using System.Windows.Media;

namespace WpfControl.Controls
{
    /// <summary>
    /// 弹出窗口: 居中显示的普通窗口, 背景与文字颜色取当前皮肤(Resources/Color*.xaml)
    /// </summary>
    public class WindowPopup : Window
    {
        public WindowPopup()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            SetResourceReference(BackgroundProperty, "WindowBackground");
            SetResourceReference(ForegroundProperty, "WindowForeground");
        }
    }
}
