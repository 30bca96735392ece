/*
 * Dialog that stamps one tray code onto several fixtures. The caller sets _autoLine, ListFix and
 * optionally OutLogExternaldelegate. OK writes the trimmed code and the retest flag into each
 * matching FixtureStatus and logs one message per fixture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 录入复测托盘号: 给选中的夹具录入托盘号并置复测, 每个夹具的结果交给 OutLogExternaldelegate 输出
    /// </summary>
    public class EntryTrayRetest : Form
    {
        public delegate void OutLogExternal(int nFixID, string strMsg, Log.Leaver leaver);

        private readonly TextBox _txtTrayCode = new TextBox { Width = 260 };

        public AutoLine.AutoLine _autoLine { get; set; }
        /// <summary>
        /// 要录入的夹具号
        /// </summary>
        public List<int> ListFix { get; set; }
        public OutLogExternal OutLogExternaldelegate { get; set; }

        public EntryTrayRetest()
        {
            this.Text = "录入复测托盘号";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 80);
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_txtTrayCode);
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string strTrayCode = _txtTrayCode.Text.Trim();
            // An empty code or a missing line or fixture list keeps the dialog open, with focus
            // back on the text box.
            if (strTrayCode.Length == 0 || _autoLine == null || ListFix == null)
            {
                _txtTrayCode.Focus();
                return;
            }
            foreach (int nFixID in ListFix)
            {
                // Fixture numbers with no FixtureStatus in the line are skipped without a log
                // entry.
                FixtureStatus fix = _autoLine.ListFixStatus.Find(f => f.FixtureID == nFixID);
                if (fix == null)
                {
                    continue;
                }
                // Every listed fixture gets the same tray code, overwriting what it had.
                fix.TrayCode = strTrayCode;
                fix.Retest = true;
                // Log text is the dialog title, a colon and the code, tagged Log.Leaver.Client;
                // nothing is logged when no delegate is set.
                OutLogExternaldelegate?.Invoke(nFixID, string.Format("{0}:{1}", this.Text, strTrayCode), Log.Leaver.Client);
            }
            // Closes with OK even when no listed fixture was found.
            this.DialogResult = DialogResult.OK;
        }
    }
}
