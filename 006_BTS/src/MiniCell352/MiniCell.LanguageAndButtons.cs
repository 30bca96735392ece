/*
 * Refreshes the main production-line window's visible text when the language changes, and handles
 * several of its toolbar and menu actions. RefreshLanguage first sets the UI culture on the stored
 * worker thread. It then has the line objects, the fixture grid, the fixture header menu and the
 * alarm window refresh themselves, and finally rewrites every caption from Resource, picking some
 * captions by the configured start mode. The floor-temperature grid gets its cell values on demand
 * through a start-mode dispatch to per-project handlers. Toolbar buttons open shared auxiliary
 * windows that are created lazily and reused. The tray menu items act on the fixture rows selected
 * in the fixture-status grid, and tray-out requests run on background threads.
 */
using AutoLine;
using BTS;

using BTS.MiniCell352.LineAllLog;
using BTS.MiniCell352.OutputStatistical;
using BTSDALib;
using ValmeDex;
using Common;
using static Common.AutoLinePlusConfig;
using Common.Resource;
using DevComponents.DotNetBar;
using Network;
using RestSharp;
using System;
using System.Data.Sql;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WCFManager;


namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region 语言

        /// <summary>
        /// Rebuilds every localized caption for the current _sysConfig.Language; it must run after
        /// the form's controls and _showAlarmWnd exist, because _showAlarmWnd is called without a
        /// null check.
        /// </summary>
        public void RefreshLanguage()
        {
            // The culture is applied only when a worker thread is stored; without one, the
            // captions below are still reassigned.
            if (null != _thread)
            {
                // Only these five languages change the culture; any other Language value leaves
                // the thread's current UI culture as it was.
                switch (_sysConfig.Language)
                {
                    case SysConfigParam.Language_Tpye.Chinese:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");//zh-CN
                        break;
                    case SysConfigParam.Language_Tpye.English:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en");
                        break;
                    case SysConfigParam.Language_Tpye.TraditionalChinese:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case SysConfigParam.Language_Tpye.Korean:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ko");
                        break;
                    case SysConfigParam.Language_Tpye.Japanese:
                        _thread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ja");
                        break;
                }
            }

            // The two line objects are optional and are skipped when null, while the fixture grid,
            // fixture menu and alarm window below are always refreshed.
            _autoLine?.RefreshLanguage();
            _autoLineStopSign?.RefreshLanguage();
            // The fixture grid and its header menu are rebuilt here so that their column headers
            // and menu texts pick up the new language together with the rest of the form.
            ResetFixDataGridview();
            InitFixStatusHeadMenu();
            ResetFixture();
            _showAlarmWnd.RefreshLanguage();

            //outForm
            MenuItemOutputCopy.Text = Resource.copy;//复制
            MenuItemOutputClear.Text = Resource.Clear;//清空
            StripMenuItemOutputSave.Text = Resource.save;//保存
            MenuItemViewHistoryLog.Text = Resource.HistoryLog;
            toolStripMenuIDataRePross.Text = Resource.DataReUpload; //"数据重整上传";

            //左上角
            if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                // The first column of the floor grid is labelled by start mode: WX modes get the
                // temperature-number label, TJ Space modes the index label, and every other mode
                // the floor label.
                colFloorID.HeaderText = Resource.TemperatureNO;//"槽温NO"
            }
            else if (SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee))
            {
                colFloorID.HeaderText = Resource.index;//"索引"
            }
            else
            {
                colFloorID.HeaderText = Resource.MiniText2;//层
            }

            // The start modes listed in this condition show the production-line status caption on
            // the fixture dock; all other modes build the caption from the separate fixture and
            // status strings.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_XG ||
                SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Space_CZ_SD ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Space_CZ_LCELL ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.SPACE_ST ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.X_RD ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.X_RD_Intermit ||
 SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
            {
                dockContainerItemFixtureStatus.Text = Resource.ProductionLineStatus;//夹具状况
            }
            else
            {
                // The two strings are concatenated with no separator, so the spacing of the result
                // depends entirely on the resource texts.
                dockContainerItemFixtureStatus.Text = Resource.fixture + Resource.status;//夹具状况
            }

            // Only TJ Space modes label this dock as environment temperature; every other mode
            // uses the oven temperature text.
            if (SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee))
            {
                dockContainerItemFloorTemp.Text = Resource.EnvironmentTemp;//环境温度
            }
            else
            {
                dockContainerItemFloorTemp.Text = Resource.LamTemperature;//烘箱温度
            }

            dockContainerItemOutput.Text = Resource.MiniText3;//输出
            dockContainerItemAbnormalInfo.Text = Resource.abnormalInfo;//异常信息
            dockContainerItemFixErrorInfo.Text = Resource.FixErrorInfo;//"卡站信息";
            dockContainerItemMES.Text = Resource.MiniText4;//MES缓存
            dockContainerItemDPL.Text = Resource.MiniText5;//dpl缓存
            MenuItemReserveUpgradeZwj.Text = Resource.MiniText6;
            MenuItemReserveUpgreadXwj.Text = Resource.MiniText7;
            //================固件===================
            MenuItemUpgradeStatus.Text = Resource.MiniText8;



            //工具栏
            btnItemStart.Tooltip = Resource.MiniText9;//"向安川机器人初始化配置";
            btnItemFire.Tooltip = Resource.fire;//"点火测试";
            btnItemStop.Tooltip = Resource.MiniText10;//"暂停分容测试";
            btnItemSet.Tooltip = Resource.MiniText11;
            btnStatistical.Text = Resource.OutputStatText7;//产出统计
            btnStatistical.Tooltip = Resource.OutputStatText7;
            btnLog.Tooltip = Resource.MiniText12;
            btnQueryMesLock.Text = Resource.MiniText13;//锁定明细
            btnQueryMesLock.Tooltip = Resource.MiniText14;
            btnMesErrList.Tooltip = Resource.MiniText15;

            //重置报警
            MenuItemResetAlarm.Text = Resource.MiniText16;//重置报警
            MenuItemTrayCode.Text = Resource.MiniText17;
            MenuItemTrayFinish.Text = Resource.MiniText18;
            MenuItemTrayOut.Text = Resource.MiniText19;
            manualEntryBarcodeToolStripMenuItem.Text = Resource.MiniText20;



            MenuItemOpenBed.Text = Resource.openBed;//开对位探针
            MenuItemCloseBed.Text = Resource.closeBed;//关对位探针
            MenuItemOpenHighVacuum.Text = Resource.openHighVacuum;//开高真空
            MenuItemCloseHighVacuum.Text = Resource.closeHighVacuum;//关高真空
            MenuItemOpenLowVacuum.Text = Resource.openLowVacuum;//开低真空
            MenuItemCloseLowVacuum.Text = Resource.closeLowVacuum;//关低真空
            MenuItemOpenSlight.Text = Resource.openSlightVacuum;//开微正压
            MenuItemCloseSlight.Text = Resource.closeSlightVacuum;//关微正压
            // The left and right vacuum items reuse the same open and close texts as the undivided
            // items and append the side in parentheses, for example "openHighVacuum(Left)", so
            // only the side words need translating.
            MenuItemOpenHighVacuumLeft.Text = Resource.openHighVacuum + "(" + Resource.Left + ")";//开高真空
            MenuItemCloseHighVacuumLeft.Text = Resource.closeHighVacuum + "(" + Resource.Left + ")";//关高真空
            MenuItemOpenLowVacuumLeft.Text = Resource.openLowVacuum + "(" + Resource.Left + ")";//开低真空
            MenuItemCloseLowVacuumLeft.Text = Resource.closeLowVacuum + "(" + Resource.Left + ")";//关低真空
            MenuItemOpenSlightLeft.Text = Resource.openSlightVacuum + "(" + Resource.Left + ")";//开微正压
            MenuItemCloseSlightLeft.Text = Resource.closeSlightVacuum + "(" + Resource.Left + ")";//关微正压
            MenuItemOpenHighVacuumRight.Text = Resource.openHighVacuum + "(" + Resource.Right + ")";//开高真空
            MenuItemCloseHighVacuumRight.Text = Resource.closeHighVacuum + "(" + Resource.Right + ")";//关高真空
            MenuItemOpenLowVacuumRight.Text = Resource.openLowVacuum + "(" + Resource.Right + ")";//开低真空
            MenuItemCloseLowVacuumRight.Text = Resource.closeLowVacuum + "(" + Resource.Right + ")";//关低真空
            MenuItemOpenSlightRight.Text = Resource.openSlightVacuum + "(" + Resource.Right + ")";//开微正压
            MenuItemCloseSlightRight.Text = Resource.closeSlightVacuum + "(" + Resource.Right + ")";//关微正压
            MenuItemViewBlockUp.Text = Resource.MiniText21;//查看阻塞信息
            MenuItemViewLeakRate.Text = Resource.MiniText22;//试漏率
            MenuItemViewNegativePressCali.Text = Resource.MiniText23;//"负压标定";
            MenuItemlineMode.Text = Resource.FactoryMode;
            MenuItempLineState.Text = Resource.ProductionLineStatus;
            //temp
            MenuItemOpenBedTFE.Text = Resource.openBed;//开对位探针
            MenuItemCloseBedTFE.Text = Resource.closeBed;//关对位探针
            MenuItemOpenHighVacuumTFE.Text = Resource.openHighVacuum;//开高真空
            MenuItemCloseHighVacuumTFE.Text = Resource.closeHighVacuum;//关高真空
            MenuItemOpenLowVacuumTFE.Text = Resource.openLowVacuum;//开低真空
            MenuItemCloseLowVacuumTFE.Text = Resource.closeLowVacuum;//关低真空
            MenuItemOpenSlightTFE.Text = Resource.openSlightVacuum;//开微正压
            MenuItemCloseSlightTFE.Text = Resource.closeSlightVacuum;//关微正压

            //左键
            this.Text = Resource.MiniText24;
            ToolStripProcessRequest.Text = Resource.ProRequest;//工序请求
            ToolStripCancelReq.Text = Resource.CloseRequest;//解除请求
            toolStripMenuItemResend.Text = Resource.ResendProcess;
            ToolStripMenuItemQuery.Text = Resource.QueryBarSource;//条码来源查询
            ToolStripMenuItemModifyPLC.Text = Resource.ModifyPLC;//"重写PLC包";
            MenuItemManualSpray.Text = Resource.ManualSprayFire;//手动喷油
            MenuItemCellStatusRun.Text = Resource.startUsing;
            MenuItemCellStatusMaintain.Text = Resource.Maintain;
            MenuItemCellStatusDisable.Text = Resource.Disable;
            MenuItemCellStatusCali.Text = Resource.cali;
            dockContainerItemDcr.Text = Resource.DCRTest;
            dockContainerItemFire.Text = Resource.fireInfo;
            btnItemFire.Text = Resource.fire;
            ToolStripmanualEntryStepPath.Text = Resource.manualInputStepPath; //"手动录入步次序";
            ToolStripManualExport.Text = Resource.ManuallyExport;//手动导出
            ToolStripOpenVoltTest.Text = Resource.cvDetect;
            ToolStripOpenCurrTest.Text = Resource.ccDetect;
            // Three close-spray items for different menus share one resource string, and so do the
            // two channel-check items and the three barcode-entry items below.
            MenuItemOpenFire.Text = Resource.openSpray;
            MenuItemCloseFire_DALRONO.Text = Resource.closeSpray;
            MenuItemCloseFireSfot.Text = Resource.closeSpray;
            MenuItemCloseFire.Text = Resource.closeSpray;
            ToolStripShowMicroPositive.Text = Resource.viewMicroPositive;
            MenuItemViewFlowRateTest.Text = Resource.viewFlowTest;
            ToolStripEntryTrayRetest.Text = Resource.inputTrayRestest;// "录入复测托盘号";
            MenuItemManualSprayTFE.Text = Resource.ManualSprayFire;
            MenuItemOrderCali.Text = Resource.bookingPowCalibTooling;//预约正压标定工装
            MenuItemOrderNegaPress.Text = Resource.bookingNegaCalibTooling; //"预约负压标定工装";
            ToolStripMenuItemToolClean.Text = Resource.toolingClean;//工装清理
            MenuItemUnlock.Text = Resource.unLock;
            MenuItemInLock.Text = Resource.inLock;
            MenuItemOutLock.Text = Resource.outLock;
            MenuItemOutInLock.Text = Resource.outInLock;
            ToolStripMenuItemLockReason.Text = Resource.LockReason;//"锁定原因";
            MenuItemAbnromalOut.Text = Resource.exceptOut; //"卡产出";
            ToolStripMenuItemChlCheck.Text = Resource.chlCrossChecks;//"通道交叉检查";
            MenuItemChlCheck.Text = Resource.chlCrossChecks;//"通道交叉检查";
            ToolStripMenuItemUpCaliResult.Text = Resource.manualThrowCalibResult;//"手动录入标定结果";
            toolStripMenuItemEntryBarcode.Text = Resource.MiniText20;//"手动录入条码";
            ToolStripMenuItemExportData.Text = Resource.exportHisData;//"导出数据";
            toolStripMenuItemLogin.Text = Resource.login;
            toolStripMenuItemOperator.Text = Resource.Operator;//"操作员";

            MenuItemOpenBed_DALRONO.Text = Resource.openBed;//开对位探针
            MenuItemCloseBed_DALRONO.Text = Resource.closeBed;//关对位探针
            MenuItemCloseFireDoor.Text = Resource.cloaseFireDoor;//关消防门
            MenuItemClearSmokAlarm.Text = Resource.clearSmokeAlarm;
            MenuItemSmokeAlarm.Text = Resource.sentSmokeAlarm;
            MenuItemClearVoltChange.Text = Resource.clearVoltMutateMark;
            ToolStripMenuItemVoltUpprt.Text = Resource.clearVoltLimitPrt;
            MenuItemClearBarCodesTempAlarm.Text = Resource.clearMultBatAlarmTempMark;
            MenuItemClearBarCodeTempAlarm.Text = Resource.clearSingleBatAlarmTempMark;
            MenuItemClearBarCodeSuperPresetTemp.Text = Resource.clearSingleBatWarningTempMark;
            manualEntryBarcodeToolStripMenuItem_DALRONO.Text = Resource.MiniText20;
            ToolStripMenuItemTestCount.Text = Resource.cumulativeTestCount;//累积测试次数统计
        }
        #endregion


        //夹具,界面绘制触发事件
        private void dataGridViewFixtureStatus_RowPostPaint(object sender,
            DataGridViewRowPostPaintEventArgs e)
        {
            // Paint errors are caught and logged here so that a failure while drawing one row does
            // not escape from the grid's paint event.
            try
            {
                // The upgrade image is drawn first and the placement-lock image after it, so where
                // the two overlap the lock image ends up on top.
                DrawUpgradeImage(e);

                DrawPlaceLockImage(e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// 烘箱格子内容触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewFloorTemp_CellValueNeeded(object sender,
            DataGridViewCellValueEventArgs e)
        {
            // Any exception from a per-mode handler is logged and swallowed, so the cell simply
            // gets no value for that request.
            try
            {
                // Header cells report negative indices; they are skipped so the handlers only ever
                // see real data cells.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // Plus modes go to their own handler; every other mode goes through the start-mode
                // dispatch in the Autoline variant.
                if (SystemSet.IsPlus(_sysConfig.sysSet.StartModee))
                {
                    dataGridViewFloorTemp_CellValueNeeded_AutolinePlus(e);
                }
                else
                {
                    dataGridViewFloorTemp_CellValueNeeded_Autoline(e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Picks one cell-value handler by start mode; the first matching branch wins, so the order
        /// of these tests decides which handler a mode gets, and a mode that matches no branch
        /// leaves the cell value unset.
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_Autoline(DataGridViewCellValueEventArgs e)
        {
            // Space_TM_AU is excluded here so that it drops through to its own 10PPM_Reform
            // handler further down instead of the general 10PPM handler.
            if (SystemSet.Is10PPM(_sysConfig.sysSet.StartModee) &&
             _sysConfig.sysSet.StartModee != SystemSet.StartMode.Space_TM_AU)
            {
                dataGridViewFloorTemp_10PPMValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CPT_MiniCell_C3_6_1 ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.CPT_MiniCell_C3_6_1_New)
            {
                dataGridViewFloorTemp_6_1ValueNeeded(e);
            }
            else if (SystemSet.IsM2(_sysConfig.sysSet.StartModee) ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.FT_LINE_TCL_M3_AU ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_Bluebat ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_Blue ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_TestC ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_BluePTB_CaliSfot  ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.EtestBluePTB_Sfot)
            {
                dataGridViewFloorTemp_M2AuValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CPT_MiniCell_C3_PIE)
            {
                dataGridViewFloorTemp_StfValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CPT_MiniCell_C3_PIE_1_2)
            {
                dataGridViewFloorTemp_Tsc132ValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CPT_MiniCell_C3_6)
            {
                dataGridViewFloorTemp_MTWValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_DF_Normal || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_YS_YY)
            {
                dataGridViewFloorTemp_MiniCellValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LG_PXQ)
            {
                dataGridViewFloorTemp_PxQaValueNeeded(e);
            }
            else if (SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
            {
                dataGridViewFloorTemp_FTWValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_DF_DCR ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_YS_AP_SecondPoints ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_YS_YY_PressTest)
            {
                dataGridViewFloorTemp_MiniCellValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_DF_DCR_CH2)
            {
                dataGridViewFloorTemp_DFD_DCR_2CHValueNeeded(e);
            }
            else if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                dataGridViewFloorTemp_WXValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_DF_SJ ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.DF_SP_PH ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.BTS2000_5_MES ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.BTS2000_6_MES ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_DCR_FT ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.Etest_G ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_YS_HPBD_MES)
            {
                dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_SYD)
            {
                dataGridViewFloorTemp_XWD112_MESValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_CPT_RD)
            {
                dataGridViewFloorTemp_CC_1200ValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_CPT_SD)
            {
                dataGridViewFloorTemp_MiniCellValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SPACE_ST ||
             _sysConfig.sysSet.StartModee == SystemSet.StartMode.Space_CZ_SD ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell_YS_HPBD ||
 _sysConfig.sysSet.StartModee == SystemSet.StartMode.Space_CZ_LCELL)
            {
                dataGridViewFloorTemp_MTW_5ValueNeeded(e);
            }
            else if (SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee))
            {
                dataGridViewFloorTemp_TJ_SpaceValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Space_TM_AU)
            {
                dataGridViewFloorTemp_10PPM_ReformValueNeeded(e);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SPACE_5_2_ABT ||
  (int)_sysConfig.sysSet.StartModee == 133)
            {
                dataGridViewFloorTemp_ABT_ValueNeeded(e);
            }
        }

        private void btnItemFire_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// L52 auto projects get a single modeless statistics window that is kept and reused; every
        /// other mode gets a new modal OutputStatistics dialog each time, which requires _autoLine
        /// to be set because its Config is read.
        /// </summary>
        private void btnStatistical_Click(object sender, EventArgs e)
        {
            if (SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee))
            {
                // The window is created and given the line and client only once; later clicks
                // reuse the same instance, so these values are not updated after the first
                // creation.
                if (null == _AutoLineStatisticsPlusWnd)
                {
                    _AutoLineStatisticsPlusWnd = new AutoLineStatisticsPlusWnd();
                    _AutoLineStatisticsPlusWnd._autoLine = _autoLine;

                    _AutoLineStatisticsPlusWnd.Client = Client;
                }
                // A window that is already visible is restored from minimized and brought to the
                // front instead of being shown a second time.
                if (_AutoLineStatisticsPlusWnd.Visible)
                {
                    if (_AutoLineStatisticsPlusWnd.WindowState == FormWindowState.Minimized)
                    {
                        _AutoLineStatisticsPlusWnd.WindowState = FormWindowState.Normal;
                    }

                    _AutoLineStatisticsPlusWnd.Activate();
                }
                else
                {
                    // Show can leave the window minimized if it was minimized when last hidden, so
                    // the state is normalized after showing it.
                    _AutoLineStatisticsPlusWnd.Show();
                    if (_AutoLineStatisticsPlusWnd.WindowState == FormWindowState.Minimized)
                    {
                        _AutoLineStatisticsPlusWnd.WindowState = FormWindowState.Normal;
                    }
                }
            }
            else
            {
                OutputStatistics output = new OutputStatistics();
                output._autoLine = _autoLine;
                output.Client = Client;
                output.DictDevRes = _autoLine.Config.DictDevResource;
                output.SysModee = _sysConfig.sysSet.StartModee;
                // ShowDialog blocks this form until the statistics dialog closes.
                output.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the shared lock-query window with the same create-once, restore-and-activate
        /// pattern; its client, line and start mode are fixed when it is first created.
        /// </summary>
        private void btnQueryLockChl_Click(object sender, EventArgs e)
        {
            if (null == _queryLockChlWnd)
            {
                _queryLockChlWnd = new QueryLockWnd();
                _queryLockChlWnd.Client = Client;
                _queryLockChlWnd.AutoLinee = AutoLinee;
                _queryLockChlWnd.StartModee = _sysConfig.sysSet.StartModee;
            }
            if (_queryLockChlWnd.Visible)
            {
                if (_queryLockChlWnd.WindowState == FormWindowState.Minimized)
                {
                    _queryLockChlWnd.WindowState = FormWindowState.Normal;
                }

                _queryLockChlWnd.Activate();
            }
            else
            {
                _queryLockChlWnd.Show();
                if (_queryLockChlWnd.WindowState == FormWindowState.Minimized)
                {
                    _queryLockChlWnd.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Opens the shared line log window using the same lazy single-instance pattern, and logs
        /// any error instead of letting it escape the click handler.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == _queryAutoLineLogWnd)
                {
                    _queryAutoLineLogWnd = new AutoLineLog();
                    _queryAutoLineLogWnd._autoLine = _autoLine;

                    _queryAutoLineLogWnd.Client = Client;
                }
                if (_queryAutoLineLogWnd.Visible)
                {
                    if (_queryAutoLineLogWnd.WindowState == FormWindowState.Minimized)
                    {
                        _queryAutoLineLogWnd.WindowState = FormWindowState.Normal;
                    }

                    _queryAutoLineLogWnd.Activate();
                }
                else
                {
                    _queryAutoLineLogWnd.Show();
                    if (_queryAutoLineLogWnd.WindowState == FormWindowState.Minimized)
                    {
                        _queryAutoLineLogWnd.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Opens the shared MES abnormal-list window; it is bound to the line's abnormal storage,
        /// config and fixture status list when it is first created.
        /// </summary>
        private void btnMesErrList_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == _abnormalGridWnd)
                {
                    _abnormalGridWnd = new AbnormalGridWnd();
                    _abnormalGridWnd._autoLine = _autoLine;
                    _abnormalGridWnd.MesAbnormalStorage = _autoLine.MesAbnormalStorage;
                    _abnormalGridWnd.SysConfig = _autoLine.Config;
                    _abnormalGridWnd.ListFixStatus = _autoLine.ListFixStatus;
                    // The exclusion handler is attached only when the window is created, so
                    // repeated clicks never subscribe AbnormityExclusion more than once.
                    _abnormalGridWnd.AbnormityExclusionEvent += AbnormityExclusion;
                }

                // A visible window is only activated and restored; Init runs only when the window
                // is about to be shown again, so its data is reloaded on each reopen but not while
                // it stays open.
                if (_abnormalGridWnd.Visible)
                {
                    _abnormalGridWnd.Activate();

                    if (_abnormalGridWnd.WindowState == FormWindowState.Minimized)
                    {
                        _abnormalGridWnd.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    _abnormalGridWnd.Init();
                    _abnormalGridWnd.Show();
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Asks for a tray code and retest flag, then writes them to the fixture of each selected
        /// cell, treating a cell's row index as the index into ListFixStatus.
        /// </summary>
        private void MenuItemTrayCode_Click(object sender, EventArgs e)
        {
            try
            {
                InputTrayCode tray = new InputTrayCode(_sysConfig);
                tray.Client = _autoLine.Client;
                if (tray.ShowDialog() == DialogResult.OK)
                {
                    // Each selected cell is handled on its own, so selecting several cells in one
                    // row writes the same fixture and logs once for each of those cells.
                    for (int i = 0; i < dataGridViewFixtureStatus.SelectedCells.Count; ++i)
                    {
                        // Manual tray codes are only applied when one device carries several
                        // fixtures; otherwise a hint is logged for each selected cell and nothing
                        // is changed.
                        if (_autoLine.Config.OneZwjSomeFix)
                        {
                            int fnum = dataGridViewFixtureStatus.SelectedCells[i].RowIndex;
                            // Rows past the end of the fixture list are skipped, which guards
                            // against a grid with more rows than ListFixStatus has entries.
                            if (fnum < _autoLine.ListFixStatus.Count)
                            {
                                _autoLine.ListFixStatus[fnum].TrayCode = tray.TrayCode;
                                _autoLine.ListFixStatus[fnum].Retest = tray.Retest;
                                // The log uses a 1-based fixture number, so row 0 is reported as
                                // fixture 1.
                                OutPut(fnum + 1, $"手动设置托盘条码:{tray.TrayCode},是否复测:{tray.Retest}",
                                    Log.Leaver.HandRun);
                            }
                        }
                        else
                        {
                            LogFile.LogHit(Resource.MiniShow14);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// After a password check, reports tray placement as finished for the fixture of every
        /// selected cell by sending a put-tray status to the device that owns it.
        /// </summary>
        private void MenuItemTrayFinish_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckPwd())
                {
                    return;
                }

                // The device and the fixture slot are derived from the grid row as shown below, so
                // the fixture list is expected to be ordered device by device.
                var vs = dataGridViewFixtureStatus.SelectedCells;

                foreach (DataGridViewCell vx in vs)
                {
                    int fnum = vx.RowIndex;
                    if (fnum < _autoLine.ListFixStatus.Count)
                    {
                        if (_autoLine.Config.OneZwjSomeFix)
                        {
                            //全部卡状态都为故障后的操作
                            ushort devId = (byte)(fnum / _autoLine.Config.FixCountEachDev + 1);
                            _autoLine.Client.SendPutTrayStatus(_autoLine.DeviceType, devId,
                                (byte)(fnum % _autoLine.Config.FixCountEachDev + 1), 255, true);
                            OutPut(fnum + 1, $"手动设置放料完成", Log.Leaver.HandRun);
                        }
                        else
                        {
                            LogFile.LogHit(Resource.MiniShow14);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Starts a manual tray-out for the first selected fixture only; with no selection it
        /// returns at once, and only 10PPM logistics modes and WX modes act after the dialog is
        /// confirmed.
        /// </summary>
        private void MenuItemTrayOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFixtureStatus.SelectedCells.Count <= 0)
                {
                    return;
                }
                TrayOut tray = new TrayOut(_sysConfig);
                tray.Client = _autoLine.Client;
                // Only SelectedCells[0] is used, so any other selected cells are ignored.
                int fnum = dataGridViewFixtureStatus.SelectedCells[0].RowIndex;
                //代表wcs任务分配方式有誤，沒有下發到自動線端系統
                if (fnum >= _autoLine.ListFixStatus.Count)
                {
                    return;
                }
                // The dialog is prefilled with the fixture's current tray code so the operator
                // sees it before confirming.
                tray.TrayCode = _autoLine.ListFixStatus[fnum].TrayCode;
                if (tray.ShowDialog() == DialogResult.OK)
                {
                    //C3_G2_1.5自动线启停 手动启动
                    if (SystemSet.Is10PPMLogistics(_sysConfig.sysSet.StartModee))
                    {
                        //为空时才允许手动更改托盘条码
                        if (string.IsNullOrWhiteSpace(_autoLine.ListFixStatus[fnum].TrayCode))
                        {
                            _autoLine.ListFixStatus[fnum].TrayCode = tray.TrayCode;
                        }

                        LogFile.LogHit(string.Format(Resource2.MiniShow15, tray.TrayCode, fnum));
                        // The tray-out runs on a background thread so the UI stays responsive, and
                        // being a background thread it does not keep the process alive at exit; it
                        // receives the 1-based fixture number.
                        Thread th = new Thread(RunTrayOutThread) { IsBackground = true };
                        th.Start(fnum + 1);
                    }
                    else if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                    {
                        LogFile.LogHit(string.Format(Resource2.MiniShow15, tray.TrayCode, fnum + 1));
                        // For WX modes the request is sent only when IsM2DPL is set; otherwise
                        // only the log line above is written.
                        if (_sysConfig.sysSet.IsM2DPL)
                        {
                            // The tuple carries the 1-based fixture number, the cell maker code
                            // and the tray code from the dialog, in the order RunTrayOutThreadM2
                            // unpacks them.
                            var param = new Tuple<int, string, string>(fnum + 1, tray.CellMakerCode, tray.TrayCode);
                            var th = new Thread(RunTrayOutThreadM2) { IsBackground = true };
                            th.Start(param);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Runs on a background thread; it sends the M2DPL tray-out request to the dispatch service
        /// address in the line config and logs success at the HandRun level or failure at the
        /// HandRun2 level against the fixture.
        /// </summary>
        private void RunTrayOutThreadM2(object obj)
        {
            try
            {
                // Anything other than the expected three-item tuple is ignored, so a wrong
                // argument ends the thread quietly.
                if (!(obj is Tuple<int, string, string> param))
                {
                    return;
                }

                int fnum = param.Item1;
                string cellMarkCode = param.Item2;
                string trayCode = param.Item3;

                // A new interface object is created for each request, so separate tray-out threads
                // share no client state here.
                IWCSInterface us = new IWCSInterface();
                if (us.SendOutPutCmdToM2DPL(cellMarkCode, trayCode,
                    _autoLine.Config.WCFDispatchServiceAddress, true, 0))
                {
                    OutPut(fnum, $"M2DPL请求出盘成功", Log.Leaver.HandRun);
                }
                else
                {
                    OutPut(fnum, $"M2DPL请求出盘失败", Log.Leaver.HandRun2);
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged rather than rethrown, since an unhandled exception on a
                // worker thread would end the whole process.
                LogFile.LogErr("RunTrayOutThread" + exp.ToString());
            }
        }
    }
}
