/*
 * Finds channels, auxiliary channels and adapter devices held by this client; splits channel lists
 * into groups; packs eligible channel IDs into 64-bit masks; keeps the combined-device map; and
 * applies decoded PLC and press-bed status packets to devices. Lookups read _listChl, _dicDev,
 * _dicAdapterZwj and _dicCombMap, and the mask builders take groups such as those produced by the
 * split methods. The lookup, split, mask and map methods catch and log exceptions and return null,
 * an empty list or the mask built so far instead of throwing. The packet handlers decode a byte
 * list, look the device up by type and ID, copy fields into it and, for the protobuf packets, pass
 * the packet on to the parent with NetEvent RecPlcData.
 */
using BTSCS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region //查找
        /// <summary>
        /// 查找鼠标所在的通道
        /// </summary>
        /// <returns></returns>
        public Common.Channel LookForMouseInChl()
        {
            // An InvalidOperationException is swallowed without logging and falls through to
            // return null; any other exception is logged first.
            try
            {
                // Channels whose ChlType, cast to int, equals int.MaxValue are skipped even when
                // the mouse is over them; of the rest, the first in collection order is returned.
                List<Common.Channel> listMouseIn = _listChl.Where(table => table.IsMouseIn && (int)table.ChlType != int.MaxValue).ToList();
                if (listMouseIn.Count > 0)
                {
                    return listMouseIn[0];
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找鼠标所在通道异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找辅助通道
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nAuxID"></param>
        /// <param name="chlType"></param>
        /// <param name="nTypeID"></param>
        /// <returns></returns>
        public Common.AuxChl LookForAuxChl(Common.DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID, Common.ChlType.type chlType, uint nTypeID)
        {
            // Returns null when the owning channel is absent, when the key is not in the relevant
            // dictionary, or on any exception; it never creates an entry.
            try
            {
                // The owning channel is resolved first by device type, device ID, unit ID and
                // channel ID; the auxiliary ID alone does not identify an auxiliary channel.
                Common.Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl != null)
                {
                    // Plus-type devices keep auxiliary channels in a dictionary with a composite
                    // string key; other devices use a dictionary keyed only by the auxiliary ID.
                    if (Common.DevType.IsPlus(devType))
                    {
                        // The key joins the auxiliary ID, the channel type as formatted by
                        // string.Format, and the type ID with hyphens, so nAuxID 2 with nTypeID 5
                        // gives "2-<type>-5", and the same auxiliary ID under another type ID is a
                        // different entry.
                        string sKey = string.Format("{0}-{1}-{2}", nAuxID, chlType, nTypeID);
                        if (chl.DicAuxChlPlus.ContainsKey(sKey))
                        {
                            return chl.DicAuxChlPlus[sKey];
                        }
                    }
                    else
                    {
                        // ContainsKey is checked before indexing so a missing ID yields null
                        // rather than a KeyNotFoundException that would be logged.
                        if (chl.DicAuxChl.ContainsKey(nAuxID))
                        {
                            return chl.DicAuxChl[nAuxID];
                        }
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找辅助通道异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找虚拟辅助通道
        /// </summary>
        public Common.VirtualAuxChl LookForVirtualAuxChl(Common.DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID)
        {
            // Get-or-create: an existing virtual auxiliary channel with the ID is returned,
            // otherwise a new one is added to the channel's list; null only when the channel
            // itself is missing or an exception occurs.
            try
            {
                Common.Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }
                else
                {
                    // If the list holds more than one entry with the same AuxID, only the first is
                    // ever returned.
                    var listMatch = chl.ListVirtualAuxChl.Where(table => table.AuxID == nAuxID).ToList();
                    if (listMatch.Count > 0)
                    {
                        return listMatch[0];
                    }
                    else
                    {
                        // Creating a placeholder sets bRequery on the owning channel, so a newly
                        // seen auxiliary ID flags the channel; the new object carries only
                        // identity fields and no measured data.
                        chl.bRequery = true;
                        Common.VirtualAuxChl virtualAuxChl = new Common.VirtualAuxChl();
                        virtualAuxChl.AuxID = nAuxID;
                        virtualAuxChl.DevType = devType;
                        virtualAuxChl.DevID = sDevID;
                        virtualAuxChl.UnitID = btUnitID;
                        virtualAuxChl.ChlID = nChlID;
                        // The placeholder is added to the channel's list, so a second call with
                        // the same IDs finds it and does not set bRequery again.
                        chl.ListVirtualAuxChl.Add(virtualAuxChl);
                        return virtualAuxChl;
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("LookForVirtualAuxChl() Exception:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找虚拟辅助通道
        /// </summary>
        public Common.CLabVirtualAuxChl LookForCLabVirtualAuxChl(Common.DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID)
        {
            // Same get-or-create logic as LookForVirtualAuxChl, but on the channel's separate CLab
            // virtual auxiliary list; the two lists are never checked against each other.
            try
            {
                Common.Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }
                else
                {
                    var listMatch = chl.ListCLabVirtualAuxChl.Where(table => table.AuxID == nAuxID).ToList();
                    if (listMatch.Count > 0)
                    {
                        return listMatch[0];
                    }
                    else
                    {
                        // A missing CLab auxiliary ID also sets bRequery on the owning channel
                        // before the placeholder is stored.
                        chl.bRequery = true;
                        Common.CLabVirtualAuxChl cLabVirtualAuxChl = new Common.CLabVirtualAuxChl();
                        cLabVirtualAuxChl.AuxID = nAuxID;
                        cLabVirtualAuxChl.DevType = devType;
                        cLabVirtualAuxChl.DevID = sDevID;
                        cLabVirtualAuxChl.UnitID = btUnitID;
                        cLabVirtualAuxChl.ChlID = nChlID;
                        chl.ListCLabVirtualAuxChl.Add(cLabVirtualAuxChl);
                        return cLabVirtualAuxChl;
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("LookForCLabVirtualAuxChl() Exception:{0}", ex.ToString()));
            }
            return null;
        }
        #endregion

        #region //拆分
        /// <summary>
        /// 拆分通道按设备类型
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<List<Common.Channel>> SplitByDevType(List<Common.Channel> listChl)
        {
            // One inner list per distinct DevType; LINQ grouping keeps groups in the order their
            // key first appears and keeps the input order inside each group.
            List<List<Common.Channel>> listGroup = new List<List<Common.Channel>>();
            try
            {
                // An empty input yields an empty outer list; on an exception the groups added so
                // far are returned.
                var devInfos =
                    from table in listChl
                    group table by table.DevType into newtable
                    select newtable;

                foreach (var devInfo in devInfos)
                {
                    listGroup.Add(devInfo.ToList());
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分设备类型异常:{0}", ex.ToString()));
            }
            return listGroup;
        }

        /// <summary>
        /// 拆分通道按设备
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<List<Common.Channel>> SplitByDev(List<Common.Channel> listChl)
        {
            // Splitting by type first keeps equal device IDs of different device types apart:
            // channels (typeA, 1), (typeA, 2) and (typeB, 1) give three groups.
            List<List<Common.Channel>> listByDevType = SplitByDevType(listChl);
            List<List<Common.Channel>> listGroup = new List<List<Common.Channel>>();
            try
            {
                // Each type group is split again by DevID and all results are flattened into one
                // list, so the caller sees one list per type and ID pair.
                foreach (var item in listByDevType)
                {
                    var devInfos =
                        from table in item
                        group table by table.DevID into newtable
                        select newtable;

                    foreach (var devInfo in devInfos)
                    {
                        listGroup.Add(devInfo.ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分设备号异常:{0}", ex.ToString()));
            }
            return listGroup;
        }

        /// <summary>
        /// 拆分通道按单元号
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<List<Common.Channel>> SplitByUnit(List<Common.Channel> listChl)
        {
            // Grouping uses UnitID alone, so channels of different devices that share a unit ID
            // end up in the same group.
            List<List<Common.Channel>> listGroup = new List<List<Common.Channel>>();
            try
            {
                var unitInfos =
                    from table in listChl
                    group table by table.UnitID into newtable
                    select newtable;

                foreach (var unitInfo in unitInfos)
                {
                    listGroup.Add(unitInfo.ToList());
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分单元号异常:{0}", ex.ToString()));
            }
            return listGroup;
        }
        #endregion

        #region //生成
        /// <summary>
        /// 获取终止的通道,allowStopWhenPause时,可以终止暂停的通道
        /// 默认不允许在暂停时，终止程序
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetStopChl(List<Common.Channel> listChl, bool bAllowStopWhenPause)
        {
            // Each selected channel sets bit ChlID - 1 of a 64-bit mask, so channel 1 is bit 0 and
            // channels 1 and 3 give the value 5.
            ulong iF = 1;
            ulong iStopChl = 0;
            try
            {
                // A channel is included when its work type allows stopping, or, only with
                // bAllowStopWhenPause set, when its status is Running regardless of work type;
                // online state is not checked here.
                foreach (var item in from table in listChl where ((bAllowStopWhenPause && table.WorkStatuss == Common.WorkStatus.type.Running) || (Common.WorkType.AllowStop(table.WorkTypee))) select table)
                {
                    // The OR accumulation makes duplicate channel IDs in the input harmless: the
                    // bit is set once.
                    iStopChl |= (iF << (item.ChlID - 1));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取停止通道异常:{0}", ex.ToString()));
            }
            return iStopChl;
        }

        /// <summary>
        /// 获取跳转的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetJumpChl(List<Common.Channel> listChl)
        {
            ulong iF = 1;
            ulong iJumpChl = 0;
            try
            {
                // Jump needs the work type to allow it, the channel and its auxiliary channels
                // online, and no calibration in progress; failing any one leaves its bit clear.
                foreach (var item in from table in listChl where Common.WorkType.AllowJump(table.WorkTypee) && table.IsOnline && table.IsAuxOnline && !table.IsCaling select table)
                {
                    iJumpChl |= (iF << (item.ChlID - 1));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取跳转通道异常:{0}", ex.ToString()));
            }
            return iJumpChl;
        }

        /// <summary>
        /// 获取接续的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetContinueChl(List<Common.Channel> listChl)
        {
            ulong iF = 1;
            ulong iContinueChl = 0;
            try
            {
                // Same online and calibration conditions as jumping, but the work-type test is
                // AllowContinue.
                foreach (var item in from table in listChl where Common.WorkType.AllowContinue(table.WorkTypee) && table.IsOnline && table.IsAuxOnline && !table.IsCaling select table)
                {
                    iContinueChl |= (iF << (item.ChlID - 1));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取接续通道异常:{0}", ex.ToString()));
            }
            return iContinueChl;
        }

        /// <summary>
        /// 获取重置工步的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetResetChlStatusChl(List<Common.Channel> listChl,bool bAllow)
        {
            ulong iF = 1;
            ulong iResetChlStatusChl = 0;
            try
            {
                // Unlike start, jump and continue, the calibration flag is not checked here;
                // bAllow is handed straight to the work-type rule.
                foreach (var item in from table in listChl where Common.WorkType.AllowResetChlStatus(table.WorkTypee,bAllow) && table.IsOnline && table.IsAuxOnline select table)
                {
                    iResetChlStatusChl |= (iF << (item.ChlID - 1));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取重置工步通道异常:{0}", ex.ToString()));
            }
            return iResetChlStatusChl;
        }

        /// <summary>
        /// 获取启动的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetStartChl(List<Common.Channel> listChl,bool bCheckWorkType = true)
        {
            // An empty list or no eligible channel gives 0; with bCheckWorkType false every
            // channel in the list sets its bit with no work-type, online or calibration test.
            ulong iF = 1;
            ulong iStartChl = 0;
            try
            {
                if (bCheckWorkType)
                {
                    // Default path: channel must allow start by work type, be online with
                    // auxiliary channels online, and not be calibrating.
                    foreach (var item in from table in listChl where Common.WorkType.AllowStart(table.WorkTypee) && table.IsOnline && table.IsAuxOnline && !table.IsCaling select table)
                    {
                        iStartChl |= (iF << (item.ChlID - 1));
                    }
                }
                else
                {
                    foreach (var item in listChl)
                    {
                        iStartChl |= (iF << (item.ChlID - 1));
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取启动通道异常:{0}", ex.ToString()));
            }
            return iStartChl;
        }

        /// <summary>
        /// 获取修改的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private ulong GetModifyChl(List<Common.Channel> listChl)
        {
            // Every channel in the list sets its bit, with no status filter at all, so the caller
            // decides which channels are modified.
            ulong iF = 1;
            ulong iModifyChl = 0;
            try
            {
                foreach (var item in listChl)
                {
                    iModifyChl |= (iF << (item.ChlID - 1));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取迁移通道异常:{0}", ex.ToString()));
            }
            return iModifyChl;
        }

        /// <summary>
        /// 获取点灯的通道
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="bLight"></param>
        /// <param name="bCompareOld"></param>
        /// <returns></returns>
        private ulong GetLightChl(List<Common.Channel> listChl,bool bLight,bool bCompareOld)
        {
            // Builds the mask of channels being lit or unlit now, records the new state on each of
            // them, and with bCompareOld merges it with the channels already lit on the same
            // device and unit.
            ulong iF = 1;
            ulong iLightChlNow = 0;
            ulong iLightChlOld = 0;
            try
            {
                // Returns before anything else on an empty list, because the comparison below
                // reads listChl[0] for the device identity.
                if (listChl.Count == 0)
                {
                    return 0;
                }
                // Only channels whose work type allows lighting and that are online are counted
                // and have IsLighted updated; others in the list are left as they were.
                foreach (var item in from table in listChl where Common.WorkType.AllowLight(table.WorkTypee) && table.IsOnline select table)
                {
                    iLightChlNow |= (iF << (item.ChlID - 1));
                    if (bLight)
                    {
                        item.IsLighted = true;
                    }
                    else
                    {
                        item.IsLighted = false;
                    }
                }
                if (bCompareOld)
                {
                    // The device type, device ID and unit ID of the first channel select the
                    // comparison set, so the list should hold channels of one unit.
                    List<Common.Channel> listOldChl = LookForChls(listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID);
                    foreach (var item in listOldChl)
                    {
                        if (item.IsLighted)
                        {
                            iLightChlOld |= (iF << (item.ChlID - 1));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取点灯通道异常:{0}", ex.ToString()));
            }
            // This runs after the catch too, so a failure part-way still returns the bits gathered
            // up to that point.
            if (bCompareOld)
            {
                // Lighting adds to what is lit: now 0b0011 with old 0b0100 returns 0b0111.
                // Unlighting keeps old lit channels outside the current set: now 0b0011 with old
                // 0b0110 gives ~now & old = 0b0100.
                if (bLight)
                    return iLightChlNow | iLightChlOld;
                else
                    return ~iLightChlNow & iLightChlOld;
            }
            else
            {
                // Without comparison only the channels of this call are returned, regardless of
                // what else is lit.
                return iLightChlNow;
            }
        }
        #endregion

        #region 超级映射

        /// <summary>
        /// 添加超级设备
        /// </summary>
        /// <param name="nDevID"></param>
        private void AddCombID(int nDevID)
        {
            // Only creates an empty map list for a new combined device ID; an existing list is
            // kept untouched, so calling it twice does not clear entries.
            try
            {
                if (!_dicCombMap.ContainsKey(nDevID))
                {
                    _dicCombMap[nDevID] = new List<CombMap>();
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("添加超级映射异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 查找超级映射
        /// </summary>
        /// <param name="nDevID"></param>
        /// <returns></returns>
        public List<CombMap> LookForCombMap(int nDevID)
        {
            try
            {
                // When present the stored list object itself is returned, so changes a caller
                // makes to it change the map.
                if (_dicCombMap.ContainsKey(nDevID))
                {
                    return _dicCombMap[nDevID];
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找超级映射异常:{0}", ex.ToString()));
            }
            // An unknown ID gets a fresh empty list that is not stored, so adding to it does not
            // register the ID; use AddCombID or SetCombMap for that.
            return new List<CombMap>();
        }

        /// <summary>
        /// 设置超级映射
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="listCombMap"></param>
        private void SetCombMap(int nDevID,List<CombMap> listCombMap)
        {
            try
            {
                // The indexer adds or replaces, so the whole previous list for the ID is
                // discarded.
                _dicCombMap[nDevID] = listCombMap;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("设置超级映射异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 查找实际设备对应的超级设备
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public List<int> LookForCombDevIDByRealDevID(byte btDevType, ushort sDevID)
        {
            // Scans every combined device in _dicCombMap and collects each whose map mentions the
            // real device, so one real device can be reported under several combined IDs.
            List<int> listCombDevID = new List<int>();
            try
            {
                foreach (var item in _dicCombMap)
                {
                    // Combined IDs are returned in dictionary enumeration order, and an unmatched
                    // real device gives an empty list.
                    if (IsCombMapContains(item.Key, btDevType, sDevID))
                    {
                        listCombDevID.Add(item.Key);
                    }
                }
            }
            catch(Exception ex)
            {
                LogErr(string.Format("LookForCombDevIDByRealDevID:{0}", ex.ToString()));
            }
            return listCombDevID;
        }
        
        /// <summary>
        /// 映射表中是否包含实际设备号
        /// </summary>
        /// <param name="nCombDevID"></param>
        /// <param name="btRealDevType"></param>
        /// <param name="nRealDevID"></param>
        /// <returns></returns>
        public bool IsCombMapContains(int nCombDevID,byte btRealDevType,int nRealDevID)
        {
            // Goes through LookForCombMap, so an unknown combined ID counts as an empty map and
            // yields false; a match needs both the real device type and the real device ID.
            int nCount = LookForCombMap(nCombDevID).Where(table => table.DevType == btRealDevType && table.RealDevID == nRealDevID).Count();
            if (nCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 生成一条空的真实设备信息
        /// </summary>
        private Common.Channel GetNullRealChl(CombMap combMap)
        {
            // Builds an offline placeholder channel for a map entry whose real channel is not
            // known: identity comes from the real fields of the entry, CombUnitID and CombChlID
            // record where it sits in the combined device, and SvrIP is this client's server
            // address.
            return new Common.Channel()
            {
                SvrIP = SvrIP,
                DevType = (Common.DevType.type)(int)combMap.DevType,
                DevID = (ushort)combMap.RealDevID,
                UnitID = combMap.RealUnitID,
                ChlID = (int)combMap.RealChlID,
                IsOnline = false,
                CombUnitID = (int)combMap.CombUnitID,
                CombChlID = (int)combMap.CombChlID,
            };
        }

        #endregion

        /// <summary>
        /// 遍历所有客户端连接的ZWJ
        /// </summary>
        /// <returns></returns>
        public static Common.Device LookForAdapterZwj(Dictionary<string, Client> dicClient, string strZwj)
        {
            // Static search across all clients, returning the first client's match in dictionary
            // enumeration order; null for a null or empty dictionary or when no client has the
            // key.
            try
            {
                if (dicClient == null || dicClient.Count <= 0)
                    return null;

                foreach (KeyValuePair<string, Client> item in dicClient)
                {
                    Common.Device retAdapterZwj = item.Value.LookForAdapterZwj(strZwj);
                    if (retAdapterZwj != null)
                    {
                        return retAdapterZwj;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                // The static method has no instance logger, so errors go through Common.LogFile.
                Common.LogFile.LogErr(string.Format("查找设备异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 遍历
        /// </summary>
        /// <returns></returns>
        public Common.Device LookForAdapterZwj(string strZwj)
        {
            try
            {
                // A null _dicAdapterZwj is treated like a missing key and returns null.
                if (_dicAdapterZwj != null && _dicAdapterZwj.ContainsKey(strZwj))
                {
                    return _dicAdapterZwj[strZwj];
                }

                return null;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找设备异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// Collects devices that are online, have adapter type PM9026CX and whose AdapterZwjIp
        /// equals the given string exactly as compared by string.Equals.
        /// </summary>
        public List<Common.Device> LookForAllConnectZwj(string strZwjIP)
        {
            List<Common.Device> allConnectZwj = new List<Common.Device>();
            try
            {
                // A null device dictionary returns the empty list instead of throwing.
                if(_dicDev == null)
                {
                    return allConnectZwj;
                }
                foreach(var item in this._dicDev)
                {
                    if(item.Value.IsOnline && item.Value.AdapterType == Common.DevType.AdapterTypes.PM9026CX &&
                        item.Value.AdapterZwjIp.Equals(strZwjIP))
                    {
                        allConnectZwj.Add(item.Value);
                    }
                }
                return allConnectZwj;
            }
            catch(Exception ex)
            {
                LogErr(ex.ToString());
                // On an exception the devices matched before the failure are still returned.
                return allConnectZwj;
            }
        }

        /// <summary>
        /// 处理针床反馈
        /// </summary>
        /// <param name="data"></param>
        private void OnBonStatus78(List<byte> data)
        {
            #region 针床反馈
            // Fixed-layout packet: a negative Decode result means the bytes could not be parsed
            // and nothing on the device changes.
            PacketBonStatus78 packetBonStatus78 = new PacketBonStatus78();
            if (packetBonStatus78.Decode(data.ToArray())<0)
            {
                LogErr(string.Format("BTS78针床数据解包失败"));
                return;
            }
            // Device type and ID come from the decoded packet; a packet for an unknown device is
            // dropped quietly.
            Common.Device dev = LookForDev((Common.DevType.type)packetBonStatus78.DevType, packetBonStatus78.DevID);
            if (dev != null)
            {
                // Bed status, six pressure readings and Param are handed to the device in one
                // call. Unlike the protobuf handlers, this one does not forward anything to the
                // parent.
                dev.SetPlcStatus200Ah(packetBonStatus78.BonStatus, packetBonStatus78.Pressure1,
                     packetBonStatus78.Pressure2, packetBonStatus78.Pressure3,
                     packetBonStatus78.Pressure4, packetBonStatus78.Pressure5,
                     packetBonStatus78.Pressure6, packetBonStatus78.Param);
            }
            #endregion
        }

        /// <summary>
        /// 处理PLC状态反馈
        /// </summary>
        /// <param name="data"></param>
        private void OnBonStatus81(List<byte> data)
        {
            // The response wrapper decodes the frame and uses ParseFrom as the delegate to turn
            // the payload into a ProtocBonStatus81 message.
            Packet pkt = new PacketProtoResp(0, null)
            {
                ParseProto = new PacketProtoResp.DelegateParse(ProtocBonStatus81.ParseFrom)
            };
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("压床数据解包失败"));
                return ;
            }
            ProtocBonStatus81 recBonStatus81 = (ProtocBonStatus81)((PacketProtoResp)pkt).Proto;
            Common.Device dev = LookForDev((Common.DevType.type)pkt.DevType, pkt.DevID);
            if (dev != null)
            {
                // A bed type of 0 maps to TSC208; any other value is cast directly to the PlcType
                // enum.
                if(recBonStatus81.BonType == 0)
                {
                    dev.PlcTypee = Common.Device.PlcType.TSC208;
                }
                else
                {
                    dev.PlcTypee = (Common.Device.PlcType)recBonStatus81.BonType;
                }
                dev.PlcStatusN2.Status = recBonStatus81.BonStatus;
                // The four positive pressure fields go into CtrlType slots 0 to 3, and the
                // negative pressures are cast to short and go into Press.
                dev.PlcStatusN2.CtrlType[0] = recBonStatus81.PositivePressure1;
                dev.PlcStatusN2.CtrlType[1] = recBonStatus81.PositivePressure2;
                dev.PlcStatusN2.CtrlType[2] = recBonStatus81.PositivePressure3;
                dev.PlcStatusN2.CtrlType[3] = recBonStatus81.PositivePressure4;
                dev.PlcStatusN2.Press[0] = (short)recBonStatus81.NegativePressure1;
                dev.PlcStatusN2.Press[1] = (short)recBonStatus81.NegativePressure2;
                dev.PlcStatusN2.Press[2] = (short)recBonStatus81.NegativePressure3;
                dev.PlcStatusN2.Press[3] = (short)recBonStatus81.NegativePressure4;
                dev.PlcStatusN2.FireTemp[0] = recBonStatus81.FireAlarmTemp1;
                dev.PlcStatusN2.FireTemp[1] = recBonStatus81.FireAlarmTemp2;
                dev.PlcStatusN2.FireTemp[2] = recBonStatus81.FireAlarmTemp3;
                dev.PlcStatusN2.FireTemp[3] = recBonStatus81.FireAlarmTemp4;
            }

            // Forwarded to the parent after a successful decode even when the device lookup
            // failed, so listeners get the packet either way.
            base.SendMsgToParent(null, pkt, NetEvent.type.RecPlcData, null, null, null, null, null);
           
        }

        /// <summary>
        /// 处理PLC状态反馈
        /// </summary>
        /// <param name="data"></param>
        private void OnPlcStatus(List<byte> data)
        {
            #region PLC状态反馈
            // For client version 1026 the packet is ignored before decoding: no device update and
            // no forwarding.
            if (Version == (Common.Version.ClientVersion)1026)
            {
                //先不兼容
                return;
            }

            Packet pkt = new PacketProtoResp(0, null)
            {
                ParseProto = new PacketProtoResp.DelegateParse(ProtocPLCStatus.ParseFrom)
            };
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PLC数据解包失败"));
                return;
            }
            ProtocPLCStatus recPlcStatus = (ProtocPLCStatus)((PacketProtoResp)pkt).Proto;
            Common.Device dev = LookForDev((Common.DevType.type)pkt.DevType, pkt.DevID);
            if (dev != null)
            {
                // The PLC type is set from the message before the family-specific setters run, and
                // each setter is called on every packet.
                dev.PlcTypee = (Common.Device.PlcType)recPlcStatus.PLCDeviceType;
                SetPlcStatus112(dev, recPlcStatus);
                SetPlcStatusMiniCell(dev, recPlcStatus);
                SetPlcStatus10PPM(dev, recPlcStatus);
                SetPlcStatusM2AU(dev, recPlcStatus);
                SetPlcStatusM2AU_Plus(dev, recPlcStatus);
                SetPlcStatus3PT(dev, recPlcStatus);
                SetPlcStatusTFE(dev, recPlcStatus);
                SetPlcStatusJN(dev, recPlcStatus);
                SetPlcStatusShortingM(dev, recPlcStatus);
                SetPlcStatusMTW(dev, recPlcStatus);
                // The TSC432 status list is copied into a new array and replaces the previous one
                // entirely, along with its connection status.
                dev.PlcTSC432.PlcStatuss = recPlcStatus.PLCStatus432List.ToArray();
                dev.PlcTSC432.ConnectStatus = (Common.Device.PlcBase.ConnectType)recPlcStatus.ConnectStatus;
            }
            // As for press-bed packets, the decoded packet is forwarded even when no matching
            // device exists.
            base.SendMsgToParent(null, pkt, NetEvent.type.RecPlcData, null, null, null, null, null);
            #endregion
        }

        /// <summary>
        /// 设置PLC状态
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="recPlcStatus"></param>
        private void SetPlcStatus112(Common.Device dev, ProtocPLCStatus recPlcStatus)
        {
            // Math.Min caps the copy at 16 entries and at the received count; if fewer arrive, say
            // 10, slots 10 to 15 keep their previous values.
            for (int i = 0; i < Math.Min(16, recPlcStatus.PLCStatusCount); i++)
            {
                dev.PlcStatuss.PlcStatuss[i] = (ushort)recPlcStatus.PLCStatusList[i];
            }
            // Barcode source indices follow the same rule: at most 16 copied, and slots beyond the
            // received count are not cleared.
            for (int i = 0; i < Math.Min(16, recPlcStatus.BarcodeComeFromCount); i++)
            {
                dev.PlcStatuss.BarcodeIndex[i] = (ushort)recPlcStatus.BarcodeComeFromList[i];
            }

            // Scalar fields are all cast to ushort and copied every time, so each packet
            // overwrites them.
            dev.PlcStatuss.FixtureShield = (ushort)recPlcStatus.FixtureScreen;
            dev.PlcStatuss.FixtureTemp = (ushort)recPlcStatus.FixtureTemp;
            dev.PlcStatuss.PressureChange = (ushort)recPlcStatus.PressureChange;
            dev.PlcStatuss.StepFinish = (ushort)recPlcStatus.StepFinish;
            dev.PlcStatuss.Material2 = (ushort)recPlcStatus.WithOrWithoutBattery2;
            dev.PlcStatuss.Move1_2 = (ushort)recPlcStatus.Move12;
            dev.PlcStatuss.IcOrAg = (ushort)recPlcStatus.IcOrAg;
            dev.PlcStatuss.Move2_2 = (ushort)recPlcStatus.Move22;
            dev.PlcStatuss.AllNg = (ushort)recPlcStatus.AllNG;
            dev.PlcStatuss.BarcodeInvalid = (ushort)recPlcStatus.BarcodeValid;
            dev.PlcStatuss.PreFinish = (ushort)recPlcStatus.CapFinish;
            dev.PlcStatuss.PreChl5VErr = (ushort)recPlcStatus.Chl5VErr;
            dev.PlcStatuss.PrePressErr = (ushort)recPlcStatus.PressureErr;
            dev.PlcStatuss.PreTempHeatingSwitch = (ushort)recPlcStatus.TempHeatingSwitch;
            dev.PlcStatuss.Polarity = (ushort)recPlcStatus.Polarity;
            // The generic Param1 to Param11 fields map to named status fields in this fixed order;
            // changing it changes how every field is read.
            dev.PlcStatuss.Auto = (ushort)recPlcStatus.Param1;
            dev.PlcStatuss.CheckStart = (ushort)recPlcStatus.Param2;
            dev.PlcStatuss.CheckResult = (ushort)recPlcStatus.Param3;
            dev.PlcStatuss.CheckRuning = (ushort)recPlcStatus.Param4;
            dev.PlcStatuss.BarcodeBind = (ushort)recPlcStatus.Param5;
            dev.PlcStatuss.EmeStop = (ushort)recPlcStatus.Param6;
            dev.PlcStatuss.ReqPause = (ushort)recPlcStatus.Param7;
            dev.PlcStatuss.BindFinish = (ushort)recPlcStatus.Param8;
            dev.PlcStatuss.PolarityErr = (ushort)recPlcStatus.Param9;
            dev.PlcStatuss.PauseFinish = (ushort)recPlcStatus.Param10;
            dev.PlcStatuss.OnOffTest = (ushort)recPlcStatus.Param11;
        }

        /// <summary>
        /// 设置miniCell PLC状态
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="recPlcStatus"></param>
        private void SetPlcStatusMiniCell(Common.Device dev, ProtocPLCStatus recPlcStatus)
        {
            // MiniCell data is optional in the message; without it the MiniCell status on the
            // device is left entirely unchanged.
            if (recPlcStatus.HasPLCStatusMiniCell)
            {
                dev.PlcMiniCellStatus.ConnectStatus = (Common.Device.PlcBase.ConnectType)recPlcStatus.PLCStatusMiniCell.ConnectStatus;
                // Pressure and the first three press settings each copy at most 16 entries from
                // their own repeated field, cast to short.
                for (int i = 0; i < Math.Min(16, recPlcStatus.PLCStatusMiniCell.PressureCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressure[i] = (short)recPlcStatus.PLCStatusMiniCell.PressureList[i];
                }
                for (int i = 0; i < Math.Min(16, recPlcStatus.PLCStatusMiniCell.PressSetting1Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting1[i] = (short)recPlcStatus.PLCStatusMiniCell.PressSetting1List[i];
                }
                for (int i = 0; i < Math.Min(16, recPlcStatus.PLCStatusMiniCell.PressSetting2Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting2[i] = (short)recPlcStatus.PLCStatusMiniCell.PressSetting2List[i];
                }
                for (int i = 0; i < Math.Min(16, recPlcStatus.PLCStatusMiniCell.PressSetting3Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting3[i] = (short)recPlcStatus.PLCStatusMiniCell.PressSetting3List[i];
                }
                // Press settings 4 to 6 are not separate fields but 16-entry slices of StatusList
                // at offsets 43, 59 and 75, shifted down to index 0; with StatusCount 50, setting
                // 4 gets indices 0 to 6 and settings 5 and 6 are not touched.
                for (int i = 43; i < Math.Min(59, recPlcStatus.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting4[i - 43] = (short)recPlcStatus.PLCStatusMiniCell.StatusList[i];
                }
                for (int i = 59; i < Math.Min(75, recPlcStatus.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting5[i - 59] = (short)recPlcStatus.PLCStatusMiniCell.StatusList[i];
                }
                for (int i = 75; i < Math.Min(91, recPlcStatus.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting6[i - 75] = (short)recPlcStatus.PLCStatusMiniCell.StatusList[i];
                }

                // Afterwards the whole StatusList, up to 158 entries, is also copied into
                // ListStatus, so the slices above appear in both places.
                for (int i = 0; i < Math.Min(158, (int)recPlcStatus.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListStatus[i] = (short)recPlcStatus.PLCStatusMiniCell.StatusList[i];
                }
            }
        }
    }
}
