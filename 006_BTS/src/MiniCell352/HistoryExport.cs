/*
 * Plus-line history window. QueryHistory reads up to 20000 recent h_test rows from the server at
 * Client.SvrIP and maps each channel to a fixture through funGetFixID. It then lists one row per
 * test name of the chosen fixture, with the earliest start. The four action buttons pass the
 * selected row's fixture, name and start to the matching event, and listAlStatusProgress decides
 * which buttons are enabled. SelectFixID is the call that picks a fixture and refreshes the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;
using static Common.AutoLinePlusConfig;
using static Common.Log;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 历史导出窗口 (自动线 Plus): 列出服务器历史测试 (h_test) 中属于所选工装的批次 (工装, 化成名, 开始时间),
    /// 对选中的一条执行导出/上抛/获取结果/发送结果; 执行由调用方的事件完成
    /// </summary>
    public class HistoryExport : Form
    {
        public Client Client { get; set; }
        /// <summary>(dev_uid, unit_id, chl_id) -> 工装号 (从 1 数, 找不到为 0 或负数)</summary>
        public event Func<uint, int, int, int> funGetFixID;
        /// <summary>
        /// Each handler receives the fixture number, test name and earliest start time taken from
        /// the selected grid row.
        /// </summary>
        public event Action<int, string, DateTime> actExportData;
        public event Action<int, string, DateTime> actUpData;
        public event Action<int, string, DateTime> actGetResults;
        public event Action<int, string, DateTime> actSendResults;

        /// <summary>流程步骤: 只有列在其中的步骤 (导出/上抛/获取结果/发送结果) 的按钮可用</summary>
        public List<LineStatusProgress.alStatusProgress> listAlStatusProgress { get; set; } = new List<LineStatusProgress.alStatusProgress>();

        private readonly NumericUpDown numFixID = new NumericUpDown();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnExport = new Button { Text = "导出" };
        private readonly Button btnUpData = new Button { Text = "上抛" };
        private readonly Button btnGetResults = new Button { Text = "获取结果" };
        private readonly Button btnSendResults = new Button { Text = "发送结果" };

        public HistoryExport()
        {
            Text = "历史导出";
            ClientSize = new System.Drawing.Size(640, 420);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            numFixID.Minimum = 1;
            numFixID.Maximum = 10000;
            Button btnQuery = new Button { Text = "查询" };
            btnQuery.Click += (s, e) => QueryHistory();
            top.Controls.AddRange(new Control[] { new Label { Text = "工装", AutoSize = true }, numFixID, btnQuery,
                btnExport, btnUpData, btnGetResults, btnSendResults });
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("colFix", "工装");
            grid.Columns.Add("colName", "化成名");
            grid.Columns.Add("colStart", "开始时间");
            Controls.Add(grid);
            Controls.Add(top);
            btnExport.Click += (s, e) => RunAction(actExportData);
            btnUpData.Click += (s, e) => RunAction(actUpData);
            btnGetResults.Click += (s, e) => RunAction(actGetResults);
            btnSendResults.Click += (s, e) => RunAction(actSendResults);
            // closing only hides it: the caller keeps the one instance and shows it again
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        /// <summary>
        /// 选中工装 (从 1 数) 并查询它的历史批次
        /// </summary>
        public void SelectFixID(int fixID)
        {
            // Clamping to 1..10000 avoids the exception NumericUpDown throws for out-of-range
            // values; for example, 0 becomes 1.
            numFixID.Value = Math.Max(numFixID.Minimum, Math.Min(numFixID.Maximum, fixID));
            // Button states are refreshed only here, so changes to listAlStatusProgress take
            // effect on the next SelectFixID; an empty list disables all four.
            btnExport.Enabled = listAlStatusProgress.Contains(LineStatusProgress.alStatusProgress.ExportFile);
            btnUpData.Enabled = listAlStatusProgress.Contains(LineStatusProgress.alStatusProgress.UpData);
            btnGetResults.Enabled = listAlStatusProgress.Contains(LineStatusProgress.alStatusProgress.GetResults);
            btnSendResults.Enabled = listAlStatusProgress.Contains(LineStatusProgress.alStatusProgress.SendResults);
            QueryHistory();
        }

        /// <summary>
        /// 历史测试按 (工装, 化成名) 合并, 开始时间取最早的一条通道; 只显示所选工装的
        /// </summary>
        private void QueryHistory()
        {
            // Cleared first, so a missing Client or handler, or a null result, leaves the grid
            // empty rather than stale.
            grid.Rows.Clear();
            if (Client == null || funGetFixID == null)
                return;
            try
            {
                int fixID = (int)numFixID.Value;
                // Only the newest 20000 rows are read, so older runs of the fixture may not
                // appear.
                DataView dv = MySqlHelper.Execute(Client.SvrIP,
                    "select dev_uid,unit_id,chl_id,test_name,start_time from h_test order by start_time desc limit 20000", true);
                if (dv == null)
                    return;
                var runs = new Dictionary<string, DateTime>();
                foreach (DataRowView row in dv)
                {
                    // With several funGetFixID handlers, only the last one's return value counts.
                    int fix = funGetFixID(Convert.ToUInt32(row["dev_uid"]), Convert.ToInt32(row["unit_id"]), Convert.ToInt32(row["chl_id"]));
                    string name = Convert.ToString(row["test_name"]);
                    if (fix != fixID || string.IsNullOrEmpty(name))
                        continue;
                    DateTime start = Convert.ToDateTime(row["start_time"]);
                    DateTime old;
                    // Runs are keyed by test name alone, since all kept rows belong to one
                    // fixture; for example, channels of test A starting at t+5 and t give one row
                    // at t.
                    if (!runs.TryGetValue(name, out old) || start < old)
                        runs[name] = start;
                }
                // Rows appear newest first, and the cells hold int, string and DateTime values
                // that RunAction casts back.
                foreach (var run in runs.OrderByDescending(r => r.Value))
                    grid.Rows.Add(fixID, run.Key, run.Value);
            }
            catch (Exception ex)
            {
                // A query or conversion failure is logged rather than thrown, leaving the grid
                // with whatever rows were added before it.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RunAction(Action<int, string, DateTime> act)
        {
            // Nothing happens without a handler or a current row.
            if (act == null || grid.CurrentRow == null)
                return;
            var cells = grid.CurrentRow.Cells;
            act((int)cells[0].Value, (string)cells[1].Value, (DateTime)cells[2].Value);
        }
    }
}
