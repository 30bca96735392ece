/*
 * Drives negative-pressure calibration for a fixture whose vacuum and pressure valves are switched
 * through a PLC status list, and whose pressure readings come over TCP from two tool boards, a
 * left one and a right one. Every valve method funnels into SendBedCtrl, which compares the
 * requested state with the fixture's status bit and sends a command only when the two differ.
 * StartLinstening must run before SendConnCmd and SendGetFPressCmd, because those use the two
 * TcpNega clients it creates. Replies arrive through the clients' events and are checked by
 * DataPacketJudge. Once both boards have answered a value request, their readings are joined left
 * then right and handed to SelectSaveType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace AutoLine.NegativePressCali
{
    public class NegaPressCali3PT : NegaPressCali
    {
        #region 变量

        /// <summary>
        /// Client for the left tool board; StartLinstening creates it and routes its replies to
        /// TCPRecvData.
        /// </summary>
        TcpNega _tcpNegaLeft;
        /// <summary>
        /// Client for the right tool board; its replies go to TCPRecvDataRight.
        /// </summary>
        TcpNega _tcpNegaRight;
        /// <summary>
        /// Latest readings decoded from the left board; each value reply replaces it with a new
        /// array.
        /// </summary>
        double[] fValueA;
        double[] fValueB;
        /// <summary>
        /// Set when the matching side has delivered a value reply and cleared by SendGetFPressCmd;
        /// the two sides are merged only while both flags are true.
        /// </summary>
        bool recvedFPressA = false;
        bool recvedFPressB = false;
        #endregion

        public NegaPressCali3PT(Common.SystemSet.StartMode startMode)
            : base(startMode)
        {
        }

        /// <summary>
        /// True only in AutoMultiPowerTest mode with the 压紧 bit set and the 松开 bit clear for this
        /// fixture. Every other mode returns false, and an exception, such as a bad index into
        /// ListStatus, is logged and also gives false.
        /// </summary>
        protected override bool IsPressBedClosed(Device dev)
        {
            try
            {
                if (_startMode == Common.SystemSet.StartMode.AutoMultiPowerTest
                && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.压紧)
                && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.松开))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Mirror of IsPressBedClosed: it needs AutoMultiPowerTest mode with 压紧 clear and 松开 set.
        /// </summary>
        protected override bool IsPressBedOpened(Device dev)
        {
            try
            {
                if (_startMode == Common.SystemSet.StartMode.AutoMultiPowerTest
                 && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.压紧)
                 && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Device.PlcLY3PTItem.type.松开))
                {
                    return true;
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
                // The fixture number is sent one-based, so _fixIndexInDev 0 goes out as 1.
                // Exceptions are logged and not rethrown, so the caller gets no failure signal.
                _client.SendBedOpenClose(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1),isOpen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
                
        }

        /// <summary>
        /// Returns the message built by SendBedCtrl, or an empty string if an exception escapes it.
        /// </summary>
        protected override string OpenHighVacuum()
        {
            string errMsg = "";
            try
            {
                errMsg = SendBedCtrl(Device.PlcLY3PTItem.type.高真空, Common.PlcStatus.CtrlType.typeEx,
                                 Common.Resource.Resource.highVacuum, true);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return errMsg;
        }
        protected override string CloseHighVacuum()
        {
            string errMsg = "";
            try
            {
                errMsg = SendBedCtrl(Device.PlcLY3PTItem.type.高真空, Common.PlcStatus.CtrlType.typeEx,
                                 Common.Resource.Resource.highVacuum, false);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return errMsg;
        }
        /// <summary>
        /// Unlike the high-vacuum pair, the low-vacuum and positive-pressure methods discard the
        /// message SendBedCtrl returns.
        /// </summary>
        protected override void OpenLowVacuum()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.低真空, Common.PlcStatus.CtrlType.typeLvcuum,
                                 Common.Resource.Resource.lowVacuum, true);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("打开低真空异常：" + ex.Message);
            }
        }
        protected override void CloseLowVacuum()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.低真空, Common.PlcStatus.CtrlType.typeLvcuum,
                                 Common.Resource.Resource.lowVacuum, false);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("闭合低真空异常：" + ex.Message);
            }
        }

        protected override void OpenPositivePressure()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.微正压, Common.PlcStatus.CtrlType.typeMicI,
                    Common.Resource.Resource.MicPositivePre, true);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("打开微正压异常：" + ex.Message);
            }
        }
        protected override void ClosePositivePressure()
        {
            try
            {
                SendBedCtrl(Device.PlcLY3PTItem.type.微正压, Common.PlcStatus.CtrlType.typeMicI,
                               Common.Resource.Resource.MicPositivePre, false);
            }
            catch (Exception ex)
            {
                Common.LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Sends a valve command only when the requested state differs from the fixture's current
        /// status bit. A set bit with a close request sends close, and a clear bit with an open
        /// request sends open; the two no-change cases only print a tip. For example, opening high
        /// vacuum while its bit is already set prints sendBedCtrlTip3 and sends nothing. Errors
        /// come back as text or are logged, never thrown.
        /// </summary>
        protected override string SendBedCtrl(object sType, Common.PlcStatus.CtrlType ctrlType,string strCtrlType, bool bOpen)
        {
            string strErrs = "";
            try
            {
                // sType arrives as object, so any value that is not a PlcLY3PTItem.type yields
                // plcTypeErr and no command is sent.
                Device.PlcLY3PTItem.type? lY3PTType = sType as Device.PlcLY3PTItem.type?;
                if (lY3PTType == null)
                {
                    strErrs = string.Format(Common.Resource.Resource.plcTypeErr);
                    return strErrs;
                }
                string strOpenOrCls = Common.Resource.Resource.Open;
                if (!bOpen)
                    strOpenOrCls = Common.Resource.Resource.close;
                // Dev is read once into a local, so the null check and the status lookup use the
                // same instance.
                Device myDev = Dev;

                if (myDev == null)
                {
                    return "dev为null";
                }

                if (myDev.Plc3PT.ListStatus[_fixIndexInDev].Enable(lY3PTType.Value))
                {
                    if (!bOpen)
                    {
                        strErrs = string.Format(Common.Resource.Resource2.sendBedCtrlTip1, strOpenOrCls, strCtrlType);
                        OutPrintStr(strErrs);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1),
                                ctrlType, bOpen);
                    }
                    else
                    {
                        strErrs = string.Format(Common.Resource.Resource2.sendBedCtrlTip3, strCtrlType, strOpenOrCls);
                        OutPrintStr(strErrs);
                    }
                }
                else
                {
                    if (bOpen)
                    {
                        strErrs = string.Format(Common.Resource.Resource2.sendBedCtrlTip1, strOpenOrCls, strCtrlType);
                        OutPrintStr(strErrs);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1),
                                ctrlType, bOpen);
                    }
                    else
                    {
                        strErrs = string.Format(Common.Resource.Resource2.sendBedCtrlTip4, strCtrlType, strOpenOrCls);
                        OutPrintStr(strErrs);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return strErrs;
        }

        /// <summary>
        /// Returns false without sending anything when Dev is missing or its IP is blank. yesOrno
        /// is passed straight through to the supply event.
        /// </summary>
        public override bool WorkSupply(bool yesOrno)
        {
            try
            {
                Device myDev = Dev;
                if (myDev == null)
                {
                    OutPrintStr(string.Format(Common.Resource.Resource.WorkSupplyTip1));
                    return false;
                }
                if(string.IsNullOrWhiteSpace(myDev.IP))
                {
                    OutPrintStr(Common.Resource.Resource.WorkSupplyTip2);
                    return false;
                }

                // Unlike the ELTENO variant, this one also sends the IP-to-fixture mapping and the
                // supply command, with the fixed arguments 0 and 32.
                SendZWJIPToFixIDEvent(myDev.IP, FixID);
                SendToolSupplyEvent(myDev.IP, yesOrno, 0, 32);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 负压通道
        /// <summary>
        /// Both addresses must be configured or the method throws before either client exists, so
        /// no half-built pair is left behind. Both boards are reached on port 78.
        /// </summary>
        protected override void StartLinstening()
        {
            if(string.IsNullOrWhiteSpace(Config.RenriraPressCaliIpA) || string.IsNullOrWhiteSpace(Config.RenriraPressCaliIpB))
            {
                throw new Exception(Common.Resource.Resource.NotSetNegaCaliIp);
            }
            string tcpNegaIp1 = Config.RenriraPressCaliIpA;
            string tcpNegaIp2 = Config.RenriraPressCaliIpB;
           
            _tcpNegaLeft = new TcpNega(tcpNegaIp1, 78);
            _tcpNegaLeft.StartRecv();
            _tcpNegaLeft.ClientAppEvent += new TcpNega.appMsg(TCPRecvData);

            _tcpNegaRight = new TcpNega(tcpNegaIp2, 78);
            _tcpNegaRight.StartRecv();
            _tcpNegaRight.ClientAppEvent += new TcpNega.appMsg(TCPRecvDataRight);
         }

        /// <summary>
        /// The null checks let this run even when StartLinstening threw or never ran.
        /// </summary>
        protected override void StopConn()
        {
            if (_tcpNegaLeft != null)
                _tcpNegaLeft.StopRecvThread();
            if (_tcpNegaRight != null)
                _tcpNegaRight.StopRecvThread();
            
        }

        /// <summary>
        /// Sends the connect frame to both boards, then the start frame, pausing 500 ms before
        /// each. The start reply is what moves the status to BLOCK_OpenHigh in PressCaliRecv. There
        /// is no null check here, so both clients must already exist.
        /// </summary>
        public override void SendConnCmd()
        {
            System.Threading.Thread.Sleep(500);
            OutPrintStr(Common.Resource.Resource.tcpSendConnCmd);
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_CONN);
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_CONN);

            System.Threading.Thread.Sleep(500);

            OutPrintStr(Common.Resource.Resource.tcpSendStartCmd);
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_Start);
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_Start);
        }

        /// <summary>
        /// Clearing both flags makes PressCaliRecv wait for fresh replies from both boards before
        /// it merges again.
        /// </summary>
        public override void SendGetFPressCmd()
        {
            _tcpNegaLeft.Send(NegativePressRENRIRAMsg.MSG_GetValue);
            _tcpNegaRight.Send(NegativePressRENRIRAMsg.MSG_GetValue);
            recvedFPressA = false;
            recvedFPressB = false;
        }

        /// <summary>
        /// Only checks that both clients were created; it does not probe the sockets.
        /// </summary>
        public override bool IsConnBreak()
        {
            return _tcpNegaLeft == null || _tcpNegaRight == null;
        }

        /// <summary>
        /// Event handler for the left client. Exceptions are logged here so they are not passed
        /// back to the client.
        /// </summary>
        public void TCPRecvData(byte[] msg)
        {
            try
            {
                PressCaliRecv(msg, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Event handler for the right client; it differs from TCPRecvData only in the side flag.
        /// </summary>
        public void TCPRecvDataRight(byte[] msg)
        {
            try
            {
                PressCaliRecv(msg, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Logs every frame in hex, checks it, then dispatches on byte 3 by comparing it with byte
        /// 3 of each command frame in NegativePressRENRIRAMsg. A frame that fails the check sets
        /// Result to _310_NegaCaliInt_errNoReadIntP. With 8 channels per fixture, indices 0-3 of
        /// the merged array come from the left board and 4-7 from the right.
        /// </summary>
        private void PressCaliRecv(byte[] msg, bool isLeft)
        {
            try
            {
              
                string strRes = isLeft ? Common.Resource.Resource.leftCellNegaPressTool : Common.Resource.Resource.rightCellNegaPressTool;
                string strRecvMsg = string.Format(Common.Resource.Resource2.sendBedCtrlTip2, strRes, bytetohex(msg));
                OutPrintStr(strRecvMsg);
                int nDataLen = 0;
                if (!DataPacketJudge(msg, ref nDataLen, strRecvMsg))
                {
                    Result = Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE._310_NegaCaliInt_errNoReadIntP;
                    return;
                }
                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])
                {
                    OutPrintStr(strRes + ":" + Common.Resource.Resource.connSuccess);
                }
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])
                {
                    OutPrintStr(strRes + ":" +
                            Common.Resource.Resource.beginTest);
                    UpdateStatus(STEP_NO.BLOCK_OpenHigh,
                        string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip2, DateTime.Now, strRes), true);
                }
                else if (NegativePressRENRIRAMsg.MSG_GetValue[3] == msg[3])
                {
                    LogFile.LogHit(string.Format("{0}获取负压值，返回数据：{1}", strRes, BitConverter.ToString(msg)));

                    if (isLeft)
                    {
                        // Each side holds half of the fixture's channels; for example,
                        // TotalChlCountEachFix of 8 gives 4 slots per board.
                        fValueA = new double[_config.TotalChlCountEachFix / 2];
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref fValueA);
                        recvedFPressA = true;
                    }
                    else
                    {
                        fValueB = new double[_config.TotalChlCountEachFix / 2];
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref fValueB);
                        recvedFPressB = true;
                    }

                    // The flags stay set until SendGetFPressCmd clears them, so any further value
                    // reply before then merges and saves again.
                    if (recvedFPressA && recvedFPressB)
                    {
                        List<double> fList = new List<double>();
                        fList.AddRange(fValueA);
                        fList.AddRange(fValueB);
                        double[] fValue = fList.ToArray();

                        SelectSaveType(fValue, currentState);
                        // Outside auto mode the grid is also serialized to file.
                        if (!IsAuto())
                        {
                            CreartGridSerializeFilse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A frame is accepted only if it has at least 6 bytes, its first two bytes equal
        /// MSG_CONN[0] and [1], its last two equal the same pair in reverse order, and byte 2 is at
        /// least 2. Byte 2 is passed back through nDataLen. Each rejection prints a message, moves
        /// the status to PowerRemoval and returns false. Example: a 12-byte reply with byte 2 = 10
        /// passes and later yields (10-2)/2 = 4 values.
        /// </summary>
        protected bool DataPacketJudge(byte[] msg, ref int nDataLen,string strRes)
        {
            try
            {
                int nCount = msg.Length;
                if (nCount < 6)
                {
                    OutPrintStr(string.Format(Common.Resource.Resource1.dataLenLess, 6));
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip1, GetTime(), strRes), false);
                    return false;
                }
                if (msg[0] != NegativePressRENRIRAMsg.MSG_CONN[0] || msg[1] != NegativePressRENRIRAMsg.MSG_CONN[1]
                    || msg[nCount - 2] != NegativePressRENRIRAMsg.MSG_CONN[1] || msg[nCount - 1] != NegativePressRENRIRAMsg.MSG_CONN[0])
                {
                    OutPrintStr(Common.Resource.Resource.dataPackStructErr);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip3, GetTime(), strRes), false);
                    return false;
                }
                nDataLen = msg[2];
                if (nDataLen < 2)
                {
                    OutPrintStr(Common.Resource.Resource.dataPackMainDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    return false;
                }

                // In auto mode during TestNetwork, a length other than 2 is reported through
                // UpdateStatus, but the method still returns true.
                if (IsAuto() && currentState == STEP_NO.TestNetwork)
                {
                    if (nDataLen != 2)
                    {
                        OutPrintStr(Common.Resource.Resource.dataPackDataLenExcept);
                        UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #endregion

        #region 窗体设计工具代码

        /// <summary>
        /// Disposes the components container before the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases, and sets the form's scaling and
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "NegaPressCali3PT";
        }

        System.ComponentModel.IContainer components;
        #endregion
    }
}
