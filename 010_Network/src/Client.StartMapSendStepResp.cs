/*
 * Prepares the channel data for a start command, checks a step's adapter, auxiliary DBC and
 * bus-index setup against database records, resets each channel's auxiliary configuration, and
 * handles the devices' replies to barcode, map, auxiliary and step sends. SetStartTempMap and
 * GetStartMap only read Device and Channel objects and fill command lists. CheckBusIndexMap adds
 * every problem it finds to the caller's message string and decides the result from that string at
 * the end. Every reply handler follows the same path: decode the bytes, log them, call SendNextCmd
 * with the command types that apply and the device result, then use the returned CmdToSvr to
 * report success or failure through SendMsgToParent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Common;
using Resource = Common.Resource;
using BTSCS;

namespace Network
{ 
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Fills the temperature-box and other-device map lists of a start command for the given
        /// channels. Temperature-box items are found one channel at a time through
        /// dev.TempMap.LookForChl. They are then grouped by Key, so items with keys A, B, A become
        /// [[A, A], [B]]. LINQ grouping keeps the order in which each key first appears.
        /// </summary>
        private void SetStartTempMap(CmdStart76 cmd, Device dev, List<Channel> listChl)
        {
            List<TempBoxMapItem> listTempMap = new List<TempBoxMapItem>();
            foreach (Channel chl in listChl)
            {
                TempBoxMapItem item = dev.TempMap.LookForChl(chl.UnitID, chl.ChlID);
                if (item != null)
                {
                    listTempMap.Add(item);
                }
            }
            // When no channel has a temperature-box item, cmd.ListTempBoxMap is not assigned and
            // keeps whatever value it already had.
            if (listTempMap.Count() > 0)
            {
                var query = from table in listTempMap
                            group table by table.Key into newTable
                            select newTable;
                List<List<TempBoxMapItem>> temp = new List<List<TempBoxMapItem>>();
                 foreach (var itemGroup in query)
                 {
                    temp.Add(itemGroup.ToList());
                 }
                
                cmd.ListTempBoxMap = temp;
            }
            // The ContainsKey check avoids a KeyNotFoundException when the device has no water
            // map, and the Count check skips the loop over channels. The same guard is repeated
            // for pressure, temperature-model and height-gauge maps.
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.WATER) && (dev.DicOtherDevMap[OtherDev.type.WATER].Count > 0))
            {
                foreach (Channel chl in listChl)
                {
                    var query = from table in dev.DicOtherDevMap[OtherDev.type.WATER]
                                where table.UnitID == chl.UnitID && table.ChlID == chl.ChlID
                                select table;

                    // Matching entries are appended to the command's existing list, not assigned
                    // to it. A channel listed twice in listChl, or a second call with the same
                    // command, adds its entries again.
                    cmd.ListWaterMap.AddRange(query.ToList());
                }
            }
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.PRESSURE) && (dev.DicOtherDevMap[OtherDev.type.PRESSURE].Count > 0))
            {
                foreach (Channel chl in listChl)
                {
                    var query = from table in dev.DicOtherDevMap[OtherDev.type.PRESSURE]
                                where table.UnitID == chl.UnitID && table.ChlID == chl.ChlID
                                select table;

                    cmd.ListPressureMap.AddRange(query.ToList());
                }
            }
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.TEMP_MODEL) && (dev.DicOtherDevMap[OtherDev.type.TEMP_MODEL].Count > 0))
            {
                foreach (Channel chl in listChl)
                {
                    var query = from table in dev.DicOtherDevMap[OtherDev.type.TEMP_MODEL]
                                where table.UnitID == chl.UnitID && table.ChlID == chl.ChlID
                                select table;

                    cmd.ListTempModeMap.AddRange(query.ToList());
                }
            }
            if (dev.DicOtherDevMap.ContainsKey(OtherDev.type.HEIGHT_GUAGE) && (dev.DicOtherDevMap[OtherDev.type.HEIGHT_GUAGE].Count > 0))
            {
                foreach (Channel chl in listChl)
                {
                    var query = from table in dev.DicOtherDevMap[OtherDev.type.HEIGHT_GUAGE]
                                where table.UnitID == chl.UnitID && table.ChlID == chl.ChlID
                                select table;

                    cmd.ListHeightGuageMap.AddRange(query.ToList());
                }
            }
        }
        /// <summary>
        /// 检查总线标定
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public bool CheckBusIndexMap(List<Channel> listChl, Step step, bool bBusIndexMap, ref string strMsg)	
        {
            // Runs three checks in order: adapter GUIDs, auxiliary DBC CAN sampling resources,
            // then (only when bBusIndexMap is set) CAN and RS485 bus-index counts and overlap with
            // auxiliary buses. Each problem is logged and appended to strMsg. The method does not
            // stop at the first failure.
            try
            {
                //工步中如果有载入适配器表，则总线标定信息中一定要需有对应的适配器ID
                if (step.HaveAdapterConfig())
                {
                    // Lists every adapter-map record for these channels whose GUID differs from
                    // the GUID of the step's adapter. The names are joined with commas into a
                    // single StepMapGUID message.
                    List<AdapterMapItem> listAdapterMap = MySql.GetListAdapterMapItem(SvrIP, listChl);
                    int nCount = listAdapterMap.Count;
                    List<string> listName = new List<string>();
                    for (int i = 0; i < nCount; i++)
                    {
                        AdapterMapItem item = listAdapterMap[i];
                        if (!(step.Adapter.GUID.Equals(item.GUID)))
                        {
                            listName.Add(item.ToString(false));
                        }
                    }
                    if (listName.Count > 0)
                    {
                        string strFormat = string.Format(Resource.Resource1.StepMapGUID, string.Join(",", listName));
                        LogErr(strFormat);
                        // strMsg may already hold text when it is passed in. New messages are
                        // joined with CRLF, and only the first message goes in without a
                        // separator. This append pattern is repeated for every check below.
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg = strMsg + "\r\n" + strFormat;
                        }
                        else
                        {
                            strMsg = strMsg + strFormat;
                        }
                    }
                }
                // bFind is kept, because the overlap check near the end runs only for steps with
                // an auxiliary-channel DBC.
                bool bFind = step.HasAuxChlDBC();
                List<AuxCanIndexMap> listAux = null;
                if (bFind)
                {
                    listAux = MySql.GetAllListAuxCANBusIndexMap(SvrIP, listChl);
                    // The step uses an auxiliary DBC but no auxiliary CAN index records exist for
                    // these channels, so the error is reported without any further per-record
                    // check.
                    if (listAux.Count <= 0)
                    {
                        string strFormat = Resource.Resource.StepExistDbcAux;
                        LogErr(strFormat);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg = strMsg + "\r\n" + strFormat;
                        }
                        else
                        {
                            strMsg = strMsg + strFormat;
                        }
                    }
                    else
                    {
                        //辅通道映射辅DBC CAN采集资源不足
                        //{0}路辅DBC可用CAN采集通道，实际{1}路有辅DBC的通道总线索引配置个数不足{2}个 
                        List<DBC> listDbc = step.ListDbc.FindAll(p => p.IsAuxChl && p.GetReadCount() > 0);
                        // Each auxiliary record needs at least one CAN sampling index for every
                        // auxiliary DBC that has reads. For example, 3 such DBCs and a record with
                        // 2 sampling indexes produce a StepCanSampling message with 3, the
                        // record's name and 2.
                        if ((listDbc != null) && (listDbc.Count > 0))
                        {
                            int nAuxDBC = listDbc.Count;
                            foreach (AuxCanIndexMap item in listAux)
                            {
                                if (listDbc.Count > item.ListCanSamplingIndex.Count)
                                {
                                    string strFormat = string.Format(Resource.ResourceN.StepCanSampling, nAuxDBC, item.DevUid_Unit_ChlID_ToString(), item.ListCanSamplingIndex.Count);
                                    LogErr(strFormat);
                                    if (!string.IsNullOrWhiteSpace(strMsg))
                                    {
                                        strMsg = strMsg + "\r\n" + strFormat;
                                    }
                                    else
                                    {
                                        strMsg = strMsg + strFormat;
                                    }
                                }
                            }
                        }
                    }
                }

                // Without bBusIndexMap, only the adapter and auxiliary DBC checks count. The
                // result is true only if strMsg is empty or whitespace, and that includes any text
                // the caller passed in.
                if (!bBusIndexMap)
                {
                    if (string.IsNullOrWhiteSpace(strMsg))
                    {
                        return true;
                    }
                    return false;
                }
                // The step's bus indexes are counted separately for CAN and RS485. When both
                // counts are zero, no channel needs bus resources, so the per-channel checks and
                // the overlap check are skipped.
                Dictionary<DBC.Type, List<UInt32>> dicStepBusIndex = step.GetStepBusIndex();
                int nStepCanBusIndex = step.GetCanBusIndexCount(dicStepBusIndex);
				int nStepRs485BusIndex = step.GetRs485BusIndexCount(dicStepBusIndex);
                if ((nStepCanBusIndex == 0) && (nStepRs485BusIndex == 0))
                {
                    if (string.IsNullOrWhiteSpace(strMsg))
                    {
                        return true;
                    }
                    return false;
                }
                // The bus-index records are read once here and used by the CAN check, the RS485
                // check and the auxiliary overlap check.
                List<BusIndexMap> listBusIndex = MySql.GetListBusIndexMap(SvrIP, listChl);
                if (nStepCanBusIndex > 0)
                {
                    // A record is flagged when it has fewer CAN bus indexes than the step uses.
                    // For example, a step that needs 2 and a record with 1 gives an entry like
                    // "DevUid-Unit-Chl". Channels with no record in listBusIndex are not flagged
                    // by this query.
                    var query = from p in listBusIndex
                                where p.ListCanBusIndex.Count < nStepCanBusIndex
                                select p;
                    List<BusIndexMap> listHaveCanBusIndex = query.ToList<BusIndexMap>();
                    if ((listHaveCanBusIndex != null) && (listHaveCanBusIndex.Count > 0))
                    {
                        string strCh = string.Join(",", (from p in listHaveCanBusIndex
                                                         select string.Format("{0}-{1}-{2}", p.DevUid, p.UnitIDDisplay, p.ChlIDDisplay)).ToList());
                        string strFormat = string.Format(Resource.Resource2.ChlBusIndexMapLessStep, strCh, nStepCanBusIndex);
                        LogErr(strFormat);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg = strMsg + "\r\n" + strFormat;
                        }
                        else
                        {
                            strMsg = strMsg + strFormat;
                        }
                    }
                }

                if (nStepRs485BusIndex > 0)
                {

                    // This is the RS485 version of the CAN count check above. It uses the same
                    // records and the same "DevUid-Unit-Chl" label format.
                    var query = from p in listBusIndex
                                where p.ListRs485BusIndex.Count < nStepRs485BusIndex
                                select p;
                    List<BusIndexMap> listHaveRs485BusIndex = query.ToList<BusIndexMap>();
                    if ((listHaveRs485BusIndex != null) && (listHaveRs485BusIndex.Count > 0))
                    {
                        string strCh = string.Join(",", (from p in listHaveRs485BusIndex
                                                         select string.Format("{0}-{1}-{2}", p.DevUid, p.UnitIDDisplay, p.ChlIDDisplay)).ToList());
                        string strFormat = string.Format(Resource.Resource2.ChlBusIndexMapLessStepRs485, strCh, nStepRs485BusIndex);
                        LogErr(strFormat);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg = strMsg + "\r\n" + strFormat;
                        }
                        else
                        {
                            strMsg = strMsg + strFormat;
                        }
                    }
                }
                
                //如果有辅DBC
                if (bFind)
                {
                    foreach (Channel chl in listChl)
                    {
                        BusIndexMap chlBusIndex = null;
                        AuxCanIndexMap chlAuxIndex = null;
                        if ((listBusIndex != null) && (listBusIndex.Count > 0))
                        {
                            // Bus-index and auxiliary records are matched to the channel by
                            // DevUid, UnitIDDisplay and ChlID. A channel that lacks either record
                            // is skipped.
                            chlBusIndex = listBusIndex.Find(p => (p.DevUid == chl.DevUid) && (p.UnitIDDisplay == chl.UnitIDDisplay) && (p.ChlID == chl.ChlID));   
                        }
                        if ((listAux != null) && (listAux.Count > 0))
                        {
                            chlAuxIndex = listAux.Find(p => (p.DevUid == chl.DevUid) && (p.UnitIDDisplay == chl.UnitIDDisplay) && (p.ChlID == chl.ChlID));
                        }
                        if ((chlBusIndex != null) && (chlAuxIndex != null))//如果都存在,则看是否有重复的资源
                        {
                            // Collects the auxiliary CAN indexes that also appear in the channel's
                            // own CAN bus-index list. For example, auxiliary [1, 2] against bus
                            // [2, 3] gives [2]. Each auxiliary index is cast to byte for the
                            // lookup.
                            List<int> listRepeat = new List<int>();
                            foreach (int nAuxIndex in chlAuxIndex.ListCanBusIndex)
                            {
                                if (chlBusIndex.ListCanBusIndex.Contains((byte)nAuxIndex))
                                {
                                    listRepeat.Add(nAuxIndex);
                                }
                            }
                            if (listRepeat.Count > 0)
                            {
                                //{0}通道总线与辅DBC总线配置重复:{1}
                                string strFormat = string.Format(Resource.Resource2.ChlDbcAuxBusIndexRepeat, chl.devUidUnitChl_ID_ToString(), string.Join(",", listRepeat));
                                LogErr(strFormat);
                                if (!string.IsNullOrWhiteSpace(strMsg))
                                {
                                    strMsg = strMsg + "\r\n" + strFormat;
                                }
                                else
                                {
                                    strMsg = strMsg + strFormat;
                                }
                            }
                        }
                    }
                    
                }
                // Returns true only when no check added text and strMsg held nothing but
                // whitespace when it was passed in.
                if (string.IsNullOrWhiteSpace(strMsg))
                {
                    return true;
                }
                return false;     
            }
            catch (System.Exception e)
            {		
                // Any exception is logged and the method returns false. Messages appended to
                // strMsg before the exception stay in it.
                LogErr(e.ToString());
                return false;	
            }		
        }
        /// <summary>
        /// 获得通道映射列表
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<PacketSendChlMap70.ChlMap> GetStartMap(List<Channel> listChl)
        {
            // Builds a flat list of map entries in this order: for each channel, its own entry,
            // then one for each parallel channel, then the main channel's auxiliary channels, then
            // each parallel channel's auxiliary channels. For example, a channel C with parallel
            // P, auxiliary a1 on C and p1 on P gives [C,0], [P,0], [C,a1], [P,p1].
            List<PacketSendChlMap70.ChlMap> listMap = new List<PacketSendChlMap70.ChlMap>();
            foreach (Channel chl in listChl)
            {
                PacketSendChlMap70.ChlMap item = new PacketSendChlMap70.ChlMap();
                item.UnitIDMap = chl.UnitID;
                item.ChlIDMap = (Byte)chl.ChlID;
                // An AuxChlIDMap of 0 marks an entry for the channel itself. Auxiliary entries
                // carry the AuxID instead. Channel and real channel IDs are cast to byte.
                item.AuxChlIDMap = 0;
                item.RealChlID = (Byte)chl.RealChlID;
                listMap.Add(item);
                // A parallel channel's entries use its own UnitID and ChlID, not those of the main
                // channel.
                foreach (Channel parallChl in chl.ParallChls)
                {
                    item = new PacketSendChlMap70.ChlMap();
                    item.UnitIDMap = parallChl.UnitID;
                    item.ChlIDMap = (Byte)parallChl.ChlID;
                    item.AuxChlIDMap = 0;
                    item.RealChlID = (Byte)parallChl.RealChlID;
                    listMap.Add(item);
                }
                foreach (AuxChl aux in chl.ListAuxChl)
                {
                    item = new PacketSendChlMap70.ChlMap();
                    item.UnitIDMap = chl.UnitID;
                    item.ChlIDMap = (Byte)chl.ChlID;
                    item.AuxChlIDMap = (Byte)aux.AuxID;
                    item.RealChlID = (Byte)aux.RealChlID;
                    listMap.Add(item);
                }
                foreach (Channel parallChl in chl.ParallChls)
                {
                    foreach (AuxChl aux in parallChl.ListAuxChl)
                    {
                        item = new PacketSendChlMap70.ChlMap();
                        item.UnitIDMap = parallChl.UnitID;
                        item.ChlIDMap = (Byte)parallChl.ChlID;
                        item.AuxChlIDMap = (Byte)aux.AuxID;
                        item.RealChlID = (Byte)aux.RealChlID;
                        listMap.Add(item);
                    }
                }

            }
            return listMap;
        }        
        #region 处理数据，分主辅通道

        /// <summary>
        /// 清除辅通道相关的配置项
        /// </summary>
        /// <param name="chl"></param>
        public void InitVirtualAuxChl(Channel chl)
        {
            try
            {
                // A null channel is ignored. SMBUS, DBC list, custom variable group and adapter
                // runtime are replaced with new objects, so other references to the old objects
                // are left as they were. The two virtual auxiliary lists are cleared in place, so
                // every holder of those list objects sees them empty.
                if (chl != null)
                {
                    chl.Smbus = new SMBUS();
                    chl.ListDbc = new List<DBC>();
                    chl.CusVarGroup = new Grouping();
                    chl.AdapterRt = new AdapterRtDf();
                    
                    chl.ListVirtualAuxChl.Clear();
                    chl.ListCLabVirtualAuxChl.Clear();
                }
                return;
            }
            catch (System.Exception e)
            {
                LogErr(e.ToString());
                return;
            }
        }
        /// <summary>
        /// With bLook true, each channel is first resolved through LookForChl by device type,
        /// device ID, unit and channel ID, so the reset applies to the instance this client holds.
        /// A channel the lookup does not find reaches InitVirtualAuxChl as null and is skipped.
        /// With bLook false, the objects passed in are reset directly.
        /// </summary>
        public void InitListChlVirtualAux(List<Channel> listChl, bool bLook = true)
        {
            try
            {
                // InitVirtualAuxChl catches its own exceptions. This outer catch therefore only
                // sees failures in the loop or the lookup, and such a failure stops the loop,
                // leaving the remaining channels unreset.
                foreach (Channel chl in listChl)
                {
                    if (bLook)//如果此标记为真
                    {
                        Channel myChl = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        InitVirtualAuxChl(myChl);
                    }
                    else//直接初始化
                    {
                        InitVirtualAuxChl(chl);
                    }
                }
                return;
            }
            catch (System.Exception e)
            {
                LogErr(e.ToString());
                return;
            }
        }
        #endregion
        #region 针对沈阳老的命令
        /// <summary>
        /// 发送条码工步，应答
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendBarcode(List<Byte> data)
        {
            PacketSendBarcodeResp resp = new PacketSendBarcodeResp();
            // A packet that fails to decode is logged and dropped. SendNextCmd is not called and
            // the parent is not told, which is the same in every handler below.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送条码回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送条码回应，{0}-{1}-{2}，result:{3}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            // Passes the device and the reply result to SendNextCmd with STEP_76 as the command
            // type. The CmdToSvr it returns supplies the start channel, step and parent that are
            // reported with the event.
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.STEP_76, resp.Result);
            // ResultSuccess alone chooses between the failure event and the success event. Both
            // events carry the same payload.
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendBarcode_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendBarcodeSuccess, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
        }

		/// <summary>
        /// 发送条码工步 应答(v760和v70兼容)
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendBarcode760(List<Byte> data)
        {
            PacketSendBarcode760Resp resp = new PacketSendBarcode760Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送条码回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送条码回应，{0}-{1}-{2}，result:{3}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            // Unlike the older barcode reply, this one passes both STEP_76 and WORD_80 to
            // SendNextCmd.
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.STEP_76, CmdToSvr.CmdType.WORD_80 }, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendBarcode_Failed, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendBarcodeSuccess, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
        }
        /// <summary>
        /// 发送禁止和映射取消的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendMap(List<Byte> data)
        {
            PacketSendChlMap70Resp resp = new PacketSendChlMap70Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送映射回应，{0}-{1}-{2}，result:{3}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));

            // The map reply passes STEP_76 and AUX as the command types for SendNextCmd.
            List<CmdToSvr.CmdType> listFiterCmd = new List<CmdToSvr.CmdType>();
            listFiterCmd.Add(CmdToSvr.CmdType.STEP_76);
            listFiterCmd.Add(CmdToSvr.CmdType.AUX);

            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, listFiterCmd, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendMap_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendMapSuccess, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
        }
        /// <summary>
        /// 发送辅助的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendAux(List<Byte> data)
        {
            PacketSendBgsAuxResp resp = new PacketSendBgsAuxResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送辅助信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送辅助信息回应，{0}-{1}-{2}-0x{3:X}，result:{4}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            // The auxiliary reply passes only STEP_76 to SendNextCmd and reports SendAux events.
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.STEP_76, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendAux_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendAuxSuccess, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
        }

        #endregion

        #region 针对G4的命令
        /// <summary>
        /// 发送工步信息的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep76(List<Byte> data)
        {
            PacketSendStep76Resp resp = new PacketSendStep76Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            // Steps 76, 78 and 79 all pass STEP_76 to SendNextCmd and raise the same SendStep
            // events. The parent therefore sees the same event for each packet version and can
            // tell them apart only by the response object.
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.STEP_76, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStep_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStepSuccess, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
        }
        /// <summary>
        /// 发送工步信息的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep78(List<Byte> data)
        {
            PacketSendStep78Resp resp = new PacketSendStep78Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.STEP_76, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStep_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStepSuccess, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
        }
        /// <summary>
        /// 发送工步信息的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep79(List<Byte> data)
        {
            PacketSendStep79Resp resp = new PacketSendStep79Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}"
                , (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Index, resp.Result));
            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.STEP_76, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStep_Failed, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStepSuccess, resp.Result, GetStartChl(item), GetStartStep(item),GetStartParent(item), null);
            }
        }
        /// <summary>
        /// 发送工步信息的回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendStep80(List<Byte> data)
        {
            PacketSendStep80Resp resp = new PacketSendStep80Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息回应解包失败"));
                return;
            }
            // A reply with no started channels is logged as a hit but still goes on to SendNextCmd
            // and the parent event. Otherwise one debug line is written for each started channel,
            // using that channel's unit and ID.
            if (resp.ListStartChl.Count == 0)
            {
                LogHit(string.Format("发送工步信息回应,通道个数为0"));
            }
            else
            {
                for (int i = 0; i < resp.ListStartChl.Count; i++)
                {
                    LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}"
                    , (DevType.type)resp.DevType, resp.DevID, resp.ListStartChl[i].btUnitID, resp.ListStartChl[i].nChlID, resp.Index, resp.Result));
                }
            }
            // The step 80 reply passes STEP_76 and DEV_SETTING to SendNextCmd.
            List<CmdToSvr.CmdType> listFiterCmd = new List<CmdToSvr.CmdType>();
            listFiterCmd.Add(CmdToSvr.CmdType.STEP_76);
            listFiterCmd.Add(CmdToSvr.CmdType.DEV_SETTING);

            CmdToSvr item = SendNextCmd((DevType.type)resp.DevType, resp.DevID, listFiterCmd, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStep_Failed, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
            else
            {
                SendMsgToParent(item, resp, NetEvent.type.SendStepSuccess, resp.Result, GetStartChl(item), GetStartStep(item), GetStartParent(item), null);
            }
        }
        #endregion
    }
}
