using System;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS
{
    /// <summary>
    /// 批量生成条码(ViewList 扫码条码菜单): 起始行、结束行(从 1 数)和起始条码；
    /// 条码后 4 位是流水号，由 ViewList 逐行加一
    /// </summary>
    public class CreateBarcode : RowsDialog
    {
        private NumericUpDown numStart = new NumericUpDown();
        private NumericUpDown numEnd = new NumericUpDown();
        private TextBox txtBarcode = new TextBox();

        public CreateBarcode() : base("批量生成条码")
        {
            numStart.Minimum = numEnd.Minimum = 1;
            numStart.Maximum = numEnd.Maximum = int.MaxValue;
            AddRow("起始行", numStart);
            AddRow("结束行", numEnd);
            AddRow(Resource.barcode, txtBarcode);
            AddButtons();
        }

        public SysConfigParam SysConfig { get; set; }

        public int StartIndex
        {
            get { return (int)numStart.Value; }
            set { numStart.Value = Math.Max(1, value); }
        }

        public int EndIndex
        {
            get { return (int)numEnd.Value; }
            set { numEnd.Value = Math.Max(1, value); }
        }

        public string StartBarcode
        {
            get { return txtBarcode.Text.Trim(); }
            set { txtBarcode.Text = value; }
        }

        /// <summary>
        /// 起始条码至少 4 位(流水号)，设了条码长度时长度要一致；结束行不小于起始行
        /// </summary>
        protected override bool OnOK()
        {
            int len = SysConfig != null ? SysConfig.sysSet.BarcodeLength : 0;
            if (StartBarcode.Length < 4)
            {
                MessageBox.Show(Resource.barcodeEmpty);
                return false;
            }
            if (len != 0 && StartBarcode.Length != len)
            {
                MessageBox.Show(string.Format(Resource2.barcodeLengthErr, len, StartBarcode.Length));
                return false;
            }
            return EndIndex >= StartIndex;
        }
    }
}
