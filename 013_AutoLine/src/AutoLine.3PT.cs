/*
 * Builds and exchanges MQTT messages for the 3PT line, and drives the CC2_EGL calibration and an
 * automatic voltage check for fixtures. A fixture's status is read from its FixtureStatus record
 * and from its device's PLC status row, then copied into up to two MqttFixStatus records (sides A
 * and B). Status is published per device topic through an MQTT helper that is created on first
 * use. In the two three-process start modes, each successful connection subscribes to one event
 * topic per device resource, and incoming event messages are parsed into instruction codes.
 * Calibration tasks are keyed by a number combining fixture and device, and their results are
 * later sent back to each device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using System.Threading;
using System.Net.Sockets;
using Newtonsoft.Json;
using Bramedor.BTS.Service;
using System.Net.Http;
using AutoLineLogistics;
using Common.Resource;
using Common.FunctionalFormula;
using static Common.Device;
using static Common.SysSet;
using static Common.Device.PlcLY3PT;
using static System.Security.Claims.ClaimsIdentity;
using Newtonsoft.Json.Linq;
using static NPOI.HSSF.Util.HSSFColor;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace AutoLine
{
    /// <summary>
    /// 3PT 产线
    /// </summary>
    public partial class AutoLine
    {
        #region 二级双抽
        /// <summary>
        /// 二级上料上传当前物料状态
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="statusArry"></param>
        /// <param name="resourceID"></param>
        private void GetMqttFixStatus(FixtureStatus fix, out List<MqttFixStatus> statusArry, out string resourceID)
        {
            // Both outputs are set before the try block, so the caller always gets a non-null list
            // and resource ID. The list stays empty when an exception occurs or the fixture has no
            // location entry.
            statusArry = new List<MqttFixStatus>();
            resourceID = string.Empty;
            try
            {
                int index = fix.FixtureID - 1;

                Device dev = null;
                PlcLY3PT plc = null;
                // Fixtures are numbered consecutively across devices. For example, with
                // FixCountEachDev 4 and FixtureID 6, index 5 / 4 = 1, which gives device 2.
                ushort devid = (ushort)(index / _config.FixCountEachDev + 1);
                // The device is looked up only while the client is connected. Otherwise dev and
                // plc stay null, and each PLC-derived field below gets the value it would have
                // with no PLC bit set.
                if (Client != null && Client.Connected)
                {
                    dev = Client.LookForDev(DeviceType, devid);
                }
                if (dev != null)
                {
                    plc = dev.Plc3PT;
                }
                // A device without a resource mapping leaves resourceID empty, and that empty
                // value is also written into resource_no.
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(devid))
                {
                    resourceID = _config.DictDevResource[devid];
                }
                // index2 selects this fixture's row in plc.ListStatus. Every PLC read below checks
                // it against ListStatus.Count, so a short list is never indexed out of range.
                int index2 = Get3PTTrayIndexInDev(fix.FixtureID, devid);

                // Form is the default, so any start mode other than ThreeProcessCap reports the
                // formation data code.
                Mqtt3PT.MqttUploadType uploadType = Mqtt3PT.MqttUploadType.FormFixStatus;
                if (StartModee == SystemSet.StartMode.ThreeProcessForm)
                {
                    //化成
                    uploadType = Mqtt3PT.MqttUploadType.FormFixStatus;
                }
                else if (StartModee == SystemSet.StartMode.ThreeProcessCap)
                {
                    //容量
                    uploadType = Mqtt3PT.MqttUploadType.CapFixStatus;
                }

                MqttFixStatus tmpMqttFixStatus = new MqttFixStatus();
                #region 解析赋值
                //数据编码
                tmpMqttFixStatus.data_code = Mqtt3PT.GetUploadDataCode(uploadType);
                //工位上料状态
                tmpMqttFixStatus.operation = fix.FormOrCapTypeName; //上料类型名字
                                                                    //设备资源编号
                tmpMqttFixStatus.resource_no = resourceID;
                //工位状态
                tmpMqttFixStatus.storage_location_state = (int)fix.CellState;

                int tmpSeconds = 0;
                // IsFixOnLine takes the zero-based index. The duration counts only for an online
                // fixture with a real begin time; a tray that began 90 seconds ago reports 90, and
                // anything else reports 0.
                if (this.IsFixOnLine(fix.FixtureID - 1)
                    && fix.TrayBeginTime != DateTime.MinValue)
                {
                    //在线 转运行化成暂停等状态
                    tmpSeconds = (int)(DateTime.Now - fix.TrayBeginTime).TotalSeconds;
                }
                //设备状态持续时间
                tmpMqttFixStatus.equipment_state_duration = tmpSeconds;
                //仓内环境温度
                float temper = 0;
                if (plc != null && index2 < plc.ListStatus.Count)
                {
                    // Both environment temperatures are converted to display units before
                    // averaging. Readings of 25 and 27 give (25 + 27) / 2 = 26.
                    double T1 = Common.SystemUnit.ToDisplayValue(plc.ListStatus[index2].EvnTempLeft, Unit.UnitIndex.TempA);
                    double T2 = Common.SystemUnit.ToDisplayValue(plc.ListStatus[index2].EvnTempRight, Unit.UnitIndex.TempA);
                    temper = (float)(T1 + T2) / 2;
                }

                tmpMqttFixStatus.storage_location_ambient_temperature = temper;
                //库位维护开关
                int lvl = 0;
                if (plc != null)
                {
                    // The reported value is inverted from the PLC flag: Switch enabled gives 0 and
                    // disabled gives 1. Without a PLC the value stays 0.
                    if (plc.GeneralStatusEnable(GeneralStatusType.Switch))
                    {
                        //开
                        lvl = 0;
                    }
                    else
                    {
                        //关
                        lvl = 1;
                    }
                }
                tmpMqttFixStatus.backdoor_of_location_maintenance = lvl;
                //抽真空结果
                if (this.StartModee == SystemSet.StartMode.ThreeProcessForm)
                {
                    // These two vacuum fields are filled only in formation mode; in capacity mode
                    // they keep whatever MqttFixStatus starts with.
                    tmpMqttFixStatus.result_of_double_drawing_vacuum_pumping = "OK";
                    tmpMqttFixStatus.execution_time_of_double_drawing_vacuum_pumping = fix.LastStopLineVacuumTime;
                }

                bool lvl2 = false;
                if (plc != null && index2 < plc.ListStatus.Count)
                {
                    // Either tray-in-place bit is enough to report a pallet present.
                    if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.TrayInPlace))
                    {
                        lvl2 = true;
                    }
                    else if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.TrayInPlace_2))
                    {
                        lvl2 = true;
                    }
                }
                tmpMqttFixStatus.is_there_a_pallet_in_the_location = lvl2 ? 1 : 0;
                //料盘下放到位
                int lvl3 = 0;
                if (plc != null && index2 < plc.ListStatus.Count
                    && plc.ListStatus[index2].Enable(PlcLY3PTItem.type.TrayDownInPlace))
                {
                    lvl3 = 1;
                }
                // The TrayDownInPlace bit feeds both tray_down_in_place and tray_in_place.
                tmpMqttFixStatus.tray_down_in_place = lvl3;
                tmpMqttFixStatus.tray_in_place = lvl3;
                //库位手动
                bool lvl4 = false;
                if (plc != null && index2 < plc.ListStatus.Count
                    && plc.ListStatus[index2].Enable(PlcLY3PTItem.type.TrayManualInPlace))
                {
                    lvl4 = true;
                }
                tmpMqttFixStatus.location_manual = lvl4 ? 1 : 0;
                //压具压紧到位 压具顶升到位
                bool bUpTray = false;
                bool bProb = false;
                if (plc != null && index2 < plc.ListStatus.Count)
                {
                    // A field is set only when exactly one of ProbeUp and ProbeDown is on. Up
                    // alone gives pressed = 1, down alone gives disengaged = 1, and both on or
                    // both off leave both fields 0.
                    if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.ProbeUp)
                    && !plc.ListStatus[index2].Enable(PlcLY3PTItem.type.ProbeDown))
                    {
                        bUpTray = true;
                    }
                    else if (!plc.ListStatus[index2].Enable(PlcLY3PTItem.type.ProbeUp)
                        && plc.ListStatus[index2].Enable(PlcLY3PTItem.type.ProbeDown))
                    {
                        bProb = true;
                    }
                }

                tmpMqttFixStatus.the_press_is_pressed_in_place = bUpTray ? 1 : 0;
                tmpMqttFixStatus.the_press_is_disengaged_in_place = bProb ? 1 : 0;
                //压力电磁阀上升状态
                bool bAseend = false;
                if (plc != null && index2 < plc.ListStatus.Count)
                {
                    if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.ReloadingMotorUp))
                    {
                        bAseend = true;
                    }
                    else
                    {
                        bAseend = false;
                    }
                }
                // The ascending and descending states are always complementary. With no PLC row,
                // bAseend stays false, so descending reports 1.
                tmpMqttFixStatus.press_solenoid_valve_ascending_state = bAseend ? 1 : 0;
                tmpMqttFixStatus.press_solenoid_valve_descending_state = bAseend == false ? 1 : 0;
                //烟雾有无
                bool smokeParticleAlarm = false;
                bool smokeConcentrationAlarm = false;
                if (plc != null && index2 < plc.ListStatus.Count)
                {
                    // The particle and concentration alarms come from separate bits and can both
                    // be 1 at once.
                    if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.SmokeAlarm))
                    {
                        smokeParticleAlarm = true;
                    }
                    if (plc.ListStatus[index2].Enable(PlcLY3PTItem.type.SmokeAlarm2))
                    {
                        smokeConcentrationAlarm = true;
                    }
                }
                tmpMqttFixStatus.smoke_particle_alarm = smokeParticleAlarm ? 1 : 0;
                tmpMqttFixStatus.smoke_concentration_alarm = smokeConcentrationAlarm ? 1 : 0;
                //工位防火门
                bool bDoor = false;
                if (plc != null && index2 < plc.ListStatus.Count
                    && plc.ListStatus[index2].Enable(PlcLY3PTItem.type.FireInterlockDoor))
                {
                    bDoor = true;
                }
                // A set FireInterlockDoor bit reports closed = 1 and open = 0. A clear bit or a
                // missing PLC reports open = 1.
                tmpMqttFixStatus.fire_door_open = bDoor ? 0 : 1;
                tmpMqttFixStatus.fire_door_closed = bDoor ? 1 : 0;

                //时间戳
                tmpMqttFixStatus.timestamp = DateTime.Now;
                #endregion

                // A and B start from the same filled-in values. Each then gets its own tier_no,
                // col and tier, so the two records differ only in location.
                MqttFixStatus tmpMqttFixStatus_A = Serializer.CloneObject<MqttFixStatus>(tmpMqttFixStatus);
                MqttFixStatus tmpMqttFixStatus_B = Serializer.CloneObject<MqttFixStatus>(tmpMqttFixStatus);
                //A
                if (_config.DictFTSFixLocatList.ContainsKey(fix.FixtureID))
                {
                    FTSLocationList tmpFTSLocationList = Config.DictFTSFixLocatList[fix.FixtureID];
                    // A side is added only when its location is configured, so the list holds
                    // zero, one or two records. A missing column or layer becomes 0.
                    if (tmpFTSLocationList?.locLeft != null)
                    {
                        // The tier number is the fixture ID plus the side suffix, for example
                        // "6-A" and "6-B" for fixture 6.
                        tmpMqttFixStatus_A.tier_no = fix.FixtureID.ToString() + "-A";
                        tmpMqttFixStatus_A.col = (ushort)(tmpFTSLocationList?.locLeft.column ?? 0);
                        tmpMqttFixStatus_A.tier = (ushort)(tmpFTSLocationList?.locLeft.layer ?? 0); //A/B不加整体上加
                        statusArry.Add(tmpMqttFixStatus_A);
                    }
                    //B
                    if (tmpFTSLocationList?.locRight != null)
                    {
                        tmpMqttFixStatus_B.tier_no = fix.FixtureID.ToString() + "-B";
                        tmpMqttFixStatus_B.col = (ushort)(tmpFTSLocationList?.locRight.column ?? 0);
                        tmpMqttFixStatus_B.tier = (ushort)(tmpFTSLocationList?.locRight.layer ?? 0); //A/B不加整体上加
                        statusArry.Add(tmpMqttFixStatus_B);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// mqtt上传状态
        /// </summary>
        /// <param name="listUploadParam"></param>
        private void MqttUploadStatus(List<MqttUploadFixStatus> listUploadParam)
        {
            try
            {
                // Creates and connects the helper on the first upload; later calls reuse it.
                this.CreateMqttHelper();
                foreach (var item in listUploadParam)
                {
                    // Each item is serialized and sent on its own, to a status topic built from
                    // that item's device_code. An exception stops the remaining items and is only
                    // logged.
                    string message = JsonConvert.SerializeObject(item);
                    _mqttHelper.SendMeesage(string.Format(@"/deviceTopic/status/receive/{0}",item.device_code), message, MqttSendMode.Topic, true, 1);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region mqttconnect
        /// <summary>
        /// 创建Mqtt通讯对象
        /// </summary>
        private void CreateMqttHelper()
        {
            // A helper is built only when none exists. The event handlers are attached before
            // Connect so that a connection change raised by Connect reaches them, and
            // auto-reconnect lets the helper restore the link itself.
            if (_mqttHelper == null)
            {
                _mqttHelper = new MQTTHelper(_config.MqttIP, _config.MqttPort, _config.MqttClientID, _config.MqttUserName, _config.MqttPassword, false);
                _mqttHelper.MqttClientConnectionChanged += _mqttHelper_MqttClientConnectionChanged;
                _mqttHelper.MqttSubscriptionEvent += _mqttHelper_MqttSubscriptionEvent;
                _mqttHelper.EnableAutoReconnect = true;
                _mqttHelper.Connect();
            }
        }
        // recreate
        public void ReCreateMqttHelper()
        {
            try
            {
                // Auto-reconnect is turned off and the handlers are detached before Disconnect, so
                // the old client's disconnect does not reconnect it or reach this class.
                if (_mqttHelper != null)
                {
                    _mqttHelper.EnableAutoReconnect = false;
                    _mqttHelper.MqttClientConnectionChanged -= _mqttHelper_MqttClientConnectionChanged;
                    _mqttHelper.MqttSubscriptionEvent -= _mqttHelper_MqttSubscriptionEvent;
                    _mqttHelper.Disconnect();
                    _mqttHelper = null;
                }
                // The new helper is built from the current _config values, so changes to the MQTT
                // address or credentials take effect here.
                CreateMqttHelper();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void _mqttHelper_MqttSubscriptionEvent(object sender, MqttSubscriptionEventArgs e)
        {
            try
            {
                // Messages received in any other start mode are ignored.
                if (this.StartModee == SystemSet.StartMode.ThreeProcessForm || this.StartModee == SystemSet.StartMode.ThreeProcessCap)	//化成影响
                {
                    //Mqtt 订阅 3PT
                    this.Handle3PTMqttMsg(e.Topic, e.Message);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void _mqttHelper_MqttClientConnectionChanged(object sender, MqttConnectionEventArgs e)
        {
            try
            {
                // Subscriptions are renewed on every successful connect, which also covers
                // auto-reconnects. A tip is sent on every change, connected or not.
                if (e.IsConnected)
                {
                    if (this.StartModee == SystemSet.StartMode.ThreeProcessForm || this.StartModee == SystemSet.StartMode.ThreeProcessCap)	//化成影响
                    {
                        //订阅 3PT  topic消息
                        this.MqttSubscriptTopic3PT();
                    }
                }
                SendTip(0, e.IsConnected ? Log.Leaver.Info : Log.Leaver.Error, e.IsConnected ? "Mqtt " + Resource.connected : "Mqtt " + Resource.ConnectionDisconnected);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// mqtt topic 订阅
        /// </summary>
        private void MqttSubscriptTopic3PT()
        {
            List<string> listSubTopics = new List<string>();
            // Iterates up to the smaller of TotalFixCount and the number of initialised fixtures.
            for (int i = 0; i < _config.TotalFixCount; i++)
            {
                if (i >= _listFistureStatus.Count)
                {
                    //未初始化过
                    break;
                }

                // Uses the same fixture-to-device mapping as GetMqttFixStatus, so the subscribed
                // topics match the resource IDs used in uploads.
                ushort devid = (ushort)((_listFistureStatus[i].FixtureID - 1) / _config.FixCountEachDev + 1);
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(devid))
                {
                    //订阅topic
                    string resourceID = _config.DictDevResource[devid];
                    string topic = "/deviceTopic/" + resourceID + "/event/send";
                    // Fixtures on the same device share one topic, so with 8 fixtures and 4 per
                    // device only two topics are subscribed.
                    if (!listSubTopics.Contains(topic))
                    {
                        listSubTopics.Add(topic);
                    }

                }
            }

            if (listSubTopics.Any())
            {
                foreach (var item in listSubTopics)
                {
                    // Called only from the connection handler, so _mqttHelper already exists here.
                    _mqttHelper.AddSubscription(item);
                }
            }
        }

        private void Handle3PTMqttMsg(string topic, string msg)
        {
            try
            {
                // Accepts only topics of the subscribed /deviceTopic/…/event/send form.
                if (topic.StartsWith("/deviceTopic/")
                    && topic.EndsWith("event/send"))
                {
                    if (string.IsNullOrWhiteSpace(msg))
                    {
                        LogFile.LogErr("Mqtt 接收到主题 " + topic + " 消息为空");
                        return;
                    }
                    //在这里就可以解析命令并且执行相关逻辑
                    MqttCmdInfo jsonResult = JsonConvert.DeserializeObject<MqttCmdInfo>(msg);
                    if (jsonResult == null || jsonResult.event_data == null)
                    {
                        return;
                    }

                    // Each event is handled independently. Codes that Mqtt3PT does not recognise
                    // are skipped without stopping the rest.
                    foreach (var xev in jsonResult.event_data)
                    {
                        var tmpCmd = Mqtt3PT.GetCmdTypeByCode(xev.instruction_code);
                        if (tmpCmd == Mqtt3PT.MqttCmdType.undefine)
                        {
                            continue;
                        }
                        this.Handle3ptMqttEvent(tmpCmd, xev.instruction_data);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void Handle3ptMqttEvent(Mqtt3PT.MqttCmdType cmdType, List<MqttCmdEventInstructionData> dataList)
        {
            try
            {
                if (cmdType == Mqtt3PT.MqttCmdType.undefine
                    || dataList == null || dataList.Count == 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region CC2_EGL

        /// <summary>
        /// FormationCacl通知plc已MTW_5_10指令通知报警器
        /// </summary>
        /// <param name="autoLockChlCount"></param>
        private void NoticeChlLockToPlc_MTW_5_10(FixtureStatus fix, int autoLockChlCount)
        {
            try
            {
                // Runs only in the two FormationCacl start modes, and only when sending lock
                // counts to the PLC is enabled.
                if (StartModee != SystemSet.StartMode.FormationCacl && StartModee != SystemSet.StartMode.FormationCaclWithoutEtcEcr)		//化成影响
                {
                    return;
                }
                if (_config.LockChlCountSendPlc == false)
                {
                    //不发送
                    return;
                }
                // The PLC is notified once the auto-locked channel count reaches the threshold.
                // For example, a threshold of 3 sends at 3 or more.
                if (autoLockChlCount >= _config.LockChlCountSendPlcCount)
                {
                    //list[0],为参数个数
                    //list[1],值
                    List<int> lockStatus = new List<int>();
                    // The list is [2 × parameter count, value], each masked to 16 bits. With one
                    // parameter and LockChlCountSendPlcTimes 5, the list is [2, 5].
                    lockStatus.Add((_config.LockChlCountSendPlcTimes & (0xFFFF)));

                    lockStatus.Insert(0, ((lockStatus.Count() * 2) & (0xFFFF)));

                    this.SendContorOrder(MiniCellConfig.MTWControlType.Cmd_10_Normal1, lockStatus, new List<FixtureStatus>() { fix });
                    SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format(Common.Resource.ResourceN.lockChlCountNoticePlc, autoLockChlCount, _config.LockChlCountSendPlcCount, _config.LockChlCountSendPlcTimes));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("NoticeChlLockToPlc_MTW_5_10()" + ex.ToString());
            }
        }
        public event AutoLinevCaliWndCC2EGLDelegate AutoLineCaliWndCC2EGLWnd;
        private void RunProCaliRunningCC2_EGL(FixtureStatus fix)
        {
            try
            {
                // Each side's task ID combines the fixture and that side's device (see
                // GetCailFixID_CC2_EGL). ListDevID must hold at least two entries, or the
                // exception is logged and nothing starts.
                int tmpId1 = GetCailFixID_CC2_EGL(fix.FixtureID, fix.ListDevID[0]);
                int tmpId2 = GetCailFixID_CC2_EGL(fix.FixtureID, fix.ListDevID[1]);
                // If either side's task already exists, only the timeout is checked. The limit is
                // 6 minutes per channel, so 8 channels time out after 48 minutes.
                if (_nwCaliUIWnd.QueryExistenceTask(tmpId1)
                        || _nwCaliUIWnd.QueryExistenceTask(tmpId2))
                {
                    //超时时间6分钟一通道 判定为标定超时
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > 6 * fix.CaliChlCount)
                    {
                        //异常
                        fix.Errorr = Common.Resource.Resource.CaliOvertime;
                    }
                    return;
                }

                // The calibration window is requested before the devices are checked.
                this.ShowFixCaliToolWnd(fix);
                Common.Device tmpDevLeft = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
                Common.Device tmpDevRight = Client.LookForDev(DeviceType, (byte)fix.ListDevID[1]);
                PowerCaliList powerCali = PowerCaliList.LoadCaliInfo(fix.FixtureID);

                // A missing device stops the run only when that side is flagged for calibration.
                if (fix.bLeftCali && tmpDevLeft == null)
                {
                    //左设备不存在
                    SendTip(fix.FixtureID, Log.Leaver.Info, string.Format(Resource1.AutoLineN21Send11, fix.ListDevID[0]));
                    return;
                }
                if (fix.bRightCali && tmpDevRight == null)
                {
                    //右设备不存在
                    SendTip(fix.FixtureID, Log.Leaver.Info, string.Format(Resource1.AutoLineN21Send11, fix.ListDevID[1]));
                    return;
                }
                fix.BeginCaliingAuto = DateTime.Now;
                if (ShowCaliUIWnd != null) ShowCaliUIWnd.BeginInvoke(null, null);
                int totalCali = 0;
                bool bCaliLeft = false;
                // GetCaliChlCC2_EGL both returns the side's channels and schedules that side's
                // calibration task.
                if (fix.bLeftCali
                    && powerCali.PowerCaliLeft != null && powerCali.PowerCaliLeft.ChlList.Count > 0)
                {
                    List<Channel> tmpChlList;
                    this.GetCaliChlCC2_EGL(fix, powerCali.PowerCaliLeft, tmpDevLeft, out tmpChlList);
                    bCaliLeft = tmpChlList.Count > 0;
                    totalCali = totalCali + tmpChlList.Count();
                }

                bool bCaliRight = false;
                if (fix.bRightCali
                    && powerCali.PowerCaliRight != null && powerCali.PowerCaliRight.ChlList.Count > 0)
                {
                    List<Channel> tmpChlList;
                    this.GetCaliChlCC2_EGL(fix, powerCali.PowerCaliRight, tmpDevRight, out tmpChlList);
                    bCaliRight = tmpChlList.Count > 0;
                    totalCali = totalCali + tmpChlList.Count();
                }

                // The total channel count sets the timeout limit checked at the start of this
                // method.
                fix.CaliChlCount = totalCali;

                // With no channels on either side, the window is closed on its own UI thread and
                // no command is sent.
                if (bCaliLeft == false && bCaliRight == false)
                {
                    CrossThreadAccess.ControlInvoke(_nwCaliUIWnd, () =>
                    {
                        _nwCaliUIWnd.Close();
                    });
                    return;
                }

                // The control command is sent only to the devices that have channels to calibrate.
                if (bCaliLeft)
                {
                    SendContorOrder(MiniCellConfig.MTWControlType.Cmd_10_Normal_Port1, new List<int>() { 3 }, fix, (ushort)fix.ListDevID[0]);
                    SendTip(fix.FixtureID, Log.Leaver.Warning, Resource.devID + fix.ListDevID[0].ToString() + Resource.caliing);
                }
                if (bCaliRight)
                {
                    SendContorOrder(MiniCellConfig.MTWControlType.Cmd_10_Normal_Port1, new List<int>() { 3 }, fix, (ushort)fix.ListDevID[1]);
                    SendTip(fix.FixtureID, Log.Leaver.Warning, Resource.devID + fix.ListDevID[1].ToString() + Resource.caliing);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取参与标定通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="powerCali"></param>
        private void GetCaliChlCC2_EGL(FixtureStatus fix, PowerCaliInfo caliInfo, Device dev, out List<Channel> caliChlList)
        {
            // On every early return the out list is empty, which the caller treats as that side
            // not calibrating.
            caliChlList = new List<Channel>();
            if (caliInfo == null || caliInfo.ChlList.Count < 1)
            {
                SendTip(fix.FixtureID, Log.Leaver.Info, string.Format("{0}{1} {2}", Resource.devID, dev.DevID, Resource.NotSetCaliConfigYet));
                return;
            }

            List<FixtureConfig> chlList = this._config.GetChlConfig(fix.FixtureID - 1);

            List<Channel> tmpCaliList = new List<Channel>();
            foreach (var item in chlList)
            {
                // ChlList holds 1-based channel numbers, so a config entry with Index 0 matches
                // entry 1.
                if (!caliInfo.ChlList.Contains(item.Index + 1))
                {
                    continue;
                }

                ushort tmpDevID = this.GetZwjDevID(fix.FixtureID, item.DevID);
                // Only channels that GetZwjDevID maps to this side's device are kept.
                if (tmpDevID != dev.DevID)
                {
                    continue;
                }

                // Channels the client cannot find are logged and skipped, so the task may cover
                // fewer channels than configured.
                Channel tmpChl = this._client.LookForChl(DeviceType, tmpDevID, item.UnitID, item.ChlID);
                if (tmpChl == null)
                {
                    LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, item.Remark));
                    continue;
                }
                tmpCaliList.Add(tmpChl);
            }
            if (tmpCaliList.Count <= 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("{0}{1} {2}", Resource.devID, dev.DevID, Resource.ChannelToCaliCountIs0));
                return;
            }
            //需要标定的通道
            caliChlList = tmpCaliList;

            string strLog = string.Join(",", caliInfo.ChlList);
            if (caliInfo.ChlList.Count <= 0)
            {
                SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("{0}{1} {2}", Resource.devID, dev.DevID, Resource.ChannelToCaliCountIs0));
                return;
            }
            SendTip(fix.FixtureID, Log.Leaver.Info, string.Format("{0}{1} ", Resource.devID, dev.DevID)
                + string.Format(ResourceN.AutoLineN2NSend2, strLog, caliInfo.calToolIP, caliInfo.meterIP));

            // LayerID is the device's position in ListDevID plus one, so the left device gives 1
            // and the right device gives 2.
            Common.Cail.AutoLineInfo tmpCailInfo = new Common.Cail.AutoLineInfo();
            tmpCailInfo.FixID = this.GetCailFixID_CC2_EGL(fix.FixtureID, dev.DevID);
            tmpCailInfo.strDevIP = dev.IP;
            tmpCailInfo.listChannel = new List<Channel>();
            tmpCailInfo.listChannel.AddRange(caliChlList);
            tmpCailInfo.strToolIP = caliInfo.calToolIP;
            tmpCailInfo.ListToolwjID = caliInfo.calToolXWJNo;
            tmpCailInfo.multimIP = caliInfo.meterIP;
            tmpCailInfo.StartModee = this.StartModee;
            tmpCailInfo.LayerID = fix.ListDevID.IndexOf(dev.DevID) + 1;

            var tmpAction = new Action<object, System.Timers.ElapsedEventArgs>((s1, s2) =>
                {
                    _nwCaliUIWnd.CreateFixTask(tmpCailInfo);
                    _nwCaliUIWnd.StartFixTask(tmpCailInfo.FixID);
                });
            // A one-shot timer creates and starts the task on the calibration window 3 seconds
            // after this method returns, on a timer thread rather than the caller's.
            var tmpTime = new System.Timers.Timer() { Interval = 3000, AutoReset = false };
            tmpTime.Elapsed += new System.Timers.ElapsedEventHandler(tmpAction);
            tmpTime.Start();
        }

        /// <summary>
        /// Combines fixture and device into one task key. Fixture 12 with device 3 gives 120003;
        /// GetFixDevIDByCailFixID splits that back into 12 and 3, which only works while the device
        /// number is below 10000.
        /// </summary>
        private int GetCailFixID_CC2_EGL(int fixID, int nDevID)
        {
            return fixID * 10000 + nDevID;
        }

        private void GetFixDevIDByCailFixID(int caliFixid, out int fixID, out int devid)
        {
            fixID = caliFixid / 10000;
            devid = caliFixid % 10000;
        }

        public bool UploadData_Cali_CC2_EGL(FixtureStatus fix)
        {
            try
            {
                // The left side is handled first. If its task info is missing, the method returns
                // false before the right side is reported.
                if (fix.bLeftCali)
                {
                    NwCaliUI.TaskPage.DorveMexTaskPage tmpCailInfo = _nwCaliUIWnd.GetCaliInfo(this.GetCailFixID_CC2_EGL(fix.FixtureID, fix.ListDevID[0]));
                    if (tmpCailInfo == null)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("{0}{1} {2}", Resource.devID, fix.ListDevID[0], Resource.getCaliResultFail));
                        return false;
                    }
                    bool bSuccess = false;
                    if (tmpCailInfo.AutoWnd.caliCode == Common.Cail.CailEnum.autolineCaliCode.Success)
                    {
                        //成功
                        bSuccess = true;

                    }
                    // Only a Success code sends 0; every other calibration code sends 1.
                    int nResultCode = bSuccess ? 0 : 1;
                    this._client.SendFormationResult(DeviceType, (byte)fix.ListDevID[0], 0, 0xFC, false, new int[1] { nResultCode });
                    SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format("{0} {1} {2}:{3}", Resource.devID, fix.ListDevID[0], Resource.CaliResult, tmpCailInfo.AutoWnd.caliCode));
                    SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format("{0} {1} {2}", Resource.devID, fix.ListDevID[0], string.Format(Resource1.sendCaliResult, nResultCode)));
                }
                if (fix.bRightCali)
                {
                    NwCaliUI.TaskPage.DorveMexTaskPage tmpCailInfo = _nwCaliUIWnd.GetCaliInfo(this.GetCailFixID_CC2_EGL(fix.FixtureID, fix.ListDevID[1]));
                    if (tmpCailInfo == null)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("{0}{1} {2}", Resource.devID, fix.ListDevID[1], Resource.getCaliResultFail));
                        return false;
                    }
                    bool bSuccess = false;
                    if (tmpCailInfo.AutoWnd.caliCode == Common.Cail.CailEnum.autolineCaliCode.Success)
                    {
                        //成功
                        bSuccess = true;
                    }
                    int nResultCode = bSuccess ? 0 : 1;
                    this._client.SendFormationResult(DeviceType, (byte)fix.ListDevID[1], 0, 0xFC, false, new int[1] { nResultCode });
                    SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format("{0} {1} {2}:{3}", Resource.devID, fix.ListDevID[1], Resource.CaliResult, tmpCailInfo.AutoWnd.caliCode));
                    SendTip(fix.FixtureID, Log.Leaver.Warning, string.Format("{0} {1} {2}", Resource.devID, fix.ListDevID[1], string.Format(Resource1.sendCaliResult, nResultCode)));
                }

                // The window is closed only after every flagged side has been reported.
                SendTip(fix.FixtureID, Log.Leaver.Info, Resource.uploadCaliFinish);
                CrossThreadAccess.ControlInvoke(_nwCaliUIWnd, () =>
                {
                    _nwCaliUIWnd.Close();
                });
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Error, Resource.uploadDplCaliFailed);
            }
            return false;
        }

        private bool ShowFixCaliToolWnd(FixtureStatus fix)
        {
            bool bRes = false;
            // Returns false when nothing is subscribed to AutoLineCaliWndCC2EGLWnd. With several
            // subscribers, the last handler's result is returned.
            if (AutoLineCaliWndCC2EGLWnd != null)
            {
                bRes = AutoLineCaliWndCC2EGLWnd(fix);
            }
            return bRes;
        }

        #endregion

        #region 自动检测相关函数 MTW

        private void AutoVoltCheckThread()
        {
            // A new thread is started only when none exists or the previous one has ended. As a
            // background thread, it does not keep the process alive.
            if (this._threadAtuoVoltCheck == null || this._threadAtuoVoltCheck.IsAlive == false)
            {

                this._threadAtuoVoltCheck = new Thread(RunAutoVoltCheck);
                this._threadAtuoVoltCheck.IsBackground = true;
                this._threadAtuoVoltCheck.Start();
            }
        }
        private void RunAutoVoltCheck()
        {
            while (true)
            {//MTW
                try
                {
                    // The whole pass is skipped while the client is disconnected or the check is
                    // disabled.
                    if (_client != null && _client.Connected && _config.IsVoltCheckBeforeAndAfterTest)
                    {
                        for (int i = 0; i < _config.TotalFixCount; i++)
                        {
                            if (i >= _listFistureStatus.Count)
                            {
                                break;
                            }
                            FixtureStatus fix = _listFistureStatus[i];
                            // The setting is read again for each fixture, so turning it off ends
                            // the current pass.
                            if (_config.IsVoltCheckBeforeAndAfterTest == false)
                            {
                                break;
                            }
                            // Only fixtures whose Modee is 0 are checked.
                            if ((int)fix.Modee != 0) { continue; }
                            List<FixtureConfig> chlList = this._config.GetChlConfig(fix.FixtureID - 1);
                            if (chlList.Count <= 0) { continue; }
                            // The progress condition comes from the device of the fixture's first
                            // configured channel; fixtures with no channels are skipped.
                            ProgressCnd pc = GetProgressCnd(fix, chlList[0].DevID);
                            if (pc == null || pc.bVoltAutoCheck == false) { continue; }
                            // Each fixture is checked at most once every 10 seconds, measured from
                            // its last check.
                            if ((DateTime.Now - fix.LastAutoCheckVoltTime).TotalSeconds < 10) { continue; }
                            // The before-test set is tested first, so a progress step listed in
                            // both sets runs the before-test check.
                            if (this._voltCheckBeforeProgress.Contains(fix.Progres))
                            {
                                this.AutoVoltCheckABT(fix, true);
                                fix.LastAutoCheckVoltTime = DateTime.Now;
                            }
                            else if (this._voltCheckAfterProgress.Contains(fix.Progres))
                            {
                                AutoVoltCheckABT(fix, false);
                                fix.LastAutoCheckVoltTime = DateTime.Now;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                // The loop sleeps 3 seconds after every pass, including passes that threw, so an
                // error never makes it spin.
                Thread.Sleep(3000);
            }
        }

        #endregion
    }
}
