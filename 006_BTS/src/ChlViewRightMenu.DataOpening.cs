/*
 * Decides, for each channel-view context-menu command, whether its item is enabled when the menu
 * opens. Each method returns true or false and writes the reason into the optional menu item's
 * tooltip. Most methods follow the same chain: refuse Client9 or remote servers, refuse an empty
 * selection, ask Allow for the command's user permission on the first selected channel, then apply
 * any command-specific channel, device or reservation rules. On success the tooltip is cleared and
 * true is returned. The first failing check wins, so check order decides which message the user
 * sees, and any exception becomes the tooltip text, is logged through LogFile.LogErr and counts as
 * a refusal.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 电池视图右键菜单选项
    /// </summary>
    public partial class ChlViewRightMenu
    {
        #region 工具栏

        /// <summary>
        /// 查看通道具体信息
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuChlInfoOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The try turns a null list, a null client or a throwing call into a disabled item
            // instead of letting the exception escape to the menu-opening handler.
            try
            {
                // The empty-selection test comes first because the permission check below reads
                // listChl[0]. A null listChl throws here and lands in the catch.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // Permission is checked against the first selected channel only. When Allow
                // refuses, this method returns without writing a tooltip of its own, so the
                // tooltip is left as Allow leaves it.
                if (!Allow(client, UserManager.type.ViewChlInfo, listChl[0], menuItem))
                    return false;

                // Channel info needs exactly one channel. With two or more selected, the
                // permission check above has already run, but the item is still refused with the
                // count message.
                if (listChl.Count != 1)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    return false;
                }

                //判断是否离线
                if (client == null || !client.Connected)
                {
                    // Reached both when there is no client and when its Connected flag is false.
                    // Both cases show the same server-offline text.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.svrOffline;
                    return false;
                }

                // Clearing the tooltip on success removes a refusal reason left over from an
                // earlier opening, after the selection or connection has changed.
                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                // The full exception text, stack trace included, goes to the log, while the user
                // sees only ex.Message in the tooltip.
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }


        /// <summary>
        /// 清除流程
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="currChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuClearFlagOpening(SysConfigParam sysConfig, Network.IClient client,
            Channel currChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // The device is looked up before the permission check so the online test further
                // down can use it. It stays null when no channel is selected.
                Device device = null;
                if (currChl != null)
                {
                    // Resolves the owning device from the channel's device type and id. A null
                    // client throws here, and the catch turns that into a refusal.
                    device = client.LookForDev(currChl.DevType, currChl.DevID);
                }

                // Allow is given currChl even when it is null, so a permission refusal is reported
                // before the no-selection message.
                if (!Allow(client, UserManager.type.ClearChlStatus, currChl, menuItem))
                    return false;

                if (currChl == null)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                //判断是否在线
                if ((device == null) || (!device.IsOnline))
                {
                    // A device that could not be found is handled the same way as one that reports
                    // itself offline.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.devOffline;
                    return false;
                }

                //通道已锁定
                if (currChl.Locked)
                {
                    // The lock is tested after the device state, so a locked channel on an offline
                    // device reports the offline text rather than the lock.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.chlLocked;
                    return false;
                }

                // WorkType.AllowClearFlag decides from the channel's work type whether the flag
                // may be cleared; true is passed as its second argument here.
                if (!WorkType.AllowClearFlag(currChl.WorkTypee, true))
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.workTypeCanNotClearFlag;
                    return false;
                }

                // The language check uses the configured language from sysConfig and runs last,
                // after all channel-state checks have passed.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noLanguagePopedom;
                    return false;
                }

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                // Only a selected, permitted, online, unlocked channel with an allowed work type
                // and a valid language reaches this point.
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 另存为Ndc报表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDataSaveAsReportOpening(SysConfigParam sysConfig, Network.IClient client, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Five checks run in order: not Client9, a non-empty selection, ExportData permission
            // on the first channel, a client that is a Network.Client, and AllowDownloadNdc on
            // that client.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    // Client9 is refused before the selection is looked at, so its users see the
                    // disabled-function text even when nothing is selected.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                // This test is reached only after the Client9 test, and an empty list then shows
                // selectChlNull.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // ExportData is asked for before the client-type test. A user without permission
                // on some other IClient therefore gets Allow's outcome rather than disableSvrFunc.
                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                // Any IClient that is not a Network.Client is refused with the same
                // disabled-function text as Client9, but only after the permission check.
                if (!(client is Network.Client))
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                //判断服务器是否支持自动下载
                if (!(client as Network.Client).AllowDownloadNdc)
                {
                    // The as-cast above cannot yield null, because the is-test before it has
                    // already returned for every non-Client instance. A false AllowDownloadNdc
                    // points the user to a server upgrade.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.pleaseUpgradeSvr;
                    return false;
                }

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 另存为铭文（Nda）
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDataSaveAsNdaOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Only a non-empty selection and ExportData permission on its first channel are
                // required. No client type, connection or channel-count check applies.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // Channels after the first are not checked for permission, so a mixed selection is
                // judged by whichever channel sits first in listChl.
                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 另存为ExcelTxt格式
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDataSaveAsExcelOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Same two checks as the Nda save: a selection is present and ExportData is
                // allowed for listChl[0]. Any number of channels is accepted.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;


                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///自动备份数据
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuAutoBackupOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // An empty list shows Resource.noChl here rather than the selectChlNull text most
                // other checks use.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noChl;
                    return false;
                }

                //只能选择一个通道
                if (listChl.Count != 1)
                {
                    // Backup is limited to one channel, and the count is tested before permission.
                    // The channel-info check, by contrast, asks Allow first.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlCountErr;
                    return false;
                }

                // The permission asked for is UserManager.type.Login, not ExportData.
                if (!Allow(client, UserManager.type.Login, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 另存为Nda（静置）
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDataSaveAsNdaPauseOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    // Client9 is refused first. After that the rules match the plain Nda save,
                    // except that an empty selection shows Resource.noChl.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noChl;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;


                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 另存为Excel TXT格式
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDataSaveAsExcelPauseOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    // Same order and outcome as the paused Nda save: Client9 is refused, an empty
                    // selection shows noChl, then ExportData is checked on the first channel.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noChl;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///各种数据导出菜单
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuExportOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // A null client passes the Client9 test, because is yields false for null. It then
            // throws on SvrIP, so it ends in the catch with the exception message as its tooltip.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                // The local-server test comes before the selection test, so on a remote server the
                // user sees localModeOnly whatever is selected.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///DCIR报表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuDCIRReportOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///BCO报表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuBCOReportOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Same checks in the same order as the DCIR report method above.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///GF报表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuGFReportOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Another copy of the local-only export gate. A change to the export rules has to be
            // repeated in each of these methods to keep them consistent.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///循环工步间静置工况表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuCyclePauseReportOpening(SysConfigParam sysConfig, Network.IClient client,
            ToolStripMenuItem menuItem = null)
        {
            // No channel list is taken, and the only condition is that the client is not Client9.
            // A null client therefore passes and the method returns true.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///曲线对比
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuCurveCompareOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Local-only like the export gate, but the permission asked for on the first channel
            // is UserManager.type.CurveCompare instead of ExportData.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.CurveCompare, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///RSS报表
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuRssOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }
                //判断是否本机
                if (client.SvrIP != "127.0.0.1")
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.localModeOnly;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }



        /// <summary>
        ///修改量程校准单位
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuUnitSetOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Allow is called with a null channel, so the permission is judged without any
                // channel. The selection list is never read and may be empty or null.
                if (!Allow(client, UserManager.type.UnitSet, null, menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }


        /// <summary>
        /// 查看运行日志
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuViewLogOpening(SysConfigParam sysConfig, Network.IClient client,
                List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                // Needs a selection and ViewLog permission on its first channel. There is no
                // Client9 or server-address test, so remote servers and Client9 pass as well.
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ViewLog, listChl[0], menuItem))
                    return false;

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 查看条码及打印张数
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuBarcodeAndPrtCountOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // BarcodeAndPrtCount permission is checked on the first channel only after Client9
                // and empty selections have been ruled out.
                if (!Allow(client, UserManager.type.BarcodeAndPrtCount, listChl[0], menuItem))
                    return false;


                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Decides whether data viewing is enabled. One selected channel is always allowed; several
        /// need ExportData permission on the first channel and a local server.
        /// </summary>
        internal static bool OnMenuViewDataOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // With exactly one channel the item is enabled without any permission or server
                // test. For example, a single channel on a remote server returns true.
                if (listChl.Count == 1)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = "";
                    return true;
                }
                else
                {
                    // With two or more channels, permission is asked for first and then the server
                    // address decides.
                    if (!Allow(client, UserManager.type.ExportData, listChl[0], menuItem))
                        return false;

                    //本机
                    if (client.SvrIP == "127.0.0.1")
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = "";
                        // A local server accepts any number of channels once permission has been
                        // granted.
                        return true;
                    }
                    else
                    {
                        // On a remote server a multi-channel selection is refused with the count
                        // message, so remote viewing is limited to one channel at a time.
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.selectChlCountErr;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region 预约静置

        /// <summary>
        /// 预约静置预留时间
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuEnablePausePreTimeOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Enabled only when the selection is non-empty, the user holds ReservePause on the
            // first channel, every channel passes the per-channel checks, and at least one channel
            // lacks a reservation pre-time.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ReservePause, listChl[0], menuItem))
                    return false;

                // Starts true and is cleared by any channel without a pre-time. It stays true only
                // when every selected channel already has one.
                bool allHavePause = true;
                // Channels are checked in list order, and the first failing channel ends the
                // method. Its reason is the one shown, even when later channels would fail
                // differently.
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }

                    // The device type is compared as an integer against 24. A type of 23 is
                    // refused; 24 or above passes.
                    if ((int)chl.DevType < 24)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    // WorkType.AllowReservePause judges each channel's work type. One unsuitable
                    // channel disables the item for the whole selection.
                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }


                    // Language validity is checked for each channel against sysConfig.Language,
                    // not just for the first one.
                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }

                    if (!chl.HaveReservePausePreTime)
                    {
                        allHavePause = false;
                    }
                }
                //已经设置预留时间
                if (allHavePause)
                {
                    // Example: three channels, all with HaveReservePausePreTime true, leave
                    // allHavePause true and the item is refused. If any one of them is false, the
                    // item is enabled.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noReservePausePreTimeCurrChl;
                    return false;
                }

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 取消预约静置预留时间
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuCancelPausePreTimeOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                // Permission uses the same ReservePause type as enabling the pre-time, and again
                // it is checked only on listChl[0].
                if (!Allow(client, UserManager.type.ReservePause, listChl[0], menuItem))
                    return false;

                // Set to true when any channel has HaveReservePausePreTime, and never reset, so a
                // single such channel is enough.
                bool allNoPreTime = false;
                // The per-channel checks match those of the enable method: not locked, device type
                // at least 24, a reservable work type and a valid language.
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }

                    if ((int)chl.DevType < 24)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }


                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }

                    if (chl.HaveReservePausePreTime)
                    {
                        allNoPreTime = true;
                    }
                }
                // Example: two channels with only the second holding a pre-time leave the flag
                // true, so the item is enabled. With no pre-time on any channel, it is refused
                // with noReservePausePreTimeCurrChl.
                if (!allNoPreTime)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noReservePausePreTimeCurrChl;
                    return false;
                }

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 预约静置
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuReservePauseOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Same per-channel gate as the pre-time methods but with no reservation-state
            // condition, so any selection that passes the checks enables the item.
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ReservePause, listChl[0], menuItem))
                    return false;

                // Every channel must pass. A single locked channel, or one with a device type
                // below 24, disables the whole command.
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }

                    if ((int)chl.DevType < 24)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }


                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }
                }
              
                // The tooltip is cleared only after the loop finishes, so success reflects every
                // selected channel, not just the first.
                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 清除预约静置
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        internal static bool OnMenuReservePauseClearOpening(SysConfigParam sysConfig, Network.IClient client,
            List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断是否Client9
                if (client is Network.Client9)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.disableSvrFunc;
                    return false;
                }

                if (listChl.Count <= 0)
                {
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.selectChlNull;
                    return false;
                }

                if (!Allow(client, UserManager.type.ReservePause, listChl[0], menuItem))
                    return false;

                // Becomes true once any channel reports HaveReservePause and is never reset, so
                // clearing is offered when at least one selected channel has a reservation.
                bool allNoPause = false;
                foreach (var chl in listChl)
                {
                    if (chl.Locked)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.chlLocked;
                        return false;
                    }

                    if ((int)chl.DevType < 24)
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.pleaseUpdateZwj;
                        return false;
                    }

                    if (!WorkType.AllowReservePause(chl.WorkTypee))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.workTypeCanNotReservePause;
                        return false;
                    }


                    if (!IsLanguageValid(client, chl, sysConfig.Language))
                    {
                        if (menuItem != null)
                            menuItem.ToolTipText = Resource.noLanguagePopedom;
                        return false;
                    }

                    // HaveReservePause is the reservation flag itself, not the pre-time flag that
                    // the two pre-time methods test.
                    if (chl.HaveReservePause)
                    {
                        allNoPause = true;
                    }
                }
                //没有静置
                if (!allNoPause)
                {
                    // Reached only when every selected channel passed the checks and none of them
                    // has HaveReservePause.
                    if (menuItem != null)
                        menuItem.ToolTipText = Resource.noReservePauseCurrChl;
                    return false;
                }

                if (menuItem != null)
                    menuItem.ToolTipText = "";
                return true;
            }
            catch (Exception ex)
            {
                if (menuItem != null)
                    menuItem.ToolTipText = ex.Message;
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #endregion

        #region BMS
        //发送通用DBC
        internal static bool OnMenuSendDbcGeneralOpening(SysConfigParam sysConfig, Network.IClient client,
                Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Each BMS entry forwards its arguments unchanged to OnMenuBmsOpening and differs only
            // in the permission type it passes; this one passes SendDbcGeneral.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendDbcGeneral, menuItem);
        }

        //同时发送bin文件
        internal static bool OnMenuAllSendBinOpening(SysConfigParam sysConfig, Network.IClient client,
                Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // The BMS checks receive both the current channel and the selected list, which leaves
            // the choice between them to OnMenuBmsOpening.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.AllSendBin, menuItem);
        }

        //发送RS485 BIN 文件
        internal static bool OnMenuSendRs485BinOpening(SysConfigParam sysConfig, Network.IClient client,
                Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Passes UserManager.type.SendRs485Bin. To change this entry's rules, change the
            // permission type here or the shared OnMenuBmsOpening.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendRs485Bin, menuItem);
        }

        //发送BMS标准数据帧
        internal static bool OnMenuSendBmsDataFrameOpening(SysConfigParam sysConfig, Network.IClient client,
                Channel currChl, List<Channel> listChl, ToolStripMenuItem menuItem = null)
        {
            // Passes SendBmsDataFrame. The return value and the tooltip come entirely from
            // OnMenuBmsOpening.
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendBmsDataFrame, menuItem);
        }


        #endregion
    }
}
