/*
 * Decides, for each right-click menu action on channels or devices, whether the action is enabled.
 * Each method returns a bool and, when a ToolStripMenuItem is passed, puts the refusal reason in
 * its tooltip or clears the tooltip when the action is allowed. The methods share one pattern.
 * Client-type gates come first (Client9, local-server-only). Then come the Allow permission check,
 * the selection size, the lock, online, auxiliary-online and calibration state, the WorkType rules
 * for the action, and the IsLanguageValid check. The first failing check decides the result. With
 * menuItem null, only the bool is produced, and any exception becomes false plus a log entry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using AutoLine;
using Common;

/// 选择通道后右键菜单的各项按钮的使能状态
/// 继续多工步，继续负压预充，跳步，
/// 通道调换，修正条码号，通道复制，置/解锁

namespace BTS
{
    // MySql.Data brings a namespace MySql into the global namespace; this file means the class Common.MySql
    using MySql = Common.MySql;

    public partial class ChlViewRightMenu
    {
        #region 事件==============================================================
        /// <summary>
        /// 继续多步
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuHisContinueMultOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl, 
                                            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The whole check runs inside try. An exception from any lookup (channel properties,
            // resources, WorkType tables) ends the check with false instead of escaping to the
            // menu-opening code. Checks run in order and stop at the first refusal, so later
            // checks are never evaluated once one fails.
            try
            {
                // Client9 connections cannot continue multiple steps at all. The item is refused
                // with disableSvrFunc before any permission or channel check runs.
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                // This is a plain string comparison with the loopback literal. A server reached
                // through a host name such as "localhost", or any other address text, counts as
                // remote and is refused with localModeOnly.
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.localModeOnly;
                    return false;
                }

                // Allow receives menuItem and is expected to write its own refusal text. This
                // method just returns false so that text is not overwritten.
                if (!Allow(client, UserManager.type.HisContinue, currChl, menuItem)) return false;

                if (listChl.Count < 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.select0Chl;
                    return false;
                }
                // Channel-level state checks for currChl are delegated to IsChlEnable, which also
                // receives menuItem and so supplies its own tooltip when it refuses.
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                // The cast compares enum positions. Any DevType.type value declared before
                // BTSV508_32_2 is refused with pleaseUpdateZwj, and every value from BTSV508_32_2
                // onward passes. Reordering or inserting enum members therefore changes which
                // devices are accepted.
                if ((int)currChl.DevType < (int)DevType.type.BTSV508_32_2)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                // The tooltip is cleared on success because the same menu item may still carry a
                // refusal text from an earlier opening.
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                // Only the short exception message goes to the tooltip. The log gets the full
                // ToString text, including the stack trace.
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 继续负压
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuNegativePressureContinueOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl, 
                                                        List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Negative-pressure continue checks every selected channel for locks and for the
            // first-charge-step rule. All the remaining checks look only at currChl.
            try
            {
                // Client9 connections are refused for this action before the permission check.
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                // Permission is checked against currChl only, even though the loop below inspects
                // the whole selection.
                if (!Allow(client, UserManager.type.NegativePressureContinue, currChl, menuItem)) return false;

                // A single locked channel anywhere in the selection disables the item with
                // chlLocked, even when currChl itself is unlocked.
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                    // The first-charge-step rule applies only when the start mode is autoline or
                    // autonolineQueue and the autoLine configuration enables negative-pressure
                    // continue. In any other mode this block is skipped for every channel.
                    if ((sysConfig.sysSet.StartModee == SystemSet.StartMode.autoline
                        || sysConfig.sysSet.StartModee == SystemSet.StartMode.autonolineQueue)
                        && autoLine.Config.bNegativePressureContinue)
                    {
                        // Within that mode, only channels whose work type is prePress or Press and
                        // whose current step is a charge step are examined. Other channels pass
                        // this rule.
                        if (chl.WorkTypee == WorkType.type.prePress || chl.WorkTypee == WorkType.type.Press)
                        {
                            if (StepType.IsCharge(chl.StepType))
                            {
                                // The channel's step list is read through MySql.GetStepInfo once
                                // per qualifying channel. Opening the menu over a large selection
                                // can therefore issue several database reads.
                                List<SqlStep> steps = MySql.GetStepInfo(chl);
                                foreach (SqlStep step in steps)
                                {
                                    // Only the first charge step in the returned list matters. If
                                    // the channel stands on another step, the loop breaks and the
                                    // channel passes. If it stands on that first charge step, the
                                    // item is refused. Example: steps 1 rest, 2 charge, 3
                                    // discharge, 4 charge. A channel at StepID 4 meets step 2
                                    // first, the IDs differ, so it breaks and is allowed. A
                                    // channel at StepID 2 matches and is refused with
                                    // FirstPrtNotContinue.
                                    if(StepType.IsCharge((StepType.type)step.StepType))
                                    {
                                        if(chl.StepID != step.StepID)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.FirstPrtNotContinue;
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // From here on only currChl is checked. IsChlEnable writes its own tooltip on
                // refusal.
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                // The work type must be one that WorkType.AllowContinue accepts. Otherwise
                // workTypeCanNotContinue is shown.
                if (!WorkType.AllowContinue(currChl.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotContinue;
                    return false;
                }
                // PrtCode is the key into the DevLog singleton's log dictionary. When no entry
                // exists for that code, this rule is skipped and does not block continuing.
                uint id = currChl.PrtCode;
                if (DevLog.GetInstance().DicLogs.ContainsKey(id))
                {
                    // When a log entry exists, its protection reason must be stepEnd. Any other
                    // reason refuses the item with NoNegativeProtection.
                    if (DevLog.GetInstance().DicLogs[id].PrtReasonn != DevLogItem.PrtReason.stepEnd)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.NoNegativeProtection;
                        return false;
                    }
                }

                // The fixture-state rule applies only when an autoLine object exists.
                // CheckFixesIsRunning is asked about the whole selection, not just currChl.
                if (!(autoLine == null))
                {
                    if (autoLine.CheckFixesIsRunning(listChl) == false)
                    {
                        // The refusal text is built by inserting the display text of the
                        // ContinueNegativeOrder fixture progress into the
                        // FixNotInStatusCannotContinue format string.
                        string msg = string.Format(Common.Resource.Resource1.FixNotInStatusCannotContinue, FixtureStatus.Text(FixtureStatus.Progress.ContinueNegativeOrder));
                        if (menuItem != null) menuItem.ToolTipText = msg;
                        return false;
                    }
                }
                // The language permission for currChl is the last gate before the item is enabled.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 跳步
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuJumpOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl, 
                                    List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Jump is not blocked for Client9, unlike JumpNext. The permission is checked
                // against currChl.
                if (!Allow(client, UserManager.type.Jump, currChl, menuItem)) return false;

                // Every selected channel must be unlocked, although the work-type rules below look
                // only at currChl.
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                }
                // IsChlEnable supplies its own tooltip when currChl's state rules it out.
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                // 9S device types use the AllowJump9 work-type table. All other devices use
                // AllowJump, and both tables share the same refusal text.
                if (DevType.Is9S(currChl.DevType))
                {
                    if (!WorkType.AllowJump9(currChl.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotJump;
                        return false;
                    }
                }
                else
                {
                    if (!WorkType.AllowJump(currChl.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotJump;
                        return false;
                    }
                }
                // The language permission for currChl is checked after the work-type rule, so a
                // channel in a non-jumpable state reports workTypeCanNotJump first.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 下一工步
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuJumpNextOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl,
                                    List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Next-step refuses Client9 outright. For other clients it reuses the Jump
                // permission type, so one user right governs both the jump and next-step items.
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (!Allow(client, UserManager.type.Jump, currChl, menuItem)) return false;
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                }
                // Same state checks as OnMenuJumpOpening, except that AllowJump is applied for
                // every device type, including 9S devices.
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                if (!WorkType.AllowJump(currChl.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotJump;
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 通道调换
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        /// <param name="currNode"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuMoveOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl, 
                                    List<Channel> listChl, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // An empty selection is refused with selectChlNull before the permission check,
                // which would otherwise index listChl[0].
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                // Permission is checked against the first selected channel, not currChl.
                if (!Allow(client, UserManager.type.Move, listChl[0], menuItem)) return false;
                // Lock and language checks run over the whole selection before the count check. A
                // three-channel selection containing a locked channel therefore reports chlLocked
                // rather than selectChlCountErr.
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // Moving needs exactly two channels: the pair whose work is exchanged.
                if (listChl.Count != 2)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
                // Both channels must be online and have their auxiliary channels online, each with
                // its own tooltip.
                if (!listChl[0].IsOnline || !listChl[1].IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    return false;
                }
                if (!listChl[0].IsAuxOnline || !listChl[1].IsAuxOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                    return false;
                }
                // The pair must share the device type and the DevID, so moves never cross devices.
                if (listChl[0].DevType != listChl[1].DevType)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.devTypeNoSame;
                    return false;
                }
                if (listChl[0].DevID != listChl[1].DevID)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.canNotMoveDiffDev;
                    return false;
                }
                // Both channels must use the same charge current range.
                if (listChl[0].ChgCurrRange != listChl[1].ChgCurrRange)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.rangeDiff;
                    return false;
                }
                // Neither channel may take part in a parallel group, whether as a main channel
                // with parallel members or as a member that points to a main channel.
                if ((listChl[0].ParallChls.Count > 0) || (listChl[0].ParallMainChl != null)
                    || (listChl[1].ParallChls.Count > 0) || (listChl[1].ParallMainChl != null))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableMoveParal;
                    return false;
                }
                // A move is refused while either channel is calibrating.
                if (listChl[0].IsCaling || listChl[1].IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.caliing;
                    return false;
                }
                // For Client the direction does not matter. The item is enabled if either channel
                // may be moved from while the other may be moved to, under AllowMoveFrom and
                // AllowMoveTo.
                if (client is Network.Client)
                {
                    if (WorkType.AllowMoveFrom(listChl[0].WorkTypee) && WorkType.AllowMoveTo(listChl[1].WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = string.Empty;
                        return true;
                    }
                    else if (WorkType.AllowMoveFrom(listChl[1].WorkTypee) && WorkType.AllowMoveTo(listChl[0].WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = string.Empty;
                        return true;
                    }
                    else
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotMove;
                        return false;
                    }
                }
                else if (client is Network.Client9)
                {
                    // For Client9 the direction is fixed: currChl is the source and the other
                    // selected channel is the target, checked with the 9s tables. If currChl is
                    // not in the list, Where keeps both entries and listChl[0] becomes the target.
                    // moveTo is null only when both entries are the currChl reference.
                    Channel move = currChl;
                    Channel moveTo = listChl.Where(ch => ch != currChl).FirstOrDefault();
                    if (moveTo == null)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                        return false;
                    }
                    if (WorkType.AllowMoveFrom9s(move.WorkTypee) && WorkType.AllowMoveTo9s(moveTo.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = string.Empty;
                        return true;
                    }
                    else
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotMove;
                        return false;
                    }
                }
                else
                {
                    // Any other client type is refused with workTypeCanNotMove.
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotMove;
                    return false;
                }
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 仅重置步
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuResetStepOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // The Client9 branch has its own reduced rule set. It needs a non-empty selection
                // with no locked channel, exactly one online channel, and a work type accepted by
                // AllowResetStep9s. No permission, language, auxiliary or calibration check is
                // made.
                if (client is Network.Client9)
                {
                    if (listChl.Count <= 0)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                        return false;
                    }
                    foreach (Channel chl in listChl)
                    {
                        if (chl.Locked)
                        {
                            if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                            return false;
                        }
                    }
                    if (listChl.Count != 1)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                        return false;
                    }
                    if (!listChl[0].IsOnline)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                        return false;
                    }
                    if (WorkType.AllowResetStep9s(listChl[0].WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = string.Empty;
                        return true;
                    }
                    else
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotReset;
                        return false;
                    }
                }

                // For other clients, lock and language are checked on every selected channel
                // before the permission and count checks.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                        return false;
                    }
                }
                // Permission is checked against listChl[0]. The list is known to be non-empty at
                // this point.
                if (!Allow(client, UserManager.type.ResetStep, listChl[0], menuItem)) return false;
                // Exactly one channel may be reset. The rest of the checks apply to that channel.
                if (listChl.Count != 1)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
                if (!listChl[0].IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    return false;
                }
                // Besides being online, the channel needs its auxiliary channel online and must
                // not be calibrating.
                if (!listChl[0].IsAuxOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.auxChlOffline;
                    return false;
                }
                if (listChl[0].IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.caliing;
                    return false;
                }
                // The final decision comes from the AllowResetStep work-type table, which differs
                // from the AllowResetStep9s table used for Client9.
                if (WorkType.AllowResetStep(listChl[0].WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                else
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotReset;
                    return false;
                }
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 修正条码
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuResetBarcodeOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Barcode correction is local-server-only for every client type, so this loopback
                // test precedes the client-type branches.
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.localModeOnly;
                    return false;
                }
                // For Client9 the selection must be non-empty and the connection up. Every
                // selected channel must be online and in a work type other than the zero value of
                // WorkType.type or InspectSelf. No permission or language check is made.
                if (client is Network.Client9)
                {
                    if (listChl.Count <= 0)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                        return false;
                    }
                    if (!client.Connected)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.svrOffline;
                        return false;
                    }
                    foreach (Channel chl in listChl)
                    {
                        if (!chl.IsOnline)
                        {
                            if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                            return false;
                        }
                        if (chl.WorkTypee == (WorkType.type)0
                            || chl.WorkTypee == WorkType.type.InspectSelf)
                        {
                            if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotReset;
                            return false;
                        }
                    }
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                else if (!(client is Network.Client))
                {
                    return false;
                }
                // For Client, an empty selection reports selectChlCountErr, not selectChlNull as
                // most other methods do.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
                if (!client.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.svrOffline;
                    return false;
                }
                // The permission is checked against the first channel, and the language check
                // against every channel. The lock and online state of the channels are not checked
                // on this path.
                if (!Allow(client, UserManager.type.ResetBarcode, listChl[0], menuItem)) return false;
                foreach (Channel chl in listChl)
                {
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                        return false;
                    }
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 通道复制
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="currNode"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuStepCopyOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl,
                                                NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Copying needs a non-empty selection. Permission and calibration are then checked
                // on the first channel before the count is checked.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.ChlCopy, listChl[0], menuItem)) return false;
                if (listChl[0].IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.caliing;
                    return false;
                }
                // Only a single channel can be copied. An online channel is enabled right away,
                // without the language check.
                if (listChl.Count == 1)
                {
                    if (listChl[0].IsOnline)
                    {
                        if (menuItem != null) menuItem.ToolTipText = string.Empty;
                        return true;
                    }
                    // For an offline channel the language permission is checked first, so such a
                    // channel may report noLanguagePopedom instead of chlOffline. A channel that
                    // passes that check still ends with chlOffline and false.
                    if (!IsLanguageValid(client, listChl[0], sysConfig.Language))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                        return false;
                    }
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    return false;
                }
                else
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 锁定
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuLockOpening(SysConfigParam sysConfig, Network.IClient client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // For Client9, locking needs only a non-null channel that is not already locked.
                // No permission or language check is made.
                if (client is Network.Client9)
                {
                    if (chl == null)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                        return false;
                    }
                    else if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                // For other clients, Allow runs before the null check, so it receives chl even
                // when no channel is selected.
                if (!Allow(client, UserManager.type.ChlLock, chl, menuItem)) return false;
                if (chl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                else if (chl.Locked)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                    return false;
                }
                // An unlocked, permitted channel still needs language permission before it can be
                // locked.
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }

        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuUnLockOpening(SysConfigParam sysConfig, Network.IClient client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Unlocking mirrors locking, with the lock test inverted. An already-unlocked
                // channel reports chlUnlocked.
                if (client is Network.Client9)
                {
                    if (chl == null)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                        return false;
                    }
                    else if (!chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlUnlocked;
                        return false;
                    }
                    if (menuItem != null) menuItem.ToolTipText = string.Empty;
                    return true;
                }
                // Unlocking is governed by the same ChlLock permission type as locking.
                if (!Allow(client, UserManager.type.ChlLock, chl, menuItem)) return false;
                if (chl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                else if (!chl.Locked)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlUnlocked;
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 点灯
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuLightOpening(SysConfigParam sysConfig, Network.IClient client,Channel chl,
                                            ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Lighting is not offered on Client9 connections.
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                // Permission is checked before the null test, so Allow may receive a null channel.
                if (!Allow(client, UserManager.type.Light, chl, menuItem)) return false;
                if (chl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                // The shunt work type is refused here alongside the AllowLight table.
                // OnMenuUnLightOpening accepts only shunt, so for any one channel at most one of
                // the two items is enabled.
                if (chl.WorkTypee == WorkType.type.shunt
                    || (!WorkType.AllowLight(chl.WorkTypee)))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotLight;
                    return false;
                }
                // A calibrating channel cannot be lit, even when its work type allows it.
                if (chl.IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.caliing;
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 取消点灯
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuUnLightOpening(SysConfigParam sysConfig, Network.IClient client, Channel chl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Unlighting is likewise unavailable on Client9, and it has its own Unlight
                // permission type.
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (!Allow(client, UserManager.type.Unlight, chl, menuItem)) return false;
                if (chl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                // Only a channel whose work type is exactly shunt can be unlit. Every other work
                // type reports workTypeCanNotUnLight.
                if (chl.WorkTypee != WorkType.type.shunt)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotUnLight;
                    return false;
                }
                if (chl.IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.caliing;
                    return false;
                }
                if (!IsLanguageValid(client, chl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 清除报警
        /// </summary>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuResetAlarmOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Clearing an alarm is available for every client type. The permission is checked
                // before currChl is tested for null.
                if (!Allow(client, UserManager.type.ResetAlarm, currChl, menuItem)) return false;
                if (currChl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                if (!currChl.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                    return false;
                }
                // The online channel's work type must be one that AllowResetAlarm accepts, and
                // then the language permission is checked.
                if (!WorkType.AllowResetAlarm(currChl.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotResetAlarm;
                    return false;
                }
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.noLanguagePopedom;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }
        #endregion 事件==============================================================

        #region 设备列表相关
        /// <summary>
        /// 设备列表项右键菜单打开
        /// </summary>
        /// <param name="currClient"></param>
        /// <param name="currNode"></param>
        /// <param name="menuItem"></param>
        internal static bool OnMenuSetMapOpening(SysConfigParam sysConfig, Network.IClient currClient, NodeEx currNode, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Mapping applies to device nodes in the device list. A null node or any other
                // node type is refused with selectDevInDevList.
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.devOffline;
                    return false;
                }
                // An online device of type BTSV508_0 cannot be mapped.
                if (currNode.DeviceType == Common.DevType.type.BTSV508_0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.btsvUnable;
                    return false;
                }
                // Permission is checked without a channel, by passing null, so only the user's
                // SetMap right counts. The connection check comes afterwards.
                if (!Allow(currClient, UserManager.type.SetMap, null, menuItem)) return false;
                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.svrOffline;
                    return false;
                }
                // In autoline start modes, every channel of this device, looked up by device type
                // and DevID, must be in a work type accepted by AllowMap. A device with no
                // channels passes. In other start modes the channel work state is not checked.
                if (SystemSet.IsAutoLineStartMode(sysConfig.sysSet.StartModee))
                {
                    List<Channel> listChl = currClient.LookForChls(currNode.DeviceType, currNode.DevID);
                    foreach (Channel chl in listChl)
                    {
                        if (!WorkType.AllowMap(chl.WorkTypee))
                        {
                            if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlNotFinish;
                            return false;
                        }
                    }
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception exc)
            {
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }
        #endregion 设备列表相关
    }
}
