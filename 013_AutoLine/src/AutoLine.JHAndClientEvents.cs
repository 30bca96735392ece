/*
 * Connects each fixture to two SOAP-style web services and to the test-equipment network client.
 * GetTrayAndTypeFromJH and SendResultToJH both depend on GetTrayFromJH, which resolves the
 * fixture's tray code and stores it on the FixtureStatus. Control orders pass through a
 * fixture-to-device index mapping and CheckSend before they reach the client. _client_OnLineMsg
 * filters network events, copies the receive thread's UI culture and routes each event to a
 * handler. Those handlers keep the shared fixture list, _isBtsConnected and the device-online
 * timestamps current. In DebugMode, every web call is replaced by fixed local responses, so no
 * service is contacted.
 */
using Common;
using CommonCtrl;
using CommonCtrlEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Leaver = Common.Log.Leaver;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns true only if the tray code lookup succeeds and GetTrayInfo reports success. As a
        /// side effect it sets fix.Retest to true whenever the returned test_type is anything other
        /// than 1; it never clears Retest. Every exception is logged and turned into false.
        /// </summary>
        private bool GetTrayAndTypeFromJH(FixtureStatus fix)
        {
            try
            {
                // This call fills fix.WCStrayCode, which is the argument for the tray-info request
                // below. A failure here ends the method before any tray service object is created.
                if (!this.GetTrayFromJH(fix)) return false;

                var ws = new WebReference_RenriraInterfaceForTray.RenriraInterfaceForTray();
                var tray = new WebReference_RenriraInterfaceForTray.TrayDataRsp();

                // The endpoint comes from configuration and is keyed by interface, so a missing
                // key throws and lands in the catch.
                ws.Url = this._config.Interface10PPMAddress[MiniCellConfig.DInterfaceRemark.GetTrayInfo];

                // The parameter is logged before the blank check, so an empty code still leaves a
                // log line before the method returns false.
                LogDplHit(fix.FixtureID, Leaver.Process, string.Format(Common.Resource.Resource1.GetTrayInfoParam, fix.WCStrayCode));
                if (string.IsNullOrWhiteSpace(fix.WCStrayCode)) return false;

                // Debug mode fabricates a successful reply: 40 codes from "BarCode00," to
                // "BarCode39,", with a trailing comma, and test_type 5. Because 5 is not 1, a
                // debug run always marks the fixture for retest.
                if (this._config.DebugMode)
                {
                    tray.data = new WebReference_RenriraInterfaceForTray.TrayInfo();
                    var bs = string.Empty;
                    tray.result = true;
                    for (var i = 0; i < 40; i++)
                    {
                        bs += string.Format("BarCode{0:00}", i);
                        bs += ",";
                    }
                    tray.data.battcodes = bs;
                    tray.data.test_type = 5;
                }
                else
                {
                    tray = ws.GetTrayInfo(fix.WCStrayCode);
                }
                // When result is false, only msg is read, and data is left untouched.
                if (tray.result)
                {
                    LogDplHit(fix.FixtureID, Leaver.Process, string.Format(Common.Resource.Resource1.getTestTypeSuccess, tray.data.test_type));
                }
                else
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.getTestTypeFailed, tray.msg));
                    return false;
                }

                // For example, a test_type of 5 sets Retest to true, and a test_type of 1 leaves
                // it as it was.
                if (tray.data.test_type != 1) fix.Retest = true;

                return true;
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr("GetBarCodeFromJH()" + ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Maps the fixture to a form ID through _config.DicTrayCode, then asks the form service
        /// for the tray. On success it stores tray_code in WCStrayCode and resource in TrayCode,
        /// and persists TrayCode to the ini file. It returns false when the fixture is not
        /// configured, when the service reports failure, or on any exception.
        /// </summary>
        private bool GetTrayFromJH(FixtureStatus fix)
        {
            try
            {
                string strLoad2In;
                // A fixture that is not in DicTrayCode produces an Error tip for the user, not
                // just a log entry. The web service is never contacted in that case.
                if (!_config.DicTrayCode.ContainsKey(fix.FixtureID))
                {
                    strLoad2In = string.Empty;
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.NoLocID, fix.FixtureID));
                    return false;
                }
                else
                {
                    strLoad2In = _config.DicTrayCode[fix.FixtureID];
                }

                var ws = new WebReference_RenriraInterfaceForForm.RenriraInterfaceForForm();
                var formRsp = new WebReference_RenriraInterfaceForForm.FormDataRsp();

                ws.Url = this._config.Interface10PPMAddress[MiniCellConfig.DInterfaceRemark.GetTrayCode];

                // The raw configured string is logged before it is parsed.
                LogDplHit(fix.FixtureID, Leaver.Process, string.Format(Common.Resource.Resource1.GetListFormByIDParam, strLoad2In));
                // Debug mode returns fixed tray codes instead of calling the service, so the
                // stored codes are the same for every fixture.
                if (this._config.DebugMode)
                {
                    formRsp.data = new WebReference_RenriraInterfaceForForm.FormFloor();
                    formRsp.result = true;
                    formRsp.data.tray_code = "Tray1";
                    formRsp.data.resource = "MesTray1";
                }
                else
                {
                    // The configured value must be an integer string. int.Parse throws on anything
                    // else, and the catch then returns false.
                    formRsp = ws.GetListFormByID(int.Parse(strLoad2In));
                }

                if (formRsp.result)
                {
                    LogDplHit(fix.FixtureID, Leaver.Process, string.Format(Common.Resource.Resource2.getTrayIDSuccess, formRsp.data.tray_code, formRsp.data.resource));
                }
                else
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.getTrayFailed, formRsp.msg));
                    return false;
                }

                // WCStrayCode is the code that the tray service methods take. SendResultToJH
                // checks whether it is blank to decide if this method needs to run again.
                fix.WCStrayCode = formRsp.data.tray_code;
                fix.TrayCode = formRsp.data.resource;
                // The key is built from the fixture ID, so fixture 3 is written under "TrayCode3".
                WriteIni(String.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
                return true;
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr("GetTrayFromJH()" + ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads the fixture's per-channel results, joined by commas, against its tray code. It
        /// returns true only when the service, or debug mode, reports success.
        /// </summary>
        private bool SendResultToJH(FixtureStatus fix)
        {
            try
            {
                // The tray lookup runs only when no tray code is cached yet, so a successful
                // earlier lookup is reused for the upload.
                if (string.IsNullOrWhiteSpace(fix.WCStrayCode))
                {
                    if (!this.GetTrayFromJH(fix)) return false;
                }

                var ws = new WebReference_RenriraInterfaceForTray.RenriraInterfaceForTray();
                var ret = new WebReference_RenriraInterfaceForTray.MsgRsp();

                ws.Url = this._config.Interface10PPMAddress[MiniCellConfig.DInterfaceRemark.CallBackDetailResult];

                var strres = string.Empty;
                // Builds a comma-joined string in list order. For example, the results "OK" and
                // "NG" become "OK,NG," and the Substring below drops the final comma to give
                // "OK,NG".
                foreach (var t in fix.ListTestResult)
                {
                    strres += t.TestResult;
                    strres += ",";
                }
                strres = strres.Substring(0, strres.Length - 1);

                LogDplHit(fix.FixtureID, Leaver.Process, string.Format(Common.Resource.Resource2.UpdateDetailResultParam, fix.WCStrayCode, strres));

                if (this._config.DebugMode)
                {
                    ret.result = true;
                }
                else
                {
                    // "Form_Result" is passed as the service's second argument, unchanged, on
                    // every upload.
                    ret = ws.UpdateDetailResult(fix.WCStrayCode, "Form_Result", strres);
                }

                if (ret.result)
                {
                    LogDplHit(fix.FixtureID, Leaver.Process, Common.Resource.Resource.resultUploadSuccess);
                }
                else
                {
                    LogDplHit(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.resultUploadFailed, ret.msg));
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr("SendResultToJH()" + ee.ToString());
                return false;
            }
        }



        /// <summary>
        /// Converts a 1-based fixture ID and a 1-based device ID into a 0-based slot within that
        /// device. For example, with FixCountEachDev = 8, fixture 11 on device 2 gives 11 - 8 - 1 =
        /// 2. The listed start modes force slot 0 whatever the IDs are, and Aupu hands the computed
        /// value to CalcDZDSNegaFormFixIndexInDev.
        /// </summary>
        public int GetFixIndexinDev(int nFixID, ushort sDevId)
        {
            int nIndex = nFixID - Config.FixCountEachDev * (sDevId - 1) - 1;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TJ_Fixture
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.WHITE_SELF
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.HS_Fixture
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.WHITE_SELF_H
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DGUpper
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.WHITE_SELF_5_PLC
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Jr1)
            {
                nIndex = 0;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Aupu)
            {
                //奥普电压和电阻协议不同，电阻电压都是一个地址

                nIndex = CalcDZDSNegaFormFixIndexInDev(nFixID, Config.FixCountEachDev, nIndex, false);
            }
            return nIndex;
        }

        /// <summary>
        /// The params overload wraps the fixtures in a new list and sends the default data, so a
        /// call like SendContorOrder(type, fix) works for a single fixture.
        /// </summary>
        public void SendContorOrder(MiniCellConfig.MTWControlType ctrlType, params FixtureStatus[] listFix)
        {
            this.SendContorOrder(ctrlType, null, new List<FixtureStatus>(listFix));
        }

        public void SendContorOrder(MiniCellConfig.MTWControlType ctrlType, List<FixtureStatus> listFix)
        {
            this.SendContorOrder(ctrlType, null, listFix);
        }

        /// <summary>
        /// Works out each fixture's device ID and slot, skips any fixture that fails CheckSend,
        /// posts a Command tip and then sends the order. A null sendDatas becomes a single 0. Only
        /// its first element chooses the tip text, but the whole list goes to the client.
        /// </summary>
        public void SendContorOrder(MiniCellConfig.MTWControlType ctrlType, List<int> sendDatas, List<FixtureStatus> listFix)
        {
            sendDatas = sendDatas ?? new List<int>(new int[] { 0 });

            foreach (FixtureStatus f in listFix)
            {
                // In shared mode, with 8 fixtures per device, fixture 11 maps to device (10 / 8) +
                // 1 = 2. When devices are not shared, each fixture owns DevCountEachFixture
                // devices, so with 2 per fixture, fixture 11 maps to device 21. The byte cast
                // keeps only the low 8 bits of the result.
                ushort curDevID = (byte)((f.FixtureID - 1) / Config.FixCountEachDev + 1);
                if (!Config.OneZwjSomeFix)
                {
                    curDevID = (byte)((f.FixtureID - 1) * _config.DevCountEachFixture + 1);
                }

                int nFixIndexInDev = GetFixIndexinDev(f.FixtureID, curDevID);

                if (!this.CheckSend(f, curDevID, nFixIndexInDev))
                {
                    continue;
                }

                this.GetConTrol(f.FixtureID, ctrlType, sendDatas[0]);

                // The device protocol expects a 1-based slot, which is why 1 is added to the
                // 0-based index.
                this.Client.SendControlPressValue(this.DeviceType, curDevID, (byte)(nFixIndexInDev + 1), (byte)0xF7, sendDatas, (int)ctrlType);
            }
        }

        /// <summary>
        /// This overload uses a device ID supplied by the caller instead of deriving one from the
        /// fixture ID. Apart from that it runs the same checks, tip and send for a single fixture.
        /// </summary>
        public void SendContorOrder(MiniCellConfig.MTWControlType ctrlType, List<int> sendDatas, FixtureStatus fix, ushort sDevID)
        {
            int nFixIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);

            sendDatas = sendDatas ?? new List<int>(new int[] { 0 });

            if (!this.CheckSend(fix, sDevID, nFixIndexInDev))
            {
                return;
            }

            this.GetConTrol(fix.FixtureID, ctrlType, sendDatas[0]);

            this.Client.SendControlPressValue(this.DeviceType, sDevID, (byte)(nFixIndexInDev + 1), (byte)247, sendDatas, (int)ctrlType);
        }

        /// <summary>
        /// A send goes ahead only if three things hold: the fixture is online, the client knows the
        /// device and the slot is below 16. IsFixOnLine takes a 0-based fixture index.
        /// </summary>
        private bool CheckSend(FixtureStatus fix, ushort sDevID, int nFixIndexInDev)
        {
            // Only the offline case produces a user tip. An unknown device or an out-of-range slot
            // is skipped without any message.
            if (!IsFixOnLine(fix.FixtureID - 1))
            {
                SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.devOfflineSendFailed);
                return false;
            }
            if (this._client.LookForDev(this.DeviceType, sDevID) == null) return false;
            if (nFixIndexInDev >= 16) return false;
            return true;
        }

        /// <summary>
        /// Builds the user-facing text for a control order and posts it as a Command tip for the
        /// fixture. For Hum, Door and FiredoorOpen, the value selects between two messages. For
        /// CalVolt, the values 1, 3 and 0 select request, in progress and finish. Any type or value
        /// without a match leaves msg as built before the switch, and the tip is still sent.
        /// </summary>
        private void GetConTrol(int nFix, MiniCellConfig.MTWControlType typ, int nValue, string strDevId = "")
        {
            string msg = string.Empty;
            if (!string.IsNullOrWhiteSpace(strDevId))
            {
                msg += Common.Resource.Resource.devID + " " + strDevId + " ";
            }

            switch (typ)
            {
                case MiniCellConfig.MTWControlType.Hum:
                    if (nValue == 1)
                    {
                        msg = Common.Resource.Resource.sendClearSmoke;
                    }
                    else if (nValue == 2)
                    {
                        msg = Common.Resource.Resource.sendSmoke;
                    }
                    break;
                case MiniCellConfig.MTWControlType.Door:
                    if (nValue == 1)
                    {
                        msg = Common.Resource.Resource.sendCloseBed;
                    }
                    else if (nValue == 2)
                    {
                        msg = Common.Resource.Resource.sendOpenBedMsg;
                    }
                    break;
                case MiniCellConfig.MTWControlType.BackDoor:
                    msg = Common.Resource.Resource.sendCloseFireDoor;
                    break;
                case MiniCellConfig.MTWControlType.FiredoorOpen:
                    if (nValue == 1)
                    {
                        msg = Common.Resource.Resource.MTWControlTypeFireOpen;
                    }
                    else if (nValue == 2)
                    {
                        msg = Common.Resource.Resource.MTWControlTypeFireClose;
                    }
                    break;
                case MiniCellConfig.MTWControlType.CleardiffVolt:
                    msg = Common.Resource.Resource.MTWControlTypeClearVoltChange;
                    break;
                case MiniCellConfig.MTWControlType.CleardiffTempBarCode:
                    msg = Common.Resource.Resource.MTWControlTypeClearBarCodeTempAlarm;
                    break;
                case MiniCellConfig.MTWControlType.CleardiffTempBarCodes:
                    msg = Common.Resource.Resource.MTWControlTypeClearBarCodesTempAlarm;
                    break;
                case MiniCellConfig.MTWControlType.CleardiffTempCh:
                    msg = Common.Resource.Resource.MTWControlTypeClearBarCodeSuperPresetTemp;
                    break;
                case MiniCellConfig.MTWControlType.PressBedBackward:
                    msg = Common.Resource.Resource.MTWControlTypeStartPressBed;
                    break;
                case MiniCellConfig.MTWControlType.PressBedForward:
                    msg = Common.Resource.Resource.MTWControlTypeStopPressBed;
                    break;
                case MiniCellConfig.MTWControlType.FixTestFinished:
                    msg = Common.Resource.Resource.MTWControlTypeFixTestFinish;
                    break;
                case MiniCellConfig.MTWControlType.CalVolt:
                    //请求标定,标定中还是请求标定结束
                    if (nValue == 1)
                    {
                        msg = Common.Resource.Resource.MTWControlTypeReqCail;
                    }
                    else if(nValue == 3)
                    {
                        msg = Common.Resource.Resource.MTWControlTypeCailing;
                    }
                    else if(nValue == 0)
                    {
                        msg = Common.Resource.Resource.MTWControlTypeCailFinish;
                    }
                    break;
            }
            this.SendTip(nFix, Leaver.Command, msg);
        }

        /// <summary>
        /// Opens the press bed for one fixture. For the LY_2pt start modes it sends an open command
        /// only when the PLC reports the Open state enabled and the Closed state not enabled. For
        /// the Corsair modes it sends PressBedForward, posts a tip and clears the fixture's AWLT
        /// flags.
        /// </summary>
        public void RunOpenPress(FixtureStatus fix)
        {
            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Normal3
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Normal3_Short
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Normal3_Fire
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.PLC_Temperature
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Pbs3Circle
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Pbs3Circle_L
                || SystemSet.IsTJ_Space(StartModee)
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AXbl_XWLK
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.AXbl_V
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.HIGbl
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Normal3_Circle
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Normal3_Circle_L
                || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Aupu)
            {
                // With 8 fixtures per device, fixture 11 is on device 2 at index 2, and the bed
                // command is addressed to slot 3.
                int nDevID = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
                Common.Device dev = this._client.LookForDev(this.DeviceType, (ushort)nDevID);
                if (dev == null) return;
                // Devices whose PLC type is not LY_2pt have no Plc3PT status to check, so nothing
                // is sent to them.
                if (dev.PlcTypee != Common.Device.PlcType.LY_2pt) return;

                Common.Device.PlcLY3PT plc = dev.Plc3PT;
                int nIndex = (fix.FixtureID - 1) % Config.FixCountEachDev;
                if (plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.Open) && !plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.Closed))
                {
                    this._client.SendBedOpenClose(this.DeviceType, (ushort)nDevID, (byte)(nIndex + 1), true);
                    this.SendTip(fix.FixtureID, Leaver.Process, Common.Resource.Resource.SendPressBedOpen);
                }
            }
            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CorsairD) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CorsairA))
            {
                SendContorOrder(MiniCellConfig.MTWControlType.PressBedForward, fix);
                SendTip(fix.FixtureID, Leaver.Process, Common.Resource.Resource.SendPressBedOpen);
                AWLT_ClearFlag(fix);//为了反压复测后按压盖料时，夹具收不到料满的情况
            }
        }

        /// <summary>
        /// Closes the press bed. In MiniCell mode the close is sent only when the slot's plug
        /// status is off and its BackLCD status is on. The Corsair modes send PressBedBackward
        /// without checking any state.
        /// </summary>
        public void ClosedPressStart(FixtureStatus fix)
        {
            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.MiniCell)
            {
                int nDevID = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
                Common.Device dev = this._client.LookForDev(this.DeviceType, (ushort)nDevID);
                if (dev == null) return;
                int nIndex = (fix.FixtureID - 1) % Config.FixCountEachDev;
                // Adding nIndex to the first enum member selects the member nIndex places further
                // on in numeric order. With nIndex = 2, for example, ChlPlug_1 + 2 picks the third
                // plug status.
                if ((!dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.ChlPlug_1 + nIndex))
                    && (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.BackLCD_Ch01 + nIndex)))
                {
                    this.SendTip(fix.FixtureID, Leaver.Process, Common.Resource.Resource.SendPressBedClose);
                    this._client.SendBedOpenClose(this.DeviceType, (ushort)nDevID, (byte)(nIndex + 1), false);
                }
            }
            else if ((this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CorsairD) || (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CorsairA))
            {
                SendContorOrder(MiniCellConfig.MTWControlType.PressBedBackward, fix);
                SendTip(fix.FixtureID, Leaver.Process, Common.Resource.Resource.SendPressBedClose);
            }
        }

        /// <summary>
        /// Network client callback. The first switch lets only the listed event types through, and
        /// every other type returns immediately. Accepted events are routed to their handlers
        /// inside a FuncTime scope, and any exception is logged instead of being passed back to the
        /// network thread.
        /// </summary>
        private void _client_OnLineMsg(Network.NetEvent e)
        {
            switch (e.MsgType)
            {
                case Network.NetEvent.type.ON_SVR_ONLINE:
                case Network.NetEvent.type.ON_SVR_OFFLINE:
                case Network.NetEvent.type.ON_SVR_CHANNEL_MAP:
                case Network.NetEvent.type.R_RT_CH_DATA:
                case Network.NetEvent.type.R_PLC_DATA:
                case Network.NetEvent.type.RecPlcData:
                case Network.NetEvent.type.ON_DEV_STATUS_CHG:
                case Network.NetEvent.type.ON_CONNECT_STATUS_CHG:
                case Network.NetEvent.type.Single_start_failed:
                case Network.NetEvent.type.Single_start_ch_interference:
                case Network.NetEvent.type.Single_start_device_full:
                case Network.NetEvent.type.Single_start_timeout:
                case Network.NetEvent.type.Generate_barcode_failed:
                case Network.NetEvent.type.Single_start_success:
                case Network.NetEvent.type.SendStartSuccess:
                case Network.NetEvent.type.SendStart_Failed:
                case Network.NetEvent.type.StartConfirm_Failed:
                case Network.NetEvent.type.StartTestTimeOut:
                case Network.NetEvent.type.ON_SVR_Fixture_Start:
                case Network.NetEvent.type.EVENT_PRESS_BED_OUT:
                case Network.NetEvent.type.EVENT_PRESS_BED_IN:
                case Network.NetEvent.type.EVENT_BACK_DOOR_OUT:
                case Network.NetEvent.type.EVENT_BACK_DOOR_IN:
                    break;
                default:
                    return;
            }
            try
            {
                using (var f = new Common.FuncTime(string.Format("AutoLine 处理网络消息:{0}", e.MsgType), 1000))
                {
                    // 当前回调事件所发送的网络线程的UI线程没拷贝到当前线程
                    if (_client == null || _client.RecThread == null)
                    {
                        return;
                    }
                    // CurrentUICulture determines which language the resource strings resolve to.
                    // The receive thread's culture is copied here so that tips built on this
                    // callback thread match it.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = _client.RecThread.CurrentUICulture;

                    switch (e.MsgType)
                    {
                        // Several failure kinds share OnSendStartFailed, and both start-success
                        // types share OnSendStartSuccess. All four press-bed and back-door events
                        // go to OnStartProcress.
                        case Network.NetEvent.type.ON_SVR_ONLINE:
                            this.OnSvrOnLine();
                            break;
                        case Network.NetEvent.type.ON_SVR_OFFLINE:
                            this.OnSvrOffline();
                            break;
                        case Network.NetEvent.type.R_RT_CH_DATA:
                            this.OnRtData(e);
                            break;
                        case Network.NetEvent.type.R_PLC_DATA:
                        case Network.NetEvent.type.RecPlcData:
                            this.OnPlcData(e);
                            break;
                        case Network.NetEvent.type.ON_DEV_STATUS_CHG:
                            this.OnDevStatusChg(e);
                            break;
                        case Network.NetEvent.type.ON_CONNECT_STATUS_CHG:
                            this.OnDevStatusChg(e);
                            break;
                        case Network.NetEvent.type.ON_SVR_CHANNEL_MAP:
                            this.OnUpdateChlMap(e);
                            break;
                        case Network.NetEvent.type.ON_SVR_Fixture_Start:
                            this.OnSendResultResp(e);
                            break;
                        case Network.NetEvent.type.Single_start_success:
                        case Network.NetEvent.type.SendStartSuccess:
                            this.OnSendStartSuccess(e);
                            break;
                        case Network.NetEvent.type.Single_start_failed:
                        case Network.NetEvent.type.SendStart_Failed:
                        case Network.NetEvent.type.StartConfirm_Failed:
                        case Network.NetEvent.type.StartTestTimeOut:
                            this.OnSendStartFailed(e);
                            break;
                        case Network.NetEvent.type.Single_start_ch_interference:
                            this.OnSendStartFailed(e);
                            break;
                        case Network.NetEvent.type.Single_start_device_full:
                            this.OnSendStartFailed(e);
                            break;
                        case Network.NetEvent.type.Single_start_timeout:
                            this.OnSendStartFailed(e);
                            break;
                        case Network.NetEvent.type.Generate_barcode_failed:
                            this.OnSendStartFailed(e);
                            break;
                        case Network.NetEvent.type.EVENT_PRESS_BED_OUT:
                        case Network.NetEvent.type.EVENT_PRESS_BED_IN:
                        case Network.NetEvent.type.EVENT_BACK_DOOR_OUT:
                        case Network.NetEvent.type.EVENT_BACK_DOOR_IN:
                            this.OnStartProcress(e);
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                Common.LogFile.LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// Marks the server as connected, so that the next offline event reports the disconnect.
        /// </summary>
        private void OnSvrOnLine()
        {
            this._isBtsConnected = true;
            SendTip(0, Leaver.Process, Common.Resource.Resource.NetWorkMsg0Send1);
        }

        private void OnSvrOffline()
        {
            // The flag means only the first offline event after a connection posts the Error tip.
            // Repeated offline events stay silent until ON_SVR_ONLINE sets the flag again.
            if (this._isBtsConnected)
            {
                this._isBtsConnected = false;
                SendTip(0, Leaver.Error, Common.Resource.Resource.svrDisconnect);
            }
        }

        /// <summary>
        /// Handles a channel-map update for one device. It clears the channel dictionary of every
        /// fixture fed by that device and rebuilds it through InitChlStatus. Events for other
        /// device types are ignored.
        /// </summary>
        private void OnUpdateChlMap(Network.NetEvent e)
        {
            if ((int)e.DevType != (int)DeviceType)
            {
                return;
            }

            //找到通道属于的那个夹具,DevID从1开始算
            if (Config.OneZwjSomeFix)
            {
                //一台设备多个夹具，则设备一个工位适用
                int nFix = (e.DevID - 1) * Config.FixCountEachDev;
                // With 8 fixtures per device, device 3 covers list indices 16 to 23. The loop
                // stops early at the end of the fixture list.
                for (int i = 0; i < Config.FixCountEachDev; i++)
                {
                    if (nFix + i >= _listFistureStatus.Count) return;
                    this._listFistureStatus[nFix + i].DicChls.Clear();
                    this.InitChlStatus(this._listFistureStatus[nFix+i]);
                }
                return;
            }

            int fix = 0;
            //根据工装配置去获得对应设备的工位号
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.GalaxyPack)
            {
                // In GalaxyPack mode the fixture is the first configured entry with a matching
                // DevID. FixID is 1-based, so 1 is subtracted to get the list index. If no entry
                // matches, nothing is rebuilt.
                var tmp = this._config.ListFixtureConfig.Where(f => f.DevID == e.DevID);
                if (tmp.Count() < 1) return;
                fix = tmp.ToList()[0].FixID - 1;
            }
            else
            {
                fix = this._config.GetFixID(e.DevID);
            }

            // An index past the end of the fixture list is ignored, so a mapping for an
            // unconfigured device does nothing.
            if (fix >= this._listFistureStatus.Count) return;
            this._listFistureStatus[fix].DicChls.Clear();

            this.InitChlStatus(this._listFistureStatus[fix]);
        }

        /// <summary>
        /// Reacts to device status events of this controller's device type. ON_DEV_STATUS_CHG
        /// re-queries every device the client lists as online. ON_CONNECT_STATUS_CHG re-queries the
        /// single device when the low byte of Msg1 is 1, and otherwise posts a Command tip for it.
        /// </summary>
        private void OnDevStatusChg(Network.NetEvent e)
        {
            if ((int)e.DevType != (int)DeviceType)
            {
                return;
            }

            DevType.type eDevType = (DevType.type)DeviceType;
            // The device IDs are copied into a separate list before the loop below uses them.
            List<Common.Device> listOnlineDev = this._client.LookForOnlineDev((DevType.type)e.DevType);
            List<ushort> deviceIdList = new List<ushort>();
            foreach (Common.Device device in listOnlineDev)
            {
                deviceIdList.Add(device.DevID);
            }

            if (e.MsgType == Network.NetEvent.type.ON_DEV_STATUS_CHG)
            {
                //全部设备上线，询问
                foreach (ushort i in deviceIdList)
                {
                    if ((int)eDevType == e.DevType)
                    {
                        SendTip(0, Leaver.Process, string.Format(Common.Resource.Resource1.NetWorkMsg1Send1, i));
                        // Each re-queried device first gets its start-online time refreshed, and
                        // only then is SendSelectDev sent to it.
                        this.OnUpdateDevFixStartTime(i);
                        this._client.SendSelectDev(eDevType, i);
                    }
                }
            }
            else if (e.MsgType == Network.NetEvent.type.ON_CONNECT_STATUS_CHG)
            {
                //单台设备下线
                if ((byte)e.Msg1 == 1)
                {
                    if ((int)eDevType == e.DevType)
                    {
                        SendTip(0, Leaver.Process, string.Format(Common.Resource.Resource1.NetWorkMsg1Send1, e.DevID));
                        this.OnUpdateDevFixStartTime(e.DevID);
                        this._client.SendSelectDev(eDevType, e.DevID);
                    }
                }
                else if ((int)eDevType == e.DevType)
                {
                    SendTip(0, Leaver.Command, string.Format(Common.Resource.Resource1.NetWorkMsg1Send2, e.DevID));

                    // LY3Pt projects also raise AutoLineDevOfflineAlarmEvent with the same text as
                    // the tip. The null-conditional call skips the event when nothing has
                    // subscribed.
                    if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        string strMsg = string.Format(Common.Resource.Resource1.NetWorkMsg1Send2, e.DevID);
                        AutoLineDevOfflineAlarmEvent?.Invoke(strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Stamps the current time as the start-online time on the fixtures fed by a device, then
        /// records the same time per device in _dicDevOnlineTime. That dictionary is created on
        /// first use, and an existing entry is overwritten.
        /// </summary>
        private void OnUpdateDevFixStartTime(int nDevID)
        {
            if (Config.OneZwjSomeFix)
            {
                // Shared mode stamps every fixture of the device. For example, with 8 fixtures per
                // device, device 2 stamps list indices 8 to 15.
                int nFix = (nDevID - 1) * Config.FixCountEachDev;
                for (int i = 0; i < Config.FixCountEachDev; i++)
                {
                    if (nFix + i >= _listFistureStatus.Count) return;
                    this._listFistureStatus[nFix + i].DevStartOnlineTime = System.DateTime.Now;
                }
            }
            else
            {
                //设备上线将启动时间更新到这台设备对应的夹具ID
                int nFix = (nDevID - 1) / _config.DevCountEachFixture;
                // This is the reverse of SendContorOrder's non-shared mapping. With 2 devices per
                // fixture, device 21 maps to index 10, which is fixture 11. An out-of-range index
                // returns before _dicDevOnlineTime is updated.
                if (nFix >= _listFistureStatus.Count) return;
                this._listFistureStatus[nFix].DevStartOnlineTime = System.DateTime.Now;
            }

            if (this._dicDevOnlineTime == null)
            {
                this._dicDevOnlineTime = new Dictionary<int, DateTime>();
            }
            if (!this._dicDevOnlineTime.ContainsKey(nDevID))
            {
                this._dicDevOnlineTime.Add(nDevID, System.DateTime.Now);
            }
            else
            {
                this._dicDevOnlineTime[nDevID] = System.DateTime.Now;
            }

        }

        /// <summary>
        /// Reapplies the stored channel flags after the fixture's channel map has been cleared. It
        /// marks MES-locked channels and NG channels, loads DCR information in FuYuan mode and
        /// applies pretest statuses in WX modes. UpdateFixtureDicChls runs last, after all of these
        /// flags are set.
        /// </summary>
        private void InitChlStatus(FixtureStatus fixture)
        {
            // The lock and NG lists load lazily, but only while the dictionary is empty. Both are
            // keyed by the 0-based fixture index, and the stored channel numbers are 1-based,
            // which is why 1 is subtracted before LookForChannel.
            if (fixture.DictLockChlNo.Count == 0) this.GetLockChlNo(fixture);
            foreach (var chlNo in fixture.DictLockChlNo[fixture.FixtureID - 1])
            {
                Channel chl = this.LookForChannel(fixture.FixtureID, chlNo - 1);
                if (chl != null)
                {
                    chl.mesLocked = true;
                }
            }

            if (fixture.DictNGChlNo.Count == 0) this.GetChlNoNG(fixture);
            foreach (var chlNo in fixture.DictNGChlNo[fixture.FixtureID - 1])
            {
                Channel chl = this.LookForChannel(fixture.FixtureID, chlNo - 1);
                if (chl != null)
                {
                    chl.chlNG = true;
                    // In FuYuan mode an NG channel also gets FlowType 2, on top of the chlNG flag.
                    if (this.StartModee == SystemSet.StartMode.FuYuan)
                    {
                        chl.FlowType = 2;
                    }
                }
            }

            if (StartModee == SystemSet.StartMode.FuYuan)
            {
                this.GetChlDcrInfo(fixture);
            }

            // The result entries are applied after the reverse entries. A channel that appears in
            // both therefore ends up with the status from the result list.
            if(SystemSet.IsWX(StartModee))
            {
                Dictionary<int, int> dicPreReverseVolNG = new Dictionary<int, int>();
                Dictionary<int, int> dicPreResultVolNG = new Dictionary<int, int>();

                ReadPretestFailureInfo(fixture, strPreReverseVolNG, out dicPreReverseVolNG);
                ReadPretestFailureInfo(fixture, strPreResultVolNG, out dicPreResultVolNG);

                foreach (var item in dicPreReverseVolNG)
                {
                    Channel chl = this.LookForChannel(fixture.FixtureID, item.Key - 1);
                    if (chl != null)
                    {
                        chl.AutoLineStatus = WxStatusTypeToString((WxStatusType)item.Value);
                    }
                }

                foreach (var item in dicPreResultVolNG)
                {
                    Channel chl = this.LookForChannel(fixture.FixtureID, item.Key - 1);
                    if (chl != null)
                    {
                        chl.AutoLineStatus = WxStatusTypeToString((WxStatusType)item.Value);
                    }
                }
            }
            this.UpdateFixtureDicChls(fixture);
        }

        /// <summary>
        /// In the listed start modes, a real-time data event stamps LastRtDataTime on every fixture
        /// whose first device sent it. In all other modes the event does nothing.
        /// </summary>
        private void OnRtData(Network.NetEvent e)
        {
            if (StartModee == SystemSet.StartMode.AUPU 
                || StartModee == SystemSet.StartMode.FuYuan
                || StartModee == SystemSet.StartMode.FuYuanSpot
                || StartModee == SystemSet.StartMode.ESH
                || StartModee == SystemSet.StartMode.LongForever)
            {
                if (e.DevType != (byte)this.DeviceType)
                    return;

                DateTime timeNow = System.DateTime.Now;

                foreach (var item in this._listFistureStatus)
                {
                    if (item.ListDevID[0] == e.DevID)
                    {
                        item.LastRtDataTime = timeNow;
                    }
                }
            }
        }

        /// <summary>
        /// Handles PLC data for this device type. It first stamps LastPlcDataTime on the fixtures
        /// whose first device matches. It then looks up the device and, if it is online, routes it
        /// to the handler for its PLC type. OnPlcWholeStatus runs after every routing, including
        /// unknown types, but not when the device is missing or offline.
        /// </summary>
        private void OnPlcData(Network.NetEvent e)
        {
            if (StartModee == SystemSet.StartMode.FuYuanSpot
                            || StartModee == SystemSet.StartMode.LYpsa
                            || StartModee == SystemSet.StartMode.LongForever)
            {
                return;
            }

            if ((int)e.DevType != (int)DeviceType)
            {
                return;
            }

            // Device IDs above the configured total are dropped before any fixture is touched.
            if (e.DevID > Config.TotalDevCount)
            {
                return;
            }

            foreach (var item in this._listFistureStatus)
            {
                // The count check makes a fixture with no devices skip the timestamp instead of
                // throwing.
                if (item.ListDevID.Count > 0)
                {
                    if (item.ListDevID[0] == e.DevID)
                    {
                        item.LastPlcDataTime = System.DateTime.Now;
                    }
                }
            }

            Common.Device dev = this._client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev == null) return;
            if (!dev.IsOnline)
            {
                return;
            }

            if (dev.PlcTypee == Common.Device.PlcType.MiniCell)
            {
                this.OnPlcMiniCellData(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.Bk8511_32ch)
            {
                this.OnPlc10PPMCellData(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.M2AU_48Ch)
            {
                this.OnPlcM2AUCellData(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.DGYNHTPLC || dev.PlcTypee == Common.Device.PlcType.Plc24PNLtr || dev.PlcTypee == Common.Device.PlcType.WhiteSelf_5LinesLy || dev.PlcTypee == Common.Device.PlcType.HongKong || dev.PlcTypee == Common.Device.PlcType.ZGY)
            {
                this.OnPlc112(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.N2 || dev.PlcTypee == Common.Device.PlcType.LYFX3u_N2)
            {
                // In GalaxyPack and FuDian modes, N2 and LYFX3u_N2 data goes to the JNDCR handler
                // only while the BTS client debug setting is on. In every other case it goes to
                // OnPlcN2.
                if (TestSimuIni.IsBTSClientDebug())
                {
                    if (StartModee == SystemSet.StartMode.GalaxyPack 
                     || StartModee == SystemSet.StartMode.FuDian
                     )
                    {
                        this.OnPlcJNDCR(dev);
                    }
                    else
                    {
                        this.OnPlcN2(dev);
                    }
                }
                else
                {
                    this.OnPlcN2(dev);
                }
            }
            else if (dev.PlcTypee == Common.Device.PlcType.LY_N2)
            {
                this.OnPlcTsc432(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.LY_2pt)
            {
                using (var f = new Common.FuncTime(string.Format("OnPlc3PT", new object[0]), 1000))
                {
                    this.OnPlc3PT(dev);
                }
            }
            else if (dev.PlcTypee == Common.Device.PlcType.LY_2pt_TFE13)
            {
                this.OnPlcTFE(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.JNDCR)
            {
                this.OnPlcJNDCR(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.ShortingM)
            {
                this.OnplcShortingM(dev);
            }
            else if (dev.PlcTypee == Common.Device.PlcType.MTW)
            {
                this.OnplcMTW(dev);
            }
            else
            {
                // An unhandled PLC type produces an Error tip naming the device and its type.
                // OnPlcWholeStatus still runs afterwards.
                this.SendTip(0, Leaver.Error, string.Format(Common.Resource.Resource2.NetWorkMsg2Send1, dev.DevID, dev.PlcTypee));
            }

            this.OnPlcWholeStatus(dev);
        }
    }
}
