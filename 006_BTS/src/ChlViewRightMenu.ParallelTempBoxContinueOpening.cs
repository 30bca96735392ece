/*
 * Decides whether the context-menu commands for parallel, one-key parallel, temperature-box
 * binding, continue and history continue are available for the selected channels. Each check
 * returns true when the command is allowed. When a menu item is passed, the check also sets its
 * tooltip to the first failing reason, or to empty on success. Checks run in a fixed order and
 * stop at the first failure; exceptions are caught, logged and shown as the tooltip, so callers
 * only see false. MiddleMergeCtrlStepCatl is separate: it hands a step to autoLine when there is
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;

namespace BTS
{
    /// <summary>
    /// 右键菜单: 并联/解除并联, 一键并联/解除, 温箱组合/解除, 继续, 历史继续 的可用判断; CATL 控制工步追加
    /// </summary>
    public partial class ChlViewRightMenu
    {
        /// <summary>
        /// 并联: 同一设备上至少两个在线、空闲、未锁定且未并联的通道, 第一个为主通道
        /// </summary>
        internal static bool OnMenuParalOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl,
                                                ToolStripMenuItem menuItem = null, NodeEx currNode = null)
        {
            // Order of checks: client type, non-empty list, permission on the first channel, at
            // least two channels, then for each channel its enable state, same device, not already
            // parallel, startable state and language.
            try
            {
                // Only a Network.Client connection passes; any other IClient is refused with the
                // server-function reason.
                if (!(client is Network.Client))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (listChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                // Permission is checked before the count, so a single selected channel without
                // permission stops at Allow before the count check.
                if (!Allow(client, UserManager.type.Paral, listChl[0], menuItem)) return false;
                if (listChl.Count < 2)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
                foreach (Channel chl in listChl)
                {
                    // Channels are checked one by one, and the first failing channel decides the
                    // tooltip; each must share the first channel's device type and device id.
                    if (!IsChlEnable(chl, menuItem, false, true)) return false;
                    // 并联只在一台设备内
                    if (chl.DevType != listChl[0].DevType || chl.DevID != listChl[0].DevID)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.canNotMoveDiffDev;
                        return false;
                    }
                    // A channel that already has parallel members, or already belongs to a main
                    // channel, cannot join a new group.
                    if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                        return false;
                    }
                    if (!WorkType.AllowStart(chl.WorkTypee))
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
                        return false;
                    }
                    // sysConfig is read only here, for the language; a null config throws and ends
                    // in the catch.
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
                // Any exception, such as one from a null channel or config, becomes the tooltip
                // text, is logged, and gives false.
                if (menuItem != null) menuItem.ToolTipText = exc.Message;
                LogFile.LogErr(string.Format(" {0}", exc.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 解除并联: 选中的第一个通道是一组并联的主通道, 且该组空闲
        /// </summary>
        internal static bool OnMenuFreeParalOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl,
                                                    ToolStripMenuItem menuItem = null, NodeEx currNode = null)
        {
            try
            {
                if (!(client is Network.Client))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (listChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                // Only the first selected channel is checked; the other selected channels do not
                // affect the result.
                Channel main = listChl[0];
                if (!Allow(client, UserManager.type.Paral, main, menuItem)) return false;
                if (!IsChlEnable(main, menuItem, false, true)) return false;
                // The first channel must already lead a group, meaning it has parallel members.
                if (main.ParallChls.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                // Whether the group can be freed is judged from the main channel's work state
                // alone.
                if (!WorkType.AllowStart(main.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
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
        /// 一键并联: 选中了设备, 联机且有并联权限
        /// </summary>
        internal static bool OnMenuOneKeyParalOpening(SysConfigParam sysConfig, Network.IClient client, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            // sysConfig is not used; both one-key commands share one check.
            return OneKeyParalCheck(client, menuItem, currNode);
        }

        /// <summary>
        /// 一键解除并联: 与一键并联同一判断
        /// </summary>
        internal static bool OnMenuOneKeyFreeParalOpening(SysConfigParam sysConfig, Network.IClient client, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            return OneKeyParalCheck(client, menuItem, currNode);
        }

        private static bool OneKeyParalCheck(Network.IClient client, ToolStripMenuItem menuItem, NodeEx currNode)
        {
            if (!(client is Network.Client))
            {
                if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                return false;
            }
            if (currNode == null)
            {
                if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                return false;
            }
            // No channel is passed, so permission is checked for the command as a whole rather
            // than for one channel.
            if (!Allow(client, UserManager.type.Paral, null, menuItem)) return false;
            if (menuItem != null) menuItem.ToolTipText = string.Empty;
            return true;
        }

        /// <summary>
        /// 温箱组合: 设备支持温箱映射(类型号 24 起), 选中的通道都在线且都未绑定温箱
        /// </summary>
        internal static bool OnMenuSetTempBoxOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl,
                                                     ToolStripMenuItem menuItem = null, NodeEx currNode = null)
        {
            return TempBoxCheck(client, listChl, menuItem, currNode, true);
        }

        /// <summary>
        /// 温箱解除: 选中的通道中至少一个已绑定温箱
        /// </summary>
        internal static bool OnMenuFreeTempBoxOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl,
                                                      ToolStripMenuItem menuItem = null, NodeEx currNode = null)
        {
            return TempBoxCheck(client, listChl, menuItem, currNode, false);
        }

        private static bool TempBoxCheck(Network.IClient client, List<Channel> listChl, ToolStripMenuItem menuItem, NodeEx currNode, bool bSet)
        {
            // One routine serves both bind and unbind, with bSet choosing the rule.
            try
            {
                // A missing node fails with the same reason as a non-Network client.
                if (!(client is Network.Client) || currNode == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (listChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.TempBox, listChl[0], menuItem)) return false;
                // The device is looked up from the current node, not from each channel, and its
                // TempMap is used for all selected channels.
                Device dev = client.LookForDev(currNode.DeviceType, currNode.DevID);
                // Devices with a type code below 24, or without a TempMap, are refused with the
                // upgrade reason.
                if (dev == null || (int)dev.DevType < 24 || dev.TempMap == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                bool anyMapped = false;
                foreach (Channel chl in listChl)
                {
                    if (!chl.IsOnline)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlOffline;
                        return false;
                    }
                    // A channel counts as bound when the device's TempMap finds its unit and
                    // channel.
                    bool mapped = dev.TempMap.LookForChl(chl.UnitID, chl.ChlID) != null;
                    // Binding needs every channel unbound, so one bound channel among five blocks
                    // it; unbinding needs only one bound channel. In both modes every channel must
                    // be online.
                    if (bSet && mapped)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.tempBoxExist;
                        return false;
                    }
                    anyMapped |= mapped;
                }
                // Unbinding when no selected channel is bound fails with the empty-selection
                // reason.
                if (!bSet && !anyMapped)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlNull;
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
        /// 继续: 选中的通道都未锁定, 当前通道可用且其状态允许继续
        /// </summary>
        internal static bool OnMenuContinueOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl,
                                                   List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Unlike the other checks there is no client-type test here; permission is checked
                // against currChl first.
                if (!Allow(client, UserManager.type.Continue, currChl, menuItem)) return false;
                // Lock state is checked on every selected channel, but enable state, continue
                // state and language only on currChl. A null list throws and ends in the catch.
                foreach (Channel chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.chlLocked;
                        return false;
                    }
                }
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                if (!WorkType.AllowContinue(currChl.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotContinue;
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
        /// 历史继续: 只在本机中位机, 非 9 系列; 当前通道可用、空闲(从历史数据接着测)
        /// </summary>
        internal static bool OnMenuHisContinueOpening(SysConfigParam sysConfig, Network.IClient client, Channel currChl,
                                                      List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Order of checks: Network client, local server, permission, at most one channel,
            // enable state, device type, startable state.
            try
            {
                if (!(client is Network.Client))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.disableSvrFunc;
                    return false;
                }
                // Compared as text, so only this exact loopback address passes; any other way of
                // naming the local host fails.
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.localModeOnly;
                    return false;
                }
                if (!Allow(client, UserManager.type.HisContinue, currChl, menuItem)) return false;
                // More than one channel is refused, while an empty list passes this check.
                if (listChl.Count > 1)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.selectChlCountErr;
                    return false;
                }
                if (!IsChlEnable(currChl, menuItem, true, true)) return false;
                // Compares enum values as integers, so any device type numbered below BTSV508_32_2
                // is refused.
                if ((int)currChl.DevType < (int)DevType.type.BTSV508_32_2)
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (!WorkType.AllowStart(currChl.WorkTypee))
                {
                    if (menuItem != null) menuItem.ToolTipText = Common.Resource.Resource.workTypeCanNotStart;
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
        /// CATL 工步: 自动线开了 CATL 工步时, 按自动线配置在工步前追加气压控制工步; 追加失败则不启动
        /// </summary>
        public static bool MiddleMergeCtrlStepCatl(Common.Step step)
        {
            // With no autoLine the step is accepted unchanged; otherwise the result of
            // AutoAddControlStep decides.
            if (autoLine != null)
            {
                return autoLine.AutoAddControlStep(step);
            }
            return true;
        }
    }
}
