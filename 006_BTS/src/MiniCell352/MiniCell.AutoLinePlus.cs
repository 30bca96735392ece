/*
 * Drives the AutoLine Plus side of the MiniCell form. It sizes the fixture-status and
 * floor-temperature grids from the Plus configuration and routes double-clicks and right-clicks on
 * fixture cells to mode switching, progress editing, leak-rate windows and per-fixture
 * context-menu actions. It also fills fan-state cell values, builds status-bar text for the WCF,
 * PLC and external-database links, and opens the step-check window on the UI thread. Most methods
 * read and write the shared ConfigVariable.Instance (ConfigPlus, ListFixStatusPlus, Client) and
 * turn a grid row into a zero-based fixture index before touching ListFixStatusPlus.
 * History-export callbacks build a detached history fixture through HistoryFix and hand it to a
 * fresh StandardProcessApproach.
 */
using AutoLineLogistics.Way;
using AutoLineProject;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.ConfigInterface;
using Common.Resource;
using static Common.Unit;
using CommonCtrl;
using DevComponents.DotNetBar;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Offer.Fix;
using AutoLineLogistics.Offer.GetDevFixID;
using Common.Resource;
using AutoLineLogistics.Offer.Other;
using WCFManager;
using BTS.MiniCell352.Config;

namespace BTS.MiniCell352
{
    //AutolinePlus 版本中独有
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Rebuilds both grids after the fixture layout may have changed. The status grid gets one
        /// row per fixture-device mapping plus one per cooling fixture (12 mappings and 2 cooling
        /// fixtures give 14 rows), and row merging is delegated to GetGridMergeRule.
        /// </summary>
        private void ResetFixture_autolinePlus()
        {
            // GetGridMergeRule answers from this cache first, so it must be emptied before the row
            // layout changes, or rows would be merged using boundaries from the old mapping.
            _dicGridMerge.Clear();
            dataGridViewFixtureStatus.RowCount = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count
                + ConfigVariable.Instance.ConfigPlus.CoolFixCount;
            dataGridViewFixtureStatus.IsMargeRowCountPlus = true;
            dataGridViewFixtureStatus.getGridMergeRuledelegate = new DataGridViewMerge.GetGridMergeRuleDelegate(GetGridMergeRule);

            // Layout is one leading column, one per fixture status, one per cooling fixture and
            // one trailing filler; with 10 fixtures and 2 cooling fixtures that is 14 columns, of
            // which columns 1 to 12 are set up in the loop and column 13 fills.
            dataGridViewFloorTemp.ColumnCount = 2 + ConfigVariable.Instance.ListFixStatusPlus.Count
                + ConfigVariable.Instance.ConfigPlus.CoolFixCount;

            DataGridViewColumn column;
            // Starts at 1 and stops before the last index, so the leading column keeps its
            // existing settings and the filler column is handled separately below.
            for (int i = 1; i < dataGridViewFloorTemp.ColumnCount - 1; i++)
            {
                column = dataGridViewFloorTemp.Columns[i];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                column.Width = 80;
                column.Name = string.Format("colFloorTemp{0}", i);
                // Columns 1 to Count are numbered by fixture; later columns restart the numbering
                // for cooling fixtures, so with 10 fixtures column 11 is headed as cooling fixture
                // 1. Both headers carry the configured temperature unit.
                if (i <= ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    column.HeaderText = string.Format(Resource2.MiniShow12, i,
                        _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temperature));
                }
                else
                {
                    column.HeaderText = string.Format(Resource2.MiniShow13, i - ConfigVariable.Instance.ListFixStatusPlus.Count,
                        _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Temperature));
                }
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The last column takes the remaining width with an empty header, so the fixed
            // 80-pixel columns stay packed on the left.
            column = dataGridViewFloorTemp.Columns[dataGridViewFloorTemp.ColumnCount - 1];
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.HeaderText = "";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // One row more than the configured floor count of a single fixture.
            dataGridViewFloorTemp.RowCount = 1 + ConfigVariable.Instance.ConfigPlus.OneFixfloorCount;
        }

        /// <summary>
        /// Asks FixStatusMenuHead for both arrays based on the PLC type, then replaces status with
        /// the configured listPlcStatustype, so only mergeStatus keeps the value from that call.
        /// Each ID column is widened to 100 only when its rename map has entries; otherwise the
        /// caller's width is kept.
        /// </summary>
        private void GetstatusAndmergeStatus_autolinePlus(ref PlcStatus.type[] status, ref PlcStatus.type[] mergeStatus, ref int nDevIDWidth, ref int nFixIDWidth)
        {
            FixStatusMenuHead.GetStatusAndmergeStatus(ConfigVariable.Instance.ConfigPlus.devPlcType, ref status, ref mergeStatus);

            if (ConfigVariable.Instance.ConfigPlus.dicDevIDRename.Count > 0)
            {
                nDevIDWidth = 100;
            }
            if (ConfigVariable.Instance.ConfigPlus.dicFixIDRename.Count > 0)
            {
                nFixIDWidth = 100;
            }

            status = ConfigVariable.Instance.ConfigPlus.listPlcStatustype.ToArray();
        }

        /// <summary>
        /// Memoised lookup of the first and last grid index that merge with nGridIndex. When
        /// DFPMore finds no boundaries it returns false, leaves tpRes as passed in and caches
        /// nothing, so a later call for the same index asks DFPMore again.
        /// </summary>
        private bool GetGridMergeRule(int nGridIndex, ref Tuple<int, int> tpRes)
        {
            if (_dicGridMerge.ContainsKey(nGridIndex))
            {
                tpRes = _dicGridMerge[nGridIndex];
            }
            else
            {
                int nStart, nEnd;
                if (!DFPMore.GetTableBoundaries(nGridIndex, out nStart, out nEnd))
                    return false;

                tpRes = new Tuple<int, int>(nStart, nEnd);
                _dicGridMerge.Add(nGridIndex, tpRes);
            }
            return true;
        }

        /// <summary>
        /// Explicit ILogInfo member, reachable only through the interface (for example
        /// ConfigVariable.Instance.logInfo); it forwards tips to the form's OutPut with the
        /// arguments reordered.
        /// </summary>
        void ILogInfo.SendTip(int nFixID, Log.Leaver leaver, string strMsg)
        {
            OutPut(nFixID, strMsg, leaver);
        }

        /// <summary>
        /// Same forwarding for Dpl messages, passing true as the extra OutPutDpl argument.
        /// </summary>
        void ILogInfo.SendDpl(int nFixID, Log.Leaver leaver, string strMsg)
        {
            OutPutDpl(nFixID, strMsg, leaver,true);
        }

        /// <summary>
        /// Fixture IDs in the mapping are one-based, so FixID 1 becomes index 0. Indexes past the
        /// fixture list, such as cooling rows, are ignored, and the column type picks the action.
        /// </summary>
        private void dataGridViewFixtureStatus_CellDoubleClick_AutolinePlus(object sender, DataGridViewCellEventArgs e)
        {
            int nFixIndex = 
                DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).FixID-1;

            if (nFixIndex >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[nFixIndex];

            // Only columns of FixDataGridViewCol carry a ColType; double-clicks on any other
            // column do nothing.
            MiniCell.FixDataGridViewCol dataGridViewTextBoxColType = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as MiniCell.FixDataGridViewCol;
            
            if (null == dataGridViewTextBoxColType)
                return;

            if (PlcStatus.type.FixMode == dataGridViewTextBoxColType.ColType)
            {
                OnDoubleClickMode_Plus(fix);
            }
            else if (PlcStatus.type.Process == dataGridViewTextBoxColType.ColType)
            {
                OnDoubleClickProcess_Plus(fix);
            }
            else if (PlcStatus.type.ZWJ == dataGridViewTextBoxColType.ColType ||
                PlcStatus.type.ZWJInfo == dataGridViewTextBoxColType.ColType)
            {
                // The null-conditional call raises SelectedFix only when a handler is attached,
                // passing the fixture ID rather than the list index.
                this.SelectedFix?.Invoke(this, new MiniCellEvent(fix.FixtureID));
            }
            else if (PlcStatus.type.DevID == dataGridViewTextBoxColType.ColType)
            {
                ViewUpgradeWhenDoubleClice(e);
            }
            else if(PlcStatus.type.Floor == dataGridViewTextBoxColType.ColType)
            {
                OnDoubleClickFloorStatus_Plus(fix);
            }
        }

        /// <summary>
        /// Only re-shows windows already held by the fixture and creates none. LeakRateWnd is used
        /// in the LeakRateWnd progress and BlockUpWnd in BlockUp; any other progress, or a window
        /// of another type, does nothing.
        /// </summary>
        private void OnDoubleClickFloorStatus_Plus(FixStatusPlus fix)
        {
            if(fix.Progres == LineStatusProgress.alStatusProgress.LeakRateWnd)
            {
                Interface.LeakRate.LeakRate lackRate = fix.LeakRateWnd as Interface.LeakRate.LeakRate;
                if (null != lackRate)
                {
                    lackRate.Show();
                    lackRate.Activate();
                }
            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.BlockUp)
            {
                Interface.LeakRate.BlockUp blockUp = fix.BlockUpWnd as Interface.LeakRate.BlockUp;
                if (null != blockUp)
                {
                    blockUp.Show();
                    blockUp.Activate();
                }
            }
        }

        /// <summary>
        /// Toggles a fixture between production and engineering mode. Unless SwitchNoPasswd is set,
        /// a failed password check aborts and a passed one replaces the logged user name with
        /// CurrUserName. The switch is logged, applied through _autoLinePlus and followed by a view
        /// refresh.
        /// </summary>
        private void OnDoubleClickMode_Plus(FixStatusPlus fix)
        {
            string strUser = StrChg.ByteToStr(ConfigVariable.Instance.Client.UserInfo.User, true);

            if (false == _sysConfig.sysSet.SwitchNoPasswd)
            {
                if (false == UserLogin.CheckPwd(ConfigVariable.Instance.Client, _sysConfig,
                    UserLogin.type.CheckPwd, UserManager.type.ChangeMode))
                {
                    return;
                }
                strUser = ConfigVariable.Instance.Client.CurrUserName;
            }

            // The initial value is overwritten in both branches: Production becomes Engineering,
            // and every other mode, Engineering included, becomes Production.
            FixMode.Mode autolinePlusMode = fix.Modee;

            if (fix.Modee == FixMode.Mode.Production)
            {
                autolinePlusMode = FixMode.Mode.Engineering;
            }
            else
            {
                autolinePlusMode = FixMode.Mode.Production;
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.MiniCell,
               string.Format(Resource2.UserTheModeIsSwitchedToTheProductionLine,
                   strUser, FixMode.Text(autolinePlusMode)));

            this._autoLinePlus.SetFixProductMode(fix.FixtureID, autolinePlusMode);

            this.RefreshView(false);
        }

        /// <summary>
        /// Opens the progress editor for one fixture, read-only in engineering mode. Cancelling
        /// changes nothing. The log line reads fix.Progres before SaveProgress runs, so it records
        /// the progress from before the edit; the new progress is saved before
        /// ImplementationProcess is run, which happens only when RunOnce was ticked.
        /// </summary>
        private void OnDoubleClickProcess_Plus(FixStatusPlus fix)
        {
            BTS.MiniCellPlus.DateGridPopup.AutolinePlusStatusWnd wnddlg = new MiniCellPlus.DateGridPopup.AutolinePlusStatusWnd(this.Client,
                fix.Progres, ConfigVariable.Instance.ConfigPlus, this._sysConfig);
            wnddlg.IsDisable = (fix.Modee == FixMode.Mode.Engineering);
            if (DialogResult.OK != wnddlg.ShowDialog())
                return;
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.MiniCell,
                string.Format(ResourceN.UserTheSwitchingStateOfTheSwitchingFromTheProductionLineToEnforcement,
                                          wnddlg.UserOperator,
                                          LineStatusProgress.Text(fix.Progres),
                                          LineStatusProgress.Text(wnddlg.AfterEditedProgress),
                                          (wnddlg.RunOnce ? Common.Resource.Resource.And1 : Common.Resource.Resource.Not)));
            this._autoLinePlus.SaveProgress(fix, wnddlg.AfterEditedProgress);
            if (wnddlg.RunOnce)
            {
                this._autoLinePlus.ImplementationProcess(fix);
            }
        }

        /// <summary>
        /// A selection that lies wholly in DevID columns opens the upgrade menu. Otherwise a single
        /// cell gets the per-cell menu and several cells go to contextMenuStrip_Multiple. The count
        /// check up front keeps an empty selection from reaching IsAllDevID, which returns true for
        /// no cells.
        /// </summary>
        private void dataGridViewFixtureStatus_Right_autolinePlus(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewSelectedCellCollection selectedCells = dataGridViewFixtureStatus.SelectedCells;
            
            if (selectedCells.Count < 1)
                return;

            if(this.IsAllDevID(selectedCells))
            {
                contextMenuStripUpgradeZwj.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else
            {
                if(dataGridViewFixtureStatus.SelectedCells.Count == 1)
                {
                    contextMenuStrip_Single(sender, e);
                }
                else if (dataGridViewFixtureStatus.SelectedCells.Count > 1)
                {
                    contextMenuStrip_Multiple(selectedCells);
                }
            }
        }

        /// <summary>
        /// The menu is cleared and rebuilt on each right-click. A Floor column offers only the leak
        /// test; other columns offer the entries whose ConfigPlus flags are set. bHave keeps an
        /// empty menu from being shown when no flag is on.
        /// </summary>
        private void contextMenuStrip_Single(object sender, DataGridViewCellMouseEventArgs e)
        {
            MiniCell.FixDataGridViewCol dataGridViewTextBoxColType = dataGridViewFixtureStatus.Columns[e.ColumnIndex] as MiniCell.FixDataGridViewCol;

            if (null == dataGridViewTextBoxColType)
                return;

            this.cmsPlus.Items.Clear();

            bool bHave = false;
            if (PlcStatus.type.Floor == dataGridViewTextBoxColType.ColType)//测漏
            {
                bHave = true;
                this.cmsPlus.Items.Add("测漏",null, contextMenuStrip_Single_LeakRat);
            }
            else
            {
                if (ConfigVariable.Instance.ConfigPlus.IsEnterTheTrayNumber)//录入托盘号
                {
                    bHave = true;
                    this.cmsPlus.Items.Add("录入托盘号", null, contextMenuStrip_Single_EnterTray);
                }
                if (ConfigVariable.Instance.ConfigPlus.IsEnterManually)//手动录入条码
                {
                    bHave = true;
                    this.cmsPlus.Items.Add("手动录入条码", null, contextMenuStrip_Single_EnterManually);
                }

                if (ConfigVariable.Instance.ConfigPlus.IsHistoryExport)//历史导出
                {
                    bHave = true;
                    this.cmsPlus.Items.Add("历史导出", null, contextMenuStrip_Single_ExportHistory);
                }

                if (ConfigVariable.Instance.ConfigPlus.IsOpreator)//操作员配置
                {
                    bHave = true;
                    this.cmsPlus.Items.Add("操作员配置", null, contextMenuStrip_Single_Opreator);
                }
            }

            if (bHave)
            {
                this.cmsPlus.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Opens the history-export window on the fixture of the current row. The window is created
        /// once and reused, and its five callbacks are attached only at creation, so repeated opens
        /// do not attach them twice. A visible window is restored from minimised and activated; a
        /// hidden one is shown.
        /// </summary>
        private void contextMenuStrip_Single_ExportHistory(object sender, EventArgs e)
        {
            // With no current cell the row is -1 and the method returns before any index
            // conversion.
            int nDataGridIndex = dataGridViewFixtureStatus.CurrentCell?.RowIndex??-1;
            if (nDataGridIndex<0)
                return;
            
            //转换成Fixid
            int fixid = RowIndexToFixIndex(nDataGridIndex);

            if (fixid >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

           //创建窗体
           if(this._historyExportWnd == null)
            {
                this._historyExportWnd = new HistoryExport();
                this._historyExportWnd.Client = ConfigVariable.Instance.Client;
                this._historyExportWnd.funGetFixID += _historyExportWnd_funGetFixID;
                this._historyExportWnd.actExportData += _historyExportWnd_actExportData;
                this._historyExportWnd.actUpData += _historyExportWnd_actUpData;
                this._historyExportWnd.actGetResults += _historyExportWnd_actGetResults;
                this._historyExportWnd.actSendResults += _historyExportWnd_actSendResults;
            }
            if (this._historyExportWnd.Visible)
            {
                if (this._historyExportWnd.WindowState == FormWindowState.Minimized)
                {
                    this._historyExportWnd.WindowState = FormWindowState.Normal;
                }
                this._historyExportWnd.Activate();
            }
            else
            {
                this._historyExportWnd.Show();
                if (this._historyExportWnd.WindowState == FormWindowState.Minimized)
                {
                    this._historyExportWnd.WindowState = FormWindowState.Normal;
                }
            }

            // The progress list and the selected fixture are pushed on every open, not just the
            // first. SelectFixID takes the one-based ID, so index 0 is sent as 1.
            this._historyExportWnd.listAlStatusProgress = ConfigVariable.Instance.ConfigPlus.listalStatusProgress;
            this._historyExportWnd.SelectFixID(fixid + 1);
        }

        /// <summary>
        /// Each history callback works the same way: take the cached or new history fixture, set
        /// Progres to the step being replayed, then run the matching StandardProcessApproach step
        /// on a new instance built from _sysConfig. Here the step is sending results.
        /// </summary>
        private void _historyExportWnd_actSendResults(int fixID, string formationName, DateTime startTime)
        {
            FixStatusPlus calibrate = this.HistoryFix(fixID,  formationName,  startTime);
            calibrate.Progres = LineStatusProgress.alStatusProgress.SendResults;

            new StandardProcessApproach(_sysConfig).RunSendResult(calibrate);
        }

        /// <summary>
        /// Same pattern, replaying the get-results step.
        /// </summary>
        private void _historyExportWnd_actGetResults(int fixID, string formationName, DateTime startTime)
        {
            FixStatusPlus calibrate = this.HistoryFix(fixID, formationName, startTime);
            calibrate.Progres = LineStatusProgress.alStatusProgress.GetResults;

            new StandardProcessApproach(_sysConfig).RunGetResult(calibrate);
        }

        /// <summary>
        /// Same pattern; the UpData progress is paired with RunAnalyticThrow.
        /// </summary>
        private void _historyExportWnd_actUpData(int fixID, string formationName, DateTime startTime)
        {
            FixStatusPlus calibrate = this.HistoryFix(fixID, formationName, startTime);
            calibrate.Progres = LineStatusProgress.alStatusProgress.UpData;

            new StandardProcessApproach(_sysConfig).RunAnalyticThrow(calibrate);
        }

        /// <summary>
        /// Same pattern, replaying the file-export step.
        /// </summary>
        private void _historyExportWnd_actExportData(int fixID, string formationName, DateTime startTime)
        {
            FixStatusPlus calibrate = this.HistoryFix(fixID, formationName, startTime);
            calibrate.Progres = LineStatusProgress.alStatusProgress.ExportFile;

            new StandardProcessApproach(_sysConfig).RunExport(calibrate);
        }

        /// <summary>
        /// Reuses the last history fixture when both the fixture ID and the formation name match;
        /// startTime is neither compared nor stored. Two callbacks on the same fixture and
        /// formation therefore share one object, and each overwrites the Progres set by the one
        /// before.
        /// </summary>
        private FixStatusPlus HistoryFix(int fixID, string formationName, DateTime startTime)
        {
            if(null != this._historyLastFix)
            {
                if(this._historyLastFix.FixtureID == fixID
                    && this._historyLastFix.FormationName == formationName)
                {
                    return this._historyLastFix;
                }
            }

            FixStatusPlus calibrate = new Common.AutoLinePlusConfig.FixStatusPlus();
            calibrate.FixtureID = fixID;
            calibrate.IsHistory = true;
            calibrate.FormationName = formationName;
            // A new history fixture gets the device IDs of every mapping entry with this FixID, in
            // mapping order, and is marked IsHistory. It is not added to ListFixStatusPlus.
            var dev = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == calibrate.FixtureID).Select(p => p.DevID);
            calibrate.ListDevID.AddRange(dev.ToList());
            this._historyLastFix = calibrate;
            return this._historyLastFix;
        }

        /// <summary>
        /// Turns the device uid into a device ID, then asks DFPMore for the fixture owning that
        /// device, unit and channel; the result is returned unchecked.
        /// </summary>
        private int _historyExportWnd_funGetFixID(uint dev_uid, int unit_id, int chl_id)
        {
            return DFPMore.FindFixID((int)ValueValidate.GetDevIDFromDevUid(dev_uid),unit_id, chl_id);
        }

        /// <summary>
        /// Opens manual barcode entry for the fixture of the current row, keyed on its first
        /// device, so ListDevID must hold at least one entry. ConfigPlus is written to the
        /// configuration file only when the dialog returns OK.
        /// </summary>
        private void contextMenuStrip_Single_EnterManually(object sender, EventArgs e)
        {
            int nDataGridIndex = dataGridViewFixtureStatus.CurrentCell?.RowIndex ?? -1;
            if (nDataGridIndex < 0)
                return;

            //转换成Fixid
            int fixid = RowIndexToFixIndex(nDataGridIndex);

            if (fixid >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

            FixStatusPlus calibrate = ConfigVariable.Instance.ListFixStatusPlus[fixid];
            Interface.EntryInterface.mebPlusWnd mebplussDlg = new Interface.EntryInterface.mebPlusWnd(
                ConfigVariable.Instance.ConfigPlus, calibrate.FixtureID, calibrate.ListDevID[0]);
            // The dialog receives the display names from the rename maps for both the fixture and
            // its first device.
            mebplussDlg._fixIDRename= Other.GetFixNameRename_Pure(calibrate.FixtureID);
            mebplussDlg._devDRename = Other.GetDevNameRename_Pure(calibrate.ListDevID[0]);

            if (DialogResult.OK == mebplussDlg.ShowDialog())
            {
                AutoLineConfigPlus.SaveConfig(ConfigVariable.Instance.ConfigPlus,
                    ConfigVariable.Instance.ConfigFileName);
            }
        }

        /// <summary>
        /// Opens operator configuration in Plus mode with the shared ConfigPlus object and saves
        /// that object to the configuration file when the dialog returns OK. The row and bounds
        /// checks still return early for rows past the fixture list.
        /// </summary>
        private void contextMenuStrip_Single_Opreator(object sender, EventArgs e)
        {
            int nDataGridIndex = dataGridViewFixtureStatus.CurrentCell?.RowIndex ?? -1;
            if (nDataGridIndex < 0)
                return;

            //转换成Fixid
            int fixid = RowIndexToFixIndex(nDataGridIndex);

            if (fixid >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

            FixStatusPlus calibrate = ConfigVariable.Instance.ListFixStatusPlus[fixid];
            Operator wnddlg = new Operator();
            wnddlg._configPlus = ConfigVariable.Instance.ConfigPlus;
            wnddlg.bIsPlus = true;

            if (DialogResult.OK == wnddlg.ShowDialog())
            {
                AutoLineConfigPlus.SaveConfig(ConfigVariable.Instance.ConfigPlus,
                    ConfigVariable.Instance.ConfigFileName);
            }
        }

        /// <summary>
        /// A tray code may only be entered while the fixture is in WaitStart; any other progress
        /// shows a message and stops.
        /// </summary>
        private void contextMenuStrip_Single_EnterTray(object sender, EventArgs e)
        {
            int nDataGridIndex = dataGridViewFixtureStatus.CurrentCell?.RowIndex ?? -1;
            if (nDataGridIndex < 0)
                return;

            //转换成Fixid
            int fixid = RowIndexToFixIndex(nDataGridIndex);

            if (fixid >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

            FixStatusPlus calibrate = ConfigVariable.Instance.ListFixStatusPlus[fixid];
            if (calibrate.Progres != LineStatusProgress.alStatusProgress.WaitStart)
            {
                MessageBox.Show(Common.Resource.Resource.waitStartCanotScan);
                return;
            }

            Interface.EntryInterface.BarcodeWnd barcode = new Interface.EntryInterface.BarcodeWnd();
            if(DialogResult.OK == barcode.ShowDialog())
            {
                // The code is kept on the fixture and also written to the ini under a per-fixture
                // key such as TrayCode3 for fixture 3, before SaveProgress_AutoSwitch is called.
                calibrate.TrayCode = barcode.Barcode;
                ConfigVariable.Instance.WriteIni(String.Format("TrayCode{0}", calibrate.FixtureID), calibrate.TrayCode);
                this._autoLinePlus.SaveProgress_AutoSwitch(calibrate);
            }
        }

        /// <summary>
        /// Re-shows the fixture's existing leak-rate window if it has one; unlike the Floor
        /// double-click, it does not check the fixture's progress first.
        /// </summary>
        private void contextMenuStrip_Single_LeakRat(object sender, EventArgs e)
        {
            int nDataGridIndex = dataGridViewFixtureStatus.CurrentCell?.RowIndex ?? -1;
            if (nDataGridIndex < 0)
                return;

            //转换成Fixid
            int fixid = RowIndexToFixIndex(nDataGridIndex);

            if (fixid >= ConfigVariable.Instance.ListFixStatusPlus.Count)
                return;

            FixStatusPlus calibrate = ConfigVariable.Instance.ListFixStatusPlus[fixid];
            Interface.LeakRate.LeakRate lackRate = calibrate.LeakRateWnd as Interface.LeakRate.LeakRate;
            if (null != lackRate)
            {
                lackRate.Show();
                lackRate.Activate();
            }
        }

        private void contextMenuStrip_Multiple(DataGridViewSelectedCellCollection dataSelectedCells)
        {

        }

        /// <summary>
        /// Stops at the first cell whose column is not a FixDataGridViewCol of type DevID; a
        /// collection with no cells yields true.
        /// </summary>
        private bool IsAllDevID(DataGridViewSelectedCellCollection dataSelectedCells)
        {
            bool bRes = true;
            foreach (DataGridViewCell cell in dataSelectedCells)
            {
                MiniCell.FixDataGridViewCol col= dataGridViewFixtureStatus.Columns[cell.ColumnIndex] as MiniCell.FixDataGridViewCol;
                if (null == col
                    || col.ColType != PlcStatus.type.DevID)
                {
                    bRes = false;
                    break;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Both fillers run for every requested cell, the fan-state one first, each deciding from
        /// the column type whether it sets a value.
        /// </summary>
        private void dataGridViewFixtureView_CellValueNeeded_AutolinePlus(object sender, DataGridViewCellValueEventArgs e, MiniCell.FixDataGridViewCol col, DataGridViewCell cell)
        {
            dataGridViewFixtureView_FanState_autolinePlus(cell, col, e);
            dataGridViewFixtureView_ValueNeeded_PLCStatus_plus(cell, col, e);
        }

        /// <summary>按钮菜单--弹出配置界面</summary>
        private void btnConfigSetting_AutolinePlus()
        {
            // When the start button is hidden, the dialog opens with editing disabled.
            using (BTS.MiniCellPlus.Config.ConfigMainWnd dlg = new MiniCellPlus.Config.ConfigMainWnd())
            {
                dlg.ConfigPlus = ConfigVariable.Instance.ConfigPlus;
                dlg.ClientBts = Client;
                dlg.SysConfig = this._sysConfig;
                if (!this.btnItemStart.Visible)
                {
                    dlg.EnableEdit = false;
                }

                // The current configuration file text is read before the dialog opens, so the log
                // can record the content as it was before the change; a missing file leaves it
                // empty.
                string strPath = (Common.BTS.ConfigDir() + "\\" + ConfigVariable.Instance.ConfigFileName + "AutoLineConfigPlus.iconf");
                string strOldConfig = string.Empty;
                if (System.IO.File.Exists(strPath))
                {
                    strOldConfig = System.IO.File.ReadAllText(strPath, System.Text.Encoding.Default);
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // On OK the new ConfigPlus replaces the shared one before ResetAllFix and
                    // ResetFixture run, so both rebuild from the edited configuration.
                    ConfigVariable.Instance.ConfigPlus = dlg.ConfigPlus;
                    //初始化修改设备ID的并且生成status的组
                    this._autoLinePlus.ResetAllFix();
                    //PLC的SLaveID
                    ResetFixture();
                    // Each CRLF is replaced by a marker so the old configuration goes to the
                    // change log without line breaks.
                    strOldConfig = strOldConfig.Replace("\r\n", "%%%%");
                    LogAction.WriteLine(LogAction.LogType.SysConfigChg, dlg.User, strOldConfig);
                }
            }
        }

        /// <summary>
        /// The column's offset from the Fan type selects the fan. Types ordered before Fan give a
        /// negative offset and are skipped. Rows follow the grid layout: with 12 mappings and 2
        /// cooling fixtures, rows 0 to 11 get live fan state, rows 12 and 13 show "--", and later
        /// rows are left alone.
        /// </summary>
        private void dataGridViewFixtureView_FanState_autolinePlus(DataGridViewCell cell, MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            int nWholeStatusIndex = col.ColType - PlcStatus.type.Fan;
            if (nWholeStatusIndex < 0)
                return;

            //老化风扇数量
            int nAgingFanNumber=ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count;

            int index = nAgingFanNumber + ConfigVariable.Instance.ConfigPlus.CoolFixCount;
            if (e.RowIndex >= index)
                return;

            //如果是老化部分的状态
            if (e.RowIndex < nAgingFanNumber)
            {
                OnMiniCellFixFanState_autolinePlus(cell, e, nWholeStatusIndex);
            }
            else
            {
                e.Value = "--";
            }
        }

        /// <summary>
        /// Reads the fan state from the device of this row when the client is connected. Code 0
        /// shows as undefined and 1 as good, each with its own style, and 2 shows as bad; any other
        /// code, or no device, leaves e.Value unset with the offline style. The offline style also
        /// wins whenever the fixture's heat side is reported offline.
        /// </summary>
        private void OnMiniCellFixFanState_autolinePlus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nWholeStatusIndex)
        {
            Device.PLCWholeStatus status = null;
            Device dev = null;

            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[nFixIndex];
            FixDeviceMapping fixdevmap = DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex);

            if (null != Client
                && Client.Connected)
            {
                dev = Client.LookForDev(this.DeviceType, (byte)fixdevmap.DevID);
            }
            if (null != dev)
            {
                status = dev.PlcWholeStatus;
            }

            DataGridViewCellStyle style = this._styleOffline;
            if (null != status)
            {
                if (0 == status.GetPlcStatus(Device.PLCWholeStatus.type.Fan, nWholeStatusIndex))
                {
                    e.Value = Common.Resource.Resource.undefine;
                    style = this._styleWarning;
                }
                else if (1 == status.GetPlcStatus(Device.PLCWholeStatus.type.Fan, nWholeStatusIndex))
                {
                    e.Value = Common.Resource.Resource.good;
                    style = this._styleNormal;
                }
                else if (2 == status.GetPlcStatus(Device.PLCWholeStatus.type.Fan, nWholeStatusIndex))
                {
                    e.Value = Common.Resource.Resource.bad;
                    style = this._styleWarning;
                }
            }

            if (!FixOnline.IsFixOnLine_Heat(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Appends the WCF server state only when WCF types are configured. Like the other
        /// StatusBar helpers it may clear bConnect but never sets it to true, so one failed link
        /// keeps the flag false.
        /// </summary>
        private void StatusBar_WCF(ref string strTip, ref bool bConnect)
        {
            if (ConfigVariable.Instance.ConfigPlus.listWCFType.Count>0)
            {
                strTip = strTip + "   " + Common.Resource.Resource.MiniShow6;
                if (MiddleNotify.Instance.IsStartWCFServer)
                {
                    strTip = strTip + Common.Resource.Resource.MiniShow7;
                }
                else
                {
                    strTip = strTip + Common.Resource.Resource.disconnect;
                    bConnect = false;
                }
            }
        }

        /// <summary>
        /// Appends the PLC address and link state only for docking PLC types; a missing TcpClient
        /// counts as disconnected.
        /// </summary>
        private void StatusBar_PlcConnet(ref string strTip, ref bool bConnect)
        {
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            if (Common.Device.IsDockingPlc(configPlus.devPlcType))
            {
                strTip = strTip + string.Format("   PLC:{0},{1},", configPlus.plcTcpClientIp, configPlus.plcTcpClientProt);
                if ((null == ConfigVariable.Instance.TcpClient)
                    || (false == ConfigVariable.Instance.TcpClient.IsTcpConnect))
                {
                    strTip = strTip + Common.Resource.Resource.disconnect;
                    bConnect = false;
                }
                else
                {
                    strTip = strTip + Common.Resource.Resource.connect;
                }
            }
        }

        /// <summary>
        /// Appends the external database address and state only when database types are configured
        /// and the current one is not Local.
        /// </summary>
        private void StatusBar_Sql(ref string strTip, ref bool bConnect)
        {
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            if (configPlus.listDatabaseType.Count > 0
                && configPlus.currDatabaseType != MethodOfObta.DatabaseType.Local)
            {
                strTip = strTip + string.Format("   外部数据库:{0},{1},", configPlus.Database_IP, configPlus.Database_port);
                if (true == this._autoLinePlus.IsDplConnected)
                {
                    strTip = strTip + Common.Resource.Resource.connect;
                }
                else
                {
                    strTip = strTip + Common.Resource.Resource.disconnect;
                    bConnect = false;
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through a blocking
        /// Invoke, where InvokeRequired is false, so the window is always created on the UI thread.
        /// </summary>
        private void ShowAutoLineStepCheckWinDow(FixStatusPlus fix)
        {
            if (this.InvokeRequired)
            {
                AutoLineStepCheck act = new AutoLineStepCheck(this.ShowAutoLineStepCheckWinDow);
                this.Invoke(act, new object[] {
                    fix
                 });
            }
            else
            {
                this.ShowAutoLineStepCheckWinDows(fix);
            }
        }

        /// <summary>
        /// Clears both step-check flags on the fixture before the window opens. Show is modeless,
        /// so this returns at once and the window works directly on the shared fixture and
        /// configuration.
        /// </summary>
        private void ShowAutoLineStepCheckWinDows(FixStatusPlus fix)
        {
            fix.bCheckStep = false;
            fix.bCloseCheckStep = false;

            BTS.MiniCell352.Config.AutoLineStepCheck check = new BTS.MiniCell352.Config.AutoLineStepCheck();
            check.fix = fix;
            check.configPlus = ConfigVariable.Instance.ConfigPlus;
            check.Show();
        }

        /// <summary>AutoLine 自动切换流程中 检查耗材提示框</summary>
        /// <param name="fix"></param>
        public delegate void AutoLineStepCheck(FixStatusPlus fix);
    }
}
