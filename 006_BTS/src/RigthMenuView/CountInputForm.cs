/*
 * Asks for one whole number between 1 and a maximum, shown with a caption. Subclasses read the
 * number through the protected Value after ShowDialog returns OK, and may change the caption and
 * the maximum afterward.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 输入一个数量的对话框(映射的 每行通道数/每个主通道的辅助通道数/默认映射数量)
    /// </summary>
    public class CountInputForm : Form
    {
        private readonly Label _label = new Label();
        private readonly NumericUpDown _num = new NumericUpDown();

        public CountInputForm(string caption, int defaultCount, int maxCount)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 100);

            _label.Text = caption;
            _label.Location = new Point(12, 18);
            _label.AutoSize = true;
            _num.Location = new Point(170, 15);
            _num.Width = 110;
            // The range must be set before Value. A defaultCount outside 1..maxCount makes
            // NumericUpDown throw ArgumentOutOfRangeException.
            _num.Minimum = 1;
            _num.Maximum = maxCount;
            _num.Value = defaultCount;

            Button btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK, Location = new Point(110, 60) };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel, Location = new Point(200, 60) };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { _label, _num, btnOK, btnCancel });
        }

        /// <summary>
        /// 输入框前的说明
        /// </summary>
        protected string Caption
        {
            get { return _label.Text; }
            // Changes the window title as well as the label, so the two always match.
            set { _label.Text = value; Text = value; }
        }

        protected int Value
        {
            get { return (int)_num.Value; }
        }

        protected int Max
        {
            get { return (int)_num.Maximum; }
            set
            {
                _num.Maximum = value;
                // Lowering the maximum pulls the current value down with it. For example, a value
                // of 50 with a new Max of 20 becomes 20.
                if (_num.Value > value) _num.Value = value;
            }
        }
    }
}
