/*
 * Base for small dialogs that lay out label-and-control rows from top to bottom and close with OK
 * only when the derived OnOK accepts the input. All rows must be added before AddButtons, which
 * places the buttons and sizes the dialog from the row count at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 小对话框(CreateBarcode, CapSortRangeSet): 一行一个"标签 + 输入框"，下面是确定/取消；
    /// 确定时 OnOK 检查输入，通过才关闭
    /// </summary>
    public abstract class RowsDialog : Form
    {
        private int _rows;

        protected RowsDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
        }

        protected void AddRow(string label, Control ctrl)
        {
            // Each row is 30 pixels tall, and the label sits 3 pixels lower than its control. The
            // third row (_rows = 2) puts the label at y 73 and the control at y 70.
            Controls.Add(new Label { Text = label, Location = new Point(10, 13 + _rows * 30), AutoSize = true });
            ctrl.Location = new Point(90, 10 + _rows * 30);
            ctrl.Width = 200;
            Controls.Add(ctrl);
            _rows++;
        }

        /// <summary>
        /// 在最后一行下面放确定/取消，定下对话框的大小
        /// </summary>
        protected void AddButtons()
        {
            int y = 15 + _rows * 30;
            Button btnOK = new Button { Text = "OK", Location = new Point(120, y), Size = new Size(80, 25) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(210, y), Size = new Size(80, 25) };
            btnOK.Click += (s, e) =>
            {
                // When OnOK returns false, DialogResult is left unchanged, so the dialog stays
                // open.
                if (OnOK())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // With three rows, the buttons sit at y 105 and the client area is 300 by 140.
            ClientSize = new Size(300, y + 35);
        }

        /// <summary>检查输入，false 时对话框不关闭</summary>
        protected abstract bool OnOK();
    }
}
