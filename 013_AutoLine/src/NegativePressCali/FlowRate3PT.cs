/*
 * Runs one fixture of a 3PT press and vacuum calibration station. It reads the fixture's PLC
 * status bits to judge whether the press bed is down or up. It switches the bed and its
 * high-vacuum, low-vacuum and micro-positive-pressure valves through _client, and talks to the
 * measuring instrument over a TcpNega connection. StartLinstening must run before SendConnCmd or
 * SendGetFPressCmd, because both use the connection it creates. Replies arrive on TCPRecvData,
 * which checks the frame with DataPacketJudge, branches on the command byte and hands the parsed
 * per-channel values to SelectSaveType under the current step.
 */
using System;
using System.Windows.Forms;
using Common;
using NwCaliUI;
using static AutoLine.NegativePressCali.NegativePressRENRIRAMsg;
using System.Threading;

namespace AutoLine.NegativePressCali
{
    public class FlowRate3PT : NegaPressCali
    {
        /// <summary>
        /// Instrument connection. It stays null until StartLinstening creates it, and StopConn
        /// stops its receive thread without clearing it.
        /// </summary>
        Common.TcpNega _tcpNega = null;

        /// <summary>
        /// Container for designer components; Dispose releases it when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The start mode goes to the base class as _startMode, and only PressLY_3PT and
        /// ForceLY_3PT let the bed-state checks below return true.
        /// </summary>
        public FlowRate3PT(SystemSet.StartMode startMode) :
            base(startMode)
        {
        }

        #region 下压气缸状态及控制
        /// <summary>
        /// The bed counts as closed only when the cylinder-down bit is set and the cylinder-up bit
        /// is clear for this fixture. Both set or both clear count as neither closed nor opened.
        /// </summary>
        protected override bool IsPressBedClosed(Common.Device dev)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.PressLY_3PT || _startMode == SystemSet.StartMode.ForceLY_3PT)
                {
                    if (dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.C11_Cylinder_Down) &&
                        !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.C11_Cylinder_Up))
                        return true;
                }
            }
            catch (Exception ex)
            {
                // A failed status lookup, for example _fixIndexInDev past the end of ListStatus,
                // is logged and reported as not closed.
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Mirror of IsPressBedClosed: the up bit must be set and the down bit clear. While the
        /// cylinder is between positions both methods return false.
        /// </summary>
        protected override bool IsPressBedOpened(Common.Device dev)
        {
            try
            {
                if (_startMode == SystemSet.StartMode.PressLY_3PT || _startMode == SystemSet.StartMode.ForceLY_3PT)
                {
                    if (!dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.C11_Cylinder_Down) &&
                        dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.C11_Cylinder_Up))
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
        /// 发送气缸动作指令
        /// </summary>
        /// <param name="isOpen">是否下压</param>
        protected override void SendBedOpenCloseCtrl(bool isOpen)
        {
            try
            {
                // The fixture index is sent one-based, so _fixIndexInDev 0 goes out as 1. A failed
                // send is only logged, so the caller cannot tell whether the command left.
                _client.SendBedOpenClose(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), isOpen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region AA项目
        protected override string OpenHighVacuum()
        {
            string returnMsg = "";
            try
            {
                // The C150 valve bit serves SendBedCtrl twice: it gives the valve's current state
                // and picks the command. The returned notice is passed on to the caller, while the
                // low-vacuum and positive-pressure methods drop theirs.
                returnMsg = SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_C150_valve, Common.PlcStatus.CtrlType.highVacuum, Common.Resource.Resource.highVacuum, true);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("打开高真空异常：" + ex.Message);
            }
            return returnMsg;
        }

        protected override string CloseHighVacuum()
        {
            string returnMsg = "";
            try
            {
                returnMsg = SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_C150_valve, Common.PlcStatus.CtrlType.highVacuum, Common.Resource.Resource.highVacuum, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合高真空异常：" + ex.Message);
            }
            return returnMsg;
        }


        protected override void OpenLowVacuum()
        {
            try
            {
                // Low vacuum is keyed on the VAC valve bit; the notice from SendBedCtrl is not
                // kept.
                SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_VAC_valve, Common.PlcStatus.CtrlType.lowVacuum, Common.Resource.Resource.lowVacuum, true);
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
                SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_VAC_valve, Common.PlcStatus.CtrlType.lowVacuum, Common.Resource.Resource.lowVacuum, false);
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
                // Micro-positive pressure is keyed on the C14 valve bit.
                SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_C14_valve, Common.PlcStatus.CtrlType.micPositivePre, Common.Resource.Resource.MicPositivePre, true);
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
                SendBedCtrl(Common.Device.PlcLY3PTItem.type.C11_C14_valve, Common.PlcStatus.CtrlType.micPositivePre, Common.Resource.Resource.MicPositivePre, false);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("闭合微正压异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送下压、锁气等开关指令
        /// </summary>
        protected override string SendBedCtrl(object sType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            string returnMsg = "";
            try
            {
                // sType arrives as object. The as-cast gives null for anything that is not a boxed
                // PlcLY3PTItem.type, and then only the plcTypeErr text is returned and nothing is
                // sent.
                Common.Device.PlcLY3PTItem.type? nType = sType as Common.Device.PlcLY3PTItem.type?;
                if (!nType.HasValue)
                {
                    returnMsg = string.Format(Common.Resource.Resource.plcTypeErr);
                    return returnMsg;
                }
                string strOpenOrClose = Common.Resource.Resource.Open;
                if (!bOpen)
                    strOpenOrClose = Common.Resource.Resource.close;
                Common.Device dev = Dev;
                if (dev == null)
                {
                    return "dev为null";
                }
                // A command goes out only when the valve's current status bit differs from the
                // request: bit set and asked to close, or bit clear and asked to open. When the
                // bit already matches, only a notice is printed and returned. For example, bit set
                // with bOpen true gives the sendBedCtrlTip3 text and sends nothing.
                if (dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(nType.Value))
                {
                    if (!bOpen)
                    {
                        returnMsg = string.Format(Common.Resource.Resource2.sendBedCtrlTip1, strOpenOrClose, strCtrlType);
                        OutPrintStr(returnMsg);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {

                        returnMsg = string.Format(Common.Resource.Resource2.sendBedCtrlTip3, strCtrlType, strOpenOrClose);
                        OutPrintStr(returnMsg);
                    }
                }
                else
                {
                    if (bOpen)
                    {
                        returnMsg = string.Format(Common.Resource.Resource2.sendBedCtrlTip1, strOpenOrClose, strOpenOrClose, strCtrlType);
                        OutPrintStr(returnMsg);
                        _client.SendBedCtrl(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        returnMsg = string.Format(Common.Resource.Resource2.sendBedCtrlTip4, strCtrlType, strOpenOrClose);
                        OutPrintStr(returnMsg);
                    }

                }
            }
            catch (Exception ex)
            {
                // After an exception, returnMsg keeps whatever text was built before the failure,
                // so the notice can come back even though the send threw.
                LogFile.LogErr(ex.ToString());
            }

            return returnMsg;
        }

        #endregion

        #region 供料

        /// <summary>
        /// Checks only that Dev exists and has a non-blank IP; no supply command is sent here. Each
        /// failure prints its tip and returns false.
        /// </summary>
        public override bool WorkSupply(bool yesOrno)
        {
            try
            {
                Common.Device dev = Dev;

                if (dev == null)
                {
                    OutPrintStr(string.Format(Common.Resource.Resource.WorkSupplyTip1));
                    return false;
                }

                if (string.IsNullOrWhiteSpace(dev.IP))
                {
                    OutPrintStr(Common.Resource.Resource.WorkSupplyTip2);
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
        #endregion

        #region NetWrok

        protected override void StartLinstening()
        {
            // The connection uses host _strIP and port _config.FRFrockProt. Received packets reach
            // TCPRecvData through ClientAppEvent.
            _tcpNega = new Common.TcpNega(_strIP, _config.FRFrockProt);
            _tcpNega.StartRecv();
            _tcpNega.ClientAppEvent += new TcpNega.appMsg(TCPRecvData);

        }

        protected override void StopConn()
        {
            if (_tcpNega != null)
            {
                // Only the receive thread is stopped; the field keeps its value, so IsConnBreak
                // still reports false afterwards.
                _tcpNega.StopRecvThread();
            }
        }

        public override void SendConnCmd()
        {
            // Each command is preceded by a 500 ms pause, so this call blocks its thread for about
            // a second, with connect sent before start. It throws if StartLinstening has not
            // created _tcpNega.
            Thread.Sleep(500);
            OutPrintStr(Common.Resource.Resource.tcpSendConnCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_CONN);

            Thread.Sleep(500);
            OutPrintStr(Common.Resource.Resource.tcpSendStartCmd);
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_Start);
        }

        public override void SendGetFPressCmd()
        {
            OutPrintStr(Common.Resource.Resource.tcpSendGetValCmd);

            // The reply comes back asynchronously and is handled by the MSG_FlowGetValue branch of
            // TCPRecvData.
            _tcpNega.Send(NegativePressRENRIRAMsg.MSG_FlowGetValue);
        }

        public override bool IsConnBreak()
        {
            // True only while no connection object has been created.
            return _tcpNega == null;
        }

        public void TCPRecvData(byte[] msg)
        {
            try
            {
                string strRes = string.Format(Common.Resource.Resource1.receivedInfo, this.bytetohex(msg));
                OutPrintStr(strRes);

                int nDataLen = 0;
                // On a bad frame, Result is set to the negative-pressure calibration error code
                // and the packet is dropped. On a good frame, nDataLen holds byte 2 for the
                // parsers below.
                if (!DataPacketJudge(msg, ref nDataLen, strRes))
                {
                    Result = Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE.DPL_CALI_ERR_CODE_NN000001_NEGAPRESS;
                    return;
                }

                // Byte 3 holds the command. It is compared with byte 3 of each request template in
                // turn and the first match wins. A reply that matches none is only logged.
                if (NegativePressRENRIRAMsg.MSG_CONN[3] == msg[3])//连接成功
                {
                    OutPrintStr(Common.Resource.Resource.connSuccess);

                }
                else if (NegativePressRENRIRAMsg.MSG_Start[3] == msg[3])//开始测试
                {
                    OutPrintStr("开始测试");
                    UpdateStatus(STEP_NO.FlowRate_OpenHigh, string.Format(Common.Resource.Resource1.NegaPressCaliUpdateStatusTip1, DateTime.Now), true);

                }
                else if (MSG_GetValue[3] == msg[3])//获取负压数据
                {
                    // One value per channel of the fixture. The QH parser is used for QH auto
                    // projects and the general one otherwise, and the values are stored under the
                    // current step.
                    double[] arrPress = new double[_config.TotalChlCountEachFix];
                    if (SystemSet.IsQHAutoProject(_startMode))
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref arrPress);
                    }
                    else
                    {
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref arrPress);
                    }

                    SelectSaveType(arrPress, currentState);
                    if (!IsAuto())
                    {
                        // In manual runs the grid file is rewritten after every reading.
                        CreartGridSerializeFilse();
                    }

                }
                else if (MSG_SwitchSol[3] == msg[3])
                {
                    OutPrintStr("切换电磁阀成功");
                    UpdateStatus(STEP_NO.FlowRate_OpenHigh, string.Format(Common.Resource.Resource1.NegaPressCaliUpdateStatusTip2, DateTime.Now), true);
                }
                else if (MSG_FlowGetValue[3] == msg[3])//获取流量数据
                {
                    double[] arrPress = new double[_config.TotalChlCountEachFix];
                    if (SystemSet.IsQHAutoProject(_startMode))
                    {
                        NegativePressRENRIRAMsg.GetFlowRateValue_QH(nDataLen, _config.TotalChlCountEachFix, msg, ref arrPress);
                    }
                    else if (SystemSet.IsLY3PtProj(_startMode))
                    {
                        // Half as many values are parsed, with the QH flow parser. For example, 8
                        // channels give 4 flow values; an odd count rounds down, so 7 gives 3.
                        int needParseLen = _config.TotalChlCountEachFix / 2;                //LY_3PT项目，P1的负压与流量共同在P1端，需要拆分计算
                        arrPress = new double[needParseLen];

                        NegativePressRENRIRAMsg.GetFlowRateValue_QH(nDataLen, needParseLen, msg, ref arrPress);
                    }
                    else
                    {
                        // Other projects decode the flow reply with the negative-pressure parser.
                        NegativePressRENRIRAMsg.GetNegaPressValue(nDataLen, _config.TotalChlCountEachFix, msg, ref arrPress);
                    }
                    SelectSaveType(arrPress, currentState);
                    //自动模式不需要每次保存文件，待测试完成统一保存所有文件
                    if (!IsAuto())
                    {
                        CreartGridSerializeFilse();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }
        protected bool DataPacketJudge(byte[] msg, ref int nDataLen, string strRes)
        {
            try
            {
                int msgLen = msg.Length;
                if (msgLen < 6)//数据包最小为6
                {
                    // Every rejection sets the status to the PowerRemoval step, marked failed, and
                    // includes the raw received text.
                    OutPrintStr(string.Format(Common.Resource.Resource1.dataLenLess, 6));
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip1, GetTime(), strRes), false);
                    return false;
                }

                // The frame must start with the first two bytes of MSG_CONN and end with the same
                // pair reversed, so a frame opening with bytes A B must close with B A.
                if (!(msg[0] == NegativePressRENRIRAMsg.MSG_CONN[0] &&
                    msg[1] == NegativePressRENRIRAMsg.MSG_CONN[1] &&
                    msg[msgLen - 2] == NegativePressRENRIRAMsg.MSG_CONN[1] &&
                    msg[msgLen - 1] == NegativePressRENRIRAMsg.MSG_CONN[0]))
                {
                    OutPrintStr(Common.Resource.Resource.dataPackStructErr);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip3, GetTime(), strRes), false);
                    return false;
                }

                // The length byte is read from index 2, so it ranges from 0 to 255. It is not
                // compared with the real array length.
                nDataLen = msg[2];
                if (nDataLen < 2)//数据包最小为Length=2，包含命令+1位数据
                {
                    OutPrintStr(Common.Resource.Resource.dataPackMainDataLenExcept);
                    UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    return false;
                }

                // In auto mode during the network test step, a length other than 2 is reported as
                // a failed status, but the method still returns true, so the packet is still
                // dispatched.
                if (IsAuto() && currentState == STEP_NO.TestNetwork)
                {
                    if (nDataLen != 2)//因负压下限TP2--3.70，获取负压值时会有数据包长度等于3，暂时规避此问题
                    {
                        OutPrintStr(Common.Resource.Resource.dataPackDataLenExcept);
                        UpdateStatus(STEP_NO.PowerRemoval, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip4, GetTime(), strRes), false);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Releases the designer container before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FlowRate3PT";
        }

        #endregion
    }
}
