namespace AutoLine
{
    /// <summary>
    /// 弹出提示 (AutoLine.MainThread 发给界面): 文字, 保持秒数, 是否模态
    /// </summary>
    public class EventPopupTip
    {
        public string Msg { get; set; }
        /// <summary>保持时间, 秒</summary>
        public int Time { get; set; }
        /// <summary>true: 以对话框显示, 阻塞到关闭</summary>
        public bool IsShowDlg { get; set; }
    }
}
