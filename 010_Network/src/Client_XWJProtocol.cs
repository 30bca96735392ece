/*
 * Decodes calibration-tool replies that arrive wrapped in a CaliPacketZWJMsgTransmitResp and turns
 * each one into a pass/fail flag on the CaliResult passed in. For some reply types it also writes
 * values onto the matching CailBox or CailMessage. HandleXWJProtocol is the entry point: it checks
 * the inner buffer, reads the packet type from byte 2, stores that type in _OnRespXwjPackType and
 * hands the wrapper to one handler. Each handler creates its own response object, calls Decode on
 * the same inner buffer and sets respMain.cailResult from the decoded Result code. Handlers that
 * store data find the box by DevType, DevID and the decoded board address, and find the pending
 * message through GetCailMessage(respMain).
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using System.Net.Sockets;
using NetworkBase;
using Google.ProtocolBuffers;
using System.Collections.Concurrent;
using Common.Cail;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 校非标端响应
        /// </summary>
        /// <param name="pack"></param>
        private void HandleXWJProtocol(CaliZWJPacket pack, CaliResult respMain)
        {
            // Any exception from decoding or from a handler is caught below and only logged,
            // including the one thrown on purpose for the PSN reply. In that case this method does
            // not set respMain.cailResult itself.
            try
            {
                CaliPacketZWJMsgTransmitResp respZwj = pack as CaliPacketZWJMsgTransmitResp;


                // A wrapper of any other packet subtype casts to null here. It is logged and
                // reported as failed before its buffer is touched.
                if (respZwj == null)
                {
                    LogErr("HandleXWJProtocol respZwj null");
                    
                    respMain.cailResult = false;
                    return;
                }

                byte[] xwjMsgBuffer = respZwj.GetXwjMsgBuffer();

                // The inner buffer must hold at least CaliXWJPacket.MaxMsgSize bytes. A missing or
                // shorter buffer fails here, before any byte is indexed, so byte 2 below is only
                // read from a full-size buffer.
                if (xwjMsgBuffer == null || xwjMsgBuffer.Length < CaliXWJPacket.MaxMsgSize)
                {
                    LogErr("HandleXWJProtocol pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize");
                  
                    respMain.cailResult = false;
                    return;
                }

                // Byte 2 carries the packet type. Zero is rejected as failure without a log entry,
                // unlike the two checks above.
                if (xwjMsgBuffer[2] == 0) //不是标准PacketType
                {
                    respMain.cailResult = false;
                    return;
                }

                CailEnum.CaliXWJPacketType type = (CailEnum.CaliXWJPacketType)xwjMsgBuffer[2];
                // The type is recorded before dispatch, so it is kept even for unknown types, for
                // the unimplemented PSN reply and when a handler later throws.
                _OnRespXwjPackType = type;
                // Each case passes the whole wrapper on, and the handler decodes the inner buffer
                // again with its own response class. Reply kinds with the same shape share a
                // handler.
                switch (type)
                {
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CONNECT_RESP:
                        OnConnectResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CARTON_NO_RESP:
                        OnSetCartonNoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_BASE_INFO_RESP:
                        OnGetBaseInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLT_BASE_INFO_RESP:
                        OnGetVoltBaseInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP:
                        OnSetVoltMaxMinLimitResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP:
                        OnGetChgCurrBaseInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP:
                        OnGetDisChgCurrBaseInfoResp(respZwj, respMain);
                        break;
                    // Maximum and minimum acknowledgements both go to one handler.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MAXVALUE_RESP:
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MINVALUE_RESP:
                        OnSetMaxMinAck(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALI_SEGMENT_RESP:
                        OnGetCaliSegmentResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_SEGMENT_RESP:
                    // This temperature-type reply is decoded as a segment reply.
                    // CALI_XWJ_SET_CALI_TEMPTYPE_RESP further down has its own handler instead.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_XWJ_TEMPTYPE_RESP:
                        OnSetCaliSegmentResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIBRAEDDATA_RESP:
                        OnGetCaliXWJGetCaliDataResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIBRAEDDATA_RESP:
                        OnSetCaliDataResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIHEAD_RESP:
                        OnSetCaliBaseInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIHEAD_RESP:
                        OnGetCaliBaseInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_STEP_RESP:
                        OnSetStepResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_SAMPLEINFO_RESP:
                        OnGetSampleInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLTCURR_RESP:
                        OnGetVoltCurrResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CHANNEL_SHUT_RESP:
                        OnSetChannelShutResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_AUCCHANNELVALUE_RESP:
                        OnGetAucChannelValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TEMPERATUREVALUE_RESP:
                        OnGetTemperatureValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP:
                        OnCaliXWJSetTresistorTableResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CHECK_OPERARESULT_RESP:
                        OnCheckOperaResultResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_REPORT_STARTENDCALI_RESP:
                        OnStartOrEndCaliResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_INITEEPROM_RESP:
                        OnInitEEPROMResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALID_RANGE_NUM_RESP:
                        OnSetValidRangeNumResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_TEMPTYPE_RESP:
                        OnSetCaliXWJSetTempTypeResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_CONFIG_RESP:
                        OnSetDevConfigResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_PSN_RESP:
                        // This reply type has no handler. The exception carries a formatted
                        // resource message and is caught by this method's own catch, so it only
                        // reaches the log.
                        throw new Exception(string.Format(Common.Resource.Resource1.UnrealizedModel, "CaliXWJSetDevPsnResp"));
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GETFIXINFO_RESP:
                        OnGetFixInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_CTRL_POWER_RESP:
                        OnCtrlPowerResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION_RESP:
                        OnPeculiarFunctionResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_TYPE_RESP:
                        OnSetToolModeResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP:
                        OnSetToolOutPutVoltageResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_METER_VALUE_RESP:
                        OnGetMeterValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_FRSISTANCE_VALUE_RESP:
                        OnGetResisValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_FRSISTANCE_VALUE_RESP:
                        OnSetResisValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP:
                        OnSetGetPresureOrTemp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_ZERO_FORBID_ARO_RESP:
                        OnGetStartZeroPointResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TOOL_RTINFO_RESP:
                        OnGetToolRTInfoResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALUE_RESET_RESP:
                        OnSetResetValueResp(respZwj, respMain);
                        break;
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_STATUS_READ_RESP:
                        OnCheckDevStatusResp(respZwj, respMain);
                        break;
                    // An explicit unsupported-type reply from the device marks the operation as
                    // failed.
                    case CailEnum.CaliXWJPacketType.CALI_XWJ_UNSUP_TYPE:
                        OnCaliXWJUnSupResp(respZwj, respMain);
                        break;
                    default:
                        // Unknown types are logged in hexadecimal, e.g. 0x5A, and leave cailResult
                        // as it was.
                        LogErr(string.Format("Unrecognize CaliXWJPacketType: 0x{0:X}", (int)type));
                        break;
                }
            }
            catch (Exception e)
            {
                LogErr("HandleXWJProtocol Exception" + e.ToString());
            }
           
        }

        /// <summary>
        /// Reports failure without decoding anything. The wrapper is not read.
        /// </summary>
        private void OnCaliXWJUnSupResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            respMain.cailResult = false;
        }
        private void OnCaliXWJSetTresistorTableResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetTresistorTableResp resp = new CaliXWJSetTresistorTableResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Result 0 or 3 counts as success, and any other code sets cailResult to false. The
            // temperature-type, range-count, segment, EEPROM, carton-number, shunt-resistor and
            // tool handlers below use the same rule.
            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// Stores K and B coefficients read back from the device. They go onto the pending
        /// CailMessage, and for a RunBox also into the box's saved KB table at the channel, range
        /// and segment that the message describes.
        /// </summary>
        private void OnGetCaliXWJGetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliDataResp resp = new CaliXWJGetCaliDataResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Only Result 0 is success here. On any other code nothing is stored.
            respMain.cailResult = resp.Result == 0;

            if (!respMain.cailResult)
            {
                return;
            }
            // The box is looked up with the board address decoded from the reply, before the
            // message is checked.
            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            // The reply's channel address is shifted by one before it is passed to BoxKBCalc, e.g.
            // ChannelAddr 0 gives chlNo 1.
            int chlNo = resp.ChannelAddr + 1;

            CailMessage message = GetCailMessage(respMain);
            
            // Without a pending message there is no step type, range or segment to choose a
            // record, so the reply's values are dropped. cailResult has already been set to true
            // at this point.
            if (message == null)
            {
                return;
            }
            message.KValue = resp.KValue;
            message.BValue = resp.BValue;

            // Step type, range index and segment index come from the message, not the reply.
            // Together with the box and chlNo they select which KB record is updated.
            CailEnum.StepADType type = message.stepADType;
            int nRangeIndex = message.nRangeIndex;
            int nSegIndex = message.nSegIndex;

            // For any other box type the coefficients are kept only on the message.
            if (box.boxType == CailEnum.BoxType.RunBox)
            {
                // The update is read-modify-write: fetch the current KB record for the step's
                // category, overwrite one K/B pair, then write the whole record back with the
                // matching setter. This keeps the pair that is not overwritten intact.
                Common.Cail.Calculate.KBValue kbVal = null;
                //读标定启动库的KB值 executeItem
                switch (type)
                {
                    //电压采集
                    case CailEnum.StepADType.ChgVolAD:
                    case CailEnum.StepADType.ChgVolADVerify:
                    case CailEnum.StepADType.FileChgVolAD:
                    case CailEnum.StepADType.FileChgVolADVerify:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlCVKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                    //电流采集
                    case CailEnum.StepADType.ChgCurrAD:
                    case CailEnum.StepADType.DisChgCurrAD:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlCCKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                    //充放电电压输出
                    case CailEnum.StepADType.ChgVolSet:
                    case CailEnum.StepADType.ChgVolSetVerify:
                    case CailEnum.StepADType.FileChgVolSet:
                    case CailEnum.StepADType.FileChgVolSetVerify:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlDVKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                    //充放电电流输出
                    case CailEnum.StepADType.ChgCurrSet:
                    case CailEnum.StepADType.DisChgCurrSet:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlDCKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                    //无源电压采集
                    case CailEnum.StepADType.NoChgVolAD:
                    case CailEnum.StepADType.NoChgVolADVerify:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlNCVKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                    //无源电压输出
                    case CailEnum.StepADType.NoChgVolSet:
                    case CailEnum.StepADType.NoChgVolSetVerify:
                        kbVal = Common.Cail.Calculate.BoxKBCalc.GetChlNDVKBVal(box, chlNo, nRangeIndex, nSegIndex);
                        break;
                }
                // The eight types listed first fill the AD saved pair, and the eight listed next
                // fill the DA saved pair. For example, ChgVolAD updates lAD_K_Save and lAD_B_Save,
                // while ChgVolADVerify on the same record updates lDA_K_Save and lDA_B_Save.
                switch (type)
                {
                    case CailEnum.StepADType.ChgCurrAD:
                    case CailEnum.StepADType.ChgVolAD:
                    case CailEnum.StepADType.ChgCurrSet:
                    case CailEnum.StepADType.ChgVolSet:
                    case CailEnum.StepADType.FileChgVolAD:
                    case CailEnum.StepADType.FileChgVolSet:
                    case CailEnum.StepADType.NoChgVolAD:
                    case CailEnum.StepADType.NoChgVolSet:
                        kbVal.lAD_K_Save = (int)resp.KValue;
                        kbVal.lAD_B_Save = (int)resp.BValue;
                        break;
                    case CailEnum.StepADType.DisChgCurrAD:
                    case CailEnum.StepADType.ChgVolADVerify:
                    case CailEnum.StepADType.DisChgCurrSet:
                    case CailEnum.StepADType.ChgVolSetVerify:
                    case CailEnum.StepADType.FileChgVolADVerify:
                    case CailEnum.StepADType.FileChgVolSetVerify:
                    case CailEnum.StepADType.NoChgVolADVerify:
                    case CailEnum.StepADType.NoChgVolSetVerify:
                        kbVal.lDA_K_Save = (int)resp.KValue;
                        kbVal.lDA_B_Save = (int)resp.BValue;
                        break;
                }
                // The setter must match the getter picked in the first switch so the record
                // returns to the slot it came from. Both switches group the step types the same
                // way.
                switch (type)
                {
                    //充放电电压采集
                    case CailEnum.StepADType.ChgVolAD:
                    case CailEnum.StepADType.ChgVolADVerify:
                    case CailEnum.StepADType.FileChgVolAD:
                    case CailEnum.StepADType.FileChgVolADVerify:
                        Common.Cail.Calculate.BoxKBCalc.SetChlCVKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                    //充放电电流采集
                    case CailEnum.StepADType.ChgCurrAD:
                    case CailEnum.StepADType.DisChgCurrAD:
                        Common.Cail.Calculate.BoxKBCalc.SetChlCCKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                    //充放电电压输出
                    case CailEnum.StepADType.ChgVolSet:
                    case CailEnum.StepADType.ChgVolSetVerify:
                    case CailEnum.StepADType.FileChgVolSet:
                    case CailEnum.StepADType.FileChgVolSetVerify:
                        Common.Cail.Calculate.BoxKBCalc.SetChlDVKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                    //充放电电流输出
                    case CailEnum.StepADType.ChgCurrSet:
                    case CailEnum.StepADType.DisChgCurrSet:
                        Common.Cail.Calculate.BoxKBCalc.SetChlDCKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                    //无源电压采集
                    case CailEnum.StepADType.NoChgVolAD:
                    case CailEnum.StepADType.NoChgVolADVerify:
                        Common.Cail.Calculate.BoxKBCalc.SetChlNCVKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                    //无源电压输出
                    case CailEnum.StepADType.NoChgVolSet:
                    case CailEnum.StepADType.NoChgVolSetVerify:
                        Common.Cail.Calculate.BoxKBCalc.SetChlNDVKBVal(box, chlNo, nRangeIndex, nSegIndex, kbVal);
                        break;
                }
            }
        }

        /// <summary>
        /// 设置测试方式2.0
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetCaliXWJSetTempTypeResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Only the result code is used: 0 or 3 succeeds, and nothing from the reply is stored.
            CaliXWJSetTempTypeResp resp = new CaliXWJSetTempTypeResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// 设置设备通道选择响应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetValidRangeNumResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Acknowledgement only. 0 or 3 succeeds, and no state is updated.
            CaliXWJSetValidRangeNumResp resp = new CaliXWJSetValidRangeNumResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// 设置标定分段响应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // The dispatcher also routes CALI_XWJ_SET_CALI_XWJ_TEMPTYPE_RESP here, so both reply
            // kinds are decoded with the segment response layout.
            CaliXWJSetCaliSegmentResp resp = new CaliXWJSetCaliSegmentResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// 初始化EEPROM
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnInitEEPROMResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // This reply is decoded with the carton-number response class, the same one
            // OnSetCartonNoResp uses, and only its Result is read.
            CaliSetCartonNoResp resp = new CaliSetCartonNoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// 设置产品编号响应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetCartonNoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // 0 or 3 succeeds. No other field of the reply is used.
            CaliSetCartonNoResp resp = new CaliSetCartonNoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }
        /// <summary>
        /// 设置分流电阻值
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Acknowledgement only. The resistance value itself is stored by OnGetResisValueResp.
            CaliXWJSetResisValueResp resp = new CaliXWJSetResisValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }
        /// <summary>
        /// 恢复系统设置
        /// </summary>
        private void OnSetResetValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetResetValueResp resp = new CaliXWJSetResetValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Only Result 0 counts as success here, so a 3 that the other set handlers accept is a
            // failure.
            respMain.cailResult = resp.Result == 0;
        }

        /// <summary>
        /// 获取软件状态内容
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnCheckDevStatusResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Unpacks the 32-bit status word into DevStatusErrCode, one byte per bit with the
            // least significant bit first.
            CaliXWJCheckDevStatusResp resp = new CaliXWJCheckDevStatusResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = resp.Result == 0;
            // The box is updated whatever Result was. A new 32-byte array replaces the previous
            // one on every reply, so no bit from an earlier reply survives.
            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            //软件状态错误码
            box.DevStatusErrCode = new byte[32];
            // Element n holds bit n as 0 or 1. For example, a word of 0x00000005 gives 1, 0, 1
            // followed by 29 zeros.
            box.DevStatusErrCode[0] = (byte)(resp.DevStatusErrCode & 1);
            box.DevStatusErrCode[1] = (byte)((resp.DevStatusErrCode >> 1) & 1);
            box.DevStatusErrCode[2] = (byte)((resp.DevStatusErrCode >> 2) & 1);
            box.DevStatusErrCode[3] = (byte)((resp.DevStatusErrCode >> 3) & 1);
            box.DevStatusErrCode[4] = (byte)((resp.DevStatusErrCode >> 4) & 1);
            box.DevStatusErrCode[5] = (byte)((resp.DevStatusErrCode >> 5) & 1);
            box.DevStatusErrCode[6] = (byte)((resp.DevStatusErrCode >> 6) & 1);
            box.DevStatusErrCode[7] = (byte)((resp.DevStatusErrCode >> 7) & 1);
            box.DevStatusErrCode[8] = (byte)((resp.DevStatusErrCode >> 8) & 1);
            box.DevStatusErrCode[9] = (byte)((resp.DevStatusErrCode >> 9) & 1);
            box.DevStatusErrCode[10] = (byte)((resp.DevStatusErrCode >> 10) & 1);
            box.DevStatusErrCode[11] = (byte)((resp.DevStatusErrCode >> 11) & 1);
            box.DevStatusErrCode[12] = (byte)((resp.DevStatusErrCode >> 12) & 1);
            box.DevStatusErrCode[13] = (byte)((resp.DevStatusErrCode >> 13) & 1);
            box.DevStatusErrCode[14] = (byte)((resp.DevStatusErrCode >> 14) & 1);
            box.DevStatusErrCode[15] = (byte)((resp.DevStatusErrCode >> 15) & 1);
            box.DevStatusErrCode[16] = (byte)((resp.DevStatusErrCode >> 16) & 1);
            box.DevStatusErrCode[17] = (byte)((resp.DevStatusErrCode >> 17) & 1);
            box.DevStatusErrCode[18] = (byte)((resp.DevStatusErrCode >> 18) & 1);
            box.DevStatusErrCode[19] = (byte)((resp.DevStatusErrCode >> 19) & 1);
            box.DevStatusErrCode[20] = (byte)((resp.DevStatusErrCode >> 20) & 1);
            box.DevStatusErrCode[21] = (byte)((resp.DevStatusErrCode >> 21) & 1);
            box.DevStatusErrCode[22] = (byte)((resp.DevStatusErrCode >> 22) & 1);
            box.DevStatusErrCode[23] = (byte)((resp.DevStatusErrCode >> 23) & 1);
            box.DevStatusErrCode[24] = (byte)((resp.DevStatusErrCode >> 24) & 1);
            box.DevStatusErrCode[25] = (byte)((resp.DevStatusErrCode >> 25) & 1);
            box.DevStatusErrCode[26] = (byte)((resp.DevStatusErrCode >> 26) & 1);
            box.DevStatusErrCode[27] = (byte)((resp.DevStatusErrCode >> 27) & 1);
            box.DevStatusErrCode[28] = (byte)((resp.DevStatusErrCode >> 28) & 1);
            box.DevStatusErrCode[29] = (byte)((resp.DevStatusErrCode >> 29) & 1);
            box.DevStatusErrCode[30] = (byte)((resp.DevStatusErrCode >> 30) & 1);
            box.DevStatusErrCode[31] = (byte)((resp.DevStatusErrCode >> 31) & 1);
        }

        /// <summary>
        /// 获取温度差响应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnSetGetPresureOrTemp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJPresureOrTempSetResp resp = new CaliXWJPresureOrTempSetResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Result 0, 2 or 3 counts as success, one more code than the other set handlers
            // accept.
            respMain.cailResult = resp.Result == 0 || resp.Result == 2 || resp.Result == 3;

            if (!respMain.cailResult)
            {
                return;
            }
            // The eight decoded offsets are copied, in order, into positions 0 through 7 of the
            // box's ArrayTempOffet, which must already have room for eight entries.
            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            box.ArrayTempOffet[0] = resp.tempOffset1;
            box.ArrayTempOffet[1] = resp.tempOffset2;
            box.ArrayTempOffet[2] = resp.tempOffset3;
            box.ArrayTempOffet[3] = resp.tempOffset4;
            box.ArrayTempOffet[4] = resp.tempOffset5;
            box.ArrayTempOffet[5] = resp.tempOffset6;
            box.ArrayTempOffet[6] = resp.tempOffset7;
            box.ArrayTempOffet[7] = resp.tempOffset8;
        }

        /// <summary>
        /// 获取分流电阻值
        /// </summary>
        private void OnGetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetResisValueResp resp = new CaliXWJGetResisValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Only Result 0 is success, and nothing is stored otherwise.
            respMain.cailResult = resp.Result == 0;

            if (!respMain.cailResult)
            {
                return;
            }
            // The message may be null. Only the check-tool and multi-range branches need it, and
            // they return without storing when it is missing.
            CailMessage message = GetCailMessage(respMain);
            CailBox box = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, resp.BoardAddr);

            // Default reading: the bytes of ResisValue are reinterpreted as a single-precision
            // float, taken from its first four bytes, and then converted to the base resistance
            // unit.
            double resValue = BitConverter.ToSingle(BitConverter.GetBytes(resp.ResisValue), 0).ToBaseValue(Common.Unit.UnitIndex.P_R);

            //标准表
            if (Common.Cail.Calculate.BoxCalc.IsCheckTool(box))
            {
                // For a check tool the value is converted numerically instead of by reinterpreting
                // its bits, so a raw 1500 becomes 1500.0 before unit conversion.
                resValue = ((float)resp.ResisValue).ToBaseValue(Common.Unit.UnitIndex.P_R);
                if (message == null)
                {
                    return;
                }
                // Only range indexes 0 to 8 are written. Any other index leaves SplitFlowList
                // unchanged.
                if (message.nRangeIndex < 0 || message.nRangeIndex > 8)
                {
                    return;
                }
                box.SplitFlowList[message.nRangeIndex] = resValue;
            }
            //电子负载
            else if (Common.Cail.Calculate.BoxCalc.IsMultRangeTool(box))
            {
                if (message == null)
                {
                    return;
                }
                if (message.nRangeIndex < 0 || message.nRangeIndex > 8)
                {
                    return;
                }
                // Values are stored per channel and per range. The outer key is the raw channel
                // address from the reply, with no +1 shift, and the inner key is the message's
                // range index. Missing levels are created and existing entries are overwritten.
                if (box.DicChlSplitFlowList.ContainsKey(resp.ChannelAddr))
                {
                    if (box.DicChlSplitFlowList[resp.ChannelAddr].ContainsKey(message.nRangeIndex))
                    {
                        box.DicChlSplitFlowList[resp.ChannelAddr][message.nRangeIndex] = resValue;
                    }
                    else
                    {
                        box.DicChlSplitFlowList[resp.ChannelAddr].Add(message.nRangeIndex, resValue);
                    }
                }
                else
                {
                    // First value for this channel: a new inner dictionary is made with this one
                    // range and then added under the channel key.
                    Dictionary<int, double> range = new Dictionary<int, double>();
                    range[message.nRangeIndex] = resValue;
                    box.DicChlSplitFlowList.Add(resp.ChannelAddr, range);
                }
            }
            else
            {
                // Single-value boxes keep one shunt value, divided by 100000 after unit
                // conversion; e.g. 250000 becomes 2.5. This path needs no message.
                resValue /= 100000;
                box.SplitFlow = resValue;
            }
        }

        /// <summary>
        /// 获取表电压/电流
        /// </summary>
        private void OnGetMeterValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetMeterValueResp resp = new CaliXWJGetMeterValueResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Only 0xFE and 0xFF are failures. Every other code counts as success, including
            // nonzero ones.
            respMain.cailResult = resp.Result != 0xFE && resp.Result != 0xFF;

            if (respMain.cailResult)
            {
                CailMessage message = GetCailMessage(respMain);
                if (message == null) return;

                // The same raw RealValue fills both VolValue and CurrValue, converted once as
                // centivolts and once as centiamperes.
                message.VolValue = ((float)(int)resp.RealValue).ToBaseValue(Common.Unit.UnitIndex.Centivolt);

                message.CurrValue = ((float)(int)resp.RealValue).ToBaseValue(Common.Unit.UnitIndex.Centiampere);
            }
        }

        /// <summary>
        /// 设置工装输出电压
        /// </summary>
        private void OnSetToolOutPutVoltageResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetToolOutPutVoltageResp resp = new CaliXWJSetToolOutPutVoltageResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // 0 or 3 succeeds. The voltage is not read back into any box or message.
            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }

        /// <summary>
        /// 设置工装模式
        /// </summary>
        private void OnSetToolModeResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetToolModeResp resp = new CaliXWJSetToolModeResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());

            // Only the result code is read: 0 or 3 succeeds.
            respMain.cailResult = resp.Result == 0 || resp.Result == 3;
        }
    }
}
