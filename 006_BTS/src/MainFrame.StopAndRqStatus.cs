/*
 * Watches the battery channels of the current client and reports their state changes to plant
 * systems over Kafka, HTTP and MySQL. RunDevStopStatus sorts each online channel into a red,
 * yellow or green class. It compares the channel's work type with the last one stored under its
 * key in dicStatus, dicStop and dicChlAlarm, and builds records only for channels that are new or
 * changed; SendMessage then posts the gathered batches. A second path, started by RQStatusThRead,
 * subscribes ChlStatusChanged to each online channel so that changes queue into listChlStatus, and
 * every two seconds RunRQStatus drains that queue into Kafka messages plus an SQL batch that keeps
 * per-channel alarm counters in the rq_prt_count table. GetPrtCount runs before that loop so that
 * dicPrtCount starts from the stored counters.
 */
using AutoLine;
using BTS.Manual.ALDETOR_Kafka;
using BTS.Manual.HC;
using BTS.MiniCell352;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        #region 设备停止检查

        /// <summary>
        /// 运行设备停止查询线程
        /// </summary>
        private void RunDevStopStatus()
        {
            // Runs one polling pass. An exception before SendMessage is logged and drops the whole
            // pass, so nothing collected in it is sent.
            try
            {
                List<Common.Channel> listChls = _currentClient.LookForAllChls(Common.DevType.type.BATTERY);
                List<DevStopReson> dicDevStopReasonList = new List<DevStopReson>();
                List<DevAlarm> dicDevAlarmList = new List<DevAlarm>();
                // ChlAlarmList is the single HTTP envelope for the pass; each changed red channel
                // adds one CellAlarmHttp to its processesParamKV, and its site comes from the
                // TomHttpBase setting.
                BaseInfo<CellAlarmHttp> ChlAlarmList = new BaseInfo<CellAlarmHttp>();
                ChlAlarmList.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");
                ChlAlarmList.uploadDatetime = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");
                ChlAlarmList.site = _miniCellWnd.AutoLineConfig.TomHttpBase;
                ChlAlarmList.ProjectName = "channl_alarms";

                // Passed by ref to GetChlAlarm for every red channel, so the envelope's resource
                // is whatever GetResource_ToFixID last left in it; it stays empty when no red
                // channel is seen.
                string strAllResource = string.Empty;
                if (listChls != null)
                {
                    // Groups channels by DevUid; the grouping only sets the order of the walk,
                    // since each channel is handled on its own.
                    IEnumerable<IGrouping<uint, Common.Channel>> all = listChls.GroupBy(word => word.DevUid).Select(newTable => newTable);

                    foreach (var devices in all)
                    {
                        if (devices.Count() < 1) continue;

                        foreach (Common.Channel chl in devices)
                        {
                            // Offline channels are skipped entirely, so their entries in the three
                            // dictionaries keep the last state seen while online.
                            if (chl.IsOnline == false) continue;

                            DevStopReson stopReson = new DevStopReson();
                            DevAlarm alarm = new DevAlarm();

                            AutoLine.CellAlarmHttp chlAlarm = new AutoLine.CellAlarmHttp();
                            // The key is built from the device type (DevUid / 1000 cut to a byte),
                            // device, unit and channel; GetKey shows how the parts are packed.
                            ulong uKey = GetKey((byte)(chl.DevUid / 1000), chl.DevID, chl.UnitID, (ushort)chl.ChlID, chl.TestID);
                            // Red class: cascade stop, BfHot and close-step warning give a
                            // stop-reason record, an alarm record and, through GetChlAlarm, an
                            // HTTP channel alarm, each only when its own dictionary shows a
                            // change.
                            if (chl.WorkTypee == Common.WorkType.type.CASCADESTOP || chl.WorkTypee == Common.WorkType.type.BfHot ||
                                chl.WorkTypee == Common.WorkType.type.CLOSESTEPWARN)
                            {
                                GetDiffStatus(uKey, chl, "R", ref stopReson);
                                GetDiffStop(uKey, chl, ref alarm);
                                GetChlAlarm(uKey, chl, ref chlAlarm, ref strAllResource);
                            }
                            else if (chl.WorkTypee == Common.WorkType.type.STOP ||
                                chl.WorkTypee == Common.WorkType.type.STOPSTEPWARN)
                            {
                                // Yellow class: plain stop and stop-step warning give stop-reason
                                // and alarm records but no HTTP channel alarm.
                                GetDiffStatus(uKey, chl, "Y", ref stopReson);
                                GetDiffStop(uKey, chl, ref alarm);
                            }
                            else
                            {
                                // Green class covers every other work type and can only give a
                                // stop-reason record. All three dictionaries are set to the
                                // current state, so a later move into red or yellow compares
                                // unequal and is reported.
                                GetDiffStatus(uKey, chl, "G", ref stopReson);
                                dicStatus[uKey] = chl.WorkTypee;
                                dicStop[uKey] = chl.WorkTypee;
                                dicChlAlarm[uKey] = chl.WorkTypee;
                            }
                            // A record whose timestamp is still empty means no change was found,
                            // so it is left out of the batch.
                            if (stopReson != null && string.IsNullOrWhiteSpace(stopReson.timestamp) == false)
                                dicDevStopReasonList.Add(stopReson);

                            if (alarm != null && string.IsNullOrWhiteSpace(alarm.timestamp) == false)
                                dicDevAlarmList.Add(alarm);
                            // GetChlAlarm fills alarm_description only when it builds an alarm, so
                            // an empty description marks an unchanged channel.
                            if (chlAlarm != null && !string.IsNullOrWhiteSpace(chlAlarm.alarm_description))
                                ChlAlarmList.processesParamKV.Add(chlAlarm);
                        }
                    }
                }
                ChlAlarmList.resource = strAllResource;
                // Called even when all three collections are empty; SendMessage checks each one
                // itself.
                SendMessage(dicDevStopReasonList, dicDevAlarmList, ChlAlarmList);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetProtectChl()" + ex.ToString());
            }
        }

        /// <summary>
        /// Stop reasons and alarms go to Kafka as JSON arrays when IsKafka is set, and the
        /// channel-alarm envelope goes by HTTP POST when IsTomHttp is set. Each send is skipped
        /// when its list is empty or its topic or URL entry is missing.
        /// </summary>
        private void SendMessage(List<DevStopReson> listDevStop, List<DevAlarm> listDevAlarm, BaseInfo<AutoLine.CellAlarmHttp> listChlAram)
        {
            if (_miniCellWnd.AutoLineConfig.IsKafka)
            {
                if (listDevStop != null && listDevStop.Count > 0)
                {
                    // The topic is looked up by its type in ListTopic; with no
                    // BTS_KEY_BatteryStates entry the stop-reason batch is dropped without a log
                    // line.
                    AutoLine.TopicConfig topicDevStop = _miniCellWnd.AutoLineConfig.ListTopic.Find(p => p.T == Common.KafkaTopic.Type.BTS_KEY_BatteryStates);
                    if (topicDevStop != null)
                    {
                        Common.LogFile.LogHit(string.Format("发送Kafka设备状态及停机原因,URL:{0},Topic:{1},消息:{2}",
                            _miniCellWnd.AutoLineConfig.KafkaUrl, topicDevStop.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(listDevStop)));
                        // The list is serialized again here, so the queued message carries the
                        // same JSON that was just logged.
                        _kafka.AddSendMessage(topicDevStop.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(listDevStop));
                    }
                }

                if (listDevAlarm != null && listDevAlarm.Count > 0)
                {
                    // Alarm records go to the BTS_KEY_BatteryWarming topic, again only when that
                    // topic type is configured.
                    AutoLine.TopicConfig topicAlarm = _miniCellWnd.AutoLineConfig.ListTopic.Find(p => p.T == Common.KafkaTopic.Type.BTS_KEY_BatteryWarming);
                    if (topicAlarm != null)
                    {
                        Common.LogFile.LogHit(string.Format("发送Kafka设备报警信息,URL:{0},Topic:{1},消息:{2}",
                            _miniCellWnd.AutoLineConfig.KafkaUrl, topicAlarm.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(listDevAlarm)));
                        _kafka.AddSendMessage(topicAlarm.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(listDevAlarm));
                    }
                }
            }
            if (_miniCellWnd.AutoLineConfig.IsTomHttp &&
                listChlAram != null &&
                listChlAram.processesParamKV != null &&
                listChlAram.processesParamKV.Count > 0)
            {
                AutoLine.TomHttpConfig config = _miniCellWnd.AutoLineConfig.ListTomHttp.Find(p => p.T == Common.TomHttp.Type.CHL_ALARMS);
                // Without a CHL_ALARMS entry the method ends here; the Kafka messages above have
                // already been handed to _kafka.
                if (config == null) return;
                string send = Newtonsoft.Json.JsonConvert.SerializeObject(listChlAram);
                Common.LogFile.LogHit(string.Format("HTTP发送通道告警到Tom,URL:{0},消息:{1}", config.Url, send));
                // In DebugMode the payload is only logged and no POST is made.
                if (_miniCellWnd.AutoLineConfig.DebugMode == false)
                {
                    // The returned response text is only written to the log.
                    string strPostret = _miniCellWnd.AutoLinee.HttpPostUTF8(config.Url, send);
                    Common.LogFile.LogHit(string.Format("通道告警URL:{0}返回信息{1}", config.Url, strPostret));
                }
            }
        }

        /// <summary>
        /// Fills chlAralm only when the channel is new to dicChlAlarm or its work type differs from
        /// the stored one, then stores the current type. Unchanged channels leave chlAralm empty,
        /// so the caller skips them.
        /// </summary>
        private void GetChlAlarm(ulong uKey, Common.Channel chl, ref AutoLine.CellAlarmHttp chlAralm, ref string strResorce)
        {
            string supplier_name = string.Empty;
            // Runs before the change check, so strResorce, which the caller shares across its
            // loop, is updated for every red channel, changed or not. supplier_name receives the
            // floor id, which is then used as the layer number.
            GetResourceAndFlood(chl, ref strResorce, ref supplier_name);
            if (dicChlAlarm.ContainsKey(uKey))
            {
                if (dicChlAlarm[uKey] != chl.WorkTypee)
                {
                    chlAralm.base_name = _miniCellWnd.AutoLineConfig.TomHttpBase;
                    chlAralm.factory_name = _miniCellWnd.AutoLineConfig.TomHttpFactory;
                    chlAralm.Line_no = (_miniCellWnd.AutoLineConfig.TomHttpLine);
                    chlAralm.district = (_miniCellWnd.AutoLineConfig.TomHttpDistrict);
                    chlAralm.supplier_name = "ExampleVendor";
                    chlAralm.equipment_type = (_miniCellWnd.AutoLineConfig.TomHttpDevType);
                    // The range text has the form "<volt>V/<current>A"; VoltRange is multiplied by
                    // 10000 before ToDisplayValue, while ChgCurrRange is passed as is.
                    chlAralm.equipment_range = string.Format("{0}V/{1}A", Common.SystemUnit.ToDisplayValue(chl.VoltRange * 10000,
                            Common.Unit.UnitIndex.UNIT_VOLT), Common.SystemUnit.ToDisplayValue(chl.ChgCurrRange, Common.Unit.UnitIndex.UNIT_CURR));
                    chlAralm.equipment_type = (_miniCellWnd.AutoLineConfig.TomHttpDevType);
                    chlAralm.product_type = GetProduct_type(chl).ToString();
                    chlAralm.resource_no = (strResorce);
                    chlAralm.layer_no = (supplier_name);
                    // The tray number is "resource-floor", and the channel number appends the
                    // 1-based index; for example resource R1, floor 2 and Index 0 give tray "R1-2"
                    // and channel "R1-2-1".
                    chlAralm.tray_no = string.Format("{0}-{1}", strResorce, supplier_name);
                    chlAralm.channel_no = string.Format("{0}-{1}-{2}", strResorce, supplier_name, chl.Index + 1);
                    chlAralm.alarm_time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:ffff");
                    // The description is the PrtCh text that DevLog holds for the channel's
                    // PrtCode, and it is the field the caller tests to keep this alarm.
                    chlAralm.alarm_description = Common.DevLog.GetInstance().DicLogs[chl.PrtCode].PrtCh;
                    dicChlAlarm[uKey] = chl.WorkTypee;
                    return;
                }
            }
            else
            {
                // A key seen for the first time is built the same way as a change, so every red
                // channel is reported once after start-up.
                chlAralm.base_name = _miniCellWnd.AutoLineConfig.TomHttpBase;
                chlAralm.factory_name = _miniCellWnd.AutoLineConfig.TomHttpFactory;
                chlAralm.Line_no = (_miniCellWnd.AutoLineConfig.TomHttpLine);
                chlAralm.district = (_miniCellWnd.AutoLineConfig.TomHttpDistrict);
                chlAralm.supplier_name = "ExampleVendor";
                chlAralm.equipment_type = (_miniCellWnd.AutoLineConfig.TomHttpDevType);
                chlAralm.equipment_range = string.Format("{0}V/{1}A", Common.SystemUnit.ToDisplayValue(chl.VoltRange * 10000, 
                    Common.Unit.UnitIndex.UNIT_VOLT), Common.SystemUnit.ToDisplayValue(chl.ChgCurrRange, Common.Unit.UnitIndex.UNIT_CURR));
                chlAralm.equipment_type = (_miniCellWnd.AutoLineConfig.TomHttpDevType);
                chlAralm.product_type = GetProduct_type(chl).ToString();
                chlAralm.resource_no = (strResorce);
                chlAralm.layer_no = (supplier_name);
                chlAralm.tray_no = string.Format("{0}-{1}", strResorce, supplier_name);
                chlAralm.channel_no = string.Format("{0}-{1}-{2}", strResorce, supplier_name, chl.Index + 1);
                chlAralm.alarm_time = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:ffff");
                chlAralm.alarm_description = Common.DevLog.GetInstance().DicLogs[chl.PrtCode].PrtCh;
                dicChlAlarm[uKey] = chl.WorkTypee;
            }
        }

        /// <summary>
        /// Splits the channel's step file name on '-' and reads the second piece as an integer
        /// divided by 1000; for example "A-50000-B" gives 50000 / 1000 = 50. A non-numeric piece, a
        /// value below 1000, or a name without '-' (the index throws and is caught) gives 0.
        /// </summary>
        private int GetProduct_type(Common.Channel chl)
        {
            try
            {
                string[] arrRecipePath = Common.MySql.GetStepFileName(chl, chl.TestID).Split('-');
                int iRange = 0;
                int.TryParse(arrRecipePath[1], out iRange);
                if (iRange != 0) iRange = iRange / 1000;
                return iRange;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the same change test as GetChlAlarm, keyed on dicStatus. For a new or changed
        /// channel it fills the stop-reason record, with strColor as the R, Y or G light and the
        /// protection code as plcValue; otherwise it leaves the record without a timestamp.
        /// </summary>
        private void GetDiffStatus(ulong uKey, Common.Channel chl, string strColor, ref DevStopReson devStop)
        {
            if (dicStatus.ContainsKey(uKey))
            {
                if (dicStatus[uKey] != chl.WorkTypee)
                {
                    dicStatus[uKey] = chl.WorkTypee;
                    // The timestamp includes ten-thousandths of a second, and its being non-empty
                    // is what the caller uses to keep the record.
                    devStop.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:ffff");
                    devStop.site = _miniCellWnd.AutoLineConfig.KafkaSite;
                    devStop.resource = GetResource(chl);
                    devStop.plcAddress = " DM001";
                    devStop.plcValue = chl.PrtCode.ToString();
                    devStop.colorLight = strColor;
                    dicStatus[uKey] = chl.WorkTypee;
                }
            }
            else
            {
                devStop.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:ffff");
                devStop.site = _miniCellWnd.AutoLineConfig.KafkaSite;
                devStop.resource = GetResource(chl);
                devStop.plcAddress = " DM001";
                devStop.plcValue = chl.PrtCode.ToString();
                devStop.colorLight = strColor;
                dicStatus[uKey] = chl.WorkTypee;
            }
        }

        /// <summary>
        /// Mirrors GetDiffStatus on its own dictionary, dicStop, so stop-reason and alarm changes
        /// are tracked separately. It fills an alarm record whose resourceState comes from
        /// GetresourceState instead of a color.
        /// </summary>
        private void GetDiffStop(ulong uKey, Common.Channel chl, ref DevAlarm devStop)
        {
            if (dicStop.ContainsKey(uKey))
            {
                if (dicStop[uKey] != chl.WorkTypee)
                {
                    dicStop[uKey] = chl.WorkTypee;
                    devStop.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:ffff");
                    devStop.site = _miniCellWnd.AutoLineConfig.KafkaSite;
                    devStop.resource = GetResource(chl);
                    devStop.plcAddress = " DM001";
                    devStop.resourceState = GetresourceState(chl.WorkTypee);
                    devStop.plcValue = chl.PrtCode.ToString();
                    dicStop[uKey] = chl.WorkTypee;
                }
            }
            else
            {
                devStop.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:ffff");
                devStop.site = _miniCellWnd.AutoLineConfig.KafkaSite;
                devStop.resource = GetResource(chl);
                devStop.plcAddress = " DM001";
                devStop.resourceState = GetresourceState(chl.WorkTypee);
                devStop.plcValue = chl.PrtCode.ToString();
                dicStop[uKey] = chl.WorkTypee;
            }
        }

        /// <summary>
        /// Packs the parts into one number: device type shifted 24 bits, device 16, unit 8, and
        /// channel in the low bits. For example, type 2, device 5, unit 1 and channel 3 give
        /// 33554432 + 327680 + 256 + 3 = 33882371.
        /// </summary>
        private ulong GetKey(byte btDevType, ushort sDevID, byte btUnitID, ushort sChlID, uint nTestID)
        {
            return ((((ulong)btDevType) << 24) + (((ulong)sDevID) << 16) + (((ulong)btUnitID) << 8) + (ulong)sChlID);
        }

        /// <summary>
        /// Builds the channel's resource text from its fixture. The base comes from
        /// GetResource_ToFixID, then "-10" is added when a left location is configured for that
        /// fixture and "-11" when a right one is, then the 1-based index in three digits; for
        /// example Index 4 adds "-005". Without a fixture it returns an empty string.
        /// </summary>
        private string GetResource(Common.Channel chl)
        {
            string strResorce = string.Empty;
            try
            {
                int iLayRes = 0;

                var fixs = LookForFixStatus(chl);
                if (fixs == null) return strResorce;
                _miniCellWnd.AutoLinee.GetResource_ToFixID(fixs.FixtureID, ref strResorce, ref iLayRes);

                if (_miniCellWnd.AutoLineConfig.DictFTSFixLocatList.ContainsKey(fixs.FixtureID))
                {
                    if (_miniCellWnd.AutoLineConfig.DictFTSFixLocatList[fixs.FixtureID].locLeft != null) strResorce += "-10";
                    if (_miniCellWnd.AutoLineConfig.DictFTSFixLocatList[fixs.FixtureID].locRight != null) strResorce += "-11";
                }
                strResorce += string.Format("-{0:000}", chl.Index + 1);
                return strResorce;
            }
            catch (Exception ex)
            {
                // On failure it returns whatever was built before the exception.
                Common.LogFile.LogErr("GetResource()" + ex.ToString());
                return strResorce;
            }
        }

        /// <summary>
        /// Fills the resource and the floor id for the channel's fixture; with no fixture both ref
        /// values are left as they came in.
        /// </summary>
        private void GetResourceAndFlood(Common.Channel chl, ref string strResorce, ref string strFlood)
        {
            int iLayRes = 0;
            var fixs = LookForFixStatus(chl);
            if (fixs == null) return;
            _miniCellWnd.AutoLinee.GetResource_ToFixID(fixs.FixtureID, ref strResorce, ref iLayRes);
            strFlood = _miniCellWnd.AutoLinee.GetFloorId(fixs);
        }

        /// <summary>
        /// Maps work types to state codes in the same groups as the red and yellow classes of
        /// RunDevStopStatus: red states give "12", STOP and STOPSTEPWARN give "11", START gives
        /// "14", and anything else gives "13".
        /// </summary>
        private string GetresourceState(Common.WorkType.type t)
        {
            string resourceState = string.Empty;
            switch (t)
            {
                case Common.WorkType.type.CASCADESTOP:
                case Common.WorkType.type.BfHot:
                case Common.WorkType.type.CLOSESTEPWARN:
                    resourceState = "12";
                    break;
                case Common.WorkType.type.START:
                    resourceState = "14";
                    break;
                case Common.WorkType.type.STOP:
                case Common.WorkType.type.STOPSTEPWARN:
                    resourceState = "11";
                    break;
                default:
                    resourceState = "13";
                    break;
            }
            return resourceState;
        }

        /// <summary>
        /// Loads RQConfig from the RQConfig file in the config directory, opens the RQKafkaConfig
        /// window on it, and starts the status thread only when none is alive, so a second call
        /// does not start a second loop.
        /// </summary>
        private void RQStatusThRead()
        {
            string strPath = Common.BTS.ConfigDir() + "\\RQConfig";
            LoadConfigByIni(rqConfig, strPath);

            RQKafkaConfig http = new RQKafkaConfig();
            http._config = rqConfig;
            http.Show();

            if (threadRQStatus == null || threadRQStatus.IsAlive == false)
            {
                threadRQStatus = new System.Threading.Thread(RunRQStatusThRead);
                // As a background thread, the endless loop does not keep the process running at
                // exit.
                threadRQStatus.IsBackground = true;
                threadRQStatus.Start();
            }
        }

        private void RunRQStatusThRead()
        {
            try
            {
                // Creates the Kafka helper from rqConfig.Url and loads the stored counters before
                // looping. RunRQStatus catches its own exceptions, so only a failure in this setup
                // ends the thread.
                _kafka = new Common.KafkaHelper(rqConfig.Url, true, false, false);
                GetPrtCount();
                while (true)
                {
                    RunRQStatus();
                    // Status changes raised during this two-second pause collect in listChlStatus
                    // for the next pass.
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("RunRQStatus()" + ex.ToString());
            }
        }

        /// <summary>
        /// One pass makes sure every online channel raises ChlStatusChanged, turns each queued
        /// channel into one JSON message, sends all messages in one call, writes counter updates to
        /// the local MySQL, and empties the queue.
        /// </summary>
        private void RunRQStatus()
        {
            try
            {
                if (_currentClient == null) return;
                List<Common.Channel> listChls = _currentClient.LookForAllChls(Common.DevType.type.BATTERY);
                if (listChls == null) return;
                IEnumerable<IGrouping<uint, Common.Channel>> all = listChls.GroupBy(word => word.DevUid).Select(newTable => newTable);
                List<string> listMsgs = new List<string>();
                string strSql = string.Empty;
                foreach (var devices in all)
                {
                    if (devices.Count() < 1) continue;
                    foreach (Common.Channel chl in devices)
                    {
                        if (chl.IsOnline)
                        {
                            // Removing the handler before adding it keeps exactly one subscription
                            // per channel, even though this runs on every pass.
                            chl.WorkTypeChange -= ChlStatusChanged;
                            chl.WorkTypeChange += ChlStatusChanged;
                        }
                    }
                }

                // A channel queued twice in one pass yields two messages, and each reports the
                // channel's work type at send time, not at the moment of the event.
                foreach (Common.Channel chl in listChlStatus)
                {
                    RQDevStatus gemvun = new RQDevStatus();
                    gemvun.processesParamKV = new List<RQItem>();
                    gemvun.timestamp = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss.fff");
                    gemvun.uploadDatetime = System.DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");
                    gemvun.site = rqConfig.Site;
                    // When rqConfig.resouce has no entry for the device, resource stays unset in
                    // the message.
                    if (rqConfig.resouce.ContainsKey(chl.DevID))
                    {
                        gemvun.resource = string.Format("{0}-{1}", rqConfig.resouce[chl.DevID], chl.ChlID);
                    }
                    gemvun.MESIP = rqConfig.IP;
                    gemvun.ProjectName = rqConfig.Projectname;
                    // strSql gathers one replace statement for each queued channel in a counted
                    // stop state.
                    RQPrtType t = GetChlStatus(chl.WorkTypee, ref strSql, chl);
                    gemvun.processesParamKV.Add(GetRQItem(chl, t));
                    listMsgs.Add(Newtonsoft.Json.JsonConvert.SerializeObject(gemvun));
                }
                
                if (listMsgs != null && listMsgs.Count > 0)
                {
                    // Only the first message is logged.
                    Common.LogFile.LogHit(listMsgs[0]);
                    _kafka.AddSendMessage(rqConfig.Topic, listMsgs);
                }
                // Counter statements run after the Kafka call, and a pass with no counted stops
                // runs no SQL.
                if (string.IsNullOrWhiteSpace(strSql) == false) Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
                // The queue is cleared only when the pass completes; after an earlier exception
                // the queued channels remain and are processed again next pass.
                listChlStatus.Clear();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("HCRunDevStopStatus：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Builds the Andon item: the status reason comes from the RQPrtType value, the alarm code
        /// from PrtCode, the trigger count from dicPrtCount when an entry exists, and then the
        /// tricolor flags are set.
        /// </summary>
        private RQItem GetRQItem(Common.Channel chl, RQPrtType type)
        {
            RQItem rq = new RQItem();
            rq.Andon_StatusReason = (int)type;
            rq.Andon_Alarm_A001 = chl.PrtCode;
            rq.Andon_Alarm_EAP_ACK = 0;

            if (dicPrtCount != null && dicPrtCount.ContainsKey(chl.devUnitChl_ID_ToString()))
            {
                rq.Andon_Alarm_Trigger = dicPrtCount[chl.devUnitChl_ID_ToString()];
            }

            // Running and Wait both light green and Stop lights red; yellow is never set here.
            if (type == RQPrtType.Running)
            {
                rq.Andon_TriColor_Green = true;
                rq.Andon_TriColor_Red = false;
                rq.Andon_TriColor_Yellow = false;
            }
            else if (type == RQPrtType.Stop)
            {
                rq.Andon_TriColor_Green = false;
                rq.Andon_TriColor_Red = true;
                rq.Andon_TriColor_Yellow = false;
            }
            else if (type == RQPrtType.Wait)
            {
                rq.Andon_TriColor_Green = true;
                rq.Andon_TriColor_Red = false;
                rq.Andon_TriColor_Yellow = false;
            }
            return rq;
        }

        private void ChlStatusChanged(Common.Channel chl, string Status)
        {
            try
            {
                // Only queues the channel for the next RunRQStatus pass.
                listChlStatus.Add(chl);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("HC ChlStatusChanged " + ex.ToString());
            }
        }

        /// <summary>
        /// Maps a work type to Running, Stop or Wait. Cascade stop, close-step warning and BfHot
        /// also append a counter update to strSql, while the other stop states do not. Types not
        /// listed give Wait.
        /// </summary>
        private RQPrtType GetChlStatus(Common.WorkType.type type, ref string strSql, Common.Channel chl)
        {
            RQPrtType res = RQPrtType.Wait;
            switch (type)
            {
                case Common.WorkType.type.IDLE:
                    res = RQPrtType.Wait;
                    break;
                case Common.WorkType.type.START:
                    res = RQPrtType.Running;
                    break;
                case Common.WorkType.type.STOP:
                    res = RQPrtType.Stop;
                    break;
                case Common.WorkType.type.CLOSESTEPWARN:
                    res = RQPrtType.Stop;
                    strSql += GetSql(chl);
                    break;
                case Common.WorkType.type.STOPSTEPWARN:
                    res = RQPrtType.Stop;
                    break;
                case Common.WorkType.type.CASCADESTOP:
                    res = RQPrtType.Stop;
                    strSql += GetSql(chl);
                    break;
                default:
                    {
                        if (type == Common.WorkType.type.BfHot)
                        {
                            res = RQPrtType.Stop;
                            strSql += GetSql(chl);
                        }
                        else if (type == Common.WorkType.type.SYSTATUS)
                        {
                            res = RQPrtType.Stop;
                        }
                        else if (type == Common.WorkType.type.SYSTATUSNOSS)
                        {
                            res = RQPrtType.Stop;
                        }
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// Advances the channel's alarm counter and returns the SQL that stores it. The counter
        /// runs from 1 to 99 and then wraps: a missing key becomes 1, 98 becomes 99, and 99 becomes
        /// 0, so the value always fits the tinyint count column.
        /// </summary>
        private string GetSql(Common.Channel chl)
        {
            int iResult = 1;
            if (dicPrtCount != null && dicPrtCount.ContainsKey(chl.devUnitChl_ID_ToString()))
            {
                if (dicPrtCount[chl.devUnitChl_ID_ToString()] == 99)
                {
                    dicPrtCount[chl.devUnitChl_ID_ToString()] = 0;
                    iResult = 0;
                }
                else
                {
                    iResult = dicPrtCount[chl.devUnitChl_ID_ToString()] + 1;
                    dicPrtCount[chl.devUnitChl_ID_ToString()] = iResult;
                }
            }
            else dicPrtCount[chl.devUnitChl_ID_ToString()] = iResult;

            return string.Format("replace into rq_prt_count (dev,unit,chl,count) values ({0},{1},{2},{3});",
                chl.DevID, chl.UnitID, chl.ChlID, iResult);
        }

        /// <summary>
        /// Makes sure rq_prt_count exists, then loads every stored row into dicPrtCount under a
        /// "dev-unit-chl" key. The primary key on dev, unit and chl keeps one row per channel,
        /// which the replace statements from GetSql rely on.
        /// </summary>
        private void GetPrtCount()
        {
            //处理一下数据库中的表
            string sql = @"create table if not exists rq_prt_count (
`dev` tinyint(3) unsigned NOT NULL DEFAULT '0',
`unit` tinyint(3) unsigned NOT NULL DEFAULT '0',
`chl` tinyint(3) unsigned NOT NULL DEFAULT '0',
`count` tinyint(3) unsigned NOT NULL DEFAULT '0',
PRIMARY KEY (`dev`,`unit`,`chl`)
";
            // Server versions from 2048 up get a utf8 table and older ones latin1; only the
            // closing part of the create statement differs.
            if ((int)_currentClient.SvrVersion >= 2048)
            {
                sql += ") ENGINE=InnoDB DEFAULT CHARSET=utf8";
            }
            else
            {
                sql += ") ENGINE=InnoDB DEFAULT CHARSET=latin1";
            }
            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
            //data
            sql = "select * from rq_prt_count";
            DataView dv = Common.MySqlHelper.Execute("127.0.0.1", sql, false);
            // An empty table returns early and leaves dicPrtCount as it was.
            if (dv == null || dv.Count == 0) return;
            for (int i = 0; i < dv.Count; i++)
            {
                uint dev = Common.Sql.ParseUInt32(dv, i, "dev");
                uint unit = Common.Sql.ParseUInt32(dv, i, "unit");
                uint chl = Common.Sql.ParseUInt32(dv, i, "chl");
                int count = Common.Sql.ParseInt32(dv, i, "count");
                string strKey = string.Format("{0}-{1}-{2}", dev, unit, chl);
                if (dicPrtCount == null) dicPrtCount = new Dictionary<string, int>();
                dicPrtCount[strKey] = count;
            }
        }

        /// <summary>
        /// VALTEVAN-Kafka配置文件
        /// </summary>
        /// <returns></returns>
        public static RQConfig LoadConfigByIni(RQConfig sysConfig, string strPath)
        {
            // When the file exists, loads the RQConfig section into sysConfig, which is a new
            // RQConfig when null is passed; a missing file returns the object unchanged. Read
            // errors are logged, and shown in a message box in client debug mode, and the object
            // as it stood is still returned.
            try
            {
                try
                {
                    string strSection = "RQConfig";
                    if (sysConfig == null)
                        sysConfig = new RQConfig();

                    if (System.IO.File.Exists(strPath))
                    {
                        Common.IniAttribute.LoadAllConfigParams(strPath);
                        sysConfig = Common.IniAttribute.LoadIniConfig<RQConfig>(sysConfig, strPath, strSection, sysConfig.LoadSpecial);
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr("LoadConfigByIni RQConfig File Exception:" + ex.ToString());
                    if (Common.TestSimuIni.IsBTSClientDebug())
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return sysConfig;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return sysConfig;
            }
        }
        #endregion 设备停止检查

        #region HC数据，状态变化上传
        /// <summary>
        /// 通道状态和通道数据上传
        /// </summary>
        private void RunChlStatusAndDataThread()
        {
            // The channel-status uploader gets the client and system config before Init and its
            // thread start; the data uploader then gets the client dictionary and config the same
            // way.
            HcUpChl._currentClient = _currentClient;
            HcUpChl._sysConfig = _sysConfig;
            HcUpChl.Init();
            HcUpChl.HCStatusThread();//通道状态上传start
            
            HcUpData.DicClient = _dicClient;
            HcUpData.SysConfig = _sysConfig;
            HcUpData.Init();
            HcUpData.HCDataThread();//通道状态上传end
            // The status window wraps HcUpData and is shown minimized, without a taskbar entry,
            // and then closed within this same call.
            _hcUploadStatusWnd = new HCUploadStatusWnd(HcUpData);
            _hcUploadStatusWnd.ShowInTaskbar = false;
            _hcUploadStatusWnd.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            _hcUploadStatusWnd.Show();
            _hcUploadStatusWnd.ShowInTaskbar = true;
            _hcUploadStatusWnd.Close();
        }

        /// <summary>
        /// TCP推送上级服务器
        /// </summary>
        public Common.TcpNega TCPPush
        {
            get
            {
                return _tcpPush;
            }
            set
            {
                _tcpPush = value;
            }
        }
        /// <summary>
        /// HZHP定时推送线程
        /// </summary>
        void TimingPushInfoThread()
        {
            // Connects to the configured push address and starts receiving, then calls
            // RunTimingPushInfo every PushInterval seconds. Any exception ends the loop and the
            // method, with no retry.
            try
            {
                Common.LogFile.LogHit("HZHP定时推送 线程开启");
                _tcpPush = new Common.TcpNega(_sysConfig.sysSet.TimingPushIP, _sysConfig.sysSet.TimingPushPort);
                _tcpPush.StartRecv();
                while (true)
                {
                    // The wait comes before each push, so the first push happens one interval
                    // after start; PushInterval is in seconds, so 30 gives 30000 ms.
                    System.Threading.Thread.Sleep(_sysConfig.sysSet.PushInterval * 1000);
                    RunTimingPushInfo();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("HZHP定时推送线程：{0}", ex.ToString()));
            }
        }
        #endregion HC数据，状态变化上传
    }
}
