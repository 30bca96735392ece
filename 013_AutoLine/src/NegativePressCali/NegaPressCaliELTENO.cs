/*
 * Runs negative-pressure calibration for a fixture whose pressure readings come from eight PLC
 * data registers instead of TCP tool boards. Valve switching works as in the TCP variant: each
 * valve method calls SendBedCtrl, which sends a command only when the requested state differs from
 * the fixture's status bit. SendConnCmd polls the PLC's link register in a background task until
 * it reports a connection, then moves the status to BLOCK_OpenHigh. SendGetFPressCmd reads the
 * eight registers, scales them and passes them to SelectSaveType. In debug mode the registers are
 * not read: the link counts as up and every value is 20.
 */
using Common;
using BatMes.Device.PLC;
using BatMes.Device.PLC.Panasonic;
using BatMes.Device.PLC.Panasonic.Mewtocol;
using System;
using System.Threading.Tasks;

namespace AutoLine.NegativePressCali
{
    public class NegaPressCaliELTENO : NegaPressCali
    {
        /// <summary>
        /// PLC connection built in the constructor from _config.PLCIP and _config.PLCPort;
        /// SendGetFPressCmd and IsConnBreak read through it.
        /// </summary>
        private IPlc _plc;

        /// <summary>
        /// One register address per sensor, filled in by the constructor.
        /// </summary>
        private Address[] _negaAddr = new Address[8];

        /// <summary>
        /// Register that IsConnBreak reads to judge the link; a value of zero counts as broken.
        /// </summary>
        private Address isConnBreak = new Address();

        public NegaPressCaliELTENO(Common.SystemSet.StartMode startMode)
            : base(startMode)
        {
            // Addresses step by two: i = 0 gives D8510, i = 3 gives D8516 and i = 7 gives D8524.
            for (int i = 0; i < 8; i++)
            {
                _negaAddr[i] = new Address() { AddressAscii = "D" + (8510 + i * 2).ToString() };
            }
            isConnBreak = new Address() { AddressAscii = "D8530" };

            _plc = new PlcNet(_config.PLCIP, _config.PLCPort);
        }

        /// <summary>
        /// Same rule as the TCP variant: AutoMultiPowerTest mode, 压紧 set and 松开 clear. Anything
        /// else, or an exception, gives false.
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
                // The fixture number is sent one-based.
                _client.SendBedOpenClose(DeviceType, (ushort)DevID, (byte)(_fixIndexInDev + 1), isOpen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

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
        /// Sends a command only when the requested state differs from the current status bit; the
        /// no-change cases only print a tip. A missing Dev returns devIsNull, and an sType that is
        /// not the enum returns plcTypeErr.
        /// </summary>
        protected override string SendBedCtrl(object sType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            string strErrs = "";
            try
            {
                Device.PlcLY3PTItem.type? lY3PTType = sType as Device.PlcLY3PTItem.type?;
                if (lY3PTType == null)
                {
                    strErrs = string.Format(Common.Resource.Resource.plcTypeErr);
                    return strErrs;
                }
                string strOpenOrCls = Common.Resource.Resource.Open;
                if (!bOpen)
                    strOpenOrCls = Common.Resource.Resource.close;
                Device myDev = Dev;

                if (myDev == null)
                {
                    return Common.Resource.Resource.devIsNull;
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
        /// Only validates Dev and its IP and sends no supply event, so true means no more than that
        /// the checks passed.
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
                if (string.IsNullOrWhiteSpace(myDev.IP))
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

        /// <summary>
        /// Returns at once. The task checks the link up to 60 times, 10 s apart, and gives up
        /// silently after about ten minutes. The first success prints the start message and moves
        /// the status to BLOCK_OpenHigh.
        /// </summary>
        public override void SendConnCmd()
        {
            Task task = new Task(new Action(
                () =>
                    {
                        for (int i = 1; i <= 60; i++)
                        {
                            if (!IsConnBreak())
                            {
                                OutPrintStr(Common.Resource.Resource.negaPressToolStartTest);
                                UpdateStatus(STEP_NO.BLOCK_OpenHigh, string.Format(Common.Resource.Resource2.NegaPressCaliUpdateStatusTip2, DateTime.Now, Common.Resource.Resource.negativePressTool), true);
                                break;
                            }
                            System.Threading.Thread.Sleep(1 * 10 * 1000);
                        }
                    }));
            task.Start();
        }

        public override void SendGetFPressCmd()
        {
            try
            {
                // Pauses 500 ms, then aborts with _310_NegaCaliInt_errNoReadIntP if the link
                // register shows no connection.
                System.Threading.Thread.Sleep(500);
                string strRes = string.Format(Common.Resource.Resource1.readGetData, Common.Resource.Resource.negativePressTool);
                OutPrintStr(strRes);
                if (IsConnBreak())
                {
                    Result = Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE._310_NegaCaliInt_errNoReadIntP;
                    return;
                }

                double[] fValue = new double[8];
                if (!_config.DebugMode)
                {
                    for (int i = 0; i < 8; ++i)
                    {
                        // One read, then up to 10 more reads while the result is null or a
                        // communication error, each followed by a 100 ms pause. Any other result
                        // code is accepted as it is.
                        var operateResult = _plc.ReadUShort(_negaAddr[i], 200, 10);
                        for (int iRetryTimes = 0; iRetryTimes < 10 && (operateResult == null || operateResult.Code == BatMes.Device.ResultCode.ERROR_PLC_COMMU); iRetryTimes++)
                        {
                            operateResult = _plc.ReadUShort(_negaAddr[i], 200, 10);
                            System.Threading.Thread.Sleep(100);
                        }

                        // A sensor that still fails after the retries aborts the whole read, and
                        // no values are saved.
                        if (operateResult == null || operateResult.Code == BatMes.Device.ResultCode.ERROR_PLC_COMMU)
                        {
                            Result = Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE._310_NegaCaliInt_errNoReadIntP;
                            return;
                        }

                        LogFile.LogHit(string.Format("负压工装传感器{0}获取负压值，返回数据：{1}", i, operateResult.Data));
                        // The raw register value is divided by 10; for example, 253 gives 25.3.
                        fValue[i] = operateResult.Data / 10.0;
                    }
                }
                else
                {
                    // Debug mode bypasses the PLC and feeds 20 for every sensor.
                    for (int i = 0; i < fValue.Length; i++)
                    {
                        fValue[i] = 20;
                    }
                }

                // The values go straight to SelectSaveType; outside auto mode the grid is also
                // serialized.
                SelectSaveType(fValue, currentState);
                if (!IsAuto())
                {
                    CreartGridSerializeFilse();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A null or failed read counts as a break; otherwise a break is reported when the register
        /// holds 0. Debug mode always reports a connection without reading.
        /// </summary>
        public override bool IsConnBreak()
        {
            if (_config.DebugMode)
            {
                return false;
            }
            
                var operateResult = _plc.ReadUShort(isConnBreak, 200, 10);
                if (operateResult == null || operateResult.Code == BatMes.Device.ResultCode.ERROR_PLC_COMMU)
                {
                    return true;
                }
                return operateResult.Data == 0;
        }
    }
}
