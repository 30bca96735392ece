using BTS.RigthMenuView;

namespace BTS
{
    /// <summary>
    /// 输入一段文字(如手动锁定的原因)
    /// </summary>
    public class TextBoxWndEx : InputRowsForm
    {
        private readonly System.Windows.Forms.TextBox _txt;

        public TextBoxWndEx(string caption)
            : base(caption)
        {
            // The caption is both the window title and the label of the single row.
            _txt = AddRow(caption);
        }

        /// <summary>
        /// 输入的内容
        /// </summary>
        public string strContent
        {
            // Returned untrimmed, so leading and trailing spaces are kept.
            get { return _txt.Text; }
        }
    }
}
