/*
 * A topmost, fixed tool window that shows a bold red failure message filling the form and a
 * right-aligned line docked at its bottom, while StrErrMsg remembers which failures were already
 * shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BTS.Manual.BRIROREN
{
    /// <summary>
    /// 上传数据失败提示窗(MainFrame.ShowErrTip): label1 显示失败的接口, label2 显示时间
    /// </summary>
    public class PRIRALORErrTip : Form
    {
        /// <summary>
        /// 已提示的失败接口(多个以"；"分隔)
        /// </summary>
        public string StrErrMsg { get; set; } = string.Empty;

        public Label label1;
        public Label label2;

        public PRIRALORErrTip()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.label1.ForeColor = Color.Red;
            this.label1.Name = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Bottom;
            this.label2.Height = 24;
            this.label2.Name = "label2";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PRIRALORErrTip
            // 
            this.ClientSize = new Size(420, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PRIRALORErrTip";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Common.Resource.Resource.UpdateDataFailed;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
