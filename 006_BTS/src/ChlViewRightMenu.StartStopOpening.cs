/*
 * Decides whether each start and stop entry of the channel view's right-click menu should be
 * enabled, with one static check method per entry. Each check runs its own subset and order of
 * gates, drawn from the production flag, client type, start mode, selected node, permission
 * through Allow, channel state through IsChlEnable, work-type rules in WorkType, language and
 * server state. The first gate that fails decides the false result and, when a menu item is given,
 * usually the tooltip reason; passing every gate clears the tooltip and returns true. In the menu
 * checks, an exception becomes the tooltip text and an error-log entry, and the entry stays
 * disabled. OnMenuStartCheckIsUerMesBind works differently: it queries the MySQL server for
 * existing bindings and shows an error box when it finds any.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using BTS;
using Common;
using Common.Resource;
using Network;

namespace BTS
{
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// 单通道启动菜单是否打开
        /// </summary>
        internal static bool OnMenuStartSingleOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
    List<Channel> listChl, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            // Each failing gate returns at once, so the order below decides which reason the user
            // sees when several apply. The menuItem may be null, in which case only the boolean
            // result is produced and no tooltip is touched.
            try
            {
               
                // In production mode single start is refused outright, and no tooltip text is
                // written on this path, so the item keeps whatever text it already had.
                if (bProduction)
                {
                    return false;
                }

                // Allow receives the menu item too; when it fails nothing is written here, so the
                // text shown is whatever Allow left on the item.
                bool bEnable = Allow(client, UserManager.type.StartSingle, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }

                // The start checks pass true for both IsChlEnable flags, while the stop checks in
                // this class pass false for both.
                bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bChlEnable)
                {
                    return false;
                }
                // With AllowStartWhenFree off, a channel busy with debug, file operations,
                // bootloader or system-root upgrade, calibration or file download is refused
                // before the general rule; with it on, only the WorkType.AllowStart rule below
                // applies.
                if (!sysConfig.sysSet.AllowStartWhenFree)
                {
                    // 测试对本通道各项操作。 
                    if (currChl.WorkTypee == WorkType.type.Debug
                        || currChl.WorkTypee == WorkType.type.FileOperatting
                        || currChl.WorkTypee == WorkType.type.UpgradeBootloader
                        || currChl.WorkTypee == WorkType.type.UpgradeSysRoot
                        || currChl.WorkTypee == WorkType.type.Calibrate
                        || currChl.WorkTypee == WorkType.type.DownLoadFile
                        )
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.workTypeCanNotStart;
                        }
                        return false;
                    }
                }

                // WorkType.AllowStart is applied whether or not the list above matched, and both
                // refusals share the workTypeCanNotStart tooltip.
                if (!WorkType.AllowStart(currChl.WorkTypee))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotStart;
                    }
                    return false;
                }

                // Channels selected together are compared each with the one before it, so passing
                // the loop means all of them share aux count, current range and device type. Lists
                // of zero or one channel skip this block.
                if (listChl.Count > 1)
                {
                    for (int i = 1; i < listChl.Count; i++)
                    {
                        // Example: aux counts 4, 4, 2 pass at i = 1 and fail at i = 2 with
                        // auxCountDiff. Aux count is tested first, then range, then device type,
                        // so when several differ the aux message wins.
                        if (listChl[i].ListAuxChl.Count != listChl[i - 1].ListAuxChl.Count)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Resource.auxCountDiff;
                            }
                            return false;
                        }
                        // Ranges are compared after mapping through Unit.GetCurrRange, so two
                        // different ChgParalRange values that map to the same range count as
                        // equal.
                        if (Unit.GetCurrRange(listChl[i].ChgParalRange) != Unit.GetCurrRange(listChl[i - 1].ChgParalRange))
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Resource.rangeDiff;
                            }
                            return false;
                        }
                        if (listChl[i].DevType != listChl[i - 1].DevType)
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Resource.devTypeNoSame;
                            }
                            return false;
                        }
                    }
                }
                // Unlike the pairwise block, this runs for a one-channel list too; any channel
                // whose ChgCurrRange counts as zero under Common.BTS.IsZero blocks the start. An
                // empty list passes.
                foreach (Channel chl in listChl)
                {
                    if (Common.BTS.IsZero(chl.ChgCurrRange))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.RangeIsZero;
                        }
                        return false;
                    }
                }

                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    // IsLanguageValid weighs the client, the channel and the configured language
                    // together; a refusal is reported as noLanguagePopedom.
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // The server check comes last, after all local channel and language checks, and
                // writes no tooltip of its own here.
                if (!IsSvrEnable(client, menuItem))
                {
                    return false;
                }
                // Reaching here means every gate passed, so any reason left on the item by an
                // earlier evaluation is cleared.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                // An exception from any gate disables the entry and puts the exception message in
                // the tooltip.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                // The full exception text, stack trace included, goes to the error log while the
                // user sees only the message.
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 循环启动菜单是否打开
        /// </summary>
        internal static bool OnMenuCycleStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
    List<Channel> listChl, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            // Cycle start is the strictest start entry: it needs a Client that supports cycle
            // start, an idle channel and at most one selected channel.
            try
            {

                if (bProduction)
                {
                    return false;
                }
                // Client9 is rejected first; the next check then rejects any client that is not a
                // Client at all, both with disableSvrFunc.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // After this check the cast below cannot yield null, so AllowCycleStart is read
                // from a real Client instance.
                if (!(client is Client))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // A Client without cycle-start support is told to upgrade the server rather than
                // that the function is disabled.
                if (!(client as Client).AllowCycleStart)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }
                bool bEnable = Allow(client, UserManager.type.CycleStart, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }

                bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bChlEnable)
                {
                    return false;
                }

                // 测试对本通道各项操作。 
                if (currChl.WorkTypee != WorkType.type.Empty)
                {
                    // Only a channel whose work type is Empty may cycle start; this is narrower
                    // than the WorkType.AllowStart rule the other start entries use, and
                    // AllowStartWhenFree is not consulted.
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotStart;
                    }
                    return false;
                }

                // A cycle start accepts at most one channel, so any multi-selection is refused
                // with chlTooMuch; an empty list passes this check.
                if (listChl.Count > 1)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.chlTooMuch;
                    }
                    return false;
                }

                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // As in the single start, the server check is the last gate.
                if (!IsSvrEnable(client, menuItem))
                {
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                // As in the other checks, an exception turns into a disabled entry with its
                // message as the reason.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Only in QuavilorBCPF mode, reports whether any of listChl already has a binding for this
        /// device. On true it has already shown an error box listing those channels. False also
        /// covers other modes and a missing bind table.
        /// </summary>
        internal static bool OnMenuStartCheckIsUerMesBind(SysConfigParam sysConfig, string strSvrIP, Channel currChl, List<Channel> listChl)
        {
            // Returning here means modes other than QuavilorBCPF never send a query to the server
            // at strSvrIP.
            if (sysConfig.sysSet.StartModee != SystemSet.StartMode.QuavilorBCPF)
            {
                return false;
            }

            // This method has no try/catch, so a failing query or parse surfaces to the caller.
            string strSql = string.Empty;
            // SHOW TABLES LIKE returns one row when the bind table exists and none otherwise, so
            // an empty view means there is no table to query.
            strSql = "show tables like 'QuavilorMesBindinfo'";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql,false);
            if (dv.Count == 0)
            {
                return false;
            }

            // One query fetches every bind row of the current channel's device; the dev_uid key is
            // built by ValueValidate.MakeDevUid from the device type narrowed to a byte and the
            // device ID as an int.
            strSql = string.Format("SELECT * FROM quavilormesbindinfo WHERE dev_uid='{0}'",
                ValueValidate.MakeDevUid((byte)currChl.DevType, (int)currChl.DevID));
            dv = MySqlHelper.Execute(strSvrIP, strSql, false);

            string strBindJsValue = string.Empty;
            DataView dvv = null;
            // Each channel of listChl is matched in memory within that one device's rows by unit
            // and channel ID, so all of them are looked up under currChl's device.
            foreach (Channel chl in listChl)
            {
                // A fresh DataView over the same table for each channel keeps the row filters
                // independent and leaves dv itself unfiltered.
                dvv = new DataView();
                dvv.Table = dv.Table;
                dvv.RowFilter = string.Format("unit_id={0} and chl_id={1}",
                    chl.UnitID, chl.ChlID);
                if(dvv.Count > 0)
                {
                    // Only the first matching row is read, and a channel counts as bound only when
                    // its test_id is above zero; a row with test_id 0 does not block.
                    if(Sql.ParseUInt32(dvv,0,"test_id") > 0)
                    {
                        // Channel numbers are listed one-based with a trailing comma: bound
                        // channels with Index 0 and 4 give "1,5,".
                        strBindJsValue += (chl.Index + 1).ToString() + ",";
                    }
                }
            }

            // The message box is modal, so the caller resumes only after the user closes it; true
            // then tells the caller that at least one channel is already bound.
            if (!string.IsNullOrWhiteSpace(strBindJsValue) )
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format(Common.Resource.Resource1.MesBindAlready, strBindJsValue),
                    Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 单通道停止菜单是否打开
        /// </summary>
        internal static bool OnMenuStopSingleOpening(SysConfigParam sysConfig, IClient client,
            Channel currChl,
            bool bProduction = false, ToolStripMenuItem menuItem = null)
        {
            // Decides whether the single-channel stop entry is enabled. Unlike the start entries,
            // bProduction defaults to false and only matters in QuavilorBCP mode.
            try
            {
                // Stop is checked against the StopSingle permission; as with the start checks, a
                // failed Allow writes no tooltip here.
                bool bEnable = Allow(client, UserManager.type.StopSingle, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }
                // Both IsChlEnable flags are false here, unlike the start entries, which pass true
                // for both.
                bool bChlEnable = IsChlEnable(currChl, menuItem, false, false);
                if (!bChlEnable)
                {
                    return false;
                }
                // The stop rule depends on the work type, the device type and the
                // AllowStopWhenPause setting together, so the same channel state can be stoppable
                // under one configuration and not another.
                if (!WorkType.AllowStop(currChl.WorkTypee, currChl.DevType,
                    sysConfig.sysSet.AllowStopWhenPause))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotStop;
                    }
                    return false;
                }
                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }

                // QuavilorBCP is a separate mode from QuavilorBCPF above. Only this mode, combined
                // with production, forbids the stop.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.QuavilorBCP && bProduction)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.ProductNotStop;
                    }
                    return false;
                }
                // Passing every gate clears any reason left on the item by an earlier evaluation.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                // An exception from any gate disables the stop entry, shows its message and logs
                // the full text.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 整机启动菜单是否打开
        /// </summary>
        internal static bool OnMenuStartAllOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
            NodeEx currNode, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Whole-device start is refused in production mode, and no tooltip is written on
                // this path.
                if (bProduction)
                {
                    return false;
                }

                // Client9 is refused before the node check, so with that client the user sees
                // disableSvrFunc even when no device is selected.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // The selection in the device list must be a device node; a null node or any other
                // node type gives selectDevInDevList.
                if (currNode == null ||
                    currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.selectDevInDevList;
                    }
                    return false;
                }

                // Permission, channel state, work type and language are all judged on currChl; no
                // other channel of the node is inspected here.
                bool bEnable = Allow(client, UserManager.type.StartWhole, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }
                bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bChlEnable)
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
                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }

                // Like the single start, the whole-device start ends with the server check.
                if (!IsSvrEnable(client, menuItem))
                {
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 上模具工步启动菜单是否打开
        /// </summary>
        internal static bool OnMenuMBStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
         List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // The client check comes before the mode check here, whereas the manual,
                // step-choice, barcode and network step entries check the mode first.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // Only four start modes may use this entry; any other mode gets NotPartProject.
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.MBPackBat
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Clam
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.QuabeDor_PackBat)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.NotPartProject;
                    }
                    return false;
                }

                // The fixture check covers every mode the first gate lets through.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.MBPackBat
                    || sysConfig.sysSet.StartModee == SystemSet.StartMode.LorviNo_Clam
                    || sysConfig.sysSet.StartModee == SystemSet.StartMode.QuabeDor_PackBat
                    || sysConfig.sysSet.StartModee == SystemSet.StartMode.LorviNo_Package)
                {
                    // When no LookForFixStatus callback is set, the fixture check is skipped, and
                    // a channel for which it returns null is skipped too. Example: for three
                    // channels with statuses CollectCompleted, null and anything else, the entry
                    // is disabled at the third with StatusNotCompleted.
                    if (LookForFixStatus != null)
                    {
                        foreach (Channel chl in listChl)
                        {
                            FixtureStatus fix = LookForFixStatus(chl);
                            if (fix != null)
                            {
                                if (fix.Progres != FixtureStatus.Progress.CollectCompleted)
                                {
                                    if (menuItem != null)
                                    {
                                        menuItem.ToolTipText = Resource.StatusNotCompleted;
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }

                // The auto line gates the entry only when an autoLine object exists; then it must
                // be started, and the tooltip joins autoNostart and AutoLineStopSignTip with a
                // space.
                if (autoLine != null && !autoLine.IsStartUpLine)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                    }
                    return false;
                }

                // Channel state, work type and language are checked on currChl only, after the
                // fixture and line checks over the whole list.
                bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bChlEnable)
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
                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 上模具手动挑选工步菜单是否打开
        /// </summary>
        internal static bool OnMenuMBManualStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
        List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Decides whether the manual fixture start entry is enabled. It accepts only
                // MBPackBat and LorviNo_Package_Merry, and both also get the fixture check below.
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.MBPackBat
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package_Merry)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.NotPartProject;
                    }
                    return false;
                }
                // Client9 is checked after the mode here, so outside the two modes the user sees
                // NotPartProject even for that client.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }
                // As with the whole-device start, the selected node must be a device node.
                if (currNode == null ||
                    currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.selectDevInDevList;
                    }
                    return false;
                }

                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.MBPackBat
                    || sysConfig.sysSet.StartModee == SystemSet.StartMode.LorviNo_Package_Merry)
                {
                    // The fixture check treats a missing callback or a null status as passing;
                    // only a known status that is not CollectCompleted blocks.
                    if (LookForFixStatus != null)
                    {
                        foreach (Channel chl in listChl)
                        {
                            FixtureStatus fix = LookForFixStatus(chl);
                            if (fix != null)
                            {
                                if (fix.Progres != FixtureStatus.Progress.CollectCompleted)
                                {
                                    if (menuItem != null)
                                    {
                                        menuItem.ToolTipText = Resource.StatusNotCompleted;
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }

                // A started auto line is required only when an autoLine object exists.
                if (autoLine != null && !autoLine.IsStartUpLine)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                    }
                    return false;
                }

                // The channel, work-type and language gates apply to currChl alone, not to every
                // channel in listChl.
                bool bEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bEnable)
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

                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                // Any exception disables the manual entry, shows its message and logs the full
                // text.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Decides whether the manual step-choice start entry is enabled. It accepts only
        /// QuabeDor_Addr and LorviNo_Package, and has no fixture check.
        /// </summary>
        internal static bool OnMenuMBManualChooseStepStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
        List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.QuabeDor_Addr
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.NotPartProject;
                    }
                    return false;
                }
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // If Allow fails, whatever it wrote on the item is replaced by noPopedom, so this
                // entry shows the general permission message.
                if(! Allow(client,UserManager.type.MBManualStartUpWnd, currChl,menuItem))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }

                // Same auto-line gate as the other fixture entries: it applies only when autoLine
                // is set and the line has not been started.
                if (autoLine != null && !autoLine.IsStartUpLine)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                    }
                    return false;
                }

                // Only currChl is checked; listChl and currNode take no part in this decision.
                bool bEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bEnable)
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

                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Decides whether the barcode start entry is enabled for four modes.
        /// LorviNo_Package_Merry_BarcodePre judges the fixture and every channel of the selected
        /// node, while the other three modes judge only currChl.
        /// </summary>
        internal static bool OnMenuMBBarcodeStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
          List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Any mode outside these four gets NotPartProject before the client is examined.
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.QuabeDor_Addr
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package_Merry
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package_Merry_BarcodePre
                    && sysConfig.sysSet.StartModee != SystemSet.StartMode.LorviNo_Package_Merry_Barcode)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.NotPartProject;
                    }
                    return false;
                }
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // In BarcodePre mode the decision rests on the selected node, not on currChl: its
                // fixture must be known to the auto line and have finished collecting, and every
                // channel under it must be startable.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.LorviNo_Package_Merry_BarcodePre)
                {
                    int fixid = currNode.FixtureID;
                    // FirstOrDefault takes the first status with a matching FixtureID; no match
                    // leaves null, and the entry then shows InvalidFixNum.
                    FixtureStatus fixStatus = autoLine.ListFixStatus.Where(fix => fix.FixtureID == fixid).FirstOrDefault();
                    if(fixStatus == null)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.InvalidFixNum;
                        }
                        return false;
                    }

                    // A found fixture must be at CollectCompleted; otherwise the tooltip joins
                    // FixStatus and forbitStartt with a space.
                    if (fixStatus.Progres != FixtureStatus.Progress.CollectCompleted)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.FixStatus + " " + Resource.forbitStartt;
                        }
                        return false;
                    }

                    // A null or empty channel list on the node gives noChl, which also means
                    // First() below always has a channel to return.
                    List<Channel> currChlList = currNode.ListChl;
                    if (currChlList == null || currChlList.Count == 0)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.noChl;
                        }
                        return false;
                    }


                    // Permission is checked once, with the node's first channel standing in for
                    // all of them; on failure the tooltip is set to noPopedom.
                    Channel firstChl = currChlList.First();
                    bool bEnable = Allow(client, UserManager.type.MBBarcodeStart,
                        firstChl, menuItem);
                    if (!bEnable)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.noPopedom;
                        }
                        return false;
                    }

                    if (autoLine != null && !autoLine.IsStartUpLine)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                        }
                        return false;
                    }

                    // Every channel of the node must pass the enable, work-type and language
                    // checks; the first one that fails stops the loop, and its reason is shown.
                    foreach (Channel chl in currChlList)
                    {
                        bool bChlEnable = IsChlEnable(chl, menuItem, true, true);
                        if (!bChlEnable)
                        {
                            return false;
                        }
                        if (!WorkType.AllowStart(chl.WorkTypee))
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Resource.workTypeCanNotStart;
                            }
                            return false;
                        }

                        // 检查是否支持语言。
                        if (!IsLanguageValid(client, chl, sysConfig.Language))
                        {
                            if (menuItem != null)
                            {
                                menuItem.ToolTipText = Resource.noLanguagePopedom;
                            }
                            return false;
                        }

                    }
                    // All node channels passed, so the BarcodePre branch returns here and never
                    // reaches the currChl checks below.
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }

                {              
                    // The other three modes reach this block and judge only currChl, starting with
                    // the MBBarcodeStart permission, which reports noPopedom on failure.
                    bool bEnable = Allow(client, UserManager.type.MBBarcodeStart,
                        currChl, menuItem);
                    if (!bEnable)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.noPopedom;
                        }
                        return false;
                    }
                    // The null-conditional test lets a null currChl pass this step; only a
                    // calibrating channel is refused here, with caliing.
                    if (currChl?.IsCaling == true)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.caliing;
                        }
                        return false;
                    }
                    // The auto-line gate sits after the permission and calibration checks in this
                    // branch.
                    if (autoLine != null && !autoLine.IsStartUpLine)
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                        }
                        return false;
                    }

                    bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                    if (!bChlEnable)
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

                    // 检查是否支持语言。
                    if (!IsLanguageValid(client, currChl, sysConfig.Language))
                    {
                        if (menuItem != null)
                        {
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        }
                        return false;
                    }
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = string.Empty;
                    }
                    return true;
                }
            }
            catch (Exception err)
            {
                // An exception in either branch ends up here and disables the entry with its
                // message as the reason.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 电池网络工厂启动工步菜单是否打开
        /// </summary>
        internal static bool OnMenuQuabeDorNetStepStartOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
    List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null,bool bProduction = false)
        {
            try
            {
                // Only QuabeDor_PackBat_NET may use this entry.
                if (sysConfig.sysSet.StartModee != SystemSet.StartMode.QuabeDor_PackBat_NET)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.NotPartProject;
                    }
                    return false;
                }
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // This entry reverses the plain start entries: it needs bProduction to be true.
                // With the default of false it is always disabled, and the refusal text here is a
                // fixed literal rather than a resource string.
                if (!bProduction)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = "调试状态不允许启动";
                    }
                    return false;
                }



                // A failed NetStepStart permission shows noPopedom, replacing whatever Allow
                // wrote.
                if (!Allow(client, UserManager.type.NetStepStart, currChl, menuItem))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noPopedom;
                    }
                    return false;
                }

                // Since the mode is already fixed, the fixture check runs whenever
                // LookForFixStatus is set, over every channel in listChl; missing statuses pass.
                if (LookForFixStatus != null)
                {
                    foreach (Channel chl in listChl)
                    {
                        FixtureStatus fix = LookForFixStatus(chl);
                        if (fix != null)
                        {
                            if (fix.Progres != FixtureStatus.Progress.CollectCompleted)
                            {
                                if (menuItem != null)
                                {
                                    menuItem.ToolTipText = Resource.StatusNotCompleted;
                                }
                                return false;
                            }
                        }
                    }
                }

                // The auto line must be started if one exists, as in the other fixture entries.
                if (autoLine != null && !autoLine.IsStartUpLine)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.autoNostart + " " + Resource.AutoLineStopSignTip;
                    }
                    return false;
                }

                // The remaining gates judge currChl alone; there is no server check on this entry.
                bool bEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bEnable)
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

                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 台阶式启动菜单是否打开
        /// </summary>
        internal static bool OnMenuStartFloorOpening(SysConfigParam sysConfig, IClient client, Channel currChl,
         NodeEx currNode, bool bProduction, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Stepped start is refused in production mode, and no tooltip is written on this
                // path.
                if (bProduction)
                {
                    return false;
                }

                // Client9 is refused before the node check, as in the whole-device start.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // The selection must be a device node; anything else gives selectDevInDevList.
                if (currNode == null ||
                    currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.selectDevInDevList;
                    }
                    return false;
                }

                // Apart from the StartFloor permission, this follows the same gates in the same
                // order as the whole-device start.
                bool bEnable = Allow(client, UserManager.type.StartFloor, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }
                bool bChlEnable = IsChlEnable(currChl, menuItem, true, true);
                if (!bChlEnable)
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
                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }

                // The server check is the final gate here too.
                if (!IsSvrEnable(client, menuItem))
                {
                    return false;
                }

                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }


        /// <summary>
        /// 整机停止菜单是否打开
        /// </summary>
        internal static bool OnMenuStopAllOpening(SysConfigParam sysConfig, IClient client, Channel currChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Whole-device stop takes no production flag, so it is evaluated the same way in
                // production and debug.
                if (client is Client9)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // Allow runs before the null check, so it receives currChl even when nothing is
                // selected.
                bool bEnable = Allow(client, UserManager.type.StopWhole, currChl, menuItem);
                if (!bEnable)
                {
                    return false;
                }
                // A null channel gives selectChlNull, and the gates below read currChl's members,
                // so this check must stay ahead of them.
                if (currChl == null)
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.selectChlNull;
                    }
                    return false;
                }
                // Instead of calling IsChlEnable, the aux-online and calibration states are tested
                // inline: an offline aux channel or a calibrating channel blocks the stop.
                if (!currChl.IsAuxOnline)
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
                // This is the same stop rule as the single stop, combining work type, device type
                // and AllowStopWhenPause.
                if (!WorkType.AllowStop(currChl.WorkTypee, currChl.DevType, sysConfig.sysSet.AllowStopWhenPause))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.workTypeCanNotStop;
                    }
                    return false;
                }
                // 检查是否支持语言。
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                    {
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    }
                    return false;
                }
                // Passing every gate clears any earlier reason from the item.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = string.Empty;
                }
                return true;
            }
            catch (Exception err)
            {
                // An exception disables the whole-device stop entry, shows its message and logs
                // the full text.
                if (menuItem != null)
                {
                    menuItem.ToolTipText = err.Message;
                }
                LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
    }
}
