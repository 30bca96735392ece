/*
 * Handles calibration traffic for the client. The response handlers decode the inner CaliXWJ
 * message carried in a CaliPacketZWJMsgTransmitResp and record success, result code or exception
 * on the CaliCmdReplyMsg; some of them also copy decoded data onto the matching CaliXwjBox.
 * Calibration channels and boxes are cached per device in two nested dictionaries, keyed by a UID
 * built from device type and ID, created on first request and cleared together. Outgoing requests
 * take the next value of the shared _cailSessionID counter and are encoded as a CaliZWJPacket,
 * which may wrap a CaliXWJPacket. Each one is then wrapped in a CmdSendCailMsg protobuf command
 * chosen by device family, saved with SaveCmd and logged as hex, and GetCailMessage and
 * CaliRemoveInfo later read back its CailMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using NetworkBase;
using BTSCS;
using SELNEVEX;
using Google.ProtocolBuffers;
using Common;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Sets the reply straight from the decoded success flag and Result, with no box update. A
        /// decode failure is caught and turned into an exception reply plus an error log tagged
        /// DevType-DevID-XwjID, the same pattern every handler below follows.
        /// </summary>
        private void OnCtrlPowerResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJCtrlPowerResp xwjResp = new CaliXWJCtrlPowerResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 压床取电口控制回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        /// <summary>
        /// Unlike the plain handlers, a successful reply here also copies feature flags onto the
        /// cached box. An unsuccessful decode result returns before the box lookup, so nothing on
        /// the box changes for a failed command.
        /// </summary>
        private void OnPeculiarFunctionResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJPeculiarFunctionResp xwjResp = new CaliXWJPeculiarFunctionResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                if (false == xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                // A missing box is reported as an exception reply, not a failure result, even
                // though the device itself answered successfully.
                Common.NewCali.CaliXwjBox box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (null == box)
                {
                    reply.SetRespException();
                    LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }
                // SpecialFun is created on first use, so later responses update the same object
                // field by field and do not replace it.
                if (null == box.SpecialFun)
                {
                    box.SpecialFun = new Common.NewCali.XwjSpecialFun();
                }
                // Boxes of type 核心板 only receive the 24-bit compatibility flag and the two EE
                // fields. Every other type receives the full set, and any fields not assigned here
                // keep their previous values.
                if (box.XwjType == Common.NewCali.CaliEnum.XwjTypes.核心板)
                {
                    box.SpecialFun.IsCompatibilityHighPrecVer24 = xwjResp.HighPrecision_24_CompatibilityPrecision;
                    box.SpecialFun.EEStatus = xwjResp.EEStatus;
                    box.SpecialFun.IsSupportEECheck = xwjResp.SupportEECheck;
                }
                else
                {
                    box.SpecialFun.IsHighPrecVer16 = xwjResp.HighPrecision;
                    box.SpecialFun.IsMutiChlTool = xwjResp.MutiChlTool;
                    box.SpecialFun.IsSupportSpecPower = xwjResp.SpecVoltSource;

                    box.SpecialFun.IsHighPrecVer24 = xwjResp.HighPrecision_24;
                    box.SpecialFun.IsDVCopyCV = xwjResp.DVCopyCV;
                    box.SpecialFun.IsDCCopyCC = xwjResp.DCCopyCC;
                    box.SpecialFun.IsReducedXwjDateContent = xwjResp.ReducedXwjDateContent;

                    box.SpecialFun.IsCompatibilityHighPrecVer24 = xwjResp.HighPrecision_24_CompatibilityPrecision;
                    box.SpecialFun.IsSupportReverseCaliVolt = xwjResp.SupportReverseCalibration;
                    box.SpecialFun.ReverseStatus = xwjResp.ReverseCalibrationStatus;

                    box.SpecialFun.EEStatus = xwjResp.EEStatus;
                    box.SpecialFun.IsSupportEECheck = xwjResp.SupportEECheck;

                    box.SpecialFun.IsSupportZeroPointCali = xwjResp.SupportZeroPointCali;
                    box.SpecialFun.IsSupportNegVoltCali = xwjResp.SupportNegVoltCali;
                    box.SpecialFun.IsSupportNewZeroPointCali = xwjResp.SupportNewZeroPointCali;
                }
                // Success is reported only after all flags have been written, so a caller that
                // sees success can read SpecialFun straight away.
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取下位机特殊功能回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        private void OnSetToolModeResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJSetToolModeResp xwjResp = new CaliXWJSetToolModeResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置工装校准模式回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        private void OnSetToolOutPutVoltageResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJSetToolOutPutVoltageResp xwjResp = new CaliXWJSetToolOutPutVoltageResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置工装输出电压回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        /// <summary>
        /// Fills both reply values from the same decoded RealValue, scaling it once with the
        /// voltage unit and once with the current unit.
        /// </summary>
        private void OnGetMeterValueResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJGetMeterValueResp xwjResp = new CaliXWJGetMeterValueResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                // On a failed result neither VoltValue nor CurrValue is written, so they keep
                // whatever the reply held before.
                if (false == xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                // The (int) cast is applied before unit conversion, so ToBaseValue always receives
                // an integer raw value.
                reply.VoltValue = (Double)Common.SystemUnit.ToBaseValue((int)xwjResp.RealValue, Common.Unit.UnitIndex.电压);
                reply.CurrValue = (Double)Common.SystemUnit.ToBaseValue((int)xwjResp.RealValue, Common.Unit.UnitIndex.电流);
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取万用表实测值回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Stores a shunt (split-flow) resistance on the cached box. Where it is stored depends on
        /// the box's ToolOrRangType: a per-range dictionary for check tools, a per-channel
        /// per-range dictionary for multi-range tools, or a single SplitFlow value otherwise.
        /// </summary>
        private void OnGetResisValueResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJGetResisValueResp xwjResp = new CaliXWJGetResisValueResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                if (false == xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                Common.NewCali.CaliXwjBox box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (null == box)
                {
                    reply.SetRespException();
                    LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }
                // The raw bytes of ResisValue are reinterpreted as a single-precision float
                // (ToSingle reads the first four bytes) before unit conversion. This default value
                // is used by the multi-range and plain branches.
                double resisValue = (Double)Common.SystemUnit.ToBaseValue(BitConverter.ToSingle(BitConverter.GetBytes(xwjResp.ResisValue), 0), Common.Unit.UnitIndex.电阻);
                if (Common.NewCali.CaliEnum.IsCheckTool(box.ToolOrRangType))
                {
                    // Check tools overwrite the default: ResisValue is converted as a number
                    // directly, with no byte reinterpretation.
                    resisValue = (Double)Common.SystemUnit.ToBaseValue(xwjResp.ResisValue, Common.Unit.UnitIndex.电阻);
                    // Only range indexes 0 to 8 inclusive are stored. Any other index returns here
                    // with nothing stored and no reply type set by this handler.
                    if (reply.RangeIndex < 0 || reply.RangeIndex > 8)
                    {
                        return;
                    }
                    // Indexer assignment adds the key or overwrites an existing entry, so repeated
                    // readings for the same range keep only the latest.
                    box.DicSplitFlow[reply.RangeIndex] = resisValue;
                }
                else if(Common.NewCali.CaliEnum.IsMultRangeTool(box.ToolOrRangType))
                {
                    if (reply.RangeIndex < 0 || reply.RangeIndex > 8)
                    {
                        return;
                    }
                    // The nested lookups create the channel's dictionary on first sight and
                    // otherwise add or replace the range entry. The result matches indexer
                    // assignment but is spelled out for both levels.
                    if (box.DicChlSplitFlowList.ContainsKey(xwjResp.ChannelAddr))
                    {
                        if (box.DicChlSplitFlowList[xwjResp.ChannelAddr].ContainsKey(reply.RangeIndex))
                        {
                            box.DicChlSplitFlowList[xwjResp.ChannelAddr][reply.RangeIndex] = resisValue;
                        }
                        else
                        {
                            box.DicChlSplitFlowList[xwjResp.ChannelAddr].Add(reply.RangeIndex, resisValue);
                        }
                    }
                    else
                    {
                        Dictionary<int, double> chaDic = new Dictionary<int, double>();
                        chaDic[reply.RangeIndex] = resisValue;
                        box.DicChlSplitFlowList.Add(xwjResp.ChannelAddr, chaDic);
                    }
                }
                else
                {
                    // The plain case scales the converted value down by 100000. For example, a
                    // converted value of 250000 is stored as SplitFlow 2.5.
                    resisValue = resisValue / 100000;
                    box.SplitFlow = resisValue;
                }
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取使用的分流器值回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        private void OnSetResisValueResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJSetResisValueResp xwjResp = new CaliXWJSetResisValueResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置使用的分流器值回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        /// <summary>
        /// Despite covering pressure or temperature, only the eight temperature offsets are taken
        /// from the response. They are copied into TempOffset[0] to TempOffset[7] of the cached
        /// box.
        /// </summary>
        private void OnSetGetPresureOrTemp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJPresureOrTempSetResp xwjResp = new CaliXWJPresureOrTempSetResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                if (!xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                Common.NewCali.CaliXwjBox box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (null == box)
                {
                    reply.SetRespException();
                    LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }
                // TempOffset must already hold at least eight elements. A shorter array throws
                // IndexOutOfRangeException, which the catch below turns into an exception reply,
                // possibly after some offsets were already written.
                box.TempOffset[0] = xwjResp.tempOffset1;
                box.TempOffset[1] = xwjResp.tempOffset2;
                box.TempOffset[2] = xwjResp.tempOffset3;
                box.TempOffset[3] = xwjResp.tempOffset4;
                box.TempOffset[4] = xwjResp.tempOffset5;
                box.TempOffset[5] = xwjResp.tempOffset6;
                box.TempOffset[6] = xwjResp.tempOffset7;
                box.TempOffset[7] = xwjResp.tempOffset8;
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 压力传感器参数、温度补尝偏移回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        private void OnSetResetValueResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJSetResetValueResp xwjResp = new CaliXWJSetResetValueResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置设备复位回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Expands the 32-bit status code into one boolean per bit on the cached box.
        /// </summary>
        private void OnCheckDevStatusResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJCheckDevStatusResp xwjResp = new CaliXWJCheckDevStatusResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                if (false == xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                Common.NewCali.CaliXwjBox box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (null == box)
                {
                    reply.SetRespException();
                    LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }
                // A fresh array is allocated on every successful response, so no flag from an
                // earlier status survives. Element i is true when bit i is set; for example a code
                // of 0x5 sets elements 0 and 2 and clears element 1.
                box.DevStatusErrCode = new bool[32];
                box.DevStatusErrCode[0] = (xwjResp.DevStatusErrCode & 0x1) == 1;
                box.DevStatusErrCode[1] = ((xwjResp.DevStatusErrCode >> 1) & 0x1) == 1;
                box.DevStatusErrCode[2] = ((xwjResp.DevStatusErrCode >> 2) & 0x1) == 1;
                box.DevStatusErrCode[3] = ((xwjResp.DevStatusErrCode >> 3) & 0x1) == 1;
                box.DevStatusErrCode[4] = ((xwjResp.DevStatusErrCode >> 4) & 0x1) == 1;
                box.DevStatusErrCode[5] = ((xwjResp.DevStatusErrCode >> 5) & 0x1) == 1;
                box.DevStatusErrCode[6] = ((xwjResp.DevStatusErrCode >> 6) & 0x1) == 1;
                box.DevStatusErrCode[7] = ((xwjResp.DevStatusErrCode >> 7) & 0x1) == 1;
                box.DevStatusErrCode[8] = ((xwjResp.DevStatusErrCode >> 8) & 0x1) == 1;
                box.DevStatusErrCode[9] = ((xwjResp.DevStatusErrCode >> 9) & 0x1) == 1;
                box.DevStatusErrCode[10] = ((xwjResp.DevStatusErrCode >> 10) & 0x1) == 1;
                box.DevStatusErrCode[11] = ((xwjResp.DevStatusErrCode >> 11) & 0x1) == 1;
                box.DevStatusErrCode[12] = ((xwjResp.DevStatusErrCode >> 12) & 0x1) == 1;
                box.DevStatusErrCode[13] = ((xwjResp.DevStatusErrCode >> 13) & 0x1) == 1;
                box.DevStatusErrCode[14] = ((xwjResp.DevStatusErrCode >> 14) & 0x1) == 1;
                box.DevStatusErrCode[15] = ((xwjResp.DevStatusErrCode >> 15) & 0x1) == 1;
                box.DevStatusErrCode[16] = ((xwjResp.DevStatusErrCode >> 16) & 0x1) == 1;
                box.DevStatusErrCode[17] = ((xwjResp.DevStatusErrCode >> 17) & 0x1) == 1;
                box.DevStatusErrCode[18] = ((xwjResp.DevStatusErrCode >> 18) & 0x1) == 1;
                box.DevStatusErrCode[19] = ((xwjResp.DevStatusErrCode >> 19) & 0x1) == 1;
                box.DevStatusErrCode[20] = ((xwjResp.DevStatusErrCode >> 20) & 0x1) == 1;
                box.DevStatusErrCode[21] = ((xwjResp.DevStatusErrCode >> 21) & 0x1) == 1;
                box.DevStatusErrCode[22] = ((xwjResp.DevStatusErrCode >> 22) & 0x1) == 1;
                box.DevStatusErrCode[23] = ((xwjResp.DevStatusErrCode >> 23) & 0x1) == 1;
                box.DevStatusErrCode[24] = ((xwjResp.DevStatusErrCode >> 24) & 0x1) == 1;
                box.DevStatusErrCode[25] = ((xwjResp.DevStatusErrCode >> 25) & 0x1) == 1;
                box.DevStatusErrCode[26] = ((xwjResp.DevStatusErrCode >> 26) & 0x1) == 1;
                box.DevStatusErrCode[27] = ((xwjResp.DevStatusErrCode >> 27) & 0x1) == 1;
                box.DevStatusErrCode[28] = ((xwjResp.DevStatusErrCode >> 28) & 0x1) == 1;
                box.DevStatusErrCode[29] = ((xwjResp.DevStatusErrCode >> 29) & 0x1) == 1;
                box.DevStatusErrCode[30] = ((xwjResp.DevStatusErrCode >> 30) & 0x1) == 1;
                // Shifting by 31 and masking with 0x1 still yields 0 or 1 even for a signed value
                // with the top bit set, because the mask discards the sign-extended bits.
                box.DevStatusErrCode[31] = ((xwjResp.DevStatusErrCode >> 31) & 0x1) == 1;
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 查询设备状态回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        private void OnGetStartZeroPointResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJGetStartZeroPointResp xwjResp = new CaliXWJGetStartZeroPointResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取启动当前量程通道零点校准回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Unlike OnGetMeterValueResp, voltage and current come from separate decoded fields,
        /// VolValue and CurrValue.
        /// </summary>
        private void OnGetToolRTInfoResp(CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                CaliXWJGetVoltCurrResp xwjResp = new CaliXWJGetVoltCurrResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());
                if (false == xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }
                reply.VoltValue = (Double)Common.SystemUnit.ToBaseValue((int)xwjResp.VolValue, Common.Unit.UnitIndex.电压);
                reply.CurrValue = (Double)Common.SystemUnit.ToBaseValue((int)xwjResp.CurrValue, Common.Unit.UnitIndex.电流);
                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取工装实时状态回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }
        /// <summary>
        /// Clears both caches. Afterwards GetCailChannel and GetCailBox build new objects on demand
        /// and LookForBox returns an empty list, while objects handed out earlier remain with
        /// whoever holds them but are no longer reachable through this client.
        /// </summary>
        public void RemoveCaliBoxChlInfo()
        {
            _dicChlRealCail.Clear();
            _dicXwjCailBox.Clear();
        }
        /// <summary>
        /// Returns the cached channel for a real channel index, creating the device's dictionary
        /// and the channel on first use. Every call reassigns chl.Box through GetCailBox using the
        /// channel's own xwjIndex, which in turn creates that box if it is not cached yet.
        /// </summary>
        public Common.Cail.CaliChannel GetCailChannel(Common.DevType.type devType, ushort sDevID, int nChlRealIndex)
        {
            uint devUID = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (false == _dicChlRealCail.ContainsKey(devUID))
            {
                _dicChlRealCail[devUID] = new Dictionary<int, Common.Cail.CaliChannel>();
            }
            if (false == _dicChlRealCail[devUID].ContainsKey(nChlRealIndex))
            {
                _dicChlRealCail[devUID][nChlRealIndex] = new Common.Cail.CaliChannel(devType, sDevID, nChlRealIndex);
            }
            Common.Cail.CaliChannel chl = _dicChlRealCail[devUID][nChlRealIndex];
            chl.Box = GetCailBox(devType, sDevID, chl.xwjIndex);
            return chl;
        }
        /// <summary>
        /// Resolves a channel from a box-relative index and ties it to the given box instance,
        /// overwriting whatever Box the cached channel held.
        /// </summary>
        public Common.Cail.CaliChannel GetCailChannel(Common.Cail.CailBox box, int nChlIndex) // 通道索引：指老校准界面通道号，从0开始
        {
            uint devUID = Common.ValueValidate.MakeDevUid((byte)box.DevType, box.DevID);
            if (false == _dicChlRealCail.ContainsKey(devUID))
            {
                _dicChlRealCail[devUID] = new Dictionary<int, Common.Cail.CaliChannel>();
            }
            // The real index is eight channels per box plus the offset. For example, XwjIndex 2
            // and nChlIndex 3 give 19, so this overload and the one above share the same cache
            // entry for the same physical channel.
            int nChlRealIndex = box.XwjIndex * 8 + nChlIndex;
            if (false == _dicChlRealCail[devUID].ContainsKey(nChlRealIndex))
            {
                _dicChlRealCail[devUID][nChlRealIndex] = new Common.Cail.CaliChannel(box.DevType, box.DevID, nChlRealIndex);
            }
            Common.Cail.CaliChannel chl = _dicChlRealCail[devUID][nChlRealIndex];
            chl.Box = box;
            return chl;
        }
        /// <summary>
        /// Returns the cached box for a device and box index. On first request the box is built
        /// with the Device returned by LookForDev, and that Device is never refreshed for a box
        /// already in the cache.
        /// </summary>
        public Common.Cail.CailBox GetCailBox(Common.DevType.type devType, ushort sDevID, int nXwjIndex)
        {
            uint devUID = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (false == _dicXwjCailBox.ContainsKey(devUID))
            {
                _dicXwjCailBox[devUID] = new Dictionary<int, Common.Cail.CailBox>();
            }
            if (false == _dicXwjCailBox[devUID].ContainsKey(nXwjIndex))
            {
                Common.Device dev = LookForDev(devType, sDevID);
                _dicXwjCailBox[devUID][nXwjIndex] = new Common.Cail.CailBox(devType, sDevID, nXwjIndex, dev);
            }
            return _dicXwjCailBox[devUID][nXwjIndex];
        }

        /// <summary>
        /// The three overloads read the same thing for different response packet types. They find
        /// the last command saved for the response's device and return its CailMessage, or null
        /// when that command is not a CmdSendCailMsg.
        /// </summary>
        private Common.Cail.CailMessage GetCailMessage(BTSCS.PacketProtoResp respMain)
        {
            CmdSendCailMsg cmdSend = GetLastCmd((Common.DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return null == cmdSend ? null : cmdSend.cailMessage;
        }

        private Common.Cail.CailMessage GetCailMessage(Network.Client.CaliResult respMain)
        {
            CmdSendCailMsg cmdSend = GetLastCmd((Common.DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return null == cmdSend ? null : cmdSend.cailMessage;
        }

        private Common.Cail.CailMessage GetCailMessage(SELNEVEX.PacketPlusResp respMain)
        {
            CmdSendCailMsg cmdSend = GetLastCmd((Common.DevType.type)respMain.DevType, respMain.DevID) as CmdSendCailMsg;
            return null == cmdSend ? null : cmdSend.cailMessage;
        }
        /// <summary>
        /// Returns a new list of the device's cached boxes, so the caller can modify the list
        /// without touching the cache. An unknown device gives an empty list, not null.
        /// </summary>
        public List<Common.Cail.CailBox> LookForBox(Common.DevType.type devType, ushort sDevID)
        {
            List<Common.Cail.CailBox> boxs = new List<Common.Cail.CailBox>();
            try
            {
                UInt32 devUID = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (false == _dicXwjCailBox.ContainsKey(devUID))
                {
                    return boxs;
                }
                foreach (var item in _dicXwjCailBox[devUID])
                {
                    boxs.Add(item.Value);
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception e)
            {
                LogErr(String.Format("查找所有下位机箱异常:{0}", e.ToString()));
            }
            return boxs;
        }
        /// <summary>
        /// Passes the CailMessage of a calibration command to the parent as a CaliInfoRemove event.
        /// Commands of other types, or ones without a message, are ignored.
        /// </summary>
        private void CaliRemoveInfo(CmdToSvr cmd)
        {
            CmdSendCailMsg cmdSendCali = cmd as CmdSendCailMsg;
            if (null == cmdSendCali)
            {
                return;
            }
            if (null == cmdSendCali.cailMessage)
            {
                return;
            }
            // DevType and DevID are read from the Cmd wrapper, which SendCailMsg fills only for
            // non-Plus devices; for Plus devices the IDs go to CmdPlus instead.
            SendMsgToParent_Fastest(NetEvent.type.CaliInfoRemove, cmdSendCali.Cmd.DevType, cmdSendCali.Cmd.DevID, 0, cmdSendCali.cailMessage);
        }
        /// <summary>
        /// Builds a log line: the buffer as uppercase hex with no separators, then "#*#", the local
        /// time as HHmmssfff, both packet types zero-padded to three digits, and the direction
        /// flag. For example, bytes 0A FF with types 1 and 23 and flag 0 give "0AFF#*#" followed by
        /// the time and then "0010230".
        /// </summary>
        private string GetstrPacket(List<byte> listBuf, int nzwjPackType, int nxwjPackType, byte sendAndRec = 0)
        {
            string[] resultBuf = BitConverter.ToString(listBuf.ToArray()).Split('-');
            string resultCmd = string.Join("", resultBuf);
            return string.Format("{0}#*#{1}{2:D3}{3:D3}{4}", resultCmd, DateTime.Now.ToString("HHmmssfff"), nzwjPackType, nxwjPackType, sendAndRec);
        }
        /// <summary>
        /// Wraps an encoded buffer in a protobuf command, records it with SaveCmd and logs it with
        /// direction flag 0. Exceptions are logged and not rethrown, so the caller cannot tell that
        /// the message was not queued.
        /// </summary>
        private void SendCailMsg(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage, List<byte> listBuf)
        {
            try
            {
                CmdSendCailMsg cmdSend = new CmdSendCailMsg(this, devType);
                cmdSend.cailMessage = cailMessage;
                // Plus devices carry the bytes in TPacketCali.Buf, with type and ID on the CmdPlus
                // wrapper. Other devices carry them in ProtocCali.CaliValue, with type and ID
                // inside the proto.
                if (Common.DevType.IsPlus(devType))
                {
                    // Protobuf messages from this library are immutable, so each one is turned
                    // into a builder, changed, rebuilt and assigned back to Proto.
                    TPacketCali.Builder cmd = ((TPacketCali)cmdSend.CmdPlus.Proto).ToBuilder();
                    cmd.Buf = ByteString.CopyFrom(listBuf.ToArray());
                    cmdSend.CmdPlus.Proto = cmd.Build();
                    cmdSend.CmdPlus.DevType = (Byte)devType;
                    cmdSend.CmdPlus.DevID = sDevID;
                }
                else
                {
                    ProtocCali.Builder cmd = ((ProtocCali)cmdSend.Cmd.Proto).ToBuilder();
                    cmd.CaliValue = ByteString.CopyFrom(listBuf.ToArray());
                    cmd.DevType = (int)devType;
                    cmd.DevID = (int)sDevID;
                    cmdSend.Cmd.Proto = cmd.Build();
                }
                // SaveCmd runs before logging, so a logging failure, which is still caught, cannot
                // undo the save. The saved command is what GetCailMessage later finds as the
                // device's last command.
                SaveCmd(devType, sDevID, cmdSend);
                Common.LogCaliPacket.LogHit(GetstrPacket(listBuf, (int)cailMessage.zwjPackType, (int)cailMessage.xwjPackType, 0));
            }
            catch (Exception e)
            {
                LogErr("SendCailMsg Exception" + e.ToString());
            }
        }
        /// <summary>
        /// Common send path. It consumes the next session ID, encodes the CaliZWJPacket of the
        /// given type around the optional inner packet, and stamps the same session ID and packet
        /// types onto the CailMessage so the reply can be matched to it.
        /// </summary>
        private void SendCaliZWJPacket(Common.DevType.type devType, ushort sDevID, Common.Cail.CailEnum.CaliPacketZWJType type, CaliXWJPacket xwjPack = null, Common.Cail.CailMessage cailMessage = null)
        {
            // The counter is shared by every send method in this class, so session IDs increase
            // across all calibration requests, not per device.
            _cailSessionID += 1;
            List<byte> listBuf = new List<byte>();
            CaliZWJPacket zwjPack = CaliPacketFactory.CreatePackageInfo(type);
            zwjPack.SessionID = _cailSessionID;
            zwjPack.SetXWJMsg(xwjPack);
            zwjPack.Encode(listBuf);
            // A missing CailMessage is replaced with a new one, so the saved command always
            // carries a message for GetCailMessage and CaliRemoveInfo.
            if (null == cailMessage)
            {
                cailMessage = new Common.Cail.CailMessage();
            }
            cailMessage.SessionID = _cailSessionID;
            cailMessage.zwjPackType = type;
            // Without an inner packet, xwjPackType keeps whatever value the supplied message
            // already had.
            if (null != xwjPack)
            {
                cailMessage.xwjPackType = (Common.Cail.CailEnum.CaliXWJPacketType)xwjPack.XwjCmdID;
            }
            SendCailMsg(devType, sDevID, cailMessage, listBuf);
        }
        public void CailZWJCheckWork(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage)
        {
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.工作状态检查, null, cailMessage);
        }
        public void CailZWJCheckOccupy(Common.DevType.type devType, ushort sDevID, Common.Cail.CailMessage cailMessage)
        {
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.校准占用检查, null, cailMessage);
        }
        /// <summary>
        /// Builds the occupy packet itself because it needs the Occupy and SubDevChlID fields,
        /// which the common path cannot set.
        /// </summary>
        public void CailZWJOccupy(Common.DevType.type devType, ushort sDevID, byte byOccupy, Dictionary<int, byte> subDevChlID, Common.Cail.CailMessage cailMessage)
        {
            // The session ID is consumed even if the cast below fails and nothing is sent.
            _cailSessionID += 1;
            List<byte> listBuf = new List<byte>();
            CaliZWJPacket zwjPack = CaliPacketFactory.CreatePackageInfo(Common.Cail.CailEnum.CaliPacketZWJType.校准占用操作);
            zwjPack.SessionID = _cailSessionID;
            CaliPacketZWJOccupy zwjOccupy = zwjPack as CaliPacketZWJOccupy;
            if (zwjOccupy == null)
            {
                return;
            }
            zwjOccupy.Occupy = byOccupy;
            zwjOccupy.SubDevChlID = subDevChlID;
            zwjOccupy.Encode(listBuf);

            // cailMessage is written without a null check here, so callers must always supply one.
            // A null message throws NullReferenceException, which is not caught in this method.
            cailMessage.SessionID = _cailSessionID;
            cailMessage.zwjPackType = Common.Cail.CailEnum.CaliPacketZWJType.校准占用操作;
            SendCailMsg(devType, sDevID, cailMessage, listBuf);
        }
        /// <summary>
        /// The inner packet is built for box index boxID - 1, so box 1 is addressed as 0, and sent
        /// through the 透传消息 outer packet.
        /// </summary>
        public void SendCaliXWJConnect(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.校准链接, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.透传消息, xwjPack, cailMessage);
        }
        /// <summary>
        /// Both the box and the carton number are shifted down by one; carton 1 is written as
        /// byCartonIndex 0. If the factory does not return a CaliSetCartonNo, nothing is sent and
        /// no session ID is consumed.
        /// </summary>
        public void SendCaliSetCartonNo(Common.DevType.type devType, ushort sDevID, int boxID, int byCartonID, Common.Cail.CailMessage cailMessage)
        {
            CaliSetCartonNo xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.写入木箱编号, boxID - 1, 0) as CaliSetCartonNo;
            if (xwjPack != null)
            {
                xwjPack.byCartonIndex = (Byte)(byCartonID - 1);
                SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.透传消息, xwjPack, cailMessage);
            }
        }
        /// <summary>
        /// Same shape as SendCaliXWJConnect: box index boxID - 1 carried in a 透传消息 outer packet.
        /// </summary>
        public void SendCaliXWJGetBaseInfo(Common.DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailMessage cailMessage)
        {
            CaliXWJPacket xwjPack = CaliPacketFactory.CreateXWJPrtclMsg(Common.Cail.CailEnum.CaliXWJPacketType.获取下位机基本参数, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, Common.Cail.CailEnum.CaliPacketZWJType.透传消息, xwjPack, cailMessage);
        }

    }
}
