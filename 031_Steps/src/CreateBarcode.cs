/*
 * Asks for a start row, an end row and a starting barcode, and exposes them as properties for the
 * caller to read after the dialog returns. OK sets DialogResult only when CheckInput passes, so
 * invalid input keeps the dialog open; Cancel closes it through CancelButton. The barcode length
 * rule comes from SysConfig, which the caller may replace before showing.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// 批量生成条码(手动录入条码窗体的菜单): 起始行、结束行(从 1 数)和起始条码;
    /// 条码后 4 位是流水号, 由调用方逐行加一
    /// </summary>
    public class CreateBarcode : Form
    {
        private readonly NumericUpDown numStart = new NumericUpDown();
        private readonly NumericUpDown numEnd = new NumericUpDown();
        private readonly TextBox txtBarcode = new TextBox();

        public CreateBarcode()
        {
            Text = "批量生成条码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 150);
            // Both rows start at 1, and the setters below clamp to the same minimum.
            numStart.Minimum = numEnd.Minimum = 1;
            numStart.Maximum = numEnd.Maximum = int.MaxValue;
            AddRow(0, "起始行", numStart);
            AddRow(1, "结束行", numEnd);
            AddRow(2, Resource.barcode, txtBarcode);
            Button btnOK = new Button { Text = "OK" };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.SetBounds(150, 112, 75, 28);
            btnCancel.SetBounds(240, 112, 75, 28);
            // The OK button has no DialogResult of its own, so the form closes only when
            // CheckInput returns true.
            btnOK.Click += (s, e) => { if (CheckInput()) DialogResult = DialogResult.OK; };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
        }

        /// <summary>
        /// Rows sit 32 px apart, with each label 4 px lower than its control so the text lines up;
        /// row 2 puts the label at y 78 and the control at y 74.
        /// </summary>
        private void AddRow(int row, string name, Control ctrl)
        {
            Label lbl = new Label { Text = name };
            lbl.SetBounds(10, 14 + row * 32, 90, 20);
            ctrl.SetBounds(105, 10 + row * 32, 210, 23);
            Controls.Add(lbl);
            Controls.Add(ctrl);
        }

        /// <summary>
        /// 调用方在其中设条码长度 (sysSet.BarcodeLength, 0 = 不判断), 所以默认即有一个
        /// </summary>
        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        public int StartIndex
        {
            get { return (int)numStart.Value; }
            // Values below 1 become 1, for example 0 → 1, matching the Minimum set in the
            // constructor.
            set { numStart.Value = Math.Max(1, value); }
        }

        public int EndIndex
        {
            get { return (int)numEnd.Value; }
            set { numEnd.Value = Math.Max(1, value); }
        }

        public string StartBarcode
        {
            // Trimmed, so surrounding spaces do not count toward the length checks.
            get { return txtBarcode.Text.Trim(); }
            set { txtBarcode.Text = value; }
        }

        /// <summary>
        /// 起始条码至少 4 位(流水号), 设了条码长度时长度要一致; 结束行不小于起始行
        /// </summary>
        public bool CheckInput()
        {
            // A null SysConfig is treated as length 0, which skips the exact-length check.
            int len = SysConfig != null ? SysConfig.sysSet.BarcodeLength : 0;
            // Fewer than 4 characters is rejected, since the last 4 are the serial number.
            if (StartBarcode.Length < 4)
            {
                MessageBox.Show(Resource.barcodeEmpty);
                return false;
            }
            // With a configured length of 12, "ABC0001" fails and the message reports 12 and 7.
            if (len != 0 && StartBarcode.Length != len)
            {
                MessageBox.Show(string.Format(Resource2.barcodeLengthErr, len, StartBarcode.Length));
                return false;
            }
            // An end row before the start row only returns false, with no message.
            return EndIndex >= StartIndex;
        }
    }
}
