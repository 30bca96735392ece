/*
 * Modal message box built on WindowPopup. Each static Show overload creates a new instance, sets
 * the title and text, hides the buttons outside the requested MessageBoxButton mode and shows it
 * as a dialog. The button handlers set DialogResult to true for Yes and OK and to false for No and
 * Cancel.
 */
using System.Windows;
using WpfControl.Controls;

namespace Updater.Views
{
    /// <summary>
    /// WinMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class WinMessageBox : WindowPopup
    {
        public  WinMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Buttons start visible and only those outside the mode are collapsed. Any mode other than
        /// YesNo and OKCancel, such as YesNoCancel, is shown like OK.
        /// </summary>
        private void ShowButton(MessageBoxButton MessageBoxButton)
        {
            switch (MessageBoxButton)
            {
                case MessageBoxButton.OK:
                    btn_yes.Visibility =
                    btn_no.Visibility =
                    btn_cancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNo:
                    btn_ok.Visibility =
                    btn_cancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    btn_yes.Visibility =
                    btn_no.Visibility = Visibility.Collapsed;
                    break;
                default:
                    btn_yes.Visibility =
                    btn_no.Visibility =
                    btn_cancel.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        /// <summary>
        /// The two OK-only overloads wait for the dialog to close but return true whatever button
        /// or close path was used.
        /// </summary>
        public static bool? Show(string notice)
        {
            WinMessageBox w = new WinMessageBox();
            w.Title = "";
            w.txb_Content.Text = notice;
            w.ShowButton(MessageBoxButton.OK);
            w.ShowDialog();
            return true;
        }
        public static bool? Show(string notice, string title)
        {
            WinMessageBox w = new WinMessageBox();
            w.Title = title;
            w.txb_Content.Text = notice;
            w.ShowButton(MessageBoxButton.OK);
            w.ShowDialog();
            return true;
        }

        public static bool? Show(string notice, string title, MessageBoxButton MessageBoxButton)
        {
            WinMessageBox w = new WinMessageBox();
            w.Title = title;
            w.txb_Content.Text = notice;
            w.ShowButton(MessageBoxButton);
            // Only this overload returns the dialog outcome, so a No or Cancel click gives the
            // caller false.
            return w.ShowDialog();
        }

        private void Btn_yes_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
        private void Btn_no_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void Btn_ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
