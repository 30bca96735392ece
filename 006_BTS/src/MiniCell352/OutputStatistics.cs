/*
 * A form that shows one row per fixture from _autoLine.ListFixStatus. Each row gives the resource
 * name, found through the fixture config's DevID in DictDevRes, the progress text, the tested tray
 * count and the error count. A final "Σ" row sums the last two columns. The table is rebuilt on
 * Load and on every press of the refresh button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoLine;
using Common;
using Network;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 产量统计: 每个夹具的资源号、当前流程、已测托盘数和报警次数, 末行为合计
    /// </summary>
    public class OutputStatistics : Form
    {
        protected readonly DataGridView _grid = new DataGridView();

        public AutoLine.AutoLine _autoLine;
        public Client Client { get; set; }
        /// <summary>
        /// 设备号 → 资源号
        /// </summary>
        public Dictionary<int, string> DictDevRes { get; set; }
        public SystemSet.StartMode SysModee { get; set; }

        public OutputStatistics()
        {
            this.Text = "产量统计";
            this.Size = new System.Drawing.Size(640, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("FixID", Common.Resource.Resource.fixture);
            _grid.Columns.Add("Res", "Resource");
            _grid.Columns.Add("Progress", "Progress");
            _grid.Columns.Add("TrayCount", "Tray");
            _grid.Columns.Add("ErrCount", Common.Resource.Resource.error);
            Button btnRefresh = new Button { Text = "刷新", Dock = DockStyle.Bottom };
            btnRefresh.Click += (s, e) => RefreshStatistics();
            this.Controls.Add(_grid);
            this.Controls.Add(btnRefresh);
            this.Load += (s, e) => RefreshStatistics();
        }

        /// <summary>
        /// 按当前的夹具状态重新统计
        /// </summary>
        public void RefreshStatistics()
        {
            // The rows are cleared first so repeated refreshes do not pile up. With no _autoLine
            // the grid simply stays empty.
            _grid.Rows.Clear();
            if (_autoLine == null)
            {
                return;
            }
            int nTrayTotal = 0;
            int nErrTotal = 0;
            foreach (FixtureStatus fix in _autoLine.ListFixStatus)
            {
                string strRes = string.Empty;
                // Find returns null for a fixture that has no config entry, and the resource cell
                // then stays empty.
                FixtureConfig cfg = _autoLine.Config.ListFixtureConfig.Find(f => f.FixID == fix.FixtureID);
                if (cfg != null && DictDevRes != null)
                {
                    // When DevID is not a key, TryGetValue sets strRes to null, which shows as an
                    // empty cell.
                    DictDevRes.TryGetValue(cfg.DevID, out strRes);
                }
                _grid.Rows.Add(fix.FixtureID, strRes, FixtureStatus.Text(fix.Progres), fix.TrayTestIndex, fix.FixErrorCount);
                nTrayTotal += fix.TrayTestIndex;
                nErrTotal += fix.FixErrorCount;
            }
            // For two fixtures with trays 3 and 5 and errors 1 and 0, this row shows 8 and 1.
            _grid.Rows.Add("Σ", string.Empty, string.Empty, nTrayTotal, nErrTotal);
        }
    }
}
