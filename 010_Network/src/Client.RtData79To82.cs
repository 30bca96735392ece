/*
 * Decodes real-time data packets from three device protocol generations (79, 80 and 82) and copies
 * each record into the Channel or AuxChl object found by device, unit, channel and auxiliary IDs.
 * Records with AuxChlID 0 update a main channel; any other ID updates an auxiliary or virtual
 * channel. Each updated main channel also gets a point in a rolling voltage/current curve buffer.
 * The 80 and 82 handlers check the protection code before overwriting channel state, so they can
 * report protection changes separately. Updated objects go to the parent through SendMsgToParent,
 * and SendStartStep groups channels by device and unit to dispatch start commands.
 */
using BTSCS;
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Network
{
    //客户端
    public partial class Client : OnLineEx, IClient
    {
        #region BTS79
        /// <summary>
        /// Handles one BTS79 real-time packet: updates matching main and auxiliary channels in
        /// place and reports all of them in a single RecRtData message.
        /// </summary>
        private void OnRespRtData79(List<byte> data)
        {
            var packet = new PacketRtData79();
            // A negative return from Decode means the packet could not be parsed; nothing is
            // updated or reported in that case.
            int nret = packet.Decode(data.ToArray());
            if (0 > nret)
            {
                LogErr(string.Format("BTS79实时数据解包失败"));
                return;
            }

            // These lists collect the objects changed by this packet, in packet order, for the one
            // message sent at the end.
            var listChls = new List<Channel>();
            var listAux = new List<AuxChl>();
            DevType.type DevType = (DevType.type)packet.DevType;
            // Taken once per packet so every curve point added from this packet shares the same
            // timestamp.
            DateTime dtNow = DateTime.Now;

            foreach (var RtData in packet.ListRtData)
            {
                // Auxiliary channel ID 0 marks a record for a main channel; any non-zero value
                // addresses an auxiliary channel under ChlID.
                if (0 == RtData.AuxChlID)
                {
                    // Records for channels that the lookup does not find are dropped without
                    // logging.
                    var chl = LookForChl(DevType, packet.DevID, packet.UnitID, RtData.ChlID);
                    if (null != chl)
                    {
                        chl.Cycle = (uint)RtData.Cycle;
                        chl.StepID = RtData.StepID;
                        chl.StepType = (StepType.type)RtData.StepType;
                        chl.WorkType = RtData.WorkType;
                        chl.TestTime = RtData.TestTime;
                        chl.Volt = RtData.Volt;
                        chl.Curr = RtData.Curr;
                        chl.IR = RtData.IR;
                        chl.Temp = RtData.Temp;
                        chl.CCap = RtData.CCap;
                        chl.DCap = RtData.DCap;
                        chl.CEng = RtData.CEng;
                        chl.DEng = RtData.DEng;
                        // nCEng and nDEng get the same values as CEng and DEng here.
                        chl.nCEng = RtData.CEng;
                        chl.nDEng = RtData.DEng;
                        chl.CurrStepRange = RtData.CurrStepRange;
                        chl.PrtCode = (uint)RtData.PrtCode;
                        chl.RtTestID = (uint)RtData.TestID;
                        chl.TotalTime = RtData.TotalTime;
                        chl.SeqID = RtData.SeqID;
                        listChls.Add(chl);
                        // Called after Volt, Curr and CurrStepRange are set, because the curve
                        // point is built from those fields.
                        AddCurveData(chl, dtNow);
                    }
                }
                else
                {
                    // Auxiliary lookups pass ChlType.type.Invalid as the last argument.
                    var auxChl = LookForAuxChl(DevType, packet.DevID, packet.UnitID, RtData.ChlID,
                        RtData.AuxChlID, ChlType.type.Invalid);
                    if (null != auxChl)
                    {
                        auxChl.DataFlag = RtData.DataFlag;
                        auxChl.Volt = RtData.Volt;
                        auxChl.Temp = RtData.Temp;
                        auxChl.Curr = RtData.Curr;
                        auxChl.CurrStepRange = RtData.CurrStepRange;
                        auxChl.PrtCode = RtData.PrtCode;
                        listAux.Add(auxChl);
                    }
                }
            }
            // The message is sent even when both lists are empty, for example when no record
            // matched a known channel.
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChls, listAux);
        }

        /// <summary>
        /// Appends the channel's current voltage, current and range to its curve list and drops
        /// leading points older than RtCurveTime seconds, measured against the new point's time.
        /// Example with RtCurveTime 60 and points at 0 s and 30 s: a point at 70 s removes the 0 s
        /// point (70 &gt; 60) and stops at the 30 s point (40 &lt;= 60).
        /// </summary>
        private void AddCurveData(Channel chl, DateTime dt)
        {
            // A RtCurveTime of zero or below turns curve recording off, and the list is left
            // untouched.
            if (RtCurveTime > 0)
            {
                // Points with NaN voltage or current are not recorded, and trimming is skipped as
                // well.
                if (double.IsNaN(chl.Volt) || double.IsNaN(chl.Curr))
                {
                    return;
                }
                RtCurveItem item = new RtCurveItem();
                item.Volt = chl.Volt;
                item.Curr = chl.Curr;
                item.Range = chl.CurrStepRange;
                item.AbsTime = dt;
                
                chl.ListRtCurveData.Add(item);

                // The loop always ends, at the latest on the new item, since its own age is 0 and
                // RtCurveTime is positive here.
                while (chl.ListRtCurveData.Count > 0)
                {
                    // Null entries at the head of the list fail this check and are removed like
                    // expired points.
                    if (null != chl.ListRtCurveData[0])
                    {
                        if ((item.AbsTime - chl.ListRtCurveData[0].AbsTime).TotalSeconds <= RtCurveTime)
                            break;
                    }
                    chl.ListRtCurveData.RemoveAt(0);
                }
            }
        }

        #endregion

        #region BTS80
        /// <summary>
        /// Handles one BTS80 real-time packet like the BTS79 handler, adds CurrSeqID and more
        /// auxiliary fields, and also reports channels whose protection state changed.
        /// </summary>
        private void OnRespRtData80(List<byte> data)
        {
            PacketRtData80 packet = new PacketRtData80();
            int packLen = packet.Decode(data.ToArray());
            if (0 > packLen)
            {
                LogErr(string.Format("BTS80实时数据解包失败"));
                return;
            }

            DateTime dtNow = DateTime.Now;
            // Channels whose protection code newly applies are collected here, separately from the
            // full list of updated channels.
            List<Channel> prtRtChls = new List<Channel>();
            List<Channel> listRtChls = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type DevType = (DevType.type)packet.DevType;

            foreach (var RtData in packet.ListRtData)
            {
                if (0 == RtData.AuxChlID)
                {
                    var chl = LookForChl(DevType, packet.DevID, packet.UnitID, RtData.ChlID);
                    if (null != chl)
                    {
                        // This must run before the fields below are overwritten, because
                        // CheckChlPrtected compares the incoming WorkType and PrtCode with the
                        // channel's previous values.
                        if (CheckChlPrtected(chl, (uint)RtData.WorkType, (uint)RtData.PrtCode))
                        {
                            prtRtChls.Add(chl);
                        }
                        chl.Cycle = (uint)RtData.Cycle;
                        chl.StepID = RtData.StepID;
                        chl.StepType = (StepType.type)RtData.StepType;
                        chl.WorkType = RtData.WorkType;
                        chl.TestTime = RtData.TestTime;
                        chl.Volt = RtData.Volt;
                        chl.Curr = RtData.Curr;
                        chl.IR = RtData.IR;
                        chl.Temp = RtData.Temp;
                        chl.CCap = RtData.CCap;
                        chl.DCap = RtData.DCap;
                        chl.CEng = RtData.CEng;
                        chl.DEng = RtData.DEng;
                        chl.nCEng = RtData.CEng;
                        chl.nDEng = RtData.DEng;
                        chl.CurrStepRange = RtData.CurrStepRange;
                        chl.PrtCode = (uint)RtData.PrtCode;
                        chl.RtTestID = (uint)RtData.TestID;
                        chl.TotalTime = RtData.TotalTime;
                        chl.SeqID = RtData.SeqID;
                        // DfCurrSeqID from the record becomes the channel's CurrSeqID.
                        chl.CurrSeqID = RtData.DfCurrSeqID;
                        listRtChls.Add(chl);
                        AddCurveData(chl, dtNow);
                    }
                }
                else
                {
                    // Auxiliary records carry capacity, energy, total time and sequence IDs as
                    // well as the fields the BTS79 handler copies.
                    var auxChl = LookForAuxChl(DevType, packet.DevID, packet.UnitID, RtData.ChlID,
                        RtData.AuxChlID, ChlType.type.Invalid);
                    if (null != auxChl)
                    {
                        auxChl.DataFlag = RtData.DataFlag;
                        auxChl.Volt = RtData.Volt;
                        auxChl.Temp = RtData.Temp;
                        auxChl.Curr = RtData.Curr;
                        auxChl.CCap = RtData.CCap;
                        auxChl.DCap = RtData.DCap;
                        auxChl.CEng = RtData.CEng;
                        auxChl.DEng = RtData.DEng;
                        auxChl.CurrStepRange = RtData.CurrStepRange;
                        auxChl.PrtCode = RtData.PrtCode;
                        auxChl.TotalTime = RtData.TotalTime;
                        auxChl.NewSeqID = RtData.SeqID;
                        auxChl.CurrSeqID = RtData.DfCurrSeqID;
                        listAux.Add(auxChl);
                    }
                }
            }
            // RecRtData goes out first, so the parent sees the new values before any
            // PrtStateChange for the same packet.
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listRtChls, listAux);
            // The protection message is sent only when at least one channel was flagged.
            if (prtRtChls.Count > 0)
            {
                SendMsgToParent(null, packet, NetEvent.type.PrtStateChange, prtRtChls);
            }
        }
        #endregion

        #region BTS82
        /// <summary>
        /// Handles a BTS82 packet whose body is parsed by ProtocSendRTData82Resp. It processes two
        /// record lists in turn: RTData82 records first, then RTData83 records. A channel present
        /// in both lists is updated and appended twice, so the RTData83 values are the ones it
        /// keeps.
        /// </summary>
        private void OnRespRtData82(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            // The handler registered here parses the body during Decode and fills packet.Proto.
            packet.ParseProto += ProtocSendRTData82Resp.ParseFrom;
            // Each FuncTime scope is disposed when its using block ends, including on the early
            // return after a failed decode.
            using (new FuncTime("OnRespRtData82 Decode", 1000, true))
            {
                int packLen = packet.Decode(data.ToArray());
                if (0 > packLen)
                {
                    LogErr(string.Format("BTS82实时数据解包失败"));
                    return;
                }
            }
            DateTime dtNow = DateTime.Now;
            // Proto is read only after a successful decode, since the parse handler fills it
            // during Decode.
            var proto = packet.Proto as ProtocSendRTData82Resp;
            List<Channel> prtRtChls = new List<Channel>();
            List<Channel> listRtChls = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type DevType = (DevType.type)packet.DevType;
            using (new FuncTime("OnRespRtData82 Set", 1000, true))
            {
                foreach (RTData82 RtData in proto.RTDataList)
                {
                    if (0 == RtData.AuxChlID)
                    {
                        // DevID and ChlID are cast to byte for the lookup, so only their low eight
                        // bits are used.
                        var chl = LookForChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID);
                        if (null != chl)
                        {
                            // The protection check runs before the update for the same reason as
                            // in the BTS80 handler.
                            if (CheckChlPrtected(chl, (uint)RtData.WorkType, (uint)RtData.PrtCode))
                            {
                                prtRtChls.Add(chl);
                            }

                            // A change of test ID is detected against the stored RtTestID before
                            // it is overwritten below. On a change, the DBC list, SMBUS and
                            // adapter data are replaced with empty objects and both flags are set.
                            if (chl.RtTestID != RtData.TestID)
                            {
                                //更新检测编号,需要重新查询bms/dbc,适配器参数
                                chl.ListDbc = new List<DBC>();
                                chl.Smbus = new SMBUS();
                                chl.AdapterRt = new AdapterRtDf();
                                chl.bRequery = true;
                                chl.bTestIDChange = true;
                            }
                            chl.Cycle = (uint)RtData.Cycle;
                            chl.StepID = (ushort)RtData.StepID;
                            chl.StepType = (StepType.type)RtData.StepType;
                            chl.WorkType = RtData.WorkType;
                            chl.TestTime = RtData.TestTime;
                            chl.Volt = RtData.Volt;
                            chl.Curr = RtData.Curr;
                            chl.IR = (ushort)RtData.IR;
                            chl.Temp = (short)RtData.Temp;
                            chl.CCap = RtData.CCap;
                            chl.DCap = RtData.DCCap;
                            chl.CEng = RtData.CEng;
                            chl.DEng = RtData.DCEng;
                            chl.nCEng = RtData.CEng;
                            chl.nDEng = RtData.DCEng;
                            // CurStepRange is cast to float for the main channel, while auxiliary
                            // channels below receive it cast to int.
                            chl.CurrStepRange = (float)RtData.CurStepRange;
                            chl.PrtCode = (uint)RtData.PrtCode;
                            chl.RtTestID = (uint)RtData.TestID;
                            chl.TotalTime = RtData.TotalTime;
                            chl.SeqID = RtData.SeqID;
                            chl.CurrSeqID = RtData.DfSeqIDCurr;
                            // The three reserve-stop fields from the device are stored as the
                            // channel's ReservePause fields.
                            chl.ReservePauseStep = RtData.ReserveStopStep;
                            chl.ReservePauseCycle = (uint)RtData.ReserveStopCycle;
                            // A ReserveStopType of 255 is stored as 0; any other value is copied
                            // as is.
                            if (RtData.ReserveStopType == 255)
                            {
                                chl.ReservePauseType = 0;
                            }
                            else
                            {
                                chl.ReservePauseType = RtData.ReserveStopType;
                            }
                            // Called after all three ReservePause fields are set, so it works from
                            // this packet's values.
                            SetReservePauseFlags(chl);

                            listRtChls.Add(chl);
                            AddCurveData(chl, dtNow);
                        }
                    }
                    else
                    {
                        //测试循环虚拟通道
                        if (RtData.DataFlag == (byte)RtDataFlag.type.ReuseTestCycleVirtualChannel)
                        {
                            // Virtual auxiliary channels get the whole record serialized into
                            // ListData. They are not added to listAux, so the RecRtData message
                            // does not include them.
                            var auxChl = LookForVirtualAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID);
                            if (null != auxChl)
                            {
                                auxChl.ListData = GetReuseRTData(RtData);
                            }
                            // Skips the ordinary auxiliary handling below for this record.
                            continue;
                        }

                        //测试步次虚拟通道
                        if (RtData.DataFlag == (byte)RtDataFlag.type.ReuseStepVirtualChannel)
                        {
                            // Same handling as the test-cycle virtual channel above; only the
                            // DataFlag value differs.
                            var auxChl = LookForVirtualAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID);
                            if (null != auxChl)
                            {
                                auxChl.ListData = GetReuseRTData(RtData);
                            }
                            continue;
                        }

                        // Any other non-zero AuxChlID is handled as an ordinary auxiliary channel,
                        // and its values are cast to the narrower or unsigned types of the AuxChl
                        // fields.
                        var auxChlFlo = LookForAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID, ChlType.type.Invalid);
                        if (null != auxChlFlo)
                        {
                            auxChlFlo.DataFlag = (byte)RtData.DataFlag;
                            auxChlFlo.CycleID = RtData.Cycle;
                            auxChlFlo.StepID = (byte)RtData.StepID;
                            auxChlFlo.StepType = (byte)RtData.StepType;
                            auxChlFlo.WorkType = RtData.WorkType;
                            auxChlFlo.TestTime = RtData.TestTime;
                            auxChlFlo.Volt = RtData.Volt;
                            auxChlFlo.Curr = RtData.Curr;
                            auxChlFlo.Temp = (short)RtData.Temp;
                            auxChlFlo.IR = (short)RtData.IR;
                            auxChlFlo.CCap = (ulong)RtData.CCap;
                            auxChlFlo.DCap = (ulong)RtData.DCCap;
                            auxChlFlo.CEng = (ulong)RtData.CEng;
                            auxChlFlo.DEng = (ulong)RtData.DCEng;
                            auxChlFlo.CurrStepRange = (int)RtData.CurStepRange;
                            auxChlFlo.PrtCode = RtData.PrtCode;
                            auxChlFlo.TotalTime = RtData.TotalTime;
                            auxChlFlo.NewSeqID = RtData.SeqID;
                            auxChlFlo.CurrSeqID = RtData.DfSeqIDCurr;
                            listAux.Add(auxChlFlo);
                        }
                    }
                }
                
                // Second pass over the RTData83 records of the same packet. They fill the same
                // result lists as the RTData82 pass, and they add optional totals and a third kind
                // of virtual channel.
                foreach (RTData83 RtData in proto.RTData83List)
                {
                    if (0 == RtData.AuxChlID)
                    {
                        var chl = LookForChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID);
                        if (null != chl)
                        {
                            if (CheckChlPrtected(chl, (uint)RtData.WorkType, (uint)RtData.PrtCode))
                            {
                                prtRtChls.Add(chl);
                            }

                            // Same test-ID reset as in the RTData82 pass, and it must also run
                            // before RtTestID is overwritten.
                            if (chl.RtTestID != RtData.TestID)
                            {
                                //更新检测编号,需要重新查询bms/dbc,适配器参数
                                chl.ListDbc = new List<DBC>();
                                chl.Smbus = new SMBUS();
                                chl.AdapterRt = new AdapterRtDf();
                                chl.bRequery = true;
                                chl.bTestIDChange = true;
                            }
                            chl.Cycle = (uint)RtData.Cycle;
                            chl.StepID = (ushort)RtData.StepID;
                            chl.StepType = (StepType.type)RtData.StepType;
                            chl.WorkType = RtData.WorkType;
                            chl.TestTime = RtData.TestTime;
                            chl.Volt = RtData.Volt;
                            chl.Curr = RtData.Curr;
                            chl.IR = (ushort)RtData.IR;
                            chl.Temp = (short)RtData.Temp;
                            chl.CCap = RtData.CCap;
                            chl.DCap = RtData.DCCap;
                            chl.CEng = RtData.CEng;
                            chl.DEng = RtData.DCEng;
                            // GetBytes followed by ToUInt64 reinterprets the raw bytes of the
                            // value as an unsigned 64-bit number instead of converting it
                            // numerically. ToUInt64 needs at least eight bytes from GetBytes.
                            chl.nCEng = BitConverter.ToUInt64(BitConverter.GetBytes(RtData.CEng), 0);
                            chl.nDEng = BitConverter.ToUInt64(BitConverter.GetBytes(RtData.DCEng), 0);
                            chl.CurrStepRange = RtData.CurStepRange;
                            chl.PrtCode = (uint)RtData.PrtCode;
                            chl.RtTestID = (uint)RtData.TestID;
                            chl.TotalTime = RtData.TotalTime;
                            chl.SeqID = RtData.SeqID;
                            chl.CurrSeqID = RtData.DfSeqIDCurr;
                            chl.ReservePauseStep = RtData.ReserveStopStep;
                            chl.ReservePauseCycle = (uint)RtData.ReserveStopCycle;
                            if (RtData.ReserveStopType == 255)
                            {
                                chl.ReservePauseType = 0;
                            }
                            else
                            {
                                chl.ReservePauseType = RtData.ReserveStopType;
                            }
                            SetReservePauseFlags(chl);
                            
                            // The optional totals are copied only when the record carries them;
                            // otherwise the channel keeps its earlier TotalCap, TotalEng and
                            // CapRetentionRate.
                            if (RtData.HasTotalCap)
                            {
                                chl.TotalCap = RtData.TotalCap;
                            }

                            if (RtData.HasTotalEng)
                            {
                                chl.TotalEng = RtData.TotalEng;
                            }

                            if (RtData.HasCapRetentionRate)
                            {
                                chl.CapRetentionRate = RtData.CapRetentionRate;
                            }

                            listRtChls.Add(chl);
                            AddCurveData(chl, dtNow);
                        }
                    }
                    else
                    {
                        //测试循环虚拟通道
                        if (RtData.DataFlag == (byte)RtDataFlag.type.ReuseTestCycleVirtualChannel)
                        {
                            // Serialized with the RTData83 overload of GetReuseRTData, which
                            // writes StepID as two bytes.
                            var auxChl = LookForVirtualAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID);
                            if (null != auxChl)
                            {
                                auxChl.ListData = GetReuseRTData(RtData);
                            }
                            continue;
                        }

                        //测试步次虚拟通道
                        if (RtData.DataFlag == (byte)RtDataFlag.type.ReuseStepVirtualChannel)
                        {
                            var auxChl = LookForVirtualAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID);
                            if (null != auxChl)
                            {
                                auxChl.ListData = GetReuseRTData(RtData);
                            }
                            continue;
                        }

                        //容量统计虚拟通道
                        if (RtData.DataFlag == (byte)RtDataFlag.type.CLabCapVirtualChannel)
                        {
                            // Capacity-statistics virtual channels use their own lookup and the
                            // shorter CLab byte layout.
                            var auxChl = LookForCLabVirtualAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID);
                            if (null != auxChl)
                            {
                                auxChl.ListData = GetReuseRTData_CLab(RtData);
                            }
                            continue;
                        }

                        // RTData83 values are written to the F-suffixed AuxChl properties, not to
                        // the Volt/Curr/CCap properties that the RTData82 pass fills.
                        var auxChlFlo = LookForAuxChl(DevType, (byte)packet.DevID, packet.UnitID, (byte)RtData.ChlID,
                        (byte)RtData.AuxChlID, ChlType.type.Invalid);
                        if (null != auxChlFlo)
                        {
                            auxChlFlo.DataFlag = (byte)RtData.DataFlag;
                            auxChlFlo.CycleID = RtData.Cycle;
                            auxChlFlo.StepID = (byte)RtData.StepID;
                            auxChlFlo.StepType = (byte)RtData.StepType;
                            auxChlFlo.WorkType = RtData.WorkType;
                            auxChlFlo.TestTime = RtData.TestTime;
                            auxChlFlo.VoltF = RtData.Volt;
                            auxChlFlo.CurrF = RtData.Curr;
                            auxChlFlo.Temp = (short)RtData.Temp;
                            auxChlFlo.IR = (short)RtData.IR;
                            auxChlFlo.CCapF = RtData.CCap;
                            auxChlFlo.DCapF = RtData.DCCap;
                            auxChlFlo.CEngF = RtData.CEng;
                            auxChlFlo.DEngF = RtData.DCEng;
                            auxChlFlo.CurrStepRangeF = RtData.CurStepRange;
                            auxChlFlo.PrtCode = RtData.PrtCode;
                            auxChlFlo.TotalTime = RtData.TotalTime;
                            auxChlFlo.NewSeqID = RtData.SeqID;
                            auxChlFlo.CurrSeqID = RtData.DfSeqIDCurr;
                            // As for main channels, the totals are set only when present, so
                            // earlier values remain otherwise.
                            if (RtData.HasTotalCap)
                            {
                                auxChlFlo.TotalCap = RtData.TotalCap;
                            }
                            if (RtData.HasTotalEng)
                            {
                                auxChlFlo.TotalEng = RtData.TotalEng;
                            }
                            listAux.Add(auxChlFlo);
                        }
                    }
                }
            }

            // Both messages are sent after both record lists have been processed, so a single
            // RecRtData covers the whole packet.
            using (new FuncTime("OnRespRtData82 Send RecRtData", 1000, true))
            {
                SendMsgToParent(null, packet, NetEvent.type.RecRtData, listRtChls, listAux);
            }
            if (prtRtChls.Count > 0)
            {
                using (new FuncTime("OnRespRtData82 Send PrtChanged", 1000, true))
            {
                    SendMsgToParent(null, packet, NetEvent.type.PrtStateChange, prtRtChls);
                }
            }
        }

        /// <summary>
        /// Returns true when an incoming record reports a protection code the channel did not
        /// already show. The code must be non-zero and the incoming work type must be CC, CV or
        /// Delta. The channel's stored type must not be one of those three, or its stored PrtCode
        /// must differ. Example: stored type CC with PrtCode 5 and an incoming CV record with code
        /// 5 gives false, while an incoming code of 7 gives true.
        /// </summary>
        private bool CheckChlPrtected(Channel chl, uint nWorkType, uint nPrtCode)
        {
            // A zero code means no protection, so nothing is reported.
            if (0 == nPrtCode)
            {
                return false;
            }

            WorkType.type RtWorkType;
            // The raw work type is translated with the Plus mapping for Plus device types and with
            // the ordinary mapping for all others.
            if (DevType.IsPlus(chl.DevType))
            {
                RtWorkType = WorkType.ToPlusType(nWorkType);
            }
            else
            {
                RtWorkType = WorkType.ToType(nWorkType);
            }
            // Records whose translated type is not CC, CV or Delta are never reported as
            // protection changes.
            switch (RtWorkType)
            {
                case WorkType.type.CC:
                case WorkType.type.CV:
                case WorkType.type.Delta:
                    break;
                default:
                    return false;
            }

            // WorkTypee is the channel's stored work type; the caller has not yet written the new
            // record's values into the channel.
            if (chl.WorkTypee != WorkType.type.CC
                && chl.WorkTypee != WorkType.type.CV
                && chl.WorkTypee != WorkType.type.Delta)
                {
                    return true;
                }

                if (chl.PrtCode != nPrtCode)
                {
                    return true;
                }
            
            return false;
        }

        /// <summary>
        /// Serializes an RTData82 record into the byte list stored on virtual auxiliary channels.
        /// Fields are written in a fixed order with BitConverter, in the platform's byte order. On
        /// any exception it logs and returns the bytes appended so far, so a caller can receive a
        /// shorter list.
        /// </summary>
        private List<Byte> GetReuseRTData(RTData82 rt)
        {
            List<Byte> tempLst = new List<byte>();
            try
            {
                tempLst.AddRange(BitConverter.GetBytes(rt.Cycle));
                // StepID and StepType take one byte each; any higher bits are dropped by the cast.
                tempLst.Add((byte)rt.StepID);
                tempLst.Add((byte)rt.StepType);
                tempLst.AddRange(BitConverter.GetBytes(rt.WorkType));
                tempLst.AddRange(BitConverter.GetBytes(rt.TestTime));
                tempLst.AddRange(BitConverter.GetBytes(rt.Volt));
                tempLst.AddRange(BitConverter.GetBytes(rt.Curr));
                // IR and Temp are written as two-byte unsigned values whatever their source type.
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.IR));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.Temp));
                tempLst.AddRange(BitConverter.GetBytes(rt.CCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.CEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                tempLst.AddRange(BitConverter.GetBytes(rt.PrtCode));
                tempLst.AddRange(BitConverter.GetBytes(rt.TotalTime));
                tempLst.AddRange(BitConverter.GetBytes(rt.SeqID));
                tempLst.AddRange(BitConverter.GetBytes(rt.DfSeqIDCurr));
                tempLst.AddRange(BitConverter.GetBytes(rt.TestID));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.ReserveStopStep));
                tempLst.AddRange(BitConverter.GetBytes(rt.ReserveStopCycle));
                // The list ends with ReserveStopType as a single byte, after the reserve stop step
                // and cycle.
                tempLst.Add((byte)rt.ReserveStopType);
                return tempLst;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("GetReuseRTData() Exception:{0}", ex.ToString()));
                return tempLst;
            }
        }

        /// <summary>
        /// Serializes an RTData83 record for capacity-statistics virtual channels. It follows the
        /// same order as the RTData83 overload of GetReuseRTData but stops after PrtCode, so total
        /// time, sequence IDs, test ID and reserve-stop fields are not included.
        /// </summary>
        private List<Byte> GetReuseRTData_CLab(RTData83 rt)
        {
            List<Byte> tempLst = new List<byte>();
            try
            {
                tempLst.AddRange(BitConverter.GetBytes(rt.Cycle));
                // StepID is written as a two-byte value here, unlike the single byte used for
                // RTData82.
                tempLst.AddRange(BitConverter.GetBytes((short)rt.StepID));
                tempLst.Add((byte)rt.StepType);
                tempLst.AddRange(BitConverter.GetBytes(rt.WorkType));
                tempLst.AddRange(BitConverter.GetBytes(rt.TestTime));
                tempLst.AddRange(BitConverter.GetBytes(rt.Volt));
                tempLst.AddRange(BitConverter.GetBytes(rt.Curr));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.IR));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.Temp));
                tempLst.AddRange(BitConverter.GetBytes(rt.CCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.CEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                tempLst.AddRange(BitConverter.GetBytes(rt.PrtCode));
                return tempLst;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("GetReuseRTData_CLab() Exception:{0}", ex.ToString()));
                return tempLst;
            }
        }
        /// <summary>
        /// RTData83 overload used for cycle and step virtual channels: the full field list of the
        /// RTData82 version, with StepID widened to two bytes.
        /// </summary>
        private List<Byte> GetReuseRTData(RTData83 rt)
        {
            List<Byte> tempLst = new List<byte>();
            try
            {
                tempLst.AddRange(BitConverter.GetBytes(rt.Cycle));
                tempLst.AddRange(BitConverter.GetBytes((short)rt.StepID));
                tempLst.Add((byte)rt.StepType);
                tempLst.AddRange(BitConverter.GetBytes(rt.WorkType));
                tempLst.AddRange(BitConverter.GetBytes(rt.TestTime));
                tempLst.AddRange(BitConverter.GetBytes(rt.Volt));
                tempLst.AddRange(BitConverter.GetBytes(rt.Curr));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.IR));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.Temp));
                tempLst.AddRange(BitConverter.GetBytes(rt.CCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCCap));
                tempLst.AddRange(BitConverter.GetBytes(rt.CEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.DCEng));
                tempLst.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                tempLst.AddRange(BitConverter.GetBytes(rt.PrtCode));
                tempLst.AddRange(BitConverter.GetBytes(rt.TotalTime));
                tempLst.AddRange(BitConverter.GetBytes(rt.SeqID));
                tempLst.AddRange(BitConverter.GetBytes(rt.DfSeqIDCurr));
                tempLst.AddRange(BitConverter.GetBytes(rt.TestID));
                tempLst.AddRange(BitConverter.GetBytes((ushort)rt.ReserveStopStep));
                tempLst.AddRange(BitConverter.GetBytes(rt.ReserveStopCycle));
                tempLst.Add((byte)rt.ReserveStopType);
                return tempLst;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("GetReuseRTData() Exception:{0}", ex.ToString()));
                return tempLst;
            }
        }
        #endregion

        /// <summary>
        /// Starts a step program on the given channels, after grouping them by device type and
        /// device. The given sysconfig replaces the stored one only when it is non-null.
        /// </summary>
        public void SendStartStep(List<Channel> listChl, Step step, SysConfigParam sysconfig, object parent = null, bool bIsBusIndexMap = false)
        {
            LogHit("单点启动");
            if (null != sysconfig)
            {
                sysConfig = sysconfig;
            }
            // SplitByDev groups the channels; each group is assumed non-empty, because its first
            // element decides the device type.
            foreach (var SameDevTypeChl in SplitByDev(listChl))
            {
                // Device types ordered below BTS82 are split further and sent one unit at a time;
                // the other types are sent as one request per device group.
                if (SameDevTypeChl[0].DevType < DevType.type.BTS82)
                {
                    foreach (var unitChls in SplitByUnit(SameDevTypeChl))
                    {
                        // One barcode entry per channel carries unit and channel IDs, barcodes,
                        // the start remark and battery mass to the start command.
                        List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                        foreach (var chl in unitChls)
                        {
                            BarcodeDefine item = new BarcodeDefine();
                            item.UnitID = chl.UnitID;
                            item.ChlID = chl.ChlID;
                            item.Barcode = chl.Barcode;
                            item.Remark = chl.StartRemark;
                            item.BdmsBarcode = chl.BdmsBarcode;
                            item.BatteryMass = chl.BatteryMass;
                            listBarcode.Add(item);
                        }
                        // The same step object is reused for every send, so each step's encode
                        // buffer is cleared before it is encoded again.
                        foreach (var StepItem in step.ListStep)
                        {
                            StepItem.ListEncodeCndBuf.Clear();
                        }
                       
                        // Dispatch uses the first channel's device type, assuming every channel in
                        // the unit shares it.
                        if (unitChls[0].DevType == DevType.type.BTS76)
                        {
                            SendStart76(unitChls, step, listBarcode);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS78)
                        {
                            SendStart78(unitChls, step, listBarcode);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS79)
                        {
                            SendStart79(unitChls, step, listBarcode);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS80)
                        {
                            SendStart80(unitChls, step, listBarcode, parent);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS81)
                        {
                            SendStart81(unitChls, step, listBarcode, parent);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS82)
                        {
                            SendStart82(unitChls, step, listBarcode, null, parent, bIsBusIndexMap);
                        }
                        else if (unitChls[0].DevType == DevType.type.BTS83 || unitChls[0].DevType == DevType.type.BTS84)
                        {
                            SendStart83(unitChls, step, listBarcode, null, parent, bIsBusIndexMap);
                        }
                        else
                        {
                            // Unsupported device types are logged, and those channels receive no
                            // start command.
                            LogErr(string.Format("暂不支持设备类型{0}", unitChls[0].DevType));
                        }
                    }
                }
                else
                {
                    // Same barcode list as in the per-unit branch, built here for the whole device
                    // group at once.
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    foreach (var chl in SameDevTypeChl)
                    {
                        BarcodeDefine item = new BarcodeDefine();
                        item.UnitID = chl.UnitID;
                        item.ChlID = chl.ChlID;
                        item.Barcode = chl.Barcode;
                        item.Remark = chl.StartRemark;
                        item.BdmsBarcode = chl.BdmsBarcode;
                        item.BatteryMass = chl.BatteryMass;
                        listBarcode.Add(item);
                    }
                    // Cleared again for the same reason as in the per-unit branch.
                    foreach (var StepItem in step.ListStep)
                    {
                        StepItem.ListEncodeCndBuf.Clear();
                    }
                    // BTS83 and BTS84 share SendStart83, and any other type that DevType.IsPlus
                    // recognizes goes to SendStart85.
                    if (SameDevTypeChl[0].DevType == DevType.type.BTS82)
                    {
                        SendStart82(SameDevTypeChl, step, listBarcode, null, parent, bIsBusIndexMap);
                    }
                    else if(SameDevTypeChl[0].DevType == DevType.type.BTS83 || SameDevTypeChl[0].DevType == DevType.type.BTS84)
                    {
                        SendStart83(SameDevTypeChl, step, listBarcode, null, parent, bIsBusIndexMap);
                    }
                    else if (DevType.IsPlus(SameDevTypeChl[0].DevType))
                    {
                        SendStart85(SameDevTypeChl, step, listBarcode, null, parent, bIsBusIndexMap);
                    }
                    else
                    {
                        LogErr(string.Format("暂不支持设备类型{0}", SameDevTypeChl[0].DevType));
                    }
                }
            }
        }
    }
}
