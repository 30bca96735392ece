/*
 * A modal dialog that edits the operator name in one of two config objects, chosen by bIsPlus. The
 * caller must set bIsPlus and the matching config before showing it, because Load reads them to
 * fill the text box. OK writes the trimmed text back into that object.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 操作员配置: 普通产线改 AutoLineSysConfig.OperatorName, Plus 产线改 ConfigPlus.strOperator
    /// (确定后由调用方保存配置)
    /// </summary>
    public class Operator : Form
    {
        private readonly TextBox _txtOperator = new TextBox { Width = 240 };

        public AutoLineSysConfig _config;
        public AutoLineConfigPlus _configPlus;
        public bool bIsPlus;

        public Operator()
        {
            this.Text = "操作员";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(340, 80);
            // OK has no DialogResult of its own, so BtnOK_Click can store the name before the
            // dialog closes.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label { Text = this.Text, AutoSize = true });
            panel.Controls.Add(_txtOperator);
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
            // The null-conditional reads leave the box empty when the selected config is missing.
            this.Load += (s, e) => _txtOperator.Text = bIsPlus ? _configPlus?.strOperator : _config?.OperatorName;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The config matching bIsPlus is used without a null check, so it must be set before
            // OK is pressed.
            if (bIsPlus)
            {
                _configPlus.strOperator = _txtOperator.Text.Trim();
            }
            else
            {
                _config.OperatorName = _txtOperator.Text.Trim();
            }
            // Setting DialogResult here ends the modal loop only after the value has been stored.
            this.DialogResult = DialogResult.OK;
        }
    }
}
