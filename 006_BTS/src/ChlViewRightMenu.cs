/*
 * Decides, each time a channel-view context menu item is about to open, whether that item is
 * enabled and what tooltip explains why not. OnMenuChlViewOpening receives one menu item together
 * with the selected node, the current channel and the selected channels. It dispatches on the
 * item's RightMenuType to a per-item checker, stores the checker's bool in Enabled, then overrides
 * start items in production mode. Shared helpers IsSvrEnable, IsChlEnable and IsLanguageValid each
 * test their conditions in a fixed order, and the first two write the first failing reason into
 * the tooltip. Externally set static delegates supply the auto-line object on demand, and
 * StartModeec keeps the start mode read on the latest opening.
 */
namespace BTS
{

    using Common;
    using Common.Resource;
    using static Common.SystemSet;

    using Network;

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using static Common.DevType;
    using static Common.SysConfigParam;

    public partial class ChlViewRightMenu
    {

        public static DelegateGetDeviceMove_2Info GetDeviceMove_2Info;
        public static DelegateLookForFixStatus LookForFixStatus; // 查询辅材柜门的状态


        /// <summary>
        /// Overwritten on every OnMenuChlViewOpening call that has a node, so it holds the start
        /// mode from the most recent opening; when the node is null it keeps its previous value.
        /// </summary>
        public static StartMode StartModeec;

        /// <summary>
        /// Source of the auto-line object; while it is unset, autoLine and config both yield null
        /// instead of throwing.
        /// </summary>
        public static DelegateTransferAutoLine transferAutoLine;
        /// <summary>
        /// Returns null when transferAutoLine is unset; otherwise calls the delegate on every read,
        /// so nothing is cached and each caller gets whatever the delegate returns at that moment.
        /// </summary>
        public static AutoLine.AutoLine autoLine
        {
            get
            {
                // Guard is needed because invoking a null delegate throws a
                // NullReferenceException.
                if (transferAutoLine == null)
                {
                    return null;
                }

                return transferAutoLine();
            }
        }

        public static AutoLine.AutoLineSysConfig config
        {
            // Reads autoLine up to twice, so the delegate can run twice per access; null
            // propagates when no auto line is available.
            get { return autoLine == null ? null : autoLine.Config; }
        }
        /*******************all 分割线******************/
        internal static void OnMenuChlViewOpening(SysConfigParam.ToolStripRightMenuItem menuItem, SysConfigParam sysConfig,
              IClient client, NodeEx currNode, Channel currChl, List<Channel> listChl, bool bProduction)
        {
            // With no node selected nothing can be checked, so the item is disabled and both the
            // start-mode refresh and the per-item checks are skipped.
            if (currNode == null)
            {
                if (menuItem != null)
                    menuItem.Enabled = false;

                return;
            }
            // Refreshed before the switch, so a checker that reads StartModeec during this call
            // sees the current configured mode rather than the one from the previous opening.
            StartModeec = sysConfig.sysSet.StartModee;
            #region switch

            // Each case maps one menu type to its checker and stores the returned bool in Enabled;
            // checkers such as OnMenuStartMESOpening also write the reason into ToolTipText. A
            // type with no case here keeps whatever Enabled value it already had.
            switch (menuItem.T)
            {
                // Single and cycle start receive both the current channel and the whole selection,
                // plus the production flag, so their checkers can judge the selection as a group.
                case RightMenuType.StartSingle:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStartSingleOpening(sysConfig, client, currChl, listChl, bProduction, menuItem);
                    break;
                case RightMenuType.CycleStart:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuCycleStartOpening(sysConfig, client, currChl, listChl, bProduction, menuItem);
                    break;
                case RightMenuType.StopSingle:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStopSingleOpening(sysConfig, client, currChl, bProduction, menuItem);
                    break;
                // Start-all and barcode start are judged with the node as well as the current
                // channel, since they act beyond the single clicked channel.
                case RightMenuType.StartAll:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStartAllOpening(sysConfig, client, currChl, currNode, bProduction, menuItem);
                    break;
                case RightMenuType.BarcodeStart:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStartFloorOpening(sysConfig, client, currChl, currNode, bProduction, menuItem);
                    break;
                case RightMenuType.StopAll:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStopAllOpening(sysConfig, client, currChl, currNode, menuItem);
                    break;
                // Parallel and temperature-box items receive the selection and node but no current
                // channel.
                case RightMenuType.ParalStart:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuParalOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.FreeParalStart:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuFreeParalOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.SetTempBox:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.FreeTempBox:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode);
                    break;
                case RightMenuType.Continue:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;

                case RightMenuType.HisContinue:
                    menuItem.Enabled = OnMenuHisContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.HighMultContinue:
                    menuItem.Enabled = OnMenuHisContinueMultOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.NegativePressureContinue:
                    menuItem.Enabled = OnMenuNegativePressureContinueOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.Jump:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuJumpOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.JumpNext:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuJumpNextOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // Move is the only jump/step item that is also given the node.
                case RightMenuType.Move:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuMoveOpening(sysConfig, client, currChl, listChl,currNode, menuItem);
                    break;
                case RightMenuType.ResetStep:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuResetStepOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResetBarcode:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuResetBarcodeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StepCopy:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuStepCopyOpening(sysConfig, client, listChl, currNode, menuItem);
                    break;
                case RightMenuType.Lock:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.Unlock:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuUnLockOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.Light:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.UnLight:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuUnLightOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.ResetAlarm:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuResetAlarmOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.SetMap:
                    menuItem.Enabled = ChlViewRightMenu.OnMenuSetMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.ChlInfo:
                    menuItem.Enabled = OnMenuChlInfoOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearFlag:
                    menuItem.Enabled = OnMenuClearFlagOpening(sysConfig, client, currChl, menuItem);
                    break;
                case RightMenuType.DataSaveAsNda:
                    menuItem.Enabled = OnMenuDataSaveAsNdaOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DataSaveAsExcel:
                    menuItem.Enabled = OnMenuDataSaveAsExcelOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DataSaveAsNdaPause:
                    // The Pause export variants, here and for DataSaveAsExcelPause below, pass the
                    // node's full ListChl instead of the selected channels, so their enabled state
                    // depends on every channel under the node.
                    menuItem.Enabled = OnMenuDataSaveAsNdaPauseOpening(sysConfig, client, currNode.ListChl, menuItem);
                    break;
                case RightMenuType.AutoBackup:
                    menuItem.Enabled = OnMenuAutoBackupOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DataSaveAsExcelPause:
                    menuItem.Enabled = OnMenuDataSaveAsExcelPauseOpening(sysConfig, client, currNode.ListChl, menuItem);
                    break;
                // Many report types below share OnMenuDataSaveAsReportOpening, so they enable and
                // disable together for the same selection; a report type that needs a different
                // rule has to be given its own checker here.
                case RightMenuType.DataSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.PrSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.HPPCSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ExSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ExceedSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.EISSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.EISSaveAsReportM2:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CCEISSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DataSaveAsReportEx:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.BrasatorMacroTestSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.Export:
                    menuItem.Enabled = OnMenuExportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.DCIRSaveAsReport:
                    menuItem.Enabled = OnMenuDCIRReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.BCOSaveAsReport:
                    menuItem.Enabled = OnMenuBCOReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CurveCompare:
                    menuItem.Enabled = OnMenuCurveCompareOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.Rss:
                    menuItem.Enabled = OnMenuRssOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.AgingSaveAsReport:
                    menuItem.Enabled = OnMenuDataSaveAsReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.UnitSet:
                    menuItem.Enabled = OnMenuUnitSetOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ViewLog:
                    menuItem.Enabled = OnMenuViewLogOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ViewData:
                    menuItem.Enabled = OnMenuViewDataOpening(sysConfig, client, listChl, menuItem);
                    break;
                // Time, voltage, record, park and humidity reserve-pause items share one checker,
                // and their clear counterparts share another, so every variant follows the same
                // rule as its siblings.
                case RightMenuType.ResvPause_Time:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearResvPause_Time:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResvPause_Vol:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResvPause_Rec:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearResvPause_Vol:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearResvPause_Rec:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResvPause_Park:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ResvPause_Hum:
                    menuItem.Enabled = OnMenuReservePauseOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearResvPause_Park:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.ClearResvPause_Hum:
                    menuItem.Enabled = OnMenuReservePauseClearOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.EnablePausePreTime:
                    menuItem.Enabled = OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CancelPausePreTime:
                    menuItem.Enabled = OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.StartMES:
                    menuItem.Enabled = OnMenuStartMESOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.ModelBStart:
                    menuItem.Enabled = OnMenuMBStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;
                case RightMenuType.SendBmsDataFrame:
                    menuItem.Enabled = OnMenuSendBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.SendDbcGeneral:
                    menuItem.Enabled = OnMenuSendDbcGeneralOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.AllSendBin:
                    menuItem.Enabled = OnMenuAllSendBinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopBmsDataFrame:
                    menuItem.Enabled = OnMenuStopBmsDataFrameOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopSendDbc:
                    menuItem.Enabled = OnMenuStopSendDbcOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.SaveAsGF:
                    menuItem.Enabled = OnMenuGFReportOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.CyclePauseReport:
                    // Takes neither channels nor node, so its state depends only on the
                    // configuration and the client.
                    menuItem.Enabled = OnMenuCyclePauseReportOpening(sysConfig, client,  menuItem);
                    break;
                case RightMenuType.CommonSet:
                    menuItem.Enabled = OnMenuCommonSet(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.SendRs485Bin:
                    menuItem.Enabled = OnMenuSendRs485BinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.StopSendRs485:
                    menuItem.Enabled = OnMenuStopSendRs485Opening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.AllStopBms:
                    menuItem.Enabled = OnMenuAllStopBmsOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;

                case RightMenuType.BinDataHistory:
                    menuItem.Enabled = OnMenuBinDataHistoryOpening(sysConfig, client, listChl, menuItem);
                    break;
                case RightMenuType.BarcodePrtCount:
                    menuItem.Enabled = OnMenuBarcodeAndPrtCountOpening(sysConfig, client, listChl, menuItem);
                    break;
                // The map items are judged against the node alone, not against any channel
                // selection.
                case RightMenuType.BusIndexMap:
                    menuItem.Enabled = OnMenuBusIndexMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.WaterMap:
                    menuItem.Enabled = OnMenuWaterMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.PressureMap:
                    menuItem.Enabled = OnMenuPressureMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.HeightGuageMap:
                    menuItem.Enabled = OnMenuHeightGuageMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.TempModeMap:
                    menuItem.Enabled = OnMenuTempModeMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                case RightMenuType.WaterOpen:
                    // Water open and close are the only map-related items that also receive the
                    // current channel and selection.
                    menuItem.Enabled = OnMenuWaterOpenOpening(sysConfig, client, currNode, currChl, listChl, menuItem);
                    break;
                case RightMenuType.WaterClose:
                    menuItem.Enabled = OnMenuWaterCloseOpening(sysConfig, client, currNode, currChl, listChl, menuItem);
                    break;
                case RightMenuType.ModelBKeyStart:
                    menuItem.Enabled = OnMenuMBManualStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;
                case RightMenuType.ModelBStartSelectStep:
                    menuItem.Enabled = OnMenuMBManualChooseStepStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;
                case RightMenuType.ModelBBarcodeStart:
                    menuItem.Enabled = OnMenuMBBarcodeStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;

                case RightMenuType.OneKeyParalStart:
                    menuItem.Enabled = OnMenuOneKeyParalOpening(sysConfig, client, menuItem, currNode);
                    break;
                case RightMenuType.OneKeyFreeParalStart:
                    menuItem.Enabled = OnMenuOneKeyFreeParalOpening(sysConfig, client, menuItem, currNode);
                    break;
                case RightMenuType.CanInAuxMap:

                    menuItem.Enabled = OnMenuAuxCANBusIndexMapOpening(sysConfig, client, currNode, menuItem);
                    break;
                // Reuses the ModelBStart checker, so barcode-parallel start is enabled under
                // exactly the same conditions as ModelBStart.
                case RightMenuType.ModelBBarcodeParal:

                    menuItem.Enabled = OnMenuMBStartOpening(sysConfig, client, currChl, listChl, currNode, menuItem);
                    break;

                case RightMenuType.SendSmbusBin:
                    menuItem.Enabled = OnMenuSendSmbusBinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                // Uses the same checker as SendSmbusBin, so the stop item is enabled exactly when
                // the send item is.
                case RightMenuType.StopSendSmbusBin:
                    menuItem.Enabled = OnMenuSendSmbusBinOpening(sysConfig, client, currChl, listChl, menuItem);
                    break;
                case RightMenuType.QuabeDorNetStepStart:
                    menuItem.Enabled = OnMenuQuabeDorNetStepStartOpening(sysConfig, client, currChl,listChl,currNode, menuItem,bProduction);
                    break;
            }
            #endregion
            // Runs after the switch so it overrides whatever the start checkers returned; placed
            // before the switch, their result would re-enable the item. CycleStart, ParalStart and
            // the ModelB start variants are not in this list and keep their checker's result.
            if (bProduction) // 生产框架默认不允许启动
            {
                if (menuItem.T == RightMenuType.StartSingle ||
                    menuItem.T == RightMenuType.StartAll ||
                    menuItem.T == RightMenuType.BarcodeStart)
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = "生产状态不允许启动";
                }
            }
        }

        /// <summary>
        /// 工步界面语言权限
        /// </summary>
        /// <param name="client">服务端连接</param>
        /// <param name="currChl">通道</param>
        /// <param name="languange">权限类型</param>
        public static bool IsLanguageValid(IClient client, Channel currChl, SysConfigParam.Language_Tpye languange)
        {
            // Returns false in only one case: the device is found, the channel's group has an
            // entry in XwjLanguage, and that entry is None. Every missing piece of information (no
            // client, no channel, offline channel, unknown device or group) is treated as
            // permitted, and Is9S device types pass before anything else is examined.
            if (currChl != null && DevType.Is9S(currChl.DevType))
            {
                return true;
            }

            // MCU无语言权限
            if (client == null || currChl == null)
            {
                return true;
            }

            if (!currChl.IsOnline)
            {
                return true;
            }

            // A requested language of None or File is accepted without consulting the device, so
            // only other languages reach the device lookup.
            if (languange == SysConfigParam.Language_Tpye.None || languange == SysConfigParam.Language_Tpye.File)
            {
                return true;
            }

            Device dev = client.LookForDev(currChl.DevType, currChl.DevID);
            if (dev == null)
            {
                return true;
            }

            // Channels are grouped in blocks of eight by integer division of RealChlID: IDs 0 to 7
            // map to key 0 and 8 to 15 map to key 1, so RealChlID 13 looks up key 1.
            int type = currChl.RealChlID / 8;
            if (!dev.XwjLanguage.ContainsKey(type))
            {
                return true;
            }

            // Only an explicit None stored for the group denies; any other stored value allows,
            // whichever language was requested, since the two are never compared.
            if (dev.XwjLanguage[type] == SysConfigParam.Language_Tpye.None)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 服务器启用
        /// </summary>
        private static bool IsSvrEnable(IClient iClient, ToolStripMenuItem menuItem)
        {
            // Client9模式，启用服务器
            if (iClient is Client9)
            {
                return true;
            }

            // A null client, and any client that is neither Client9 nor Client, both become null
            // through the as-cast and are reported as offline.
            Client client = iClient as Client;
            if (client == null)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.svrOffline;

                return false;
            }

            // Server health checks run in a fixed order and stop at the first failure, so the
            // tooltip names only that one problem. Disk status tolerates 0 and 1 (1 passes, 2
            // fails), while memory, thread and MySQL statuses fail at any value above 0.
            if (client.SvrDisStatus >= 2)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.svrDiskWarn;

                return false;
            }

            if (client.SvrMemoryStatus > 0)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.svrMemoryWarn;

                return false;
            }

            if (client.SvrThreadStatus > 0)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.svrThreadWarn;

                return false;
            }

            if (client.SvrMysqlStatus > 0)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.svrMysqlWarn;

                return false;
            }

            // Success leaves ToolTipText untouched; OnMenuStartMESOpening clears it itself once
            // all its checks pass.
            return true;
        }

        /// <summary>
        /// Checks the channel in the order null, online, auxiliary online (only when bCheckAux is
        /// true), calibrating, locked, writing the first failing reason into the tooltip when
        /// menuItem is given. The null test comes first so the property reads after it cannot throw
        /// on a missing channel.
        /// </summary>
        private static bool IsChlEnable(Channel currChl, ToolStripMenuItem menuItem, bool bCheckAux, bool bCheckLock = true)
        {
            if (currChl == null)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.selectChlNull;
                }

                return false;
            }

            if (!currChl.IsOnline)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.chlOffline;
                }

                return false;
            }

            if (bCheckAux && !currChl.IsAuxOnline)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.auxChlOffline;
                }

                return false;
            }

            if (currChl.IsCaling)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.caliing;
                }

                return false;
            }

            if (currChl.Locked)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.chlLocked;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Verifies that every parallel child of chl has the same charge current range and an
        /// identical ListStepRange sequence. Unlike the menu checkers it reports a mismatch with a
        /// modal MessageBox rather than a tooltip, and it stops at the first mismatch; a channel
        /// with no parallel children passes.
        /// </summary>
        private static bool CheckParalRange(Channel chl)
        {
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel childChl in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != childChl.ChgCurrRange)
                    {
                        System.Windows.Forms.MessageBox.Show(Resource.paralErr1);
                        return false;
                    }

                    // Comparing counts first keeps the index loop below from reading past the end
                    // of the child's list.
                    if (chl.ListStepRange.Count != childChl.ListStepRange.Count)
                    {
                        System.Windows.Forms.MessageBox.Show(Resource.paralErr2);
                        return false;
                    }

                    // Positions are compared pairwise, so the same ranges in a different order
                    // count as a mismatch: a list [A, B] against [B, A] already fails at index 0.
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != childChl.ListStepRange[i])
                        {
                            System.Windows.Forms.MessageBox.Show(Resource.paralErr2);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether MES start is allowed: PartProcess start mode, a non-Client9 connection,
        /// start permission, every selected channel unlocked and language-permitted, an enabled
        /// current channel with auxiliaries online, a startable work type, matching auxiliary
        /// counts and current ranges across the selection, and a healthy server. It returns false
        /// at the first failure; menuItem may be null, in which case the method acts as a pure
        /// check without touching any tooltip.
        /// </summary>
        internal static bool OnMenuStartMESOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Checked before anything else, so outside PartProcess mode the tooltip explains the
            // mode whatever state the channels are in.
            if (sysConfig.sysSet.StartModee != StartMode.PartProcess)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.NotPartProject;

                return false;
            }

            if (client is Client9)  // 服务器出来的都是99
            {
                if (menuItem != null)
                    menuItem.ToolTipText = Resource.disableSvrFunc;

                return false;
            }

            // Permission is tested against the StartSingle right; this method sets no tooltip of
            // its own when Allow refuses.
            if (!Allow(client, UserManager.type.StartSingle, currChl,menuItem))
            {
                return false;
            }

            // Every selected channel is checked for lock and language permission, not just the
            // current one, so a single locked channel anywhere in the selection disables the item.
            foreach (Channel chl in listChl)
            {
                if (chl.Locked)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.chlLocked;

                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noLanguagePopedom;

                    return false;
                }
            }

            // IsChlEnable runs before currChl.WorkTypee is read and returns false for a null
            // currChl, so the work-type check never sees a null channel; auxiliary online status
            // is required here because bCheckAux is true.
            if (!IsChlEnable(currChl, menuItem, true))
            {
                return false;
            }




            if (!WorkType.AllowStart(currChl.WorkTypee))
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = Resource.workTypeCanNotStart;
                }

                return false;
            }
            // Comparing each channel with its predecessor carries equality across the whole list:
            // with three channels, channel 0 is compared with 1 and 1 with 2, so all three must
            // match. A selection of one or no channels skips the loop.
            if (listChl.Count > 1)
            {
                for (int i = 1; i < listChl.Count; i++)
                {
                    if (listChl[i].ListAuxChl.Count != listChl[i - 1].ListAuxChl.Count)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.auxCountDiff;
                        }

                        return false;
                    }

                    if (listChl[i].ChgCurrRange != listChl[i - 1].ChgCurrRange)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.rangeDiff;
                        }

                        return false;
                    }
                }
            }



            // The server is checked last, so channel-level reasons take precedence in the tooltip
            // when both kinds of problem exist.
            if (!IsSvrEnable(client, menuItem))
            {
                return false;
            }

            // Clearing matters because the same menu item object would otherwise keep the reason
            // left by an earlier failed opening while now being enabled.
            if (menuItem != null)
            {
                menuItem.ToolTipText = string.Empty;
            }

            return true;
        }
    }
}
