/*
 * Drives one fixture's flow-rate calibration station: it reads press-bed and valve state from the
 * device's PlcStatusN2 bits, sends valve and bed commands through _client, and talks to the
 * measuring unit over a TcpNega link. Each PLC bit is found by adding _fixIndexInDev to the
 * fixture-1 status enum value, while commands carry the fixture as _fixIndexInDev + 1.
 * StartLinstening must run before SendConnCmd or SendGetFPressCmd, since both use _tcpNega.
 * Replies arrive in TCPRecvData, which validates the frame with DataPacketJudge, dispatches on
 * byte 3 and hands parsed channel values to SelectSaveType with the current step.
 */
using Common;
using Resource = Common.Resource;
using Interface;
using Interface.LeakRate;
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using static Common.PlcStatus;
using static Common.Device;
using PlcStatus = Common.PlcStatus;

namespace AutoLine.NegativePressCali
{
    /// <summary>
    /// 流量校准
    /// </summary>
    class FlowRate : NegaPressCali
    {
       

        /// <summary>
        /// Created only in StartLinstening; IsConnBreak reports true while it is still null, and
        /// StopConn skips it then.
        /// </summary>
        Common.TcpNega _tcpNega;

        public FlowRate(SystemSet.StartMode startMode)
            : base(startMode)
        {
        }

        protected override bool IsPressBedClosed(Device dev)
        {
            try
            {
                // Only n2JumP and the QH, L52 and C2 project modes are checked; in any other mode
                // the bed is never reported closed.
                if (_startMode == SystemSet.StartMode.n2JumP
                    || SystemSet.IsQHAutoProject(_startMode)
                    || SystemSet.IsL52AutoProject(_startMode)
                    || SystemSet.IsC2AutoProject(_startMode))
                {
                    // Adding _fixIndexInDev to the fixture-1 enum value selects this fixture's
                    // bit, e.g. index 2 reads the bit two places after 压检治具1气缸宏定义. Closed means
                    // the cylinder bit is set and the door-block valve bit is clear.
                    if (dev.PlcStatusN2.GetStatus(PlcStatus24Ch.StatusType.压检治具1气缸宏定义 + _fixIndexInDev)
                        && !dev.PlcStatusN2.GetStatus(PlcStatus24Ch.StatusType.压检治具1门阻气缸阀宏定义 + _fixIndexInDev)
                        )
                    {
                        return true; ;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        protected override bool IsPressBedOpened(Device dev)
        {
            try
            {
                // Same mode filter and bits as IsPressBedClosed with the opposite pattern, so when
                // both bits are set or both are clear neither method returns true.
                if (_startMode == SystemSet.StartMode.n2JumP
                    || SystemSet.IsQHAutoProject(_startMode)
                    || SystemSet.IsL52AutoProject(_startMode)
                    || SystemSet.IsC2AutoProject(_startMode))
                {
                    if (!dev.PlcStatusN2.GetStatus(PlcStatus24Ch.StatusType.压检治具1气缸宏定义 + _fixIndexInDev)
                        && dev.PlcStatusN2.GetStatus(PlcStatus24Ch.StatusType.压检治具1门阻气缸阀宏定义 + _fixIndexInDev)
                        )
                    {
                        return true; ;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        protected override void SendBedOpenCloseCtrl(bool isOpen)
        {
            try
            {
                // Commands number fixtures from 1: _fixIndexInDev 0 goes out as fixture 1.
                _client.SendBedOpenClose(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), isOpen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected override string OpenHighVacuum()
        {
            // Returns the status text built by SendBedCtrl, or an empty string if an exception
            // reaches this handler.
            string re = "";
            try
            {
                re =  SendBedCtrl(PlcStatus24Ch.StatusType.高真空阀, CtrlType.高真空阀, Resource.Resource.highVacuum, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return re;
        }

        protected override string CloseHighVacuum()
        {
            string re = "";
            try
            {
                re = SendBedCtrl(PlcStatus24Ch.StatusType.高真空阀, CtrlType.高真空阀, Resource.Resource.highVacuum, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return re;
            
        }

        protected override void OpenLowVacuum()
        {
            try
            {
                // Unlike the high-vacuum pair, the low-vacuum and positive-pressure methods
                // discard SendBedCtrl's message; it is still printed through OutPrintStr.
                SendBedCtrl(PlcStatus24Ch.StatusType.低真空阀, CtrlType.低真空阀, Resource.Resource.lowVacuum, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开低真空异常：" + ex.Message);
            }
        }

        protected override void CloseLowVacuum()
        {
            try
            {
                SendBedCtrl(PlcStatus24Ch.StatusType.低真空阀, CtrlType.低真空阀, Resource.Resource.lowVacuum, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合低真空异常：" + ex.Message);
            }
        }

        protected override void OpenPositivePressure()
        {
            try
            {
                SendBedCtrl(PlcStatus24Ch.StatusType.前级正压阀, CtrlType.前级正压阀, Resource.Resource.MicPositivePre, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开微正压异常：" + ex.Message);
            }
        }

        protected override void ClosePositivePressure()
        {
            try
            {
                SendBedCtrl(PlcStatus24Ch.StatusType.前级正压阀, CtrlType.前级正压阀, Resource.Resource.MicPositivePre, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        protected override string SendBedCtrl(object sType, PlcStatus.CtrlType ctrlType, string ctrlTypeDesc, bool bOpen)
        {
            string strRe = "";
            try
            {
                // sType arrives boxed; as with a nullable type yields null for null or any other
                // boxed type, which is reported as plcTypeErr without touching the device.
                PlcStatus24Ch.StatusType? statuType = sType as PlcStatus24Ch.StatusType?;
                if (!statuType.HasValue)
                {
                    strRe = string.Format(Resource.Resource.plcTypeErr);
                    return strRe;
                }
                string strOpt = Resource.Resource.Open;
                if (!bOpen)
                    strOpt = Resource.Resource.close;


                Device dev = Dev;
                if (dev == null)
                    return Resource.Resource.devIsNull;

                // Reads the current state of this fixture's valve so that a command is sent only
                // when it would change that state.
                bool isSelected = dev.PlcStatusN2.GetStatus((statuType.Value + _fixIndexInDev));
                if (isSelected)     //已打开
                {
                    if (!bOpen)      //要执行关闭
                    {
                        strRe = string.Format(Resource.Resource2.sendBedCtrlTip1, strOpt, ctrlTypeDesc);
                        OutPrintStr(strRe);
                        // A command goes out only here and in the bOpen branch below; asking for
                        // the state the valve already has just prints a notice, e.g. bit set and
                        // bOpen true prints sendBedCtrlTip3 and sends nothing, bit clear and bOpen
                        // false prints sendBedCtrlTip4.
                        _client.SendBedCtrl(DeviceType, (UInt16)DevID, (byte)(_fixIndexInDev + 1), ctrlType, false);
                    }
                    else    //要执行打开
                    {
                        strRe = string.Format(Resource.Resource2.sendBedCtrlTip3, ctrlTypeDesc, strOpt);
                        OutPrintStr(strRe);
                    }

                }
                else if (bOpen)        //要执行打开
                {
                    strRe = string.Format(Resource.Resource2.sendBedCtrlTip1, strOpt, ctrlTypeDesc);
                    OutPrintStr(strRe);
                    _client.SendBedCtrl(DeviceType, (UInt16)DevID, (byte)(_fixIndexInDev + 1), ctrlType, true);
                }
                else
                {
                    strRe = string.Format(Resource.Resource2.sendBedCtrlTip4, ctrlTypeDesc, strOpt);
                    OutPrintStr(strRe);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // If an exception occurs after a message was set, that message is still returned,
            // since the catch only logs.
            return strRe;
        }

        /// <summary>
        /// 是否需要做功率供给
        /// </summary>
        /// <param name="yesOrno"></param>
        /// <returns></returns>
        public override bool WorkSupply(bool yesOrno)
        {
            // Succeeds only when a device object exists and its IP is non-blank; each failed check
            // prints its own tip and returns false.
            try
            {
                Device dev = Dev;
                if (dev == null)
                {
                    OutPrintStr(string.Format(Resource.Resource.WorkSupplyTip1));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(dev.IP))
                {
                    OutPrintStr(Resource.Resource.WorkSupplyTip2);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

      

        protected override void StartLinstening()
        {
            // Opens the link to _strIP on the configured FRFrockProt port and starts its receive
            // thread; TCPRecvData is subscribed right after, so later frames are delivered there.
            _tcpNega = new TcpNega(_strIP, _config.FRFrockProt);

            _tcpNega.StartRecv();

            _tcpNega.ClientAppEvent += new TcpNega.appMsg(TCPRecvData);

        }

        protected override void StopConn()
        {
            if (_tcpNega != null)
            {
                _tcpNega.StopRecvThread();
            }
        }

        public override void SendConnCmd()
        {
            // Pauses 500 ms before each command, sending MSG_CONN then MSG_Start; replies are
            // handled asynchronously in TCPRecvData, where the Start reply moves the step to
            // FlowRate_OpenHigh.
            System.Threading.Thread.Sleep(500);
            OutPrintStr(Resource.Resource.tcpSendConnCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_CONN);
            System.Threading.Thread.Sleep(500);
            OutPrintStr(Resource.Resource.tcpSendStartCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_Start);
        }

        public override void SendGetFPressCmd()
        {
            OutPrintStr(Resource.Resource.tcpSendGetValCmd);
            // The reply is matched on MSG_FlowGetValue's byte 3 in TCPRecvData, which parses one
            // value per channel.
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_FlowGetValue);
        }

        public override bool IsConnBreak()
        {
            // True only until StartLinstening has created the link.
            return _tcpNega == null;
        }

        public void TCPRecvData(byte[] msg)
        {
            try
            {
                // The frame is formatted as hex for display, and the same text is passed to
                // DataPacketJudge for its status messages.
                string strRes = string.Format(Resource.Resource1.receivedInfo, bytetohex(msg));

                OutPrintStr(strRes);

                int nDataLen = 0;

                // A rejected frame marks the run as NEGAPRESS_FOR_RECEIVEDDATAERROR;
                // DataPacketJudge has already posted the PowerRemoval status.
                if (!DataPacketJudge(msg, ref nDataLen,strRes))
                {
                    Result = N2Define.DPL_CALI_ERR_CODE.NEGAPRESS_FOR_RECEIVEDDATAERROR;
                    return;
                }

                // Byte 3 of each reply identifies the command it answers and is compared with byte
                // 3 of each known request; branches are tried in order, so the first match wins,
                // and a frame matching none is printed and otherwise ignored.
                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])
                {
                    OutPrintStr(Resource.Resource.connSuccess);
                    
                    
                    
                }
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])
                {
                    OutPrintStr(Resource.Resource.beginTest);

                    UpdateStatus(STEP_NO.FlowRate_OpenHigh, string.Format(Resource.Resource1.NegaPressCaliUpdateStatusTip1, System.DateTime.Now), true);
                    
                }
                else if (NegativePressRENRIRAMsg.MSG_GetValue[3] == msg[3])
                {
                    // One slot per channel of the fixture; QH projects use their own parser,
                    // others the generic one, and the values are stored under the current step.
                    double[] nowValue = new double[_config.TotalChlCountEachFix];
                    if(SystemSet.IsQHAutoProject(_startMode))
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref nowValue);
                    }
                    else
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref nowValue);
                    }
                    SelectSaveType(nowValue, currentState);

                    // Outside auto mode the grid is also serialized to file after each reading.
                    if (!IsAuto())
                    {
                        CreartGridSerializeFilse();
                    }
                    
                }
                else if (NegativePressRENRIRAMsg.MSG_SwitchSol[3] == msg[3])
                {
                    OutPrintStr(Resource.Resource.switchedValve);
                    UpdateStatus(STEP_NO.FlowRate_OpenHigh, string.Format(Resource.Resource1.NegaPressCaliUpdateStatusTip2, System.DateTime.Now), true);
                }
                else if (NegativePressRENRIRAMsg.MSG_FlowGetValue[3] == msg[3])
                {
                    double[] nowValue = new double[_config.TotalChlCountEachFix];
                    if (SystemSet.IsQHAutoProject(_startMode))
                    {
                        NegativePressRENRIRAMsg.GetFlowRateValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref nowValue);
                    }
                    else
                    {
                        // Non-QH flow replies are decoded with the same parser as pressure
                        // replies.
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref nowValue);

                    }

                    SelectSaveType(nowValue, currentState);

                    if (!IsAuto())
                    {
                        CreartGridSerializeFilse();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected bool DataPacketJudge(byte[] msg, ref int nDataLen, string strRes)
        {
            try
            {
                int msglen = msg.Length;
                // Six bytes cover the two header bytes, the length at index 2, the command at
                // index 3 and the two trailer bytes read below.
                if (msglen < 6)
                {
                    OutPrintStr(string.Format(Resource.Resource1.dataLenLess, 6));

                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Resource.Resource2.NegaPressCaliUpdateStatusTip1,GetTime(),strRes),false);
                    return false;
                }
                // The header must repeat MSG_CONN[0] then MSG_CONN[1], and the trailer must mirror
                // them: with header bytes A B, a valid frame ends B A.
                if (msg[0] != NegativePressRENRIRAMsg.MSG_CONN[0] || msg[1] != NegativePressRENRIRAMsg.MSG_CONN[1] || msg[msglen - 2] != NegativePressRENRIRAMsg.MSG_CONN[1] || msg[msglen - 1] != NegativePressRENRIRAMsg.MSG_CONN[0])
                {
                    OutPrintStr(Resource.Resource.dataPackStructErr);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Resource.Resource2.NegaPressCaliUpdateStatusTip3, GetTime(), strRes), false);
                    return false;
                }
                // Byte 2 is the data length handed back through nDataLen to the value parsers;
                // anything below 2 is rejected.
                nDataLen = msg[2];
                if (nDataLen < 2)
                {
                    OutPrintStr(Resource.Resource.dataPackMainDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    return false;
                }

                // In auto mode during TestNetwork, a length other than 2 is reported through
                // UpdateStatus but does not reject the frame.
                if (this.IsAuto() && currentState == STEP_NO.TestNetwork && nDataLen != 2)
                {
                    OutPrintStr(Resource.Resource.dataPackDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

    }
}
