/*
 * A window that lists each fixture's storage lock status text and lock reason from
 * AutoLinee.ListFixStatus. Closing it by the user only hides it, so one instance can be shown
 * again. Every time it becomes visible, as well as on the refresh button, the list is rebuilt.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using Common;
using Network;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 库位锁定查询: 列出各夹具的锁定状态和原因(打开和点"刷新"时读取)
    /// </summary>
    public class QueryLockWnd : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnRefresh = new Button();

        public Client Client { get; set; }
        public AutoLine.AutoLine AutoLinee { get; set; }
        public SystemSet.StartMode StartModee { get; set; }

        public QueryLockWnd()
        {
            this.Text = Common.Resource.Resource.LockReason;
            this.Size = new System.Drawing.Size(600, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("FixID", Common.Resource.Resource.fixture);
            _grid.Columns.Add("Status", Common.Resource.Resource.LockReason);
            _grid.Columns.Add("Reason", "");
            _btnRefresh.Text = "刷新";
            _btnRefresh.Dock = DockStyle.Bottom;
            _btnRefresh.Click += (s, e) => RefreshLock();
            this.Controls.Add(_grid);
            this.Controls.Add(_btnRefresh);
            // VisibleChanged fires on both show and hide, so a refresh only happens when the
            // window becomes visible.
            this.VisibleChanged += (s, e) => { if (this.Visible) RefreshLock(); };
            this.FormClosing += (s, e) =>
            {
                // 只隐藏, 下次再显示
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Only user closes are cancelled; other close reasons, such as the application
                    // shutting down, still dispose the window.
                    e.Cancel = true;
                    this.Hide();
                }
            };
        }

        /// <summary>
        /// 重新列出各夹具的锁定状态
        /// </summary>
        public void RefreshLock()
        {
            // The list is cleared before the null check, so without AutoLinee the grid is left
            // empty.
            _grid.Rows.Clear();
            if (AutoLinee == null)
            {
                return;
            }
            foreach (FixtureStatus fix in AutoLinee.ListFixStatus)
            {
                _grid.Rows.Add(fix.FixtureID, AutoLine.AutoLine.LockText(fix.StorageLockStatus), fix.StorageLockReason);
            }
        }
    }
}
