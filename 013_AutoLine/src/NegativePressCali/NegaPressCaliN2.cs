/*
 * Implements negative-pressure calibration for N2-type fixtures on top of NegaPressCali. Press-bed
 * position comes from two cylinder limit bits in the device's PlcStatusN2. Valve requests go
 * through SendBedCtrl, which sends a command to _client only when the requested state differs from
 * the reported bit. A TcpNega client carries the vacuum gauge exchange: StartLinstening opens it,
 * SendConnCmd sends the handshake and start messages, SendGetFPressCmd polls for values, and
 * TCPRecvData validates each reply with DataPacketJudge and dispatches on its fourth byte. Status
 * bits are read at the StatusType plus _fixIndexInDev, while commands carry the 1-based fixture
 * number _fixIndexInDev + 1.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using Common.Resource;
using static Interface.LeakRate.N2Define;



namespace AutoLine.NegativePressCali
{
    internal class NegaPressCaliN2 : NegaPressCali
    {
        /// <summary>
        /// Created by StartLinstening; SendConnCmd and SendGetFPressCmd use it without a null
        /// check, so they must run after StartLinstening.
        /// </summary>
        private TcpNega _tcpNega;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="startMode"></param>
        public NegaPressCaliN2(SystemSet.StartMode startMode)
            : base(startMode)
        {

        }

        /// <summary>
        /// 是否合到位
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        protected override bool IsPressBedClosed(Device dev)
        {
            try
            {
                // Start modes outside this list fall through and report not closed.
                if (_startMode == SystemSet.StartMode.氮气探漏 || SystemSet.IsQHAutoProject(_startMode) ||
                       SystemSet.IsL52AutoProject(_startMode) || SystemSet.IsC2AutoProject(_startMode))
                {
                    //20211102修改为：当气缸限位2已动作，气缸限位1未动作时为已合到位
                    if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.气缸限位2 + _fixIndexInDev)
                        && !dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.气缸限位1 + _fixIndexInDev))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error is logged and treated as not closed.
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 是否打开到位
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        protected override bool IsPressBedOpened(Device dev)
        {
            try
            {

                // Limit 1 set with limit 2 clear means open; both set, both clear, or an exception
                // all give false here, just as in IsPressBedClosed.
                if (_startMode == SystemSet.StartMode.氮气探漏 || SystemSet.IsQHAutoProject(_startMode) ||
                       SystemSet.IsL52AutoProject(_startMode) || SystemSet.IsC2AutoProject(_startMode))
                {
                    //20211102修改为：当气缸限位1已动作，气缸限位2未动作时为已开到位
                    if (!dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.气缸限位2 + _fixIndexInDev)
                        && dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.气缸限位1 + _fixIndexInDev))
                    {
                        return true;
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
                // The fixture number on the wire is 1-based.
                _client.SendBedOpenClose(DeviceType, DevID, (byte)(_fixIndexInDev + 1), isOpen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected override string OpenHighVacuum()
        {
            string str = "";
            try
            {
                // High vacuum maps to valve bit 阀门2_1, low vacuum to 阀门1_1 and micro positive
                // pressure to 阀门3_1; SendBedCtrl adds the fixture index to each.
                str = SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门2_1, PlcStatus.CtrlType.高真空阀, Resource.Resource.highVacuum, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return str;
        }

        protected override string CloseHighVacuum()
        {
            string str = "";
            try
            {
                str = SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门2_1, PlcStatus.CtrlType.高真空阀, Resource.Resource.highVacuum, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return str;
        }

        protected override void OpenLowVacuum()
        {
            try
            {
                // Unlike the high-vacuum methods, this one discards the result message.
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门1_1, PlcStatus.CtrlType.低真空阀, Resource.Resource.lowVacuum, true);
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
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门1_1, PlcStatus.CtrlType.低真空阀, Resource.Resource.lowVacuum, false);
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
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门3_1, PlcStatus.CtrlType.微正压阀, Resource.Resource.MicPositivePre, true);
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
                SendBedCtrl(Device.PlcStatus24Ch.StatusType.阀门3_1, PlcStatus.CtrlType.微正压阀, Resource.Resource.MicPositivePre, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sType"></param>
        /// <param name="ctrlType"></param>
        /// <param name="strCtrlType"></param>
        /// <param name="bOpen"></param>
        /// <returns></returns>
        protected override string SendBedCtrl(object sType, PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            string str = "";
            try
            {
                // Only a boxed Device.PlcStatus24Ch.StatusType is accepted; any other object, or
                // null, returns the plcTypeErr text and sends nothing.
                Device.PlcStatus24Ch.StatusType? st = sType as Device.PlcStatus24Ch.StatusType?;
                if (st == null)
                {
                    str = String.Format(Resource.Resource.plcTypeErr);
                    return str;
                }

                string strOpen = Resource.Resource.Open;
                if (!bOpen)
                    strOpen = Resource.Resource.close;
                Device dev = Dev;
                if (dev == null)
                {
                    return "dev为null";
                }

                // A set bit means the valve is reported open. If the bit is set and close is
                // requested, close is sent; if it is set and open is requested, only tip3 is
                // shown. If the bit is clear and open is requested, open is sent; if it is clear
                // and close is requested, only tip4 is shown.
                if (dev.PlcStatusN2.GetStatus(st.Value + _fixIndexInDev)) //打开时 电磁阀未打开
                {
                    if (!bOpen)
                    {
                        str = String.Format(Resource.Resource2.sendBedCtrlTip1, strOpen, strCtrlType);
                        OutPrintStr(str);
                        _client.SendBedCtrl(DeviceType, DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        str = String.Format(Resource.Resource2.sendBedCtrlTip3, strCtrlType, strOpen);
                        OutPrintStr(str);
                    }
                }
                else //关闭时  电磁阀打开
                {
                    if (bOpen)
                    {
                        str = String.Format(Resource.Resource2.sendBedCtrlTip1, strOpen, strCtrlType);
                        OutPrintStr(str);
                        _client.SendBedCtrl(DeviceType, DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        str = String.Format(Resource.Resource2.sendBedCtrlTip4, strCtrlType, strOpen);
                        OutPrintStr(str);
                    }
                }
            }
            catch (Exception ex)
            {
                // On exception, the message built so far is returned, which may be empty.
                LogFile.LogErr(ex.ToString());
            }
            return str;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="yesOrno"></param>
        /// <returns></returns>
        public override bool WorkSupply(bool yesOrno)
        {
            // Returns false when there is no device or its IP is blank. Otherwise it raises both
            // events and returns true without waiting for any reply.
            try
            {
                Device dev = Dev;
                if (dev == null)
                {
                    OutPrintStr(String.Format(Resource.Resource.WorkSupplyTip1));
                    return false;
                }
                if (String.IsNullOrWhiteSpace(dev.IP))
                {
                    OutPrintStr(Resource.Resource.WorkSupplyTip2);
                    return false;
                }
                // The IP-to-fixture event is raised before the tool supply event, which receives 0
                // and 0x1F along with the power flag.
                SendZWJIPToFixIDEvent(dev.IP, FixID);
                string strDevIP = dev.IP;
                SendToolSupplyEvent(strDevIP, yesOrno, 0, 0x1F);
                return true; //20200604
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        protected override void StartLinstening()
        {
            // Connects using the IP held in _strIP and the NPFrockProt port from the config.
            _tcpNega = new TcpNega(this._strIP, this._config.NPFrockProt);//20201111
            _tcpNega.StartRecv();
            _tcpNega.ClientAppEvent += TCPRecvData;
        }

        protected override void StopConn()
        {
            // Stops the receive thread but leaves _tcpNega set, so IsConnBreak still returns false
            // afterwards.
            if (_tcpNega != null)
                _tcpNega.StopRecvThread();
        }

        public override void SendConnCmd()
        {
            // The 500 ms pauses space out the connect and start messages; the start message is
            // sent whether or not a connect reply has arrived.
            Thread.Sleep(500);
            OutPrintStr(Resource.Resource.tcpSendConnCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_CONN);
            Thread.Sleep(500);
            OutPrintStr(Resource.Resource.tcpSendStartCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_Start);
        }

        public override void SendGetFPressCmd()
        {
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_GetValue);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override bool IsConnBreak()
        {
            // True only before StartLinstening has created the client.
            return _tcpNega == null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="msg"></param>
        public void TCPRecvData(byte[] msg)
        {
            try
            {


                // Every received frame is printed in hex before validation, so rejected frames
                // still show in the output.
                string strRes = String.Format(Resource1.receivedInfo, bytetohex(msg));//满五随意码修改时间：2024-04-08
                OutPrintStr(strRes);
                int nDataLen = 0;
                if (!DataPacketJudge(msg, ref nDataLen, strRes))
                {
                    // A frame that fails validation sets the result to Other1, and nothing more is
                    // parsed.
                    Result = DPL_CALI_ERR_CODE.Other1;
                    return;
                }
                //返回确认连接握手命令          
                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])
                {
                    OutPrintStr(Resource.Resource.connSuccess);
                   
                }

                //返回启动探测命令NegativePressRENRIRAMsg.MSG_Start[3] 与 NegativePressRENRIRAMsg.MSG_GetValue[3] 相等，用else区分
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])
                {
                    OutPrintStr(Resource.Resource.beginTest);
                    UpdateStatus(STEP_NO.BLOCK_OpenHigh, String.Format(Resource1.NegaPressCaliUpdateStatusTip1, DateTime.Now), true);//满五随意码修改时间：2024-04-08
                }
                //返回真空计值命令
                else if (NegativePressRENRIRAMsg.MSG_GetValue[3] == msg[3])
                {
                    // Holds one value per channel of this fixture; the chosen parser fills it by
                    // reference, using nDataLen from DataPacketJudge as the data-field length.
                    double[] dValueB = new double[this._config.TotalChlCountEachFix];
                    //根据项目的不同，通道值解析拆分到了不同的地方，原来的方法位于网络库NetworkBase项目中的Packet.cs文件中
                    if (SystemSet.IsQHAutoProject(_startMode))//上气钢气共用
                        NegativePressRENRIRAMsg.GetNegaPressValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref dValueB);
                    else
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref dValueB);

                    // The readings are stored according to the current calibration step in
                    // currentState.
                    SelectSaveType(dValueB,currentState);//20210818

                    // Outside automatic mode, the grid is also written to file after each reading.
                    if (!IsAuto())
                         CreartGridSerializeFilse();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="nDataLen"></param>
        /// <returns></returns>
        protected bool DataPacketJudge(byte[] msg, ref int nDataLen, string strRes)
        {
            // Checks, in order, a minimum length of 6, the frame markers, and the data-field
            // length from byte 2. Each failure prints a message, reports a PowerRemoval status
            // with false and returns false; an exception also returns false. On success nDataLen
            // holds msg[2].
            try
            {
                int nTotLen = msg.Length;
                //判断数据包的长度是否合规则
                if (nTotLen < 6)
                {
                    OutPrintStr(String.Format(Resource1.dataLenLess, 6));
                    UpdateStatus(STEP_NO.PowerRemoval, String.Format(Resource2.NegaPressCaliUpdateStatusTip1, GetTime(), strRes), false);
                    return false;
                }

                //判断数据包的包头、包尾的格式是否正确
                if (msg[0] != NegativePressRENRIRAMsg.MSG_CONN[0] ||
                    msg[1] != NegativePressRENRIRAMsg.MSG_CONN[1] ||
                    msg[nTotLen - 2] != NegativePressRENRIRAMsg.MSG_CONN[1] ||
                    msg[nTotLen - 1] != NegativePressRENRIRAMsg.MSG_CONN[0]
                    )
                {
                    OutPrintStr(Resource.Resource.dataPackStructErr);
                    UpdateStatus(STEP_NO.PowerRemoval, String.Format(Resource2.NegaPressCaliUpdateStatusTip3, GetTime(), strRes), false);
                    return false;
                }

                //判断数据包的数据域的长度是否合规则
                nDataLen = msg[2];
                if (nDataLen < 2)
                {
                    OutPrintStr(Resource.Resource.dataPackMainDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, String.Format(Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    return false;
                }
                //新测试网络   
                if (IsAuto() && currentState == STEP_NO.TestNetwork && nDataLen != 2)
                {
                    OutPrintStr(Resource.Resource.dataPackDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, String.Format(Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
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
