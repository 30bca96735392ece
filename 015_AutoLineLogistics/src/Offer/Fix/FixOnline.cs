/*
 * Decides whether a heat-zone or cool-press fixture is online and gives a reason when it is not.
 * Each check first needs a connected server client, then bounds-checks the zero-based index, then
 * passes a list of PLC connection keys to AllConnected. AllConnected requires every key to be
 * present and true in the fixture's PlcState. The first failing step sets the reason.
 */
using System.Collections.Generic;
using System.Linq;
using AutoLineLogistics.Static;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Offer.Fix
{
    /// <summary>
    /// 夹具 (风炉区/冷压区) 是否在线: 服务器已连接, 且夹具所有 PLC 连接都连通 (PlcState.UpdatePlcStatus 维护)
    /// </summary>
    public static class FixOnline
    {
        public static bool IsFixOnLine_Heat(int nFixIndex)
        {
            string strReason = string.Empty;
            return IsFixOnLine_Heat(nFixIndex, ref strReason);
        }

        /// <param name="nFixIndex">从 0 起的夹具序号</param>
        /// <param name="strReason">不在线的原因</param>
        public static bool IsFixOnLine_Heat(int nFixIndex, ref string strReason)
        {
            List<FixStatusPlus> listFix = ConfigVariable.Instance.ListFixStatusPlus;
            if (!ServerOnline(ref strReason))
            {
                return false;
            }
            if (nFixIndex < 0 || nFixIndex >= listFix.Count)
            {
                strReason = Common.Resource.Resource.FixNotConfig;
                return false;
            }
            FixStatusPlus fix = listFix[nFixIndex];
            // Example: a fixture with an empty ListDevID and mapping rows for devices 3 and 5 is
            // checked against keys 3 and 5. With no mapping rows either, the key list is empty and
            // AllConnected reports the fixture offline.
            IEnumerable<int> devs = fix.ListDevID.Count > 0
                ? fix.ListDevID
                : ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID).Select(f => f.DevID);
            return AllConnected(fix.PlcState, devs.ToList(), ref strReason);
        }

        public static bool IsFixOnLine_Cool(int nCoolFixIndex)
        {
            string strReason = string.Empty;
            return IsFixOnLine_Cool(nCoolFixIndex, ref strReason);
        }

        /// <param name="nCoolFixIndex">从 0 起的冷压夹具序号</param>
        public static bool IsFixOnLine_Cool(int nCoolFixIndex, ref string strReason)
        {
            List<CoolFixStatusPlus> listCoolFix = ConfigVariable.Instance.ListCoolFixStatusPlus;
            if (!ServerOnline(ref strReason))
            {
                return false;
            }
            if (nCoolFixIndex < 0 || nCoolFixIndex >= listCoolFix.Count)
            {
                strReason = Common.Resource.Resource.FixNotConfig;
                return false;
            }
            PlcConnectState state = listCoolFix[nCoolFixIndex].PlcState;
            // Only connections that have already reported are checked, so a cool fixture whose PLC
            // never reported has no keys and is treated as offline.
            return AllConnected(state, state.bPlcConnection.Keys.ToList(), ref strReason);
        }

        private static bool ServerOnline(ref string strReason)
        {
            Network.Client client = ConfigVariable.Instance.Client;
            if (client == null || !client.Connected)
            {
                strReason = Common.Resource.Resource.DisconServer;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 所有连接都已报告连通; 没有任何连接报告过时不在线
        /// </summary>
        private static bool AllConnected(PlcConnectState state, List<int> keys, ref string strReason)
        {
            if (keys.Count == 0)
            {
                strReason = Common.Resource.Resource.disconnect;
                return false;
            }
            foreach (int key in keys)
            {
                bool bOn;
                if (!state.bPlcConnection.TryGetValue(key, out bOn) || !bOn)
                {
                    string strWhy;
                    // Uses the recorded disconnection reason for the first failing key when it has
                    // text, otherwise the generic disconnect text.
                    strReason = state.dicDisconnectionReason.TryGetValue(key, out strWhy) && !string.IsNullOrWhiteSpace(strWhy)
                        ? strWhy : Common.Resource.Resource.disconnect;
                    return false;
                }
            }
            // Clears the reason on success so a reused reference does not keep an earlier failure.
            strReason = string.Empty;
            return true;
        }
    }
}
