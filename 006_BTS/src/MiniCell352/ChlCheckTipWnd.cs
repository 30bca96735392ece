using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 点检/锁定提示窗口(非模态): 标题和提示文字
    /// </summary>
    public class ChlCheckTipWnd : Form
    {
        private readonly Label _lblTip = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        /// <summary>
        /// 关闭是否需要密码(调用方目前都设为 false)
        /// </summary>
        public bool bPassWd { get; set; }

        public string Tip
        {
            get { return _lblTip.Text; }
            set { _lblTip.Text = value; }
        }

        public string TitleTxt
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public ChlCheckTipWnd()
        {
            this.Size = new System.Drawing.Size(420, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            // Top-most keeps this non-modal tip above other windows while it stays open.
            this.TopMost = true;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) => this.Close();
            // The fill label is added before the bottom-docked button. Docking then places the
            // button first, and the label takes the space that remains.
            this.Controls.Add(_lblTip);
            this.Controls.Add(btnOK);
        }

    }
}
