using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 自定义报表设置: 报表里导出的通道信息项, 一行一项.
    /// 确定后调用者给 CustomReport 一个新对象, 再用 SaveConfig 把界面上的项写进去
    /// </summary>
    public class ExportCustom : Form
    {
        TextBox txtItems;

        public ExportCustom(CustomReportParam report)
        {
            CustomReport = report ?? new CustomReportParam();
            Text = "自定义报表";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 330);

            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 10);
            lbl.Text = "导出的通道信息项(每行一项)";
            txtItems = new TextBox();
            txtItems.Multiline = true;
            txtItems.ScrollBars = ScrollBars.Vertical;
            txtItems.Location = new Point(12, 32);
            txtItems.Size = new Size(336, 250);
            txtItems.Lines = CustomReport.ListChlInfo.ToArray();
            Button btnOK = new Button();
            btnOK.Text = Common.Resource.Resource.ok;
            btnOK.Location = new Point(192, 292);
            btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = new Button();
            btnCancel.Text = Common.Resource.Resource.cancel;
            btnCancel.Location = new Point(273, 292);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbl, txtItems, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public SystemSet.StartMode StartMode { get; set; }

        public CustomReportParam CustomReport { get; set; }

        /// <summary>
        /// 界面上的非空项(去掉首尾空白, 不重复)按顺序写进 CustomReport
        /// </summary>
        public void SaveConfig()
        {
            CustomReport.ListChlInfo.Clear();
            foreach (string line in txtItems.Lines)
            {
                string item = line.Trim();
                if (item.Length > 0 && !CustomReport.ListChlInfo.Contains(item))
                {
                    CustomReport.ListChlInfo.Add(item);
                }
            }
        }
    }
}
