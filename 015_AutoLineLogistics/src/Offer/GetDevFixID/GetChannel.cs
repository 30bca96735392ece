/*
 * Resolves a fixture's configured channel to the server's Channel object and caches each hit by
 * fixture ID and config index.
 */
using System.Collections.Generic;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    /// <summary>
    /// 找夹具配置通道对应的服务器通道
    /// </summary>
    public static class GetChannel
    {
        /// <summary>找到过的通道 (键: 夹具号, 通道配置序号)</summary>
        private static readonly Dictionary<KeyValuePair<int, int>, Channel> _dicChls = new Dictionary<KeyValuePair<int, int>, Channel>();

        /// <summary>
        /// 夹具 fix 的配置通道 item 对应的通道; 未连接服务器或找不到时为 null.
        /// 找到的通道按夹具和配置序号记下, bUpdateDicChls 为 true 时重新查找 (例如重连之后).
        /// </summary>
        public static Channel LookForChl(FixStatusPlus fix, FixtureConfig item, bool bUpdateDicChls = false)
        {
            Network.Client client = ConfigVariable.Instance.Client;
            // The cache is not read while disconnected, so no channel is returned until the client
            // is connected again.
            if (client == null || !client.Connected)
            {
                return null;
            }
            var key = new KeyValuePair<int, int>(fix.FixtureID, item.Index);
            // The lock makes the cache check, the server lookup and the store one step for
            // concurrent callers sharing the static dictionary.
            lock (_dicChls)
            {
                Channel chl;
                if (!bUpdateDicChls && _dicChls.TryGetValue(key, out chl))
                {
                    return chl;
                }
                // The config's DevID is fixture-relative, so it is mapped to the real device ID
                // before asking the client.
                ushort devID = DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                chl = client.LookForChl(ConfigVariable.Instance.devType, devID, item.UnitID, item.ChlID);
                // 找不到的不记, 下次再找
                if (chl != null)
                {
                    _dicChls[key] = chl;
                }
                return chl;
            }
        }
    }
}
