/*
 * A single-line input dialog whose caption and field label come from the constructor. OK, or Enter
 * through AcceptButton, trims the text into Barcode and closes with OK. Cancel or Escape leaves
 * Barcode unchanged.
 */
using System;
using System.Windows.Forms;

namespace Interface.EntryInterface
{
    /// <summary>
    /// 单个条码/工单号输入窗口 (回车或确定返回 OK, Barcode 为输入值)
    /// </summary>
    public class BarcodeWnd : Form
    {
        private readonly Label lblName = new Label();
        private readonly TextBox txtBarcode = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// 输入的条码 (去掉首尾空白)
        /// </summary>
        public string Barcode { get; set; } = "";

        /// <summary>
        /// The parameterless form uses "Barcode" for both the caption and the label.
        /// </summary>
        public BarcodeWnd() : this("Barcode", "Barcode")
        {
        }

        // (title, label) as MiniCell.TrayOutAndBedMenu passes them: window caption and the field's name
        public BarcodeWnd(string title, string label)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 90);
            lblName.Text = label;
            lblName.SetBounds(10, 14, 90, 20);
            txtBarcode.SetBounds(105, 10, 245, 23);
            btnOK.Text = "OK";
            btnOK.SetBounds(190, 52, 75, 28);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(275, 52, 75, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Click += (s, e) =>
            {
                // Barcode is set only on OK; e.g. " A123 " is stored as "A123".
                Barcode = txtBarcode.Text.Trim();
                DialogResult = DialogResult.OK;
            };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblName, txtBarcode, btnOK, btnCancel });
        }
    }
}
