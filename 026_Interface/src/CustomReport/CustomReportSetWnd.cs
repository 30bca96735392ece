/*
 * A fixed dialog for one export report template. Assigning ctReportConfig shows the template's
 * file type as plain text and loads its two cycle-statistics flags into checkboxes. OK copies the
 * checkbox states back into the held template and closes with OK; Cancel closes without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using static Common.AutoLinePlusConfig.ExportData.CustomReportEnum;

namespace Interface.CustomReport
{
    /// <summary>
    /// 编辑一项自定义导出的报表模板(CtReportConfig)：文件类型及循环的统计方式
    /// </summary>
    public class CustomReportSetWnd : Form
    {
        private readonly Label _lblType = new Label();
        private readonly CheckBox _chkCcDc = new CheckBox();
        private readonly CheckBox _chkDcCc = new CheckBox();
        /// <summary>
        /// Starts as a new template, so OK works even if ctReportConfig is never assigned.
        /// </summary>
        private Common.AutoLinePlusConfig.ExportData.CtReportConfig _ctReportConfig = new Common.AutoLinePlusConfig.ExportData.CtReportConfig();

        public CustomReportSetWnd()
        {
            Text = Common.Resource.Resource.exportMode;
            Icon = Common.ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 130);

            _lblType.SetBounds(12, 12, 276, 20);
            _chkCcDc.SetBounds(12, 38, 276, 20);
            _chkCcDc.Text = "CC-DC";
            _chkDcCc.SetBounds(12, 62, 276, 20);
            _chkDcCc.Text = "DC-CC";
            // 两种循环统计方式只能选一种
            _chkCcDc.CheckedChanged += (s, e) => { if (_chkCcDc.Checked) _chkDcCc.Checked = false; };
            _chkDcCc.CheckedChanged += (s, e) => { if (_chkDcCc.Checked) _chkCcDc.Checked = false; };

            Button btnOk = new Button { Text = Common.Resource.Resource.ok };
            btnOk.SetBounds(132, 95, 75, 25);
            btnOk.Click += BtnOk_Click;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(213, 95, 75, 25);
            Controls.AddRange(new Control[] { _lblType, _chkCcDc, _chkDcCc, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>编辑的模板；设置时显示其内容，确定后为修改后的模板</summary>
        public Common.AutoLinePlusConfig.ExportData.CtReportConfig ctReportConfig
        {
            get { return _ctReportConfig; }
            set
            {
                // Null is replaced by a new template, so the getter never returns null.
                _ctReportConfig = value ?? new Common.AutoLinePlusConfig.ExportData.CtReportConfig();
                _lblType.Text = Common.Resource.Resource.fileType + ": " + ReportFileTypeText(_ctReportConfig.reportFileType);
                // Assigning Checked fires the handlers above. If the template has both flags set,
                // the second assignment clears the first box, so only DC-CC stays checked.
                _chkCcDc.Checked = _ctReportConfig.CycStyleCC_DC;
                _chkDcCc.Checked = _ctReportConfig.CycStyleDC_CC;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Both flags are taken from the boxes, so at most one of them ends up true.
            _ctReportConfig.CycStyleCC_DC = _chkCcDc.Checked;
            _ctReportConfig.CycStyleDC_CC = _chkDcCc.Checked;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
