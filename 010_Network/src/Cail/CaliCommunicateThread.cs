/*
 * Turns each asynchronous calibration send on a Network.Client into a blocking call that returns a
 * Reply. Every public method goes through GetClient, which picks the client and subscribes
 * OnLineMsg to it once, and then through Call, which resets the message's Result, sends, and waits
 * on the shared _setReplied set. OnLineMsg adds each replied CailMessage to that set and pulses
 * the waiters, so several threads can wait at once and each takes out only its own message.
 * Overloads taking a CailBox attach the box to the message before sending; the device-only ZWJ
 * checks do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common.Cail.Calculate;
using Network;
using static Common.Cail.CailEnum;

namespace Common.Cail
{
    /// <summary>
    /// 校准命令的同步收发: 经设备所在服务器的 Network.Client 发出一条校准命令, 等它的回应;
    /// 成功回应(NetEvent CaliOk, Msg1 为这条命令的 CailMessage)为 答复格式无误, 回应带失败结果为 答复失败,
    /// 到时没有回应为 超时无答复. 下位机号 boxID = 下位机序号 + 1, 通道号从1起.
    /// (调用 Network.Client, 所以它在 Network 程序集里, 命名空间随调用者为 Common.Cail)
    /// </summary>
    public class CaliCommunicateThread
    {
        /// <summary>等待一条回应的时间(ms)</summary>
        public static int ReplyTimeout = 5000;
        /// <summary>
        /// Sentinel written into msg.Result before sending; while Result still holds it, no failure
        /// has been reported for the message.
        /// </summary>
        const int NoResult = int.MinValue;

        /// <summary>
        /// Held by reference, not copied, and only read here, always through a snapshot taken under
        /// a lock on the list itself.
        /// </summary>
        private readonly List<Client> _listClient;
        private readonly int _nTaskID;
        /// <summary>
        /// Messages whose success reply has arrived but which no Call has taken yet; the set is
        /// also the monitor that OnLineMsg pulses and Call waits on.
        /// </summary>
        private readonly HashSet<CailMessage> _setReplied = new HashSet<CailMessage>();
        /// <summary>
        /// Clients already subscribed, so a client reached by many calls gets the OnLineMsg handler
        /// only once; without it each GetClient would attach another handler.
        /// </summary>
        private readonly HashSet<Client> _setListened = new HashSet<Client>();

        /// <summary>
        /// Because the caller's list is kept by reference, clients it adds or removes later are
        /// seen by the next GetClient.
        /// </summary>
        public CaliCommunicateThread(List<Client> listClient, int taskID)
        {
            _listClient = listClient;
            _nTaskID = taskID;
        }

        /// <summary>
        /// Handler attached to every client GetClient returns; other event types are ignored, and a
        /// CaliOk whose Msg1 is not a CailMessage is dropped.
        /// </summary>
        void OnLineMsg(NetEvent e)
        {
            if (e.MsgType == NetEvent.type.CaliOk)
            {
                CailMessage msg = e.Msg1 as CailMessage;
                if (msg != null)
                {
                    lock (_setReplied)
                    {
                        _setReplied.Add(msg);
                        // Wakes every waiting Call, since one set serves all outstanding messages
                        // and each waiter checks for its own.
                        Monitor.PulseAll(_setReplied);
                    }
                }
            }
        }

        /// <summary>设备所在的客户端: 服务器IP相同的, 否则连着该设备的</summary>
        Client GetClient(DevType.type devType, ushort devID, Common.Device dev)
        {
            Client client = null;
            List<Client> listClient;
            // Copy taken under the list's lock so the searches below run without holding it while
            // other threads edit the list.
            lock (_listClient) listClient = _listClient.ToList();
            // First choice is the client whose SvrIP equals the device's server IP.
            if (dev != null && !string.IsNullOrEmpty(dev.SvrIP))
            {
                client = listClient.FirstOrDefault(c => c.SvrIP == dev.SvrIP);
            }
            if (client == null)
            {
                // Otherwise the first client that knows the device, else the first client at all;
                // an empty list gives null, which Call reports as 未连接.
                client = listClient.FirstOrDefault(c => c.LookForDev(devType, devID) != null) ?? listClient.FirstOrDefault();
            }
            if (client != null)
            {
                lock (_setListened)
                {
                    // HashSet.Add returns false for a client seen before, so the handler is
                    // attached once per client for the life of this object.
                    if (_setListened.Add(client))
                    {
                        client.OnLineMsg += OnLineMsg;
                    }
                }
            }
            return client;
        }

        Client GetClient(CailBox box)
        {
            return GetClient(box.DevType, box.DevID, box.Dev);
        }

        /// <summary>发出一条命令并等它的回应</summary>
        Reply Call(Client client, Action<CailMessage> send, CailMessage msg)
        {
            // With no client, nothing is sent and no wait happens.
            if (client == null)
            {
                return Reply.未连接;
            }
            // Reset so a Result left from an earlier use of the same message object cannot be read
            // as a failure of this send.
            msg.Result = NoResult;
            try
            {
                // The delegate carries the command-specific send; a throw is logged and reported
                // as 答复失败 without waiting.
                send(msg);
            }
            catch (Exception ex)
            {
                LogNC.LogErr("CaliCommunicateThread: " + ex.Message);
                return Reply.答复失败;
            }
            // The deadline is fixed once after sending, so the total wait stays about ReplyTimeout
            // (5000 ms by default) however many wake-ups occur.
            DateTime dtEnd = DateTime.Now.AddMilliseconds(ReplyTimeout);
            lock (_setReplied)
            {
                while (true)
                {
                    // Removing the message both detects its reply and clears it from the shared
                    // set; this is checked before Result, so a reply already present counts as
                    // 答复格式无误 even if Result has also changed.
                    if (_setReplied.Remove(msg))
                    {
                        return Reply.答复格式无误;
                    }
                    // A Result that is neither the sentinel nor Success, set on the message while
                    // waiting, ends the wait at once with 答复失败.
                    if (msg.Result != NoResult && msg.Result != (int)eXWJReplyRslt.Success)
                    {
                        return Reply.答复失败;
                    }
                    // Remaining time: with a 5000 ms deadline and 4980 ms gone, 20 ms are left, so
                    // this pass waits 20 ms rather than 50.
                    int nLeft = (int)(dtEnd - DateTime.Now).TotalMilliseconds;
                    if (nLeft <= 0)
                    {
                        return Reply.超时无答复;
                    }
                    // Wait releases the lock so OnLineMsg can add replies; the 50 ms cap makes the
                    // loop re-check msg.Result, whose change sends no pulse from this class.
                    Monitor.Wait(_setReplied, Math.Min(nLeft, 50));
                }
            }
        }

        /// <summary>
        /// Common path for box commands: resolves the client, makes sure a message exists and
        /// stamps it with the box before sending.
        /// </summary>
        Reply Call(CailBox box, Action<Client, CailMessage> send, CailMessage msg = null)
        {
            Client client = GetClient(box);
            msg = msg ?? new CailMessage();
            msg.box = box;
            // The lambda captures the same client that Call null-checks, so send never receives a
            // different one.
            return Call(client, m => send(client, m), msg);
        }

        /// <summary>
        /// Variant that hands the sent message back so the caller can read the fields it carries
        /// after the call.
        /// </summary>
        Reply Call(CailBox box, Action<Client, CailMessage> send, out CailMessage cailMsg)
        {
            cailMsg = new CailMessage();
            return Call(box, send, cailMsg);
        }

        /// <summary>下位机的通道(chlID 从1起)</summary>
        public CaliChannel GetCailChannel(CailBox box, int chlID)
        {
            Client client = GetClient(box);
            // chlID counts from 1 and the channel index from 0, so chlID 1 gives index 0; without
            // a client a new unattached CaliChannel is returned instead of null.
            return client != null ? client.GetCailChannel(box, chlID - 1) : new CaliChannel(box, chlID - 1);
        }

        // 中位机: 工作状态, 占用
        public Reply ZWJCheckWork(Common.Device dev)
        {
            // Device-level call: the client is chosen from the device itself and the message
            // carries no box.
            Client client = GetClient(dev.DevType, dev.DevID, dev);
            return Call(client, m => client.CailZWJCheckWork(dev.DevType, dev.DevID, m), new CailMessage());
        }

        public Reply ZWJCheckOccupy(Common.Device dev)
        {
            Client client = GetClient(dev.DevType, dev.DevID, dev);
            return Call(client, m => client.CailZWJCheckOccupy(dev.DevType, dev.DevID, m), new CailMessage());
        }

        public Reply ZWJOccupy(CailBox box, byte byOccupy, Dictionary<int, byte> dicOccupy)
        {
            return Call(box, (c, m) => c.CailZWJOccupy(box.DevType, box.DevID, byOccupy, dicOccupy, m));
        }

        // 下位机信息
        public Reply GetXWJConnect(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJConnect(box.DevType, box.DevID, box.xwjID, m)); }
        /// <summary>
        /// One-line wrappers: each sends with the box's device type, device ID and xwjID and
        /// returns Call's Reply unchanged.
        /// </summary>
        public Reply GetBaseInfo(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJGetBaseInfo(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply GetCaliBaseInfo(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJGetCaliBaseInfo(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply GetPeculiarFunction(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJPeculiarFunction(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply GetFixInfo(CailBox box, eGetFixInfo infoType) { return Call(box, (c, m) => c.SendCaliXWJGetFixInfo(box, infoType, m)); }
        public Reply GetCtrlPower(CailBox box, byte layerID, byte plantPos, bool bPower) { return Call(box, (c, m) => c.SendSendCaliXWJCtrlPower(box.DevType, box.DevID, box.xwjID, layerID, plantPos, bPower, m)); }
        public Reply CheckDevStatus(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJCheckDevStatus(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply GetCheckOperaResult(CailBox box, int chlID, byte checkType) { return Call(box, (c, m) => c.SendCaliXWJCheckOperaResult(box.DevType, box.DevID, box.xwjID, chlID, m, checkType)); }

        /// <summary>
        /// Records the range index in the message before sending; range 2, for example, gives
        /// nRangeIndex 2 alongside the same index passed to the send method.
        /// </summary>
        Reply RangeCall(CailBox box, byte iRangeIndex, Action<Client, CailMessage> send)
        {
            return Call(box, send, new CailMessage { nRangeIndex = iRangeIndex });
        }

        public Reply GetVoltBaseInfo(CailBox box, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJGetVoltBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, m)); }
        public Reply GetChgCurrBaseInfo(CailBox box, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJGetChgCurrBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, m)); }
        public Reply GetDisChgCurrBaseInfo(CailBox box, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJGetDisChgCurrBaseInfo(box.DevType, box.DevID, box.xwjID, iRangeIndex, m)); }
        public Reply GetResisValue(CailBox box, byte iRangeIndex, int chlID) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJGetResisValue(box.DevType, box.DevID, box.xwjID, chlID, iRangeIndex, m)); }
        public Reply SetResisValue(CailBox box, byte iRangeIndex, double dImpedance, int chlID) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJSetResisValue(box.DevType, box.DevID, box.xwjID, chlID, iRangeIndex, dImpedance, m)); }
        public Reply SetVoltMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJSetVoltMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, m)); }
        public Reply SetChgCurrMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJSetChgCurrMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, m)); }
        public Reply SetDisChgCurrMaxMinLimit(CailBox box, double maxVal, double minVal, byte setOrNot, byte iRangeIndex) { return RangeCall(box, iRangeIndex, (c, m) => c.SendCaliXWJSetDisChgCurrMaxMinLimit(box.DevType, box.DevID, box.xwjID, maxVal, minVal, setOrNot, iRangeIndex, m)); }

        public Reply GetCaliSegment(CailBox box, int chlID, StepADType type, byte iRangeIndex)
        {
            // The message records the AD type and range index this segment request was for.
            return Call(box, (c, m) => c.SendCaliXWJGetCaliSegment(box.DevType, box.DevID, box.xwjID, chlID, type, iRangeIndex, m), new CailMessage { stepADType = type, nRangeIndex = iRangeIndex });
        }

        public Reply SetCaliSegmen(CailBox box, int chlID, StepADType type, byte segmentID, byte curRangeIndex, byte volRangeIndex)
        {
            // Here the message records the segment ID instead of a range index.
            return Call(box, (c, m) => c.SendCaliXWJSetCaliSegment(box.DevType, box.DevID, box.xwjID, chlID, type, segmentID, curRangeIndex, volRangeIndex, m), new CailMessage { stepADType = type, nSegIndex = segmentID });
        }

        /// <summary>读回 KB(存入 RunBox 的 KB 表)</summary>
        public Reply GetCaliDataKB(CailBox box, int chlID, StepADType type, byte segIndex, byte rangeIndex)
        {
            CailMessage cailMsg;
            // The message is discarded here; callers that need the K/B values use the overload
            // with out cailMsg.
            return GetCaliDataKB(box, chlID, type, segIndex, rangeIndex, out cailMsg);
        }

        /// <summary>读回 KB, 读到的 K/B 在 cailMsg 里</summary>
        public Reply GetCaliDataKB(CailBox box, int chlID, StepADType type, byte segIndex, byte rangeIndex, out CailMessage cailMsg)
        {
            // Created before the call so the caller receives the very object that Call sent and
            // waited on.
            cailMsg = new CailMessage { stepADType = type, nSegIndex = segIndex, nRangeIndex = rangeIndex };
            return Call(box, (c, m) => c.SendCaliXWJGetCaliData(box.DevType, box.DevID, box.xwjID, chlID, type, segIndex, rangeIndex, m), cailMsg);
        }

        /// <summary>写 KB: IsAD 选采样或输出的一组, type 为下位机的校准类型</summary>
        public Reply SetCaliData(CailBox box, int chlID, KBValue kb, bool IsAD, byte segIndex, byte type, bool isCurrentInfo, byte rangeIndex, bool IsfloatKB)
        {
            // The byte type is cast straight to StepADType for the message, while the raw byte
            // goes to the send method.
            return Call(box, (c, m) => c.SendSendCaliXWJSetCaliData(box.DevType, box.DevID, box.xwjID, chlID, kb, IsAD, segIndex, type, isCurrentInfo, rangeIndex, m, IsfloatKB), new CailMessage { stepADType = (StepADType)type, nSegIndex = segIndex, nRangeIndex = rangeIndex });
        }

        public Reply SetCaliBaseInfo(CailBox box, byte[] caliTime, uint caliSoftVer, uint toolSoftVer, string caliPerson) { return Call(box, (c, m) => c.SendCaliXWJSetCaliBaseInfo(box.DevType, box.DevID, box.xwjID, caliTime, caliSoftVer, toolSoftVer, caliPerson, m)); }
        /// <summary>
        /// This send takes the whole box instead of its device type, ID and xwjID.
        /// </summary>
        public Reply GetZeroPointCaliInfo(CailBox box, int chlID, byte type, byte startRangeID, byte rangeNums) { return Call(box, (c, m) => c.SendCaliXWJGetZeroPointData(box, chlID, type, startRangeID, rangeNums, m)); }

        // 通道的校准状态与工步
        public Reply SetBeginCali(CailBox box, int chlID) { return Call(box, (c, m) => c.SendCaliXWJBeginCali(box.DevType, box.DevID, box.xwjID, chlID, m)); }
        public Reply SetEndCali(CailBox box, int chlID) { return Call(box, (c, m) => c.SendCaliXWJEndCali(box.DevType, box.DevID, box.xwjID, chlID, m)); }
        public Reply SetChannelShut(CailBox box, int chlID) { return Call(box, (c, m) => c.SendCaliXWJSetChannelShut(box.DevType, box.DevID, box.xwjID, chlID, m)); }
        /// <summary>
        /// outRangePer defaults to 0 when omitted; CV and DV forward it, while CC and DC take none.
        /// </summary>
        public Reply SetStepCV(CailBox box, int chlID, byte nRangeIndex, uint setValue, ushort outRangePer = 0) { return RangeCall(box, nRangeIndex, (c, m) => c.SendCaliXWJSetStepCV(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, setValue, m, outRangePer)); }
        public Reply SetStepDV(CailBox box, int chlID, byte nRangeIndex, uint setValue, ushort outRangePer = 0) { return RangeCall(box, nRangeIndex, (c, m) => c.SendCaliXWJSetStepDV(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, setValue, m, outRangePer)); }
        public Reply SetStepCC(CailBox box, int chlID, byte nRangeIndex, uint setValue) { return RangeCall(box, nRangeIndex, (c, m) => c.SendCaliXWJSetStepCC(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, setValue, m)); }
        public Reply SetStepDC(CailBox box, int chlID, byte nRangeIndex, uint setValue) { return RangeCall(box, nRangeIndex, (c, m) => c.SendCaliXWJSetStepDC(box.DevType, box.DevID, box.xwjID, chlID, nRangeIndex, setValue, m)); }

        // 采样
        public Reply GetSampleInfo(CailBox box, int chlID, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJGetSampleInfo(box.DevType, box.DevID, box.xwjID, chlID, 0, m), out cailMsg); }
        /// <summary>
        /// Like GetSampleInfo, these sampling calls return the sent message through out, as
        /// GetCaliDataKB does.
        /// </summary>
        public Reply GetVoltCurr(CailBox box, int chlID, byte sampleType, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJGetVoltCurr(box.DevType, box.DevID, box.xwjID, chlID, sampleType, m), out cailMsg); }
        public Reply GetAucChannelValue(CailBox box, int chlID, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJGetAucChannelValue(box.DevType, box.DevID, box.xwjID, chlID, m), out cailMsg); }
        public Reply GetMeterValue(CailBox box, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJGetMeterValue(box.DevType, box.DevID, box.xwjID, m), out cailMsg); }
        /// <summary>
        /// Unlike the calls around it, this one gives the caller no message back.
        /// </summary>
        public Reply GetTemperatureValue(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJGetTemperatureValue(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply GetStartZeroPointInfo(CailBox box, int chlID, byte zeroCaliType, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJStartZeroPoint(box.DevType, box.DevID, box.xwjID, chlID, zeroCaliType, m), out cailMsg); }
        public Reply GetStartRangeCaliZeroPoint(CailBox box, byte newZeroCaliType, Dictionary<int, Dictionary<int, CaliZeroPointType>> dicChlRangeZeroPoint, out CailMessage cailMsg) { return Call(box, (c, m) => c.SendCaliXWJStartRangeCaliZeroPoint(box.DevType, box.DevID, box.xwjID, newZeroCaliType, dicChlRangeZeroPoint, m), out cailMsg); }

        // 辅助温度
        public Reply GetAuxTempOffsetOrPresure(CailBox box, GetOrSetPresureOrTemp cmdType) { return Call(box, (c, m) => c.SendCaliXWGetAuxTempOffsetOrPresure(box.DevType, box.DevID, box.xwjID, cmdType, m)); }
        /// <summary>
        /// Writing offsets reuses the reading send method, with 温度 fixed as the selector plus the
        /// offset array.
        /// </summary>
        public Reply SetAuxTempOffset(CailBox box, short[] arrayChnlOffset) { return Call(box, (c, m) => c.SendCaliXWGetAuxTempOffsetOrPresure(box.DevType, box.DevID, box.xwjID, GetOrSetPresureOrTemp.温度, arrayChnlOffset, m)); }
        public Reply SetAuxTempType(CailBox box, AuxTempType auxTempType) { return Call(box, (c, m) => c.SendCaliXWJSetTempType(box.DevType, box.DevID, box.xwjID, auxTempType, m)); }
        public Reply SetTresistorTable(CailBox box, byte packageNo, byte sensorType, short maxTemp, short minTemp, byte tempSpace) { return Call(box, (c, m) => c.SendCaliXWJSetTresistorTable(box.DevType, box.DevID, box.xwjID, packageNo, sensorType, maxTemp, minTemp, tempSpace, m)); }
        /// <summary>
        /// Second overload sends a resistance value and a data array in place of the temperature
        /// range and spacing.
        /// </summary>
        public Reply SetTresistorTable(CailBox box, byte packageNo, byte sensorType, short res, int[] data) { return Call(box, (c, m) => c.SendCaliXWJSetTresistorTable(box.DevType, box.DevID, box.xwjID, packageNo, sensorType, res, data, m)); }

        // 配置
        public Reply SetMultimeterDevConfig(CailBox box, byte readOrSet, byte btSampleRate, byte btCVDSupport, byte btLogicChlNum, byte btLogicStart, byte btDesignChlNum) { return Call(box, (c, m) => c.SendCaliXWJSetDevConfig(box.DevType, box.DevID, box.xwjID, readOrSet, box, m, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum)); }
        /// <summary>
        /// Same shape as SetMultimeterDevConfig, but with ushort channel counts and a different
        /// send method.
        /// </summary>
        public Reply SetToolDevConfig(CailBox box, byte readOrSet, byte btSampleRate, byte btCVDSupport, ushort toolLogicChlNum, byte btLogicStart, ushort toolDesignChlNum) { return Call(box, (c, m) => c.SendCaliToolSetDevConfig(box.DevType, box.DevID, box.xwjID, readOrSet, box, m, btSampleRate, btCVDSupport, toolLogicChlNum, btLogicStart, toolDesignChlNum)); }
        public Reply SetToolInfo(CailBox box, eSetToolInfo setToolInfo) { return Call(box, (c, m) => c.SendCaliToolInfo(box.DevType, box.DevID, box.xwjID, box, setToolInfo, m)); }
        public Reply SetToolMode(CailBox box, int chlID, byte calmode, byte nRangeIndex, double voltage, byte pwrSrcType) { return RangeCall(box, nRangeIndex, (c, m) => c.SendCaliXWJSetToolMode(box.DevType, box.DevID, box.xwjID, chlID, calmode, nRangeIndex, voltage, pwrSrcType, m)); }
        public Reply SetToolOutPutVoltage(CailBox box, int chlID, double voltage, byte pwrSrcType) { return Call(box, (c, m) => c.SendCaliXWJSetToolOutPutVoltage(box.DevType, box.DevID, box.xwjID, chlID, voltage, pwrSrcType, m)); }
        public Reply SetValidRangeNum(CailBox box, byte volRangeNum, byte curRangeNum) { return Call(box, (c, m) => c.SendCaliXWJSetValidRangeNum(box.DevType, box.DevID, box.xwjID, volRangeNum, curRangeNum, m)); }
        public Reply SetCartonNo(CailBox box, int cartonID) { return Call(box, (c, m) => c.SendCaliSetCartonNo(box.DevType, box.DevID, box.xwjID, cartonID, m)); }
        public Reply SetXWJInitEEPROM(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJInitEEPROM(box.DevType, box.DevID, box.xwjID, m)); }
        public Reply SetResetValue(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJSetResetValue(box.DevType, box.DevID, box.xwjID, m)); }
        /// <summary>
        /// The language setting comes from box.FuncSet, not from a parameter.
        /// </summary>
        public Reply SetDevLanguage(CailBox box) { return Call(box, (c, m) => c.SendCaliXWJModifyLanguage(box.DevType, box.DevID, box.xwjID, box.FuncSet, box, m)); }
    }
}
