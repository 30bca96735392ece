using System;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 电芯状态切回运行: 填写维护人和维护结果(两项都要填)
    /// </summary>
    public class CellStatusRun : Form
    {
        private readonly TextBox _txtMaintainer = new TextBox { Width = 240 };
        private readonly TextBox _txtMaintainSet = new TextBox { Width = 240 };

        public FixtureStatus Fixture { get; set; }

        public string Maintainer
        {
            get { return _txtMaintainer.Text.Trim(); }
        }

        public string MaintainSet
        {
            get { return _txtMaintainSet.Text.Trim(); }
        }

        public CellStatusRun()
        {
            this.Text = FixtureStatus.Text(FixtureStatus.CellStatus.Run);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(380, 110);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "维护人", AutoSize = true });
            table.Controls.Add(_txtMaintainer);
            table.Controls.Add(new Label { Text = "维护结果", AutoSize = true });
            table.Controls.Add(_txtMaintainSet);
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += (s, e) =>
            {
                if (Maintainer.Length == 0 || MaintainSet.Length == 0)
                {
                    return;
                }
                this.DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(table);
        }
    }
}
