/*
 * Shows a top-most prompt for one fixture's MES abnormal state, giving the fixture ID and state
 * text. "异常排除" raises AbnormityExclusionEvent with that fixture, removes its FixtureID from
 * MesAbnormalStorage when the caller has set that dictionary, and then closes the prompt. The
 * other button only closes it and leaves the storage unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 单个夹具的 MES 异常提示: "异常排除"交给产线处理并移出异常列表, "忽略"只关闭
    /// </summary>
    public class MessageBoxAbnormal : Form
    {
        public delegate void AbnormityExclusionDelegate(FixtureStatus fix);
        public event AbnormityExclusionDelegate AbnormityExclusionEvent;

        private readonly FixtureStatus _fix;

        /// <summary>
        /// Keyed by fixture ID; it may stay null, in which case removal is skipped.
        /// </summary>
        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage { get; set; }

        public MessageBoxAbnormal(FixtureStatus fix)
        {
            _fix = fix;
            this.Text = "MES";
            this.Size = new System.Drawing.Size(420, 180);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            Label lbl = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            lbl.Text = string.Format("{0}{1}: {2}", Common.Resource.Resource.fixture, fix.FixtureID, fix.MesAbnormalState);
            // RightToLeft flow puts the first button added, the cancel button, at the far right.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnIgnore = new Button { Text = Common.Resource.Resource.cancel };
            btnIgnore.Click += (s, e) => this.Close();
            Button btnExclusion = new Button { Text = "异常排除", AutoSize = true };
            btnExclusion.Click += (s, e) =>
            {
                // Handlers run before the fixture's entry is removed from MesAbnormalStorage.
                AbnormityExclusionEvent?.Invoke(_fix);
                MesAbnormalStorage?.Remove(_fix.FixtureID);
                this.Close();
            };
            buttons.Controls.Add(btnIgnore);
            buttons.Controls.Add(btnExclusion);
            this.Controls.Add(lbl);
            this.Controls.Add(buttons);
        }
    }
}
