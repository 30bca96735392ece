/*
 * Runs the window's background work and most of its fixture-grid interaction. Two background
 * threads loop until the form is disposed: one refreshes the output and grids every
 * RefreshPeriodMs, and the other writes cached samples to CSV after every 60 of those periods. The
 * fixture grid works in virtual mode, so CellValueNeeded picks a value function by the configured
 * start mode, and Plus lines get their own handler. Right-click menus act on the fixtures returned
 * by LookForSelectedFixs; most of them only set flags on each FixtureStatus or call the AutoLine
 * backend, and then log the action against that fixture ID.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using Common;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 自动线窗口: 后台线程的启动, 窗体加载, 夹具表的分派和右键菜单(流程请求/库位锁定/重发流程)
    /// </summary>
    public partial class MiniCell
    {
        /// <summary>
        /// 刷新线程的周期(毫秒)
        /// </summary>
        private const int RefreshPeriodMs = 1000;

        /// <summary>
        /// 在界面线程上执行(已在界面线程时直接执行)
        /// </summary>
        private void ControlInvoke(Action action)
        {
            // After disposal the action is silently dropped.
            if (this.IsDisposed)
            {
                return;
            }
            // From another thread the action is posted with BeginInvoke and the caller does not
            // wait; on the UI thread it runs immediately and synchronously.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 启动处理状态信息的线程: 定时刷新输出框和夹具/层温度表
        /// </summary>
        public void InitAutoLineThread()
        {
            // A second call while the thread is running does nothing; a thread that has ended is
            // replaced.
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            _thread = new Thread(RunRefreshThread);
            // A background thread does not keep the process alive when the application exits.
            _thread.IsBackground = true;
            _thread.Name = "MiniCellRefresh";
            _thread.Start();
        }

        private void RunRefreshThread()
        {
            // The loop ends once the form is disposed; an ObjectDisposedException during a pass
            // also ends it.
            while (!this.IsDisposed)
            {
                try
                {
                    // Refreshing is skipped until the window handle exists, because posting to the
                    // UI thread needs a handle.
                    if (this.IsHandleCreated)
                    {
                        RefreshOutPutOnTime();
                        RefreshView(false);
                    }
                    // The counter grows once per pass, including passes where no handle exists
                    // yet.
                    _timerCount++;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException ex)
                {
                    // 控件句柄尚未创建或已销毁
                    LogFile.LogDebug(ex.Message);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                // The thread sleeps after every pass, including failed ones, so a repeating error
                // is logged at most about once per period.
                Thread.Sleep(RefreshPeriodMs);
            }
        }

        /// <summary>
        /// 消防 TCP 连接: 产线配置了消防报警时启动 AutoLine 的消防连接
        /// </summary>
        public void InitFireAlarmTcp()
        {
            // Does nothing in Plus mode or when no fire alarm connection is configured.
            if (_autoLine == null || _autoLine._FactoryFireAlarmTcp == null)
            {
                return;
            }
            try
            {
                // Start failures are logged and not rethrown, so the caller goes on with the rest
                // of its startup.
                _autoLine._FactoryFireAlarmTcp.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitFireAlarmTcp: " + ex.ToString());
            }
        }

        /// <summary>
        /// 实时数据写 CSV 的线程: 每分钟把缓存的实时/脱开/启动前采样写入按资源号分的 CSV
        /// </summary>
        public void RealTimeWritecsvThread()
        {
            // Same single-instance guard as InitAutoLineThread.
            if (_threadRealTime != null && _threadRealTime.IsAlive)
            {
                return;
            }
            _threadRealTime = new Thread(() =>
            {
                while (!this.IsDisposed)
                {
                    // The thread sleeps first, so the first write comes about 60 s after start.
                    // With 1000 ms periods, 60 counts make about one minute, and the write time is
                    // added to each cycle because it runs on this thread.
                    Thread.Sleep(RefreshPeriodMs);
                    _nRealTimeCount++;
                    if (_nRealTimeCount >= 60)
                    {
                        _nRealTimeCount = 0;
                        UpdateRealTimeDataTocsv();
                    }
                }
            });
            _threadRealTime.IsBackground = true;
            _threadRealTime.Name = "MiniCellRealTimeCsv";
            _threadRealTime.Start();
        }

        /// <summary>
        /// 手动下发火警: 产线有消防连接时显示"手动下发火警"菜单(设计器中默认隐藏)
        /// </summary>
        public void InitManualFire()
        {
            // The value is computed on the calling thread and applied on the UI thread; the menu
            // is hidden again whenever there is no fire connection.
            bool bHasFire = _autoLine != null && _autoLine._FactoryFireAlarmTcp != null;
            ControlInvoke(() => MenuItemManualSpray.Visible = bHasFire);
        }

        /// <summary>
        /// 窗体加载: 语言, 表头菜单, 报警定时器
        /// </summary>
        private void MainFrame_Load(object sender, EventArgs e)
        {
            try
            {
                // An existing alarm window is reused.
                if (_showAlarmWnd == null)
                {
                    _showAlarmWnd = new ShowAlarm();
                }
                if (_isAutoLinePlus)
                {
                    // the shown status columns, before the grid and its header menu are built
                    LoadPlcStatusDisplay_AutoLinePlus();
                }
                // Runs between the Plus column load and InitViewControlDisplayPlus for both modes.
                RefreshLanguage();
                if (_isAutoLinePlus)
                {
                    InitViewControlDisplayPlus();
                }
                // The alarm timer ticks at the same period as the refresh thread.
                timerFixError.Interval = RefreshPeriodMs;
                timerFixError.Start();
                // Forced, because the form is not yet visible during Load.
                RefreshView(true);
            }
            catch (Exception ex)
            {
                // Errors are logged so the form still opens.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 夹具表(虚拟模式)取值: Plus 产线交给 AutolinePlus, 其余按启动方式交给各产线的取值函数
        /// </summary>
        private void dataGridViewFixtureView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // The cell is fetched to pass to the mode-specific function together with the
                // column.
                DataGridViewCell cell = dataGridViewFixtureStatus.Rows[e.RowIndex].Cells[e.ColumnIndex];
                FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as FixDataGridViewCol;
                if (col == null)
                {
                    return;
                }
                if (_isAutoLinePlus)
                {
                    dataGridViewFixtureView_CellValueNeeded_AutolinePlus(sender, e, col, cell);
                    return;
                }
                // Branches are tested in order and the first match wins; any start mode not listed
                // falls through to the generic MiniCell function.
                SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;
                if (SystemSet.Is10PPM(mode))
                {
                    dataGridViewFixtureView_10PPMValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.CPT_MiniCell_C3_6_1 || mode == SystemSet.StartMode.CPT_MiniCell_C3_6_1_New)
                {
                    dataGridViewFixtureView_6_1ValueNeeded(cell, col, e);
                }
                else if (SystemSet.IsM2(mode))
                {
                    dataGridViewFixtureView_M2AuValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.CPT_MiniCell_C3_PIE_1_2)
                {
                    dataGridViewFixtureView_TSC132ValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.CPT_MiniCell_C3_6)
                {
                    dataGridViewFixtureView_MTWValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.LG_PXQ)
                {
                    dataGridViewFixtureView_PxQaValueNeeded(cell, col, e);
                }
                else if (SystemSet.IsFTW(mode))
                {
                    dataGridViewFixtureView_FTWValueNeeded(cell, col, e);
                }
                else if (SystemSet.IsWX(mode))
                {
                    dataGridViewFixtureView_WXValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.MiniCell_DF_SJ || mode == SystemSet.StartMode.DF_SP_PH
                    || mode == SystemSet.StartMode.BTS2000_5_MES || mode == SystemSet.StartMode.BTS2000_6_MES
                    || mode == SystemSet.StartMode.Etest_DCR_FT || mode == SystemSet.StartMode.Etest_G
                    || mode == SystemSet.StartMode.MiniCell_YS_HPBD_MES)
                {
                    dataGridViewFixtureView_PIEF_2_6_MESValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.MiniCell_CPT_RD)
                {
                    dataGridViewFixtureView_CC_1200ValueNeeded(cell, col, e);
                }
                else if (mode == SystemSet.StartMode.SPACE_ST || mode == SystemSet.StartMode.Space_CZ_SD
                    || mode == SystemSet.StartMode.MiniCell_YS_HPBD || mode == SystemSet.StartMode.Space_CZ_LCELL)
                {
                    dataGridViewFixtureView_MTW_5ValueNeeded(cell, col, e);
                }
                else
                {
                    dataGridViewFixtureView_MiniCellValueNeeded(cell, col, e);
                }
            }
            catch (Exception ex)
            {
                // 不再抛出: 否则每次重画都会再抛
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 普通产线的夹具表右键: 设备号列弹升级菜单, 请求列弹流程请求菜单, 库位列弹库位菜单, 其余列弹重发流程菜单
        /// </summary>
        private void dataGridViewFixtureStatus_Right_autoline(object sender, DataGridViewCellMouseEventArgs e)
        {
            FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as FixDataGridViewCol;
            if (col == null)
            {
                return;
            }
            // If the clicked cell is not already selected, the selection is replaced by that cell
            // alone, so the menu acts on the fixture under the mouse. Right-clicking inside an
            // existing selection keeps a multi-fixture selection.
            if (!dataGridViewFixtureStatus.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                dataGridViewFixtureStatus.ClearSelection();
                dataGridViewFixtureStatus.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
            switch (col.ColType)
            {
                case PlcStatus.type.DevID:
                case PlcStatus.type.dev:
                    contextMenuStripUpgradeZwj.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    break;
                case PlcStatus.type.Req:
                case PlcStatus.type.Request:
                    contextMenuStripProcessRequest.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    break;
                case PlcStatus.type.StorageLockStatu:
                    contextMenuStripLocationFunc.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    break;
                default:
                    contextMenuStripResendProcess.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    break;
            }
        }

        /// <summary>
        /// 流程请求菜单: 没有选中夹具不弹出; 勾选状态显示开路电压/电流检测是否开启
        /// </summary>
        private void contextMenuStripProcessRequest_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no AutoLine backend the list is empty, so the menu is cancelled.
            List<FixtureStatus> listFix = _autoLine == null ? new List<FixtureStatus>() : LookForSelectedFixs();
            if (listFix.Count < 1)
            {
                e.Cancel = true;
                return;
            }
            // A check mark appears only when every selected fixture has the test on. For example,
            // two fixtures on and one off show unchecked, and a click then turns all three on.
            ToolStripOpenVoltTest.Checked = listFix.TrueForAll(f => f.IsOpenVoltTest);
            ToolStripOpenCurrTest.Checked = listFix.TrueForAll(f => f.IsOpenCurrTest);
        }

        /// <summary>
        /// 流程请求: 给选中夹具置流程请求, 调度线程下一轮按请求走流程
        /// </summary>
        private void ToolStripProcessRequest_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // Only the flag is set here; nothing is sent to the PLC from this handler.
                fix.ProcessRequest = true;
                OutPut(fix.FixtureID, ToolStripProcessRequest.Text, Log.Leaver.Client);
            }
        }

        /// <summary>
        /// 取消流程请求: 清 PLC 的请求信号, 成功后清本地请求标志
        /// </summary>
        private void ToolStripCancelReq_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // The local flag is cleared and logged only when ClearReq returns true; a fixture
                // whose clear fails keeps its request.
                if (_autoLine.ClearReq(fix))
                {
                    fix.ProcessRequest = false;
                    OutPut(fix.FixtureID, ToolStripCancelReq.Text, Log.Leaver.Client);
                }
            }
        }

        /// <summary>
        /// 手动导出: 手动导出窗口(ExportHistoryWnd)列出选中夹具的化成名, 按化成名导出并解析测试数据
        /// </summary>
        private void ToolStripManualExport_Click(object sender, EventArgs e)
        {
            ExportHistory.ExportHistoryWnd wnd = new ExportHistory.ExportHistoryWnd();
            wnd._autoLine = _autoLine;
            wnd.Client = Client;
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                OutPut(fix.FixtureID, ToolStripManualExport.Text, Log.Leaver.Client);
                // One formation name per selected fixture, duplicates included; with nothing
                // selected the window opens with an empty list.
                wnd._listFormationName.Add(fix.FormationName);
            }
            wnd.ShowDialog();
        }

        /// <summary>
        /// 开路电压检测: 切换选中夹具的开路电压检测
        /// </summary>
        private void ToolStripOpenVoltTest_Click(object sender, EventArgs e)
        {
            // The new state is the inverse of the shown check mark and is applied the same way to
            // every selected fixture.
            bool bOpen = !ToolStripOpenVoltTest.Checked;
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                fix.IsOpenVoltTest = bOpen;
                OutPut(fix.FixtureID, string.Format("{0}: {1}", ToolStripOpenVoltTest.Text, bOpen), Log.Leaver.Client);
            }
        }

        /// <summary>
        /// 开路电流检测: 切换选中夹具的开路电流检测
        /// </summary>
        private void ToolStripOpenCurrTest_Click(object sender, EventArgs e)
        {
            bool bOpen = !ToolStripOpenCurrTest.Checked;
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                fix.IsOpenCurrTest = bOpen;
                OutPut(fix.FixtureID, string.Format("{0}: {1}", ToolStripOpenCurrTest.Text, bOpen), Log.Leaver.Client);
            }
        }

        /// <summary>
        /// 把库位锁定状态发给大物流(成功后 AutoLine 记下状态和原因)
        /// </summary>
        private void SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus status, string strReason)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // Each fixture is logged first and then sent; the grid is forced to repaint once
                // after the loop.
                OutPut(fix.FixtureID, AutoLine.AutoLine.LockText(status), Log.Leaver.Client);
                _autoLine.RunSetLocationLock(fix, status, strReason);
            }
            RefreshView(true);
        }

        /// <summary>
        /// 输入锁定原因; 取消时返回 null
        /// </summary>
        private string InputLockReason()
        {
            TextBoxWndEx wnd = new TextBoxWndEx(Common.Resource.Resource.ManualLockReason);
            // A cancelled dialog returns null, unlike an empty reason, which is still sent.
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return wnd.strContent;
        }

        private void MenuItemUnlock_Click(object sender, EventArgs e)
        {
            // Unlocking asks for no reason and sends an empty one.
            SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.None, string.Empty);
        }

        private void MenuItemInLock_Click(object sender, EventArgs e)
        {
            string strReason = InputLockReason();
            // A null reason means the user cancelled, so nothing is sent.
            if (strReason != null)
            {
                SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.inLock, strReason);
            }
        }

        private void MenuItemOutLock_Click(object sender, EventArgs e)
        {
            string strReason = InputLockReason();
            if (strReason != null)
            {
                SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.outLock, strReason);
            }
        }

        private void MenuItemOutInLock_Click(object sender, EventArgs e)
        {
            string strReason = InputLockReason();
            if (strReason != null)
            {
                SetSelectedLocationLock(AutoLine.AutoLine.eLockStatus.outInLock, strReason);
            }
        }

        /// <summary>
        /// 锁定原因: 显示选中夹具的库位锁定状态和原因
        /// </summary>
        private void ToolStripMenuItemLockReason_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // Each line reads "ID: lock text reason".
                sb.AppendLine(string.Format("{0}: {1} {2}", fix.FixtureID, AutoLine.AutoLine.LockText(fix.StorageLockStatus), fix.StorageLockReason));
            }
            // With nothing selected no message box appears.
            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString(), ToolStripMenuItemLockReason.Text);
            }
        }

        /// <summary>
        /// 异常出库: 选中夹具下次调度时发异常产出
        /// </summary>
        private void MenuItemAbnromalOut_Click(object sender, EventArgs e)
        {
            List<FixtureStatus> listFix = LookForSelectedFixs();
            // Because of short-circuiting, an empty selection returns before the confirmation box
            // is shown.
            if (listFix.Count < 1 || MessageBox.Show(MenuItemAbnromalOut.Text + "?", MenuItemAbnromalOut.Text, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            foreach (FixtureStatus fix in listFix)
            {
                fix.SendAbnormalOutput = true;
                OutPut(fix.FixtureID, MenuItemAbnromalOut.Text, Log.Leaver.Client);
            }
        }

        /// <summary>
        /// 夹具报警定时器: 刷新夹具表的报警色
        /// </summary>
        private void timerFixError_Tick(object sender, EventArgs e)
        {
            // Only the plain AutoLine grid is repainted here, and only while the window is
            // visible.
            if (this.Visible && !_isAutoLinePlus && _autoLine != null)
            {
                dataGridViewFixtureStatus.Invalidate();
            }
        }

        /// <summary>
        /// 重发流程: 选中夹具按序列号重新下发工步(二次下发)
        /// </summary>
        private void toolStripMenuItemResend_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // Both flags are set: the resend marker and a process request.
                fix.ResendInfoTask.IsRensend = true;
                fix.ProcessRequest = true;
                OutPut(fix.FixtureID, toolStripMenuItemResend.Text, Log.Leaver.Client);
            }
        }

        /// <summary>
        /// 查序列号: 显示选中夹具上次下发使用的序列号(条码来源)
        /// </summary>
        private void ToolStripMenuItemQuery_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // The fixture's barcode source index selects the ini record to read; fixtures
                // whose read fails are left out of the message.
                int iBarcodeIndex = fix.ResendInfoTask.BarcodeSrc;
                if (_autoLine.ResendProcessReadIni(out string strName, out int nFixID, out int nUseCount, iBarcodeIndex, fix.FixtureID))
                {
                    sb.AppendLine(string.Format("{0}: {1} {2} {3}", fix.FixtureID, iBarcodeIndex, strName, nUseCount));
                }
            }
            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString(), ToolStripMenuItemQuery.Text);
            }
        }

        /// <summary>
        /// 修改PLC(重写PLC包): 复位选中夹具的启动请求, 调度线程重新写 PLC
        /// </summary>
        private void ToolStripMenuItemModifyPLC_Click(object sender, EventArgs e)
        {
            foreach (FixtureStatus fix in LookForSelectedFixs())
            {
                // Only the start request is reset here, and then the action is logged.
                _autoLine.ResetStartReq(fix);
                OutPut(fix.FixtureID, ToolStripMenuItemModifyPLC.Text, Log.Leaver.Client);
            }
        }
    }
}
