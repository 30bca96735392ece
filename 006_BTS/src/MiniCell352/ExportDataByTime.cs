/*
 * Confirmation dialog that starts a background export for one fixture. The caller sets AutoLinee,
 * FixtureID and strSvrIP, and Load shows them. OK hands the matching FixtureStatus to
 * AutoLinee.ExportDataThread on a new thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 导出历史数据: 确认后让产线按时间方式(bExportByTime)在后台导出该夹具的数据
    /// </summary>
    public class ExportDataByTime : Form
    {
        private readonly Label _lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public string strSvrIP { get; set; }
        public AutoLine.AutoLine AutoLinee { get; set; }
        public int FixtureID { get; set; }

        public ExportDataByTime()
        {
            this.Text = Common.Resource.Resource.ManuallyExport;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(360, 110);
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom };
            btnOK.Click += BtnOK_Click;
            this.Controls.Add(_lblInfo);
            this.Controls.Add(btnOK);
            // Filled on Load, so it shows the property values set after construction.
            this.Load += (s, e) => _lblInfo.Text = string.Format("{0}{1}  ({2})", Common.Resource.Resource.fixture, FixtureID, strSvrIP);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            FixtureStatus fix = AutoLinee?.ListFixStatus.Find(f => f.FixtureID == FixtureID);
            // With no line or an unknown fixture, nothing starts and the dialog stays open.
            if (fix == null)
            {
                return;
            }
            // bExportByTime is set on the shared line object before the thread starts.
            AutoLinee.bExportByTime = true;
            Thread th = new Thread(AutoLinee.ExportDataThread);
            // A background thread does not keep the process alive, and the dialog closes without
            // waiting for the export.
            th.IsBackground = true;
            th.Start(fix);
            this.DialogResult = DialogResult.OK;
        }
    }
}
