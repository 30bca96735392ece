/*
 * Code-behind for the main window. It creates its own MainWindowViewModel and resizes and
 * recentres itself when the view model reports the update lists or the final result. It also
 * refuses to close while a running update cannot be stopped.
 */
using System;
using System.ComponentModel;
using System.Windows;
using WpfControl.Controls;
using System.Windows.Forms;

namespace Updater
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : WindowPopup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            MainWindowViewModel vm = new MainWindowViewModel();
            this.DataContext = vm;
            // Both handlers move onto the UI thread with Dispatcher.Invoke before changing the
            // window size.
            vm.OnShowResultEvent += Vm_OnShowResultEvent;
            vm.OnUpgradeInfoGetEvent += Vm_OnUpgradeInfoGetEvent;
            Closing += MainWindow_Closing;
        }

        /// <summary>
        /// 程序关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            if (DataContext is MainWindowViewModel vm)
            {
                // Closing goes ahead when no update is running. Otherwise StopUpdate is called
                // first, and a false return cancels the close.
                if (vm.IsStart && !vm.StopUpdate())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 更新列表获取后刷新窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Vm_OnUpgradeInfoGetEvent(object sender, EventArgs e)
        {
            Dispatcher.Invoke(() =>
            {
                if (!(DataContext is MainWindowViewModel vm))
                {
                    return;
                }
                // Height grows with the number of non-empty lists: 600 with both client and server
                // updates, 450 with one, and a 400 by 180 window when neither has entries.
                if (vm.ClientUpdateInfos?.Count > 0 && vm.ServerUpdateInfos?.Count > 0)
                {
                    Height = 600;
                }
                else if (vm.ClientUpdateInfos?.Count > 0 || vm.ServerUpdateInfos?.Count > 0)
                {
                    Height = 450;
                }
                else
                {
                    Height = 180;
                    Width = 400;
                }
                // Centres on the primary screen's working area, e.g. a width of 1920 and a window
                // width of 400 give Left 760.
                Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
                Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
            });
        }

        /// <summary>
        /// 更新完成后显示结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Vm_OnShowResultEvent(object sender, EventArgs e)
        {
            Dispatcher.Invoke(() =>
            {
                // The result view uses a fixed 300 by 200 size and is recentred the same way.
                Width = 300;
                Height = 200;
                Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
                Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Height) / 2;
            });
        }
    }
}
