/*
 * Bindable result of an update run. Each setter stores the value and raises PropertyChanged with
 * its own name, so the view refreshes on every assignment, even when the value is the same.
 */
using System.ComponentModel;

namespace BTSUpdater
{
    /// <summary>
    /// 升级结果: 窗口的结果页显示 Message; CanCellExe 为 false 时不能重新打开客户端
    /// </summary>
    public class UpdateResultModel : INotifyPropertyChanged
    {
        private bool _isSuccess;
        private string _message = string.Empty;
        /// <summary>
        /// Starts true, so reopening the client stays allowed unless the setter is given false.
        /// </summary>
        private bool _canCellExe = true;

        public bool IsSuccess
        {
            get => _isSuccess;
            set { _isSuccess = value; OnPropertyChanged(nameof(IsSuccess)); }
        }

        public string Message
        {
            get => _message;
            set { _message = value; OnPropertyChanged(nameof(Message)); }
        }

        public bool CanCellExe
        {
            get => _canCellExe;
            set { _canCellExe = value; OnPropertyChanged(nameof(CanCellExe)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
