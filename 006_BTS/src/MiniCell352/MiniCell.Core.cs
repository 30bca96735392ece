/*
 * Builds the automatic-line window around one of two backends, chosen once in the constructor by
 * bIsAutoLinePlus. Plus mode uses the object prepared by InitAutoLinePlus, and any other line
 * creates an AutoLine.AutoLine whose fixture list becomes ListFix and whose failed starts are
 * written to the output. StartProcess, StopProcess and SaveProcessRunning branch on the same flag,
 * so the start and stop buttons always drive the backend that the constructor chose. Grid and menu
 * handlers here route clicks to per-mode code. Closing goes through AllowDispose first, then
 * clears upgrades and stops the scheduling thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 自动线窗口的构造、启动/停止调度和几个菜单的分派
    /// (普通自动线交给 AutoLine.AutoLine, Plus 模式交给 AutoLineProject.AutoExecution)
    /// </summary>
    public partial class MiniCell
    {
        /// <param name="strName">产线配置名(配置文件为 配置目录\&lt;名称&gt;AutoLineSysConfig.iconf)</param>
        /// <param name="sysConfig">系统配置</param>
        /// <param name="bIsAutoLinePlus">组合类(Plus)产线</param>
        public MiniCell(string strName, SysConfigParam sysConfig, bool bIsAutoLinePlus)
        {
            // These fields are set before InitializeComponent and before the backend branch below,
            // which reads _isAutoLinePlus.
            _sysConfig = sysConfig;
            _configFileName = strName;
            _isAutoLinePlus = bIsAutoLinePlus;
            InitializeComponent();

            // The three cell styles are created once, when the form is built.
            _styleNormal = new DataGridViewCellStyle { BackColor = Color.White, ForeColor = Color.Black };
            _styleWarning = new DataGridViewCellStyle { BackColor = Color.Red, ForeColor = Color.White };
            _styleOffline = new DataGridViewCellStyle { BackColor = Color.LightGray, ForeColor = Color.Black };

            if (_isAutoLinePlus)
            {
                InitAutoLinePlus();
            }
            else
            {
                _autoLine = new AutoLine.AutoLine(strName, sysConfig);
                // ListFix is taken from the backend's fixture status list right after the backend
                // is created.
                ListFix = _autoLine.ListFixStatus;
                _autoLine.StartResult += _autoLine_StartResult;
            }
        }

        /// <summary>
        /// 工装启动失败: 显示在工作记录和夹具报警中 (AutoErr, 同时记为工装错误)
        /// </summary>
        private void _autoLine_StartResult(object sender, AutoLine.EventStartResult e)
        {
            // Only failures are reported; a successful start writes nothing.
            if (!e.Success)
            {
                OutPut(e.FixID, e.Error, Common.Log.Leaver.AutoErr);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 调度按钮: 运行中只显示"停止", 停止后只显示"启动"
        /// </summary>
        public void btnItem(bool bStarted)
        {
            // Exactly one of the two buttons is visible at any time.
            btnItemStart.Visible = !bStarted;
            btnItemStop.Visible = bStarted;
        }

        /// <summary>
        /// 启动自动调度
        /// </summary>
        public void StartProcess()
        {
            if (_isAutoLinePlus)
            {
                _autoLinePlus.StartThread();
            }
            else
            {
                _autoLine.StartThread();
            }
        }

        /// <summary>
        /// 停止自动调度
        /// </summary>
        private void StopProcess()
        {
            if (_isAutoLinePlus)
            {
                _autoLinePlus.StopThread();
            }
            else
            {
                _autoLine.StopThread();
            }
        }

        /// <summary>
        /// 记下调度是否在运行, 下次启动程序时按它决定是否自动启动
        /// </summary>
        private void SaveProcessRunning(bool bRunning)
        {
            // Stored as "1" or "0" under the key "btnItem" in the backend's ini.
            string value = bRunning ? "1" : "0";
            if (_isAutoLinePlus)
            {
                _autoLinePlus.WriteIni("btnItem", value);
            }
            else
            {
                _autoLine.WriteIni("btnItem", value);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The thread is started first, and the button state and the persisted flag change only
            // afterwards. Fixture ID 0 marks the log entry as line-wide rather than per fixture.
            StartProcess();
            btnItem(true);
            SaveProcessRunning(true);
            OutPut(0, btnItemStart.Tooltip, Common.Log.Leaver.Client);
        }

        private void btnItemStop_Click(object sender, EventArgs e)
        {
            StopProcess();
            btnItem(false);
            SaveProcessRunning(false);
            OutPut(0, btnItemStop.Tooltip, Common.Log.Leaver.Client);
        }

        private void btnConfigSetting_Click(object sender, EventArgs e)
        {
            if (_isAutoLinePlus)
            {
                btnConfigSetting_AutolinePlus();
            }
            else
            {
                btnConfigSetting_Autoline();
            }
        }

        /// <summary>
        /// 重画夹具状态表和层温度表; bForce 为 false 时窗口不可见就不画
        /// </summary>
        public void RefreshView(bool bForce)
        {
            // May be called from the refresh thread; it re-posts itself to the UI thread and
            // returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<bool>(RefreshView), bForce);
                return;
            }
            // A forced refresh repaints even a hidden window.
            if (!bForce && !this.Visible)
            {
                return;
            }
            // Invalidate only schedules a repaint; the grids fetch their values again when they
            // are painted.
            dataGridViewFixtureStatus.Invalidate();
            dataGridViewFloorTemp.Invalidate();
        }

        /// <summary>
        /// 夹具状态表当前选中的夹具号(从1起); 没有选中时为0(全部夹具)
        /// </summary>
        private void GetCurrentCellFix(out int nFixID)
        {
            // Defaults to 0, so when nothing is selected every fixture is meant.
            nFixID = 0;
            DataGridViewCell cell = dataGridViewFixtureStatus.CurrentCell;
            if (cell == null || cell.RowIndex < 0)
            {
                return;
            }
            // The row is mapped to a 0-based fixture index, then shifted to 1-based: for example,
            // if RowIndexToFixIndex returns 2, nFixID is 3.
            nFixID = RowIndexToFixIndex(cell.RowIndex) + 1;
        }

        private void MenuItemReserveUpgradeZwj_Click(object sender, EventArgs e)
        {
            OnReserveUpgradeZwj_Click();
        }

        private void MenuItemReserveUpgreadXwj_Click(object sender, EventArgs e)
        {
            OnReserveUpgradeXwj_Click();
        }

        private void MenuItemUpgradeStatus_Click(object sender, EventArgs e)
        {
            ViewUpgrade();
        }

        /// <summary>
        /// 双击夹具状态表: 设备号列看升级/选中设备, 中位机列选中夹具
        /// </summary>
        private void dataGridViewFixtureStatus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports -1 for its row or column, so header double-clicks are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (_isAutoLinePlus)
            {
                dataGridViewFixtureStatus_CellDoubleClick_AutolinePlus(sender, e);
                return;
            }
            FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as FixDataGridViewCol;
            if (col == null)
            {
                return;
            }
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            // Rows that map outside ListFixStatus are ignored, so indexing it below stays in
            // range.
            if (nFixIndex < 0 || nFixIndex >= ListFixStatus.Count)
            {
                return;
            }
            // The device ID columns open the upgrade view, the middle-machine columns raise
            // SelectedFix with that fixture's ID, and every other column does nothing.
            if (col.ColType == PlcStatus.type.DevID || col.ColType == PlcStatus.type.dev)
            {
                ViewUpgradeWhenDoubleClice(e);
            }
            else if (col.ColType == PlcStatus.type.ZWJ || col.ColType == PlcStatus.type.ZWJInfo)
            {
                SelectedFix?.Invoke(this, new MiniCellEvent(ListFixStatus[nFixIndex].FixtureID));
            }
        }
        /// <summary>
        /// 右键表头: 弹出选择显示哪些状态列的菜单
        /// </summary>
        private void dataGridViewFixtureStatus_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what this Show overload
                // expects.
                _menuFixStatusHead.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// 点在表格空白处: 取消选中, 输出框改为显示全部夹具的消息
        /// </summary>
        private void dataGridViewFixtureStatus_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dataGridViewFixtureStatus.HitTest(e.X, e.Y);
            // None means the click was outside every cell and header.
            if (hit.Type == DataGridViewHitTestType.None)
            {
                dataGridViewFixtureStatus.ClearSelection();
                // Clearing CurrentCell as well makes GetCurrentCellFix return 0, meaning all
                // fixtures.
                dataGridViewFixtureStatus.CurrentCell = null;
            }
        }

        /// <summary>
        /// 升级菜单: 没有升级任务时"升级状态"不可用
        /// </summary>
        private void contextMenuStripUpgradeZwj_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each mode keeps its upgrade list in a different member, so the count is read from
            // whichever backend is active.
            int nCount = _isAutoLinePlus ? _autoLinePlus._listUpgrade.Count : _autoLine.ListUpgrade.Count;
            MenuItemUpgradeStatus.Enabled = nCount > 0;
        }
        private void ToolStripEntryTrayRetest_Click(object sender, EventArgs e)
        {
            // Errors are logged, not thrown, so a failed send does not end the click handler with
            // an exception.
            try
            {
                LogFile.LogHit("右键菜单录入复测托盘号");
                SendpLineEntryTrayRetest();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("右键菜单录入复测托盘号失败原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 产线状态菜单作用于选中的夹具: 没有选中夹具时不弹出
        /// </summary>
        private void contextMenuStripLineState_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is suppressed in Plus mode, where _autoLine is null, and whenever no
            // fixture is selected.
            if (_autoLine == null || LookForSelectedFixs().Count < 1)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 关闭窗口: 有未保存的冷却数据或升级任务时按 AllowDispose 询问, 允许后清除升级任务并停止调度
        /// </summary>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the window and its threads alive.
            if (!AllowDispose())
            {
                e.Cancel = true;
                return;
            }
            // Upgrade tasks are cleared before the scheduling thread is stopped.
            ClearUpgrade();
            StopProcess();
        }
    }
}
