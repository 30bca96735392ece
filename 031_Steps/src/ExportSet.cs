/*
 * Edits the export options of one backup directory in a fixed dialog. The caller sets the
 * properties before showing it. ExportSet_Load copies them into the controls and btnOK_Click
 * copies the controls back, so the properties hold the result when DialogResult is OK. With
 * EnableEdit false the inputs are disabled and OK is hidden, so only Cancel can close the dialog
 * and the properties stay as they were.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// 一个备份目录的导出设置: 导出方式、是否导出辅助通道、主辅通道是否合并, 以及自定义报表要导出的通道信息列
    /// (每行一项). 确定后由各属性取结果
    /// </summary>
    public class ExportSet : Form
    {
        ComboBox cmbExportType;
        CheckBox ckbExportAux;
        CheckBox ckbExportMainAuxMerge;
        TextBox txtChlInfo;
        Button btnOK;
        Button btnCancel;

        public bool EnableEdit { get; set; } = true;
        public SystemDA.ExportType ExportTypee { get; set; } = SystemDA.ExportType.EACHCHANNEL;
        public bool ExportAux { get; set; }
        public bool ExportMainAuxMerge { get; set; }
        public SystemSet.StartMode StartMode { get; set; }
        /// <summary>导出的文件类型(显示在标题上)</summary>
        public BackupParam.FileType FileType { get; set; }
        public CustomReportParam CustomReport { get; set; } = new CustomReportParam();
        public bool Is9s { get; set; }

        public ExportSet()
        {
            Icon = ProgramImage.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 300);

            cmbExportType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 336 };
            // The items are the enum names, so btnOK_Click can map the selection back with
            // Enum.Parse.
            cmbExportType.Items.AddRange(Enum.GetNames(typeof(SystemDA.ExportType)));
            ckbExportAux = new CheckBox { Text = "导出辅助通道", Location = new Point(12, 44), AutoSize = true };
            ckbExportMainAuxMerge = new CheckBox { Text = "主通道和辅助通道合并导出", Location = new Point(12, 70), AutoSize = true };
            Label lblChlInfo = new Label { Text = "自定义报表通道信息(每行一项)", Location = new Point(12, 98), AutoSize = true };
            txtChlInfo = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 118), Size = new Size(336, 136) };
            // No DialogResult on the button; btnOK_Click sets it after copying the values.
            btnOK = new Button { Text = Common.Resource.Resource.ok, Location = new Point(180, 264) };
            btnOK.Click += btnOK_Click;
            btnCancel = new Button { Text = Common.Resource.Resource.cancel, Location = new Point(270, 264), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { cmbExportType, ckbExportAux, ckbExportMainAuxMerge, lblChlInfo, txtChlInfo, btnOK, btnCancel });
            CancelButton = btnCancel;
            // Filling the controls waits for Load so that properties set after construction are
            // shown.
            Load += ExportSet_Load;
        }

        private void ExportSet_Load(object sender, EventArgs e)
        {
            Text = string.Format("{0} ({1})", Common.Resource.Resource.exportSet, FileType);
            // Selecting by enum name matches one of the items added in the constructor.
            cmbExportType.SelectedItem = ExportTypee.ToString();
            ckbExportAux.Checked = ExportAux;
            ckbExportMainAuxMerge.Checked = ExportMainAuxMerge;
            // A null CustomReport shows an empty text box; each stored item takes its own line.
            txtChlInfo.Text = string.Join(Environment.NewLine, (CustomReport ?? new CustomReportParam()).ListChlInfo);
            foreach (Control c in new Control[] { cmbExportType, ckbExportAux, ckbExportMainAuxMerge, txtChlInfo })
            {
                c.Enabled = EnableEdit;
            }
            btnOK.Visible = EnableEdit;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the previous ExportTypee is kept.
            if (cmbExportType.SelectedItem != null)
            {
                ExportTypee = (SystemDA.ExportType)Enum.Parse(typeof(SystemDA.ExportType), cmbExportType.SelectedItem.ToString());
            }
            ExportAux = ckbExportAux.Checked;
            ExportMainAuxMerge = ckbExportMainAuxMerge.Checked;
            // The previous CustomReport is replaced rather than edited, and only ListChlInfo is
            // filled from the text.
            CustomReport = new CustomReportParam();
            // Lines are trimmed and blank lines dropped: "  A ", "", " B" gives ["A", "B"].
            CustomReport.ListChlInfo.AddRange(txtChlInfo.Lines.Select(p => p.Trim()).Where(p => p.Length > 0));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
