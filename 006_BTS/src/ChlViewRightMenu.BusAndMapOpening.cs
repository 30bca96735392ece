/*
 * Decides, for each right-click menu entry of the channel view and the device list, whether that
 * entry can be used right now: true enables it and false disables it. Every method runs an ordered
 * chain of checks and stops at the first one that fails. It writes the matching resource text into
 * the optional menu item's ToolTipText so the user sees why, and clears the tooltip to an empty
 * string on success. The BMS and SMBUS entries share one path: a thin wrapper supplies a
 * UserManager.type, OnMenuBmsOpening checks the client, device and server capabilities, then calls
 * Allow and finally OnMenuOpening for the channel-level checks. The device-node entries repeat a
 * common prefix (client kind, node kind, online state, BTSV) before their own permission,
 * connection and capability checks, and any exception is caught, shown as the tooltip, logged, and
 * answered with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;
using Network;
using Resource = Common.Resource;
namespace BTS
{
    public partial class ChlViewRightMenu
    {
        #region 状态图-道-右键菜单
        /// <summary>
        /// Sends the StopBmsDataFrame permission type into the shared BMS chain. menuItem may be
        /// null when the caller only needs the yes/no answer; then no tooltip is written anywhere
        /// along the chain.
        /// </summary>
        internal static bool OnMenuStopBmsDataFrameOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopBmsDataFrame, menuItem);
        }
        /// <summary>
        /// Same chain as the other BMS wrappers; only the permission type StopSendDbc differs.
        /// </summary>
        internal static bool OnMenuStopSendDbcOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendDbc, menuItem);
        }

        /// <summary>
        /// Same chain as the other BMS wrappers; only the permission type StopSendRs485 differs.
        /// </summary>
        internal static bool OnMenuStopSendRs485Opening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendRs485, menuItem);
        }

        /// <summary>
        /// Same chain as the other BMS wrappers; only the permission type AllStopBms differs.
        /// </summary>
        internal static bool OnMenuAllStopBmsOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.AllStopBms, menuItem);
        }


        /// <summary>
        /// The order matters: currChl and the client cast are checked first because every later
        /// step reads them. Device and server capability flags come next, then the calibration
        /// state, then the permission for t, and last the general single-channel checks in
        /// OnMenuOpening.
        /// </summary>
        private static bool OnMenuBmsOpening(Common.SysConfigParam sysConfig, Network.IClient iclient, Common.Channel currChl, List<Common.Channel> listChl, UserManager.type t, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                // The channel is tested before anything else, because the device lookup and the
                // later checks all read currChl.
                if (currChl == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectChlNull;
                    return false;
                }
                // Only a Network.Client exposes the server capability flags read below. Any other
                // IClient implementation, or a null client, makes the as-cast yield null, and the
                // entry is disabled with disableSvrFunc.
                Network.Client client = iclient as Client;
                if (client == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }

                //和状态图右键菜单加入单独判断
                Device device = client.LookForDev(currChl.DevType, currChl.DevID);

                // A device that is not found (null) skips this check and the later CAN FD device
                // check, so only a device that is found can block the entry. For example, a found
                // device with EnableBmsCommTimeAdjacentInterval false yields pleaseUpdateZwj,
                // while a null device falls straight through to the server checks.
                if (device != null && (device.EnableBmsCommTimeAdjacentInterval == false))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                //和状态图右键菜单加入单独判断
                if (!client.AllowUpgradeBmsDataBin)
                {
                    // Server-side gate: the connected server must report AllowUpgradeBmsDataBin
                    // before the interval capability is even looked at.
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.SvrNotEnableBmsBit;
                    return false;
                }
                //和状态图右键菜单加入单独判断
                if (!client.AllowUpgradeBmsCommTimeAdjacentInterval)
                {
                    // Here the server supports BMS data bins but not the adjacent-interval
                    // feature, so the user is asked to upgrade the server, not the device.
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpgradeSvr;
                    return false;
                }

                // The CAN FD checks run only when t is SendDbcGeneral or AllSendBin. Both messages
                // use the same format string and differ only in the inserted label. ZwjVersion
                // appears when the device lacks EnableCanFdBinData, and ServerVersion when the
                // client lacks AllowCanFD, so the user can tell which side needs upgrading.
                if (t == UserManager.type.SendDbcGeneral || t == UserManager.type.AllSendBin)
                {
                    if (device != null && device.EnableCanFdBinData == false)
                    {
                        if (menuItem != null) menuItem.ToolTipText = String.Format(Resource.Resource1.VerNotEnableCanFdData, Resource.Resource.ZwjVersion);
                        return false;
                    }

                    if (!client.AllowCanFD)
                    {
                        if (menuItem != null) menuItem.ToolTipText = String.Format(Resource.Resource1.VerNotEnableCanFdData, Resource.Resource.ServerVersion);
                        return false;
                    }
                }
                // A channel that is calibrating is refused before the permission check, so Allow
                // is not consulted for it.
                if (currChl.IsCaling)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.caliing;
                    return false;
                }
                // When Allow refuses, this method returns without writing a tooltip of its own.
                // Allow receives menuItem together with t and the channel.
                if (!Allow(client, t, currChl, menuItem)) return false;

                // Only after every BMS-specific gate has passed are the general channel checks
                // applied; their result becomes this method's result.
                return OnMenuOpening(sysConfig, client, currChl, listChl, menuItem);
            }
            catch (Exception err)
            {
                // Any exception, for example from the device lookup, disables the entry, puts its
                // message in the tooltip and logs the full exception text, including the stack
                // trace.
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// General channel gate, reached directly or at the end of OnMenuBmsOpening. It needs the
        /// current channel to be usable, a selection of at most one channel, and language
        /// permission. listChl must not be null here, because Count is read; a null list throws and
        /// the catch turns that into a disabled entry.
        /// </summary>
        internal static bool OnMenuOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                // IsChlEnable is given the channel, the menu item and two flags. When it returns
                // false, this method adds no tooltip text of its own.
                if (!IsChlEnable(currChl, menuItem, false, true))
                {
                    return false;
                }
                // Only multi-selection is refused. A Count of 2 disables the entry, while a Count
                // of 1, or even 0, passes this test.
                if (listChl.Count > 1)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.CannotSelectMultipleChannels;
                    return false;
                }
                // Language permission is judged from the client, the channel and
                // sysConfig.Language. A null sysConfig would throw here and end in the catch.
                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.noLanguagePopedom;
                    return false;
                }

                // Clearing matters when the same menu item was disabled by an earlier call,
                // because ToolTipText otherwise keeps its last refusal text.
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion

        #region 公共设置
        /// <summary>
        /// Not tied to a channel: only the client kind and the CommonSet permission are checked,
        /// and Allow receives a null channel.
        /// </summary>
        internal static bool OnMenuCommonSet(Common.SysConfigParam sysConfig, Network.IClient client, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (client is Network.Client9)
                {
                    // A Client9 connection cannot use this function. A null client is not a
                    // Client9, so it passes this test and reaches Allow.
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                // A refusal from Allow returns without a tooltip written here.
                if (!Allow(client, UserManager.type.CommonSet, null, menuItem)) return false;

                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
        #region 数据包历史
        /// <summary>
        /// Needs at least one selected channel but, unlike OnMenuOpening, accepts several. The
        /// permission check again passes a null channel to Allow.
        /// </summary>
        internal static bool OnMenuBinDataHistoryOpening(Common.SysConfigParam sysConfig, Network.IClient client, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (client is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (listChl.Count <= 0)
                {
                    // A Count of 0 disables the entry with selectChlNull; any positive count
                    // continues to the permission check.
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectChlNull;
                    return false;
                }
                if (!Allow(client, UserManager.type.BinDataHistory, null, menuItem)) return false;

                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion

        #region SMBUS
        /// <summary>
        /// SMBUS entries go through the full BMS chain, so they also depend on the BMS server flags
        /// and the device interval capability, not only on their own permission type.
        /// </summary>
        internal static bool OnMenuSendSmbusBinOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.SendSmbusBin, menuItem);
        }

        /// <summary>
        /// Same chain as OnMenuSendSmbusBinOpening, with the StopSendSmbus permission type.
        /// </summary>
        internal static bool OnMenuStopSendSmbusOpening(Common.SysConfigParam sysConfig, Network.IClient client, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            return OnMenuBmsOpening(sysConfig, client, currChl, listChl, UserManager.type.StopSendSmbus, menuItem);
        }

        #endregion

        #region 总线索引表
        /// <summary>
        /// Works on the selected device node rather than on a channel. The checks run in this
        /// order: client kind, node is a device, node online, not BTSV, device type in the
        /// supported range, permission, and client connected.
        /// </summary>
        internal static bool OnMenuBusIndexMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                // The null test comes before any property read. A node of any NodeType other than
                // device gets selectDevInDevList.
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                // BTSV is tested on its own before the range check, so it gets its dedicated
                // btsvUnable message rather than the generic unsupported-type text.
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }

                // Inclusive range over the DevType ordering: a type equal to BTSTCAN_STK or
                // BTSTCANII_8MOS passes. Anything below or above is refused, with DevType.Text of
                // the node's type inserted into the NotSupportedDevType message.
                if (currNode.DeviceType < Common.DevType.BTSTCAN_STK || currNode.DeviceType > Common.DevType.BTSTCANII_8MOS)
                {
                    if (menuItem != null) menuItem.ToolTipText = string.Format(Resource.Resource1.NotSupportedDevType, Common.DevType.Text(currNode.DeviceType));
                    return false;
                }

                if (!Allow(currClient, UserManager.type.BusIndexMap, null, menuItem)) return false;

                // The connection test comes after the permission check, so when both would fail,
                // the result depends on Allow rather than on svrOffline.
                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }

                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        #endregion

        #region 附加总线索引表
        /// <summary>
        /// Mirrors OnMenuBusIndexMapOpening check for check; only the permission type
        /// AuxCANBusIndexMap differs, so a change to one usually needs the same change in the
        /// other.
        /// </summary>
        internal static bool OnMenuAuxCANBusIndexMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }

                if (currNode.DeviceType < Common.DevType.BTSTCAN_STK || currNode.DeviceType > Common.DevType.BTSTCANII_8MOS)
                {
                    if (menuItem != null) menuItem.ToolTipText = string.Format(Resource.Resource1.NotSupportedDevType, Common.DevType.Text(currNode.DeviceType));
                    return false;
                }

                if (!Allow(currClient, UserManager.type.AuxCANBusIndexMap, null, menuItem)) return false;

                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }

                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        #endregion
        #region 水冷散热图
        /// <summary>
        /// Has no device-type range check. Instead, the device found in the client must report
        /// EnableWater. BTSV is tested before the online state here, so an offline BTSV node shows
        /// btsvUnable rather than devOffline.
        /// </summary>
        internal static bool OnMenuWaterMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (!Allow(currClient, UserManager.type.WaterMap, null, menuItem))
                {
                    return false;
                }

                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                // The lookup uses the node's DeviceType, whereas the other map methods below use
                // RealDevType. A device not found in the client yields the Priralor8CH0Send1
                // message.
                Common.Device device = currClient.LookForDev(currNode.DeviceType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                // The same EnableWater flag also gates the water open and close entries, so a
                // device lacking it disables all three.
                if (!device.EnableWater)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
        #region 压力图
        /// <summary>
        /// Same sequence as OnMenuWaterMapOpening, except for the permission type, the RealDevType
        /// lookup and the EnablePressureMap flag.
        /// </summary>
        internal static bool OnMenuPressureMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (!Allow(currClient, UserManager.type.PressureMap, null, menuItem))
                {
                    return false;
                }

                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                // The device is found by RealDevType and DevID; a missing match disables the entry
                // with Priralor8CH0Send1.
                Common.Device device = currClient.LookForDev(currNode.RealDevType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                if (!device.EnablePressureMap)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
        #region 高度规图
        /// <summary>
        /// Adds a server-side gate to the map sequence. After the connection test, the client must
        /// be a Network.Client with AllowHeightGuage, and only then is the device's
        /// EnableHeightGuage flag checked.
        /// </summary>
        internal static bool OnMenuHeightGuageMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (!Allow(currClient, UserManager.type.HeigthGuageMap, null, menuItem))
                {
                    return false;
                }

                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                // This second client-kind check comes after the connection test. A connected
                // IClient that is not a Network.Client has no AllowHeightGuage flag, so it is
                // refused with disableSvrFunc.
                if (!(currClient is Network.Client))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                // The server flag leads to pleaseUpgradeSvr and the device flag further down leads
                // to pleaseUpdateZwj, which tells the user which side lacks the feature.
                if (!(currClient as Network.Client).AllowHeightGuage)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpgradeSvr;
                    return false;
                }
                Common.Device device = currClient.LookForDev(currNode.RealDevType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                if (!device.EnableHeightGuage)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
        #region 温度平台在线即显图--用于OTP温度探头的校准
        /// <summary>
        /// Same structure as OnMenuHeightGuageMapOpening, with the server flag AllowTempModeMap,
        /// the device flag EnableTempModeMap and the TempModeMap permission type.
        /// </summary>
        internal static bool OnMenuTempModeMapOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (currNode == null || currNode.NodeType != NodeEx.type.device)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectDevInDevList;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (!Allow(currClient, UserManager.type.TempModeMap, null, menuItem))
                {
                    return false;
                }

                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                if (!(currClient is Network.Client))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                // The server must allow the temperature mode map before the device is even looked
                // up.
                if (!(currClient as Network.Client).AllowTempModeMap)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpgradeSvr;
                    return false;
                }
                Common.Device device = currClient.LookForDev(currNode.RealDevType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                // A device that was found but does not report EnableTempModeMap asks for a device
                // update rather than a server upgrade.
                if (!device.EnableTempModeMap)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
        #region 水冷柜-打开-冷却水
        /// <summary>
        /// Needs both a device node and a channel selection. After the client-kind, online and BTSV
        /// checks come the permission, the connection, at least one channel and the device
        /// EnableWater flag.
        /// </summary>
        internal static bool OnMenuWaterOpenOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }

                // When Allow refuses, the tooltip is then overwritten with noPopedom, so whatever
                // text Allow set is replaced here.
                if (!Allow(currClient, UserManager.type.WaterOpen, null, menuItem))
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.noPopedom;
                    return false;
                }
                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                // currChl must be set and at least one channel selected, and several channels are
                // accepted. When currChl is null the short-circuit means listChl is not read.
                if (currChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectChlNull;
                    return false;
                }
                // The lookup is by RealDevType, unlike the water map entry, which looks up by
                // DeviceType; the same EnableWater flag then decides.
                Common.Device device = currClient.LookForDev(currNode.RealDevType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                if (!device.EnableWater)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }

        #endregion
        #region 水冷柜-关闭-冷却水
        /// <summary>
        /// Mirrors OnMenuWaterOpenOpening, except that a refusal from Allow returns without
        /// overwriting the tooltip with noPopedom.
        /// </summary>
        internal static bool OnMenuWaterCloseOpening(Common.SysConfigParam sysConfig, IClient currClient, NodeEx currNode, Common.Channel currChl, List<Common.Channel> listChl, System.Windows.Forms.ToolStripMenuItem menuItem = null)
        {
            try
            {
                //判断当前客户端是否允许该功能
                if (currClient is Network.Client9)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.disableSvrFunc;
                    return false;
                }
                if (!currNode.IsOnline)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.devOffline;
                    return false;
                }
                if (currNode.DeviceType == Common.DevType.BTSV)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.btsvUnable;
                    return false;
                }
                if (!Allow(currClient, UserManager.type.WaterClose, null, menuItem))
                {
                    return false;
                }
                if (currClient == null || !currClient.Connected)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.svrOffline;
                    return false;
                }
                // As for opening, a null currChl or an empty selection disables the entry with
                // selectChlNull.
                if (currChl == null || listChl.Count <= 0)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.selectChlNull;
                    return false;
                }
                Common.Device device = currClient.LookForDev(currNode.RealDevType, currNode.DevID);
                if (device == null)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.Priralor8CH0Send1;
                    return false;
                }
                // The same EnableWater flag gates both opening and closing, so a device without it
                // has neither entry enabled.
                if (!device.EnableWater)
                {
                    if (menuItem != null) menuItem.ToolTipText = Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                if (menuItem != null) menuItem.ToolTipText = string.Empty;
                return true;
            }
            catch (Exception err)
            {
                if (menuItem != null) menuItem.ToolTipText = err.Message;
                Common.LogFile.LogErr(string.Format(" {0}", err.ToString()));
                return false;
            }
        }
        #endregion
    }
}
