/*
 * Handles the calibration exchange between this client and two kinds of units: the main unit (ZWJ)
 * and the lower units (XWJ), whose messages travel inside main-unit transmit packets. Two public
 * senders pass fixed command types to SendCaliXwjPacket; the replies come back into OnCailZwjResp
 * or OnCailXwjResp together with the CaliCmdReplyMsg that describes the pending request. The ZWJ
 * handlers update box working flags and channel occupancy. The XWJ dispatcher reads the command
 * byte of the inner buffer and hands it to a per-command handler, which decodes a typed response,
 * looks up the box by the reply's DevType, DevID and XwjID, and copies fields into it. Nearly
 * every handler ends by settling the reply as success, fail or exception; exceptions are caught,
 * logged through Common.LogNC and turned into SetRespException.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        //设置复位
        public void SendCaliXwjSetResetValue(Common.DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            // Only picks the packet type; the answer arrives through OnCailXwjResp, whose
            // SetResetValueResp case routes it using the same reply object passed here.
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetResetValue, caliCmdReply);
        }
        //检查下位机工作状态或存在
        public void SendCaliXwjCheckDevStatus(Common.DevType.type devType, ushort sDevID, int boxID, Common.NewCali.CaliCmdReplyMsg caliCmdReply)
        {
            // Same pattern as the reset sender, with the CheckDevStatus type; the answer is routed
            // by the CheckDevStatusResp case of OnCailXwjResp.
            SendCaliXwjPacket(devType, sDevID, boxID, Common.NewCali.CaliEnum.CaliXwjPacketTypes.CheckDevStatus, caliCmdReply);
        }

        /// <summary>
        /// Selects the main-unit response handler from the packet's CmdIDEx2 subcommand byte. For
        /// an unlisted subcommand the default branch does nothing, so the reply keeps whatever
        /// state it had. Exceptions thrown by the handlers are already caught inside them, so this
        /// catch mainly covers reading CmdIDEx2.
        /// </summary>
        private void OnCailZwjResp(NetworkBase.CaliZWJPacket pack, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // The enum members are cast to byte so they can be compared with the raw CmdIDEx2
                // value from the packet.
                switch (pack.CmdIDEx2)
                {
                    case (byte)Common.NewCali.CaliEnum.CaliZwjPacketTypes.ZwjCheckWorkResp:
                        OnRespCaliZwjPacketCheckWork(pack, reply);
                        break;
                    case (byte)Common.NewCali.CaliEnum.CaliZwjPacketTypes.ZwjOccupyResp:
                        OnRespCaliZwjPacketOccupy(pack, reply);
                        break;
                    case (byte)Common.NewCali.CaliEnum.CaliZwjPacketTypes.ZwjQueryOccupyResp:
                        OnRespCaliZwjPacketQueryOccupy(pack, reply);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr("OnCailZwjResp Exception" + e.ToString());
            }
        }

        //检查下位机工作状态回应
        private void OnRespCaliZwjPacketCheckWork(NetworkBase.CaliZWJPacket pack, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // The 'as' cast yields null when the packet object is of another response class.
                // That case is reported as an exception, not as a device failure, because the
                // packet does not match its subcommand.
                NetworkBase.CaliPacketZWJCheckWorkResp respZwj = pack as NetworkBase.CaliPacketZWJCheckWorkResp;
                if (respZwj == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1} OnRespCaliZwjPacketCheckWork respZwj null", reply.DevType, reply.DevID));
                    return;
                }

                // Each entry maps a zero-based lower-unit index to a status byte, and box numbers
                // used by LookForCaliXwjBox start at 1. For example, key 0 with value 2 marks box
                // 1 as working, and key 3 with value 0 marks box 4 as idle. Status flags are
                // written before Result is checked, so they are updated even when the result code
                // reports a failure.
                foreach (var item in respZwj.DevWorkStatusList)
                {
                    var box = LookForCaliXwjBox(reply.DevType, reply.DevID, item.Key + 1);
                    box.IsWorking = item.Value != 0;
                }

                // Result is copied into the reply in both outcomes, so callers can read the device
                // code after a fail. Only 0x00 counts as success.
                reply.Result = respZwj.Result;
                if (respZwj.Result == 0x00)
                {
                    reply.SetRespSuccess();
                }
                else
                {
                    reply.SetRespFail();
                }
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr("OnRespCaliZwjPacketCheckWork Exception:" + e.ToString());
            }
        }

        private void OnRespCaliZwjPacketOccupy(NetworkBase.CaliZWJPacket pack, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // A packet of another class gives null here and the reply is marked as an
                // exception. No box or channel state is changed by an occupy response, only the
                // reply.
                NetworkBase.CaliPacketZWJOccupyResp zwjResp = pack as NetworkBase.CaliPacketZWJOccupyResp;
                if (zwjResp == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1} OnRespCaliZwjPacketOccupy zwjResp null", reply.DevType, reply.DevID));
                    return;
                }

                // Same rule as the work-check handler: the raw code is kept in the reply and only
                // 0x00 is success.
                reply.Result = zwjResp.Result;
                if (zwjResp.Result == 0x00)
                {
                    reply.SetRespSuccess();
                }
                else
                {
                    reply.SetRespFail();
                }
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr("OnRespCaliZwjPacketOccupy Exception:" + e.ToString());
            }
        }

        private void OnRespCaliZwjPacketQueryOccupy(NetworkBase.CaliZWJPacket pack, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // A packet of another class gives null here and the reply becomes an exception
                // before any channel is touched.
                NetworkBase.CaliPacketZWJCheckOccupyResp zwjResp = pack as NetworkBase.CaliPacketZWJCheckOccupyResp;
                if (zwjResp == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1} OnRespCaliZwjPacketQueryOccupy zwjResp null", reply.DevType, reply.DevID));
                    return;
                }

                // On a nonzero code the handler returns before reading the bitmasks, so no
                // channel's IsOccupy changes. It also leaves reply.Result unset on this path,
                // unlike the other two ZWJ handlers.
                if (zwjResp.Result != 0x00)
                {
                    reply.SetRespFail();

                    Common.LogNC.LogErr(string.Format("{0}-{1} 查询被占用下位机回应 失败：{2}", reply.DevType, reply.DevID, zwjResp.Result));
                    return;
                }

                // Each entry is a group index paired with one byte whose eight bits give the
                // occupancy of eight consecutive channels. Every bit is written, so cleared bits
                // mark their channels as free, not merely skipped.
                foreach (var chlGroup in zwjResp.SubDevChlID)
                {
                    for (int bit = 0; bit < 8; bit++)
                    {
                        // Bit n is tested with the mask 1 << n. For group value 0x05, bits 0 and 2
                        // are set, so only those two channels of the group are locked.
                        var isLocked = (chlGroup.Value & (1 << bit)) != 0;

                        // Channel number = group × 8 + bit. Group 2 with value 0x05 therefore
                        // marks channels 16 and 18 as occupied and 17 and 19–23 as free.
                        var chlID = chlGroup.Key * 8 + bit;

                        var chl = LookForCaliChl(reply.DevType, reply.DevID, chlID);

                        chl.IsOccupy = isLocked;
                    }
                }

                // Success is set first and Result after it; on this path Result is always 0x00,
                // because nonzero codes returned earlier.
                reply.SetRespSuccess();
                reply.Result = zwjResp.Result;
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr("OnRespCaliZwjPacketQueryOccupy Exception:" + e.ToString());
            }
        }

        /// <summary>
        /// Reads the target lower-unit number and the command type from the inner buffer of a
        /// transmit response, without settling any reply; the return value tells whether the
        /// outputs are meaningful. Both out values get defaults first (0 and CaliXWJUnSupResp), and
        /// these are what the caller sees on every false return, including after an exception.
        /// </summary>
        private bool GetXwjIdAndCmdType(BTSCS.PacketProtoResp resp, NetworkBase.CaliZWJPacket pack, out int nXwjId, out Common.NewCali.CaliEnum.CaliXwjPacketTypes xwjCmdType)
        {
            nXwjId = 0;
            xwjCmdType = Common.NewCali.CaliEnum.CaliXwjPacketTypes.CaliXWJUnSupResp;
            try
            {
                // Only transmit responses carry an inner lower-unit buffer, so any other packet
                // class fails here.
                NetworkBase.CaliPacketZWJMsgTransmitResp respZwj = pack as NetworkBase.CaliPacketZWJMsgTransmitResp;
                if (respZwj == null)
                {
                    Common.LogNC.LogErr(string.Format("{0}-{1} GetXwjID respZwj null", (Common.DevType.type)resp.DevType, resp.DevID));
                    return false;
                }

                byte[] pBuffer = respZwj.GetXwjMsgBuffer();
                // The buffer must be at least MaxMsgSize bytes long. This guarantees that the
                // fixed offsets read below, and by the handlers, fall inside the array.
                if (pBuffer == null || pBuffer.Length < NetworkBase.CaliXWJPacket.MaxMsgSize)
                {
                    Common.LogNC.LogErr(string.Format("{0}-{1} GetXwjID pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize", (Common.DevType.type)resp.DevType, resp.DevID));
                    return false;
                }

                // Byte 0 holds a zero-based unit index and byte 2 the command type. A buffer
                // starting 3, x, 0x10 gives nXwjId 4 and command type 0x10.
                nXwjId = pBuffer[0] + 1;
                xwjCmdType = (Common.NewCali.CaliEnum.CaliXwjPacketTypes)pBuffer[2];

                return true;
            }
            catch (Exception e)
            {
                Common.LogNC.LogErr(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Routes a lower-unit reply to its handler by the command byte at offset 2 of the inner
        /// buffer. The shape checks match GetXwjIdAndCmdType, but failures here settle the reply as
        /// an exception. Each handler receives the transmit packet itself and decodes its own typed
        /// response from the inner buffer.
        /// </summary>
        private void OnCailXwjResp(NetworkBase.CaliZWJPacket pack, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliPacketZWJMsgTransmitResp respZwj = pack as NetworkBase.CaliPacketZWJMsgTransmitResp;
                if (respZwj == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1}-{2} OnCailXwjResp respZwj null", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                byte[] pBuffer = respZwj.GetXwjMsgBuffer();
                if (pBuffer == null || pBuffer.Length < NetworkBase.CaliXWJPacket.MaxMsgSize)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1}-{2} OnCailXwjResp pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                // A zero command byte is rejected before the enum cast, so it never reaches the
                // switch or the unknown-type branch.
                if (pBuffer[2] == 0)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("{0}-{1}-{2} OnCailXwjResp CmdID == 0", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                Common.NewCali.CaliEnum.CaliXwjPacketTypes nCmdType = (Common.NewCali.CaliEnum.CaliXwjPacketTypes)pBuffer[2];
                switch (nCmdType)
                {
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.ConnectResp:
                        OnCaliXwjConnectResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetCartonNoResp:
                        OnSetCartonNoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetBaseInfoResp:
                        OnGetBaseInfoResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetVoltBaseInfoResp:
                        OnGetVoltBaseInfoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetVoltAmpMaxMinLimitResp:
                        OnSetVoltMaxMinLimitResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetChgCurrBaseInfoResp:
                        OnGetChgCurrBaseInfoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetDischgCurrBaseInfoResp:
                        OnGetDisChgCurrBaseInfoResp(respZwj, reply);
                        break;
                    // The charge-limit and discharge-limit acknowledgements share one handler,
                    // because both only report success and a result code.
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetChgAmpMaxMinLimitResp:
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetDischgAmpMaxMinLimitResp:
                        OnSetMaxMinAck(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetCaliSegmentResp:
                        OnGetCaliSegmentResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetCaliSegmentResp:
                        OnSetCaliSegmentResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetCaliDataResp:
                        OnGetCaliXwjGetCaliDataResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetCaliDataResp:
                        OnSetCaliDataResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetCaliBaseInfoResp:
                        OnSetCaliBaseInfoResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetCaliBaseInfoResp:
                        OnGetCaliBaseInfoResp(respZwj, reply);
                        break;

                    // The four step-setting commands all answer with the same kind of
                    // acknowledgement, so they share one handler.
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetStepResp:
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetStepExResp:
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetStepParamResp:
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetStepProtectResp:
                        OnSetStepResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetSampleInfoResp:
                        OnGetSampleInfoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetCellValueResp:
                        OnGetVoltCurrResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetChannelShutResp:
                        OnSetChannelShutResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetValueResp:
                        OnGetAucChannelValueResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetTempValueResp:
                        OnGetTemperatureValueResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CaliXWJSetTresistorTableResp:
                        OnCaliXwjSetTresistorTableResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CheckOperaResultResp:
                        OnCheckOperaResultResp(respZwj, reply);
                        break;

                    // Start and end of calibration are acknowledged alike and share one handler.
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.StartCaliResp:
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.EndCaliResp:
                        OnStartOrEndCaliResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.InitEEPROMResp:
                        OnInitEEPROMResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetValidRangeNumResp:
                        OnSetValidRangeNumResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetCaliTempType:
                        OnSetCaliXwjSetTempTypeResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetDevConfigResp:
                        OnSetDevConfigResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CaliXWJSetDevPsnResp:
                        // This response type is not handled. The exception thrown here is caught
                        // by this method's catch, which marks the reply as an exception and logs
                        // the resource message.
                        throw new Exception(string.Format(Common.Resource.Resource1.UnrealizedModel, "CaliXWJSetDevPsnResp"));
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetFixInfoResp:
                        OnGetFixInfoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CtrlPowerResp:
                        OnCtrlPowerResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.PeculiarFunction:
                        OnPeculiarFunctionResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetToolMode:
                        OnSetToolModeResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetToolOutPutVoltage:
                        OnSetToolOutPutVoltageResp(respZwj, reply);
                        break;

                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetMeterValueResp:
                        OnGetMeterValueResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetResisValueResp:
                        OnGetResisValueResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetResisValueResp:
                        OnSetResisValueResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetGetPresureOrTempResp:
                        OnSetGetPresureOrTemp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetStartZeroPointResp:
                        OnGetStartZeroPointResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.GetToolRTInfoResp:
                        OnGetToolRTInfoResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.SetResetValueResp:
                        OnSetResetValueResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CheckDevStatusResp:
                        OnCheckDevStatusResp(respZwj, reply);
                        break;
                    case Common.NewCali.CaliEnum.CaliXwjPacketTypes.CaliXWJUnSupResp:
                        OnCaliXwjUnSupResp(respZwj, reply);
                        break;

                    // An unknown command type is logged through LogErr, not Common.LogNC, and the
                    // reply is left unsettled. A caller waiting on it sees no success, fail or
                    // exception from this path.
                    default:
                        LogErr(string.Format("Unrecognize CaliXwjPacketTypes: 0x{0:X}", (int)nCmdType));
                        break;
                }
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr("OnCailXwjResp Exception" + e.ToString());
            }
        }
        #region XwjResp
        /// <summary>
        /// A report from the lower unit that it does not support the command. This is recorded as a
        /// plain fail, not an exception; there is no try block because only the reply and the log
        /// are touched.
        /// </summary>
        private void OnCaliXwjUnSupResp(NetworkBase.CaliPacketZWJMsgTransmitResp respZwj, Common.NewCali.CaliCmdReplyMsg reply)
        {
            reply.SetRespFail();
            Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 受控端对不支持的协议", reply.DevType, reply.DevID, reply.XwjID));
        }

        /// <summary>
        /// Decodes the connect reply, copies the unit's identity and capability fields into its
        /// box, and rebuilds box.VerStr from raw bytes of the inner buffer. The assignment replaces
        /// VerStr completely. OnGetBaseInfoResp later prepends its own prefix, so the connect
        /// response must be handled first; a base-info prefix added earlier would be overwritten
        /// here.
        /// </summary>
        private void OnCaliXwjConnectResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJConnectResp xwjResp = new NetworkBase.CaliXWJConnectResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());

                // Decoding runs before the box lookup, so a malformed buffer throws and the reply
                // becomes an exception even when the box would be missing.
                var box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (box == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                box.protocolVer = xwjResp.protocolVer;

                // The raw client type is cast straight to XwjTypes; the Main check further down
                // depends on this value.
                box.XwjType = (Common.NewCali.CaliEnum.XwjTypes)xwjResp.ClientType;
                box.SoftwareDateTime = xwjResp.CaliDateTime;
                box.AD = (Common.NewCali.CaliEnum.ADTypes)xwjResp.ADtype;
                box.DA = (Common.NewCali.CaliEnum.DATypes)xwjResp.DAtype;
                // Range and sample types go through CaliEnum conversion helpers rather than a
                // plain cast, unlike the AD and DA fields above.
                box.ToolOrRangType = Common.NewCali.CaliEnum.ConvertToolOrRangeTypes(xwjResp.RangeType);
                box.SampleType = Common.NewCali.CaliEnum.ConvertSampleTypes(xwjResp.SampleType);

                //充放电电压标识
                box.IsSupportDischargeVolt = xwjResp.VolDischarge == 'S';

                // The version text is read from fixed offsets of the raw buffer, not from the
                // decoded object. Bytes 7–9 and 10–12 are printed as two-digit decimal numbers
                // with an underscore between the groups. Bytes 1,2,3,4,5,6 give "010203_040506".
                string ver = "";
                byte[] tempData = resp.GetXwjMsgBuffer();

                for (int i = 7; i < 10; i++)
                {
                    // D2 pads to two digits, so 5 becomes "05". Values of 100 or more print three
                    // digits and lengthen the string.
                    ver += string.Format("{0:D2}", tempData[i]);
                }

                ver += "_";
                for (int i = 10; i < 13; i++)
                {
                    ver += string.Format("{0:D2}", tempData[i]);
                }
                // Only main boards add a third part: an underscore and five ASCII characters from
                // bytes 13–17, each byte converted directly to a char.
                if (box.XwjType == Common.NewCali.CaliEnum.XwjTypes.Main)
                {
                    ver += "_";
                    for (int i = 13; i < 18; i++)
                    {
                        ver += string.Format("{0}", Convert.ToChar(tempData[i]));
                    }
                }
                box.VerStr = ver;

                reply.SetRespSuccess();
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 联机消息回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// The carton-number reply has no data for the box; its own success flag and result code
        /// decide the reply state.
        /// </summary>
        private void OnSetCartonNoResp(NetworkBase.CaliPacketZWJMsgTransmitResp respZwj, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliSetCartonNoResp xwjResp = new NetworkBase.CaliSetCartonNoResp();
                xwjResp.Decode(respZwj.GetXwjMsgBuffer());

                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置箱号回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Reads board identity, channel count, software version, sample rate, supported step types
        /// and range counts into the box, then adds a board-type and hex prefix to VerStr. A
        /// failing result code returns before the box is looked up, so the box stays unchanged.
        /// </summary>
        private void OnGetBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp respZwj, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetBaseInfoResp xwjResp = new NetworkBase.CaliXWJGetBaseInfoResp();
                xwjResp.Decode(respZwj.GetXwjMsgBuffer());

                if (!xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }

                var box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (box == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }
                box.XwjType = (Common.NewCali.CaliEnum.XwjTypes)xwjResp.BoardType;
                box.XwjIndex = xwjResp.BoardNo;

                // The decoded logical channel count becomes the box's channel count, and the loop
                // below uses it as its bound.
                box.ChlCount = xwjResp.LogicChannelNum;

                // LookForCaliChl is called once for each channel index from 0 to ChlCount − 1, and
                // its return value is discarded. With a count of 0 the loop body never runs.
                for (int i = 0; i < box.ChlCount; i++)
                {
                    LookForCaliChl(box, i);
                }

                // BitConverter reads the first four bytes of each array in the platform's byte
                // order; arrays shorter than four bytes throw and the reply becomes an exception.
                box.SoftwareVer = BitConverter.ToUInt32(xwjResp.SoftWareVer, 0);
                box.MaxSampleFrequency = BitConverter.ToUInt32(xwjResp.MaxSampleRate, 0);
                // A fresh list replaces any earlier one, so repeated base-info replies do not add
                // duplicate step types.
                box.ListSupportStepType = new List<byte>();
                box.ListSupportStepType.AddRange(xwjResp.SupportStepType);

                box.VoltRangeNum = xwjResp.VoltRangeNum;
                box.CurrRangeNum = xwjResp.CurrRangeNum;

                string ver = "";
                byte[] tempData = respZwj.GetXwjMsgBuffer();
                // The prefix letter is "M" for main boards and "A" for every other board type.
                if (box.XwjType == Common.NewCali.CaliEnum.XwjTypes.Main)
                {
                    ver += "M";
                }
                else
                {
                    ver += "A";
                }
                // Bytes 11 down to 8 are printed as two-digit hex, in reverse buffer order. For
                // bytes 8–11 = 0x04, 0x03, 0x02, 0x01 the text is "01020304", and a main board's
                // VerStr becomes "M01020304_" followed by the connect-time string.
                for (int i = 11; i >= 8; i--)
                {
                    ver += string.Format("{0:X2}", tempData[i]);
                }
                ver += "_";
                // Prepends to the current VerStr instead of replacing it, so each further
                // base-info reply adds another prefix in front.
                box.VerStr = ver + box.VerStr;

                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取基本信息回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Stores one voltage range's limits and precision in the box. The range slot is taken from
        /// reply.RangeIndex, the index the request was sent with, because the decoded reply does
        /// not supply it here.
        /// </summary>
        private void OnGetVoltBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp respZwj, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetVoltBaseInfoResp xwjResp = new NetworkBase.CaliXWJGetVoltBaseInfoResp();
                xwjResp.Decode(respZwj.GetXwjMsgBuffer());

                if (!xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }

                var box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (box == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                // The voltage-range object is created on the first reply that needs it, so later
                // replies for other range indexes fill the same object.
                if (box.VoltRange == null)
                {
                    box.VoltRange = new Common.NewCali.CaliVoltRange();
                }

                // The decoded limits are taken as volts and converted with ToBaseValue before they
                // are stored. The precision on the line after is stored without conversion.
                box.VoltRange.SetUpper(reply.RangeIndex, Common.SystemUnit.ToBaseValue((float)xwjResp.maxLimit, Common.Unit.UnitIndex.Volt_V));
                box.VoltRange.SetLower(reply.RangeIndex, Common.SystemUnit.ToBaseValue((float)xwjResp.minLimit, Common.Unit.UnitIndex.Volt_V));
                box.VoltRange.SetPrecision(reply.RangeIndex, xwjResp.precision);

                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取电压基本信息回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// The voltage-limit acknowledgement only carries a status; it changes no box data.
        /// </summary>
        private void OnSetVoltMaxMinLimitResp(NetworkBase.CaliPacketZWJMsgTransmitResp respZwj, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJSetVoltMaxMinLimitResp xwjResp = new NetworkBase.CaliXWJSetVoltMaxMinLimitResp();
                xwjResp.Decode(respZwj.GetXwjMsgBuffer());

                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置电压输出上下限（指定量程）回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }


        /// <summary>
        /// Stores the charge-side limits and precision for reply.RangeIndex in the box's
        /// current-range object. Only charge setters are used, so the discharge values of the same
        /// range are not changed.
        /// </summary>
        private void OnGetChgCurrBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetChgCurrBaseInfoResp xwjResp = new NetworkBase.CaliXWJGetChgCurrBaseInfoResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());

                if (!xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }

                var box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (box == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                // Charge and discharge replies share one CurrRange object per box; whichever reply
                // arrives first creates it.
                if (box.CurrRange == null)
                {
                    box.CurrRange = new Common.NewCali.CaliCurrRange();
                }

                // Each raw limit goes through Unit.GetCurrRange, and the result is treated as
                // milliamps and converted with ToBaseValue. The precision is stored as received.
                box.CurrRange.SetChargeUpper(reply.RangeIndex, Common.SystemUnit.ToBaseValue(Common.Unit.GetCurrRange(xwjResp.maxLimit), Common.Unit.UnitIndex.Current_mA));
                box.CurrRange.SetChargeLower(reply.RangeIndex, Common.SystemUnit.ToBaseValue(Common.Unit.GetCurrRange(xwjResp.minLimit), Common.Unit.UnitIndex.Current_mA));
                box.CurrRange.SetChargePrecision(reply.RangeIndex, xwjResp.precision);

                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取充电电流基本信息（指定量程）回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Mirror of the charge handler, writing only the discharge setters of the shared
        /// current-range object for reply.RangeIndex.
        /// </summary>
        private void OnGetDisChgCurrBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetDisChgCurrBaseInfoResp xwjResp = new NetworkBase.CaliXWJGetDisChgCurrBaseInfoResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());

                if (!xwjResp.IsSuccess())
                {
                    reply.SetReplyType(false, xwjResp.Result);
                    return;
                }

                var box = LookForCaliXwjBox(reply.DevType, reply.DevID, reply.XwjID);
                if (box == null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}", reply.DevType, reply.DevID, reply.XwjID));
                    return;
                }

                // Created here when a discharge reply arrives before any charge reply for this
                // box.
                if (box.CurrRange == null)
                {
                    box.CurrRange = new Common.NewCali.CaliCurrRange();
                }

                // The conversion is the same as for charge: GetCurrRange on the raw value, then
                // milliamps to base unit.
                box.CurrRange.SetDischargeUpper(reply.RangeIndex, Common.SystemUnit.ToBaseValue(Common.Unit.GetCurrRange(xwjResp.maxLimit), Common.Unit.UnitIndex.Current_mA));
                box.CurrRange.SetDischargeLower(reply.RangeIndex, Common.SystemUnit.ToBaseValue(Common.Unit.GetCurrRange(xwjResp.minLimit), Common.Unit.UnitIndex.Current_mA));
                box.CurrRange.SetDischargePrecision(reply.RangeIndex, xwjResp.precision);

                reply.SetReplyType(true, xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取放电电流基本信息（指定量程）回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        /// <summary>
        /// Handles both current-limit acknowledgements with the voltage-limit response class. All
        /// three limit acknowledgements therefore share one decoded layout and differ only in the
        /// log text.
        /// </summary>
        private void OnSetMaxMinAck(NetworkBase.CaliPacketZWJMsgTransmitResp resp, Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJSetVoltMaxMinLimitResp xwjResp = new NetworkBase.CaliXWJSetVoltMaxMinLimitResp();
                xwjResp.Decode(resp.GetXwjMsgBuffer());

                reply.SetReplyType(xwjResp.IsSuccess(), xwjResp.Result);
            }
            catch (Exception e)
            {
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置充/放电电流上下限（指定量程）回应异常：{3}", reply.DevType, reply.DevID, reply.XwjID, e.ToString()));
            }
        }

        #endregion
    }
}
