/*
 * A dialog for a step file path, which can be typed, picked from listPath in the combo, or browsed
 * for. OK only closes the dialog when the trimmed path is not blank, and the caller then reads
 * strXmlPath.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352.SelectStep
{
    /// <summary>
    /// 手动选择工步文件路径: 可从以前用过的路径(listPath)中选, 或浏览 xml 文件
    /// </summary>
    public class SelectPathWnd : Form
    {
        private readonly ComboBox _cmbPath = new ComboBox { Width = 420 };

        /// <summary>
        /// 以前选过的路径
        /// </summary>
        public List<string> listPath { get; set; }

        /// <summary>
        /// 选中的工步文件路径
        /// </summary>
        public string strXmlPath
        {
            // The trimmed combo text is both the result and the test OK applies.
            get { return _cmbPath.Text.Trim(); }
        }

        public SelectPathWnd()
        {
            this.Text = "工步路径";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(560, 70);
            Button btnBrowse = new Button { Text = "..." , Width = 30 };
            btnBrowse.Click += (s, e) =>
            {
                // The file dialog is disposed after use. Cancelling it leaves the current text
                // unchanged.
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "xml|*.xml|*.*|*.*" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        _cmbPath.Text = dlg.FileName;
                    }
                }
            };
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += (s, e) =>
            {
                // A blank or whitespace-only path sets no DialogResult, so the dialog stays open.
                if (strXmlPath.Length > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_cmbPath);
            panel.Controls.Add(btnBrowse);
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
            // listPath is read on Load, so it must be set before the dialog is shown; a null value
            // leaves the combo empty.
            this.Load += (s, e) =>
            {
                if (listPath != null)
                {
                    _cmbPath.Items.AddRange(listPath.ToArray());
                }
            };
        }
    }
}
