/*
 * Splits a start command into per-step batches of channels and rewrites each channel's step for
 * its bus, auxiliary-channel and adapter mappings. SplitSendStart asks MapConvertListStep for one
 * cloned, converted step per channel, groups channels whose converted steps serialize to the same
 * text, and pairs each group with the barcodes at matching positions. MapConvertListStep runs
 * AuxChlDbcConvert, BusIndexMapConvert and AdapterMapConvert in that order on each clone, and each
 * reads its mapping from MySql by SvrIP and channel. HasSameCnd separately reports whether a step
 * list needs none of these conversions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Common;
using Resource = Common.Resource;
using BTSCS;
using SELNEVEX;
using System.Net.Cache;

namespace Network
{
    public partial class Client:OnLineEx, IClient
    {
        /// <summary>
        /// Pairs a device's type byte and 16-bit ID with a boolean result.
        /// </summary>
        private class CaliResult
        {
            public byte DevType { get; set; }
            public UInt16 DevID { get; set; }    

            public bool cailResult { get; set; }

        }
        /// <summary>
        /// Fills listSendStart with (channels, step, barcodes) tuples, each meant to be sent as one
        /// start. listBarcode is read by the same index as listChl, so the two lists must be
        /// parallel. On an exception the error is logged and the list keeps whatever tuples were
        /// already added.
        /// </summary>
        private void SplitSendStart(List<Channel> listChl, Step step,List<BarcodeDefine> listBarcode,List<StepDefine> stepList, bool bIsBusIndexMap,
            out List<Tuple<List<Channel>, Step, List<BarcodeDefine>>> listSendStart)
        {
            listSendStart = new List<Tuple<List<Channel>, Step, List<BarcodeDefine>>>();
            try
            {
                // When stepList is given, no mapping is done and the whole request goes out as a
                // single tuple.
                if (stepList != null)
                {
                    listSendStart.Add(new Tuple<List<Channel>, Step, List<BarcodeDefine>>(listChl, step, listBarcode));
                    return;
                }


                // The command label only appears in the log and error messages written during
                // conversion.
                string strCmd = "启动测试";
                List<StepDefine> listStepDef;
                //转换出每个通道的工步
                MapConvertListStep(listChl, step, bIsBusIndexMap, strCmd, out listStepDef);
                // An empty result means either no conversion was needed or every channel failed,
                // and in both cases the original step is sent to all channels.
                if (listStepDef.Count > 0)
                {
                    // With one channel and one converted step, the converted step replaces the
                    // caller's step.
                    if (listStepDef.Count == 1 && listChl.Count == 1)
                    {
                        listSendStart.Add(
                            new Tuple<List<Channel>, Step, List<BarcodeDefine>>(listChl, listStepDef[0].ChlStep, listBarcode));
                    }
                    else
                    {
                        //要区分,相同工步的通道需要拆分
                        int nCount = listStepDef.Count;
                        // Keyed by the serialized step text, so channels whose converted steps
                        // come out identical share one start. For example, three channels whose
                        // first two map to the same step text give two tuples: two channels and
                        // one channel.
                        Dictionary<string, List<Tuple<uint, int, int, Step>>> dictSameStep
                            = new Dictionary<string, List<Tuple<uint, int, int, Step>>>();

                        //且不同的需要准确对应BarcodeDefine

                        for (int i = 0; i < nCount; i++)
                        {
                            StepDefine temp = listStepDef[i];
                            string szStepPr = new XmlStep().GetStepStr(temp.ChlStep, string.Empty);
                            if (!dictSameStep.ContainsKey(szStepPr))
                            {
                                dictSameStep[szStepPr] = new List<Tuple<uint, int, int, Step>>();
                            }
                            // Stores the device UID built from DevType and DevID, so it can be
                            // matched against Channel.DevUid below.
                            dictSameStep[szStepPr].Add(new Tuple<uint, int, int, Step>(ValueValidate.MakeDevUid(temp.DevType, temp.DevID), temp.UnitID, temp.ChlID, temp.ChlStep));
                        }

                        //由stepDefine反算回通道+工步
                        foreach (KeyValuePair<string, List<Tuple<uint, int, int, Step>>> item in dictSameStep)
                        {
                            List<BarcodeDefine> listBarcodeTemp = new List<BarcodeDefine>();
                            List<Channel> listTemp = new List<Channel>();
                            Step stepTemp = null;

                            var listPram = item.Value;
                            var listStepDefCount = listPram.Count;
                            for (int i = 0; i < listStepDefCount; i++)
                            {
                                var temp = listPram[i];//tuple
                                // Channels whose conversion failed are absent from listStepDef, so
                                // they are dropped from every group and never started.
                                int index = listChl.FindIndex((p) => { return p.DevUid == temp.Item1 && p.UnitID == temp.Item2 && p.ChlID == temp.Item3; });
                                string pr = string.Format("{0}-{1}-{2}", temp.Item1, temp.Item2, temp.Item3);
                                if (index == -1)
                                {
                                    LogErr(string.Format("{0}通道不存在", pr));
                                    continue;
                                }
                                // A channel without a barcode at its index is skipped rather than
                                // started with a mismatched barcode.
                                if (listBarcode.Count <= index)
                                {
                                    LogErr(string.Format("未找到通道{0}BarcodeDefine信息", pr));
                                    continue;
                                }
                                stepTemp = temp.Item4;
                                listTemp.Add(listChl[index]);
                                listBarcodeTemp.Add(listBarcode[index]);
                            }
                            // A group whose entries were all skipped still adds a tuple with empty
                            // lists and a null step.
                            listSendStart.Add(new Tuple<List<Channel>, Step, List<BarcodeDefine>>(listTemp, stepTemp, listBarcodeTemp));
                        }
                    }
                }
                else
                {
                    listSendStart.Add(
                        new Tuple<List<Channel>, Step, List<BarcodeDefine>>(listChl, step, listBarcode));
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Produces one StepDefine per channel that converted successfully. It returns false only
        /// when an exception is thrown, and a failed channel is simply left out of the list.
        /// </summary>
        private bool MapConvertListStep(List<Channel> listChl, Step step, bool bIsBusIndexMap, string strCmd,
            out List<StepDefine> listStepDef)
        {
            listStepDef = new List<StepDefine>();
            try
            {
                if (listChl.Count<0)
                {
                    return true;
                }

                bool bHasSameDeviceOperation = false;
                // Same-device bus index mapping applies only when the caller asks for it and the
                // step has normal DBC content.
                if (bIsBusIndexMap && step.HasNormalDBC())
                {
                    bHasSameDeviceOperation = true;
                }
                bool bHasAuxDBC = step.HasAuxChlDBC();
                bool bHasAdapter = step.HaveAdapterConfig();
                // When none of the three conversions applies, the list stays empty and the caller
                // falls back to the unmodified step.
                if (bHasSameDeviceOperation||bHasAuxDBC || bHasAdapter)
                {
                    for (int i = 0, nCount = listChl.Count; i < nCount; i++)
                    {
                        var temp = listChl[i];
                        StepDefine item = new StepDefine();
                        item.DevType = (byte)temp.DevType;
                        item.DevID = temp.DevID;
                        item.UnitID = temp.UnitID;
                        item.ChlID = temp.ChlID;
                        item.SetChlInfo();

                        // Each channel gets its own clone, so the per-channel mappings below never
                        // alter the shared step or one another.
                        item.ChlStep = step.Clone();
                        bool bResult = true;
                        //先处理辅助通道总线映射
                        string strMsg = string.Empty;
                        // Later conversions run only if the earlier ones succeeded, so a failure
                        // in the auxiliary DBC stage skips the bus and adapter stages.
                        if (bResult && bHasAuxDBC)
                        {
                            bResult = AuxChlDbcConvert(temp, item.ChlStep, strCmd, out strMsg);
                        }
                        //再处理同表的总线映射
                        if (bResult && bHasSameDeviceOperation)
                        {
                            bResult = BusIndexMapConvert(temp, item.ChlStep, strCmd, out strMsg);
                        }
                        //最后处理外部设备映射
                        if (bResult && bHasAdapter)
                        {
                            bResult = AdapterMapConvert(temp, item.ChlStep, strCmd, out strMsg);
                        }
                        if (!bResult)
                        {
                            // The parent is notified with EncodeStepFailed only when the converter
                            // supplied a message. Exceptions caught inside the converters leave
                            // strMsg empty, so those are only logged.
                            if (!string.IsNullOrWhiteSpace(strMsg))
                            {
                                LogErr(string.Format(Resource.Resource2.chlMsgFormat, temp.devUidUnitChl_ID_ToString()));
                                this.SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)temp.DevType, temp.DevID, temp.UnitID,
                                     strMsg);
                            }
                        }
                        else
                        {
                            listStepDef.Add(item);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Applies the channel's auxiliary CAN index map to the step. strMsg is set only through
        /// SetAuxDbcSignalEnable.
        /// </summary>
        private bool AuxChlDbcConvert(Channel chl, Step srcStep, string strCmd, out string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                AuxCanIndexMap auxCan = MySql.GetAuxCANBusIndexMap(SvrIP, chl);
                // If enabling fails, the step is left without sampling, mapping or custom-variable
                // updates.
                if (! srcStep.SetAuxDbcSignalEnable(auxCan, ref strMsg))
                {
                    return false; ;
                }
                LogHit(string.Format("通道{0},{1},启动辅助通道DBC", chl.devUidUnitChl_ID_ToString(),strCmd));
                //根据启用的设置采集量
                srcStep.SetSamplingSignal(auxCan);
                //根据启用的信号,设置映射
                srcStep.SetAuxChlBusIndexMap(auxCan);
                //把新加入的采集信号生成自定义量
                srcStep.CalcDbcSmbusCustomVar(new List<int>(),false);
                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
            return false;
        }
        /// <summary>
        /// Remaps the step's CAN and RS485 bus indexes using the map stored for this channel.
        /// </summary>
        private bool BusIndexMapConvert(Channel chl, Step srcStep, string strCmd, out string strMsg)
        {
            strMsg = string.Empty;
           try
            {
                BusIndexMap reMap = MySql.GetBusIndexMap(SvrIP, chl);
                //step里的序号映射情况,根据与设置序号的交集对DBC信号进行启用设置
                var dictCANRS485 = srcStep.GetStepBusIndex();
                if (!srcStep.SetBusIndexMapEnable(reMap, dictCANRS485, ref strMsg))
                {
                    return false;
                }
                LogHit(string.Format("通道{0},{1},处理工步总线序号映射", chl.devUidUnitChl_ID_ToString(), strCmd));
                //根据设置修正工步中的序号映射
                srcStep.SetBusIndexMap(dictCANRS485, reMap.ListCanBusIndex, reMap.ListRs485BusIndex,reMap.ListMsgChl);
                //自定义量替换生效
                srcStep.CalcDbcSmbusCustomVar(new List<int>(),false);
                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
            return false;
        }
        /// <summary>
        /// Attaches the channel's adapter map to the step and refreshes the adapter XML kept on the
        /// step.
        /// </summary>
        private bool AdapterMapConvert(Channel chl, Step srcStep, string strCmd, out string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                UInt32 uBeginIndex = 0;
                // Plus device types always start at 10001. Other types start right after the
                // highest auxiliary ID the step uses, so an end ID of 8 gives 9.
                if (Common.DevType.IsPlus(chl.DevType))
                {
                    uBeginIndex = 10001;
                }
                else
                {
                    uBeginIndex = (uint)(srcStep.GetUseEndAuxID() + 1);
                }
                AdapterMapItem item = MySql.GetAdapterMap(SvrIP,  chl);
                if (!srcStep.SetAdapterMapEnable(item, ref strMsg))
                {
                    return false;
                }
                // With no adapter mapping, an empty AdapterRtDf replaces any earlier one, so an
                // old mapping is not carried into this channel's step.
                if (item.HasValue())
                {
                    if (srcStep.StepGlobalPrt == null)
                    {
                        srcStep.StepGlobalPrt = new StepGlobalPrt();
                    }
                    LogHit(string.Format("通道{0},{1},处理工步外部设备转换器映射", chl.devUidUnitChl_ID_ToString(), strCmd) );
                    srcStep.StepGlobalPrt.AdapterRtDf = new AdapterRtDf(uBeginIndex,  item);
                }
                else
                {
                    if (srcStep.StepGlobalPrt == null)
                    {
                        srcStep.StepGlobalPrt = new StepGlobalPrt();
                    }
                    srcStep.StepGlobalPrt.AdapterRtDf = new AdapterRtDf();
                }
                // The XML is produced after AdapterRtDf is set, so it reflects the new mapping.
                string szRtDf = XmlStep.GetStepAdapterRtDfXmlStr(srcStep);
                // An existing XmlInfo is always overwritten, even with blank text. A new XmlInfo
                // is created only when there is something to store.
                if (srcStep.XmlInfo != null)
                {
                    srcStep.XmlInfo.AdapterMapXmlInfo = szRtDf;
                }
                else if (!string.IsNullOrWhiteSpace(szRtDf))
                {
                    srcStep.XmlInfo = new StepStartXmlInfo();
                    srcStep.XmlInfo.AdapterMapXmlInfo = szRtDf;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
            return false;
        }
        /// <summary>
        /// Returns true when no step in the list carries DBC or adapter configuration. A null list,
        /// a list of one or fewer, null steps and caught exceptions all count as true.
        /// </summary>
        public bool HasSameCnd(List<StepDefine> listStepDef)
        {
            try
            {
                if (listStepDef==null||listStepDef.Count <= 1)
                {
                    return true;
                }
                //判断是否所有的通道都不需序号映射等转换
                int nStepDefCount = listStepDef.Count;
                for (int i = 0; i < nStepDefCount; i++)
                {
                    Step step = listStepDef[i].ChlStep;
                    
                    if (step != null)
                    {
                        // The first step with DBC or adapter configuration ends the scan with
                        // false.
                        if (step.HasDbc())
                        {
                            return false;
                        }
                        if (step.HaveAdapterConfig())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
                return true;
            }
         
        }
    }
}
