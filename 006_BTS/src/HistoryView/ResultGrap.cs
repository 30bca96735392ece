/*
 * A square with a button and a number label for showing one channel in a grid. Subscript sets the
 * label and copies the control's BackgroundImage onto the button, so the image must be set before
 * Subscript. A click raises myEven_click with the whole control as sender, and mouse movement
 * tints the label.
 */
using Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.HistoryView
{
    /// <summary>
    /// 通道图标格子
    /// </summary>
    public partial class ResultGrap : UserControl
    {
        #region 属性

        private string subscript = "1";

        [Category("自定义属性")]
        [DisplayName("序号")]
        public string Subscript
        {
            get
            {
                return subscript;
            }
            set
            {
                subscript = value;
                this.lblNum.Text = subscript;

                // The button fills the whole control and covers its background, so the image is
                // shown on the button.
                btnChl.BackgroundImage = base.BackgroundImage;
            }
        }

        private Common.Channel chl = new Common.Channel();
        public Common.Channel Chl
        {
            get { return chl; }
            set { chl = value; }
        }
        #endregion

        #region 自定义函数

        public ResultGrap()
        {
            InitializeComponent();
        }
        public delegate void MyDelegate(object sender, EventArgs e);
        public MyDelegate myEven_click;
        private void btnChl_Click(object sender, EventArgs e)
        {
            if (myEven_click != null)
            {
                // The ResultGrap is passed as sender instead of the button, so handlers can read
                // Chl and Subscript.
                myEven_click(this, e);
            }
        }

        #endregion

        private void btnChl_MouseMove(object sender, MouseEventArgs e)
        {
            // Colors the label like the button's pressed state so the number doesn't stand out
            // while the pointer is over the button.
            this.lblNum.BackColor = btnChl.FlatAppearance.MouseDownBackColor;
        }

        private void btnChl_MouseLeave(object sender, EventArgs e)
        {
            this.lblNum.BackColor = btnChl.FlatAppearance.MouseOverBackColor;
        }
    }
}
