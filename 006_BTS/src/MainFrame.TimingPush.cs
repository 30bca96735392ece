/*
 * Builds and sends periodic status reports for every online channel of the current client, raises
 * protection alarms, and provides the HTTP and web-service helpers used by the data upload
 * threads. RunTimingPushInfo groups channels by DevUid and turns each channel into a dictionary of
 * display strings. It serializes them with Json.NET and hands the text to PushUp over the _tcpPush
 * connection. Step timing for finished steps comes from GetStepTsetTime, which asks GetEndTime for
 * an end time cached in dicEndTime by channel id, falling back to the database and then to the
 * channel's NDC file. PIEFThread polls GetProtectChl every 10 seconds and shows a modal tip for
 * new alarm text, while TimeSendDataThread starts two background loops paced by the interval
 * GetConfig reads into _config.
 */
using BTS.MiniCell352;
using CommonCtrl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Network;
using Steps;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using System.Net.WebSockets;
using System.IO;
using System.Text;
using BTS.Manual.PIEF;
using Common;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        #region 3/6 定时推送
        /// <summary>
        /// 定时推送3/6通道状态和工步等信息
        /// </summary>
        private void RunTimingPushInfo()
        {
            // Each call runs one push round; any exception in the round is logged and ends the
            // round, so the next timed call starts fresh.
            try
            {
                // A dropped connection is replaced by a new TcpNega built from the configured push
                // address and port, and this same round then sends on the new object.
                if (!_tcpPush.IsTcpConnect)
                {
                    LogFile.LogHit("HZHP定时推送连接中断，尝试重连");
                    _tcpPush = new TcpNega(_sysConfig.sysSet.TimingPushIP, _sysConfig.sysSet.TimingPushPort);
                    _tcpPush.StartRecv();
                }

                // Without a current client there is nothing to report, so the round ends after
                // logging.
                if (_currentClient == null)
                {
                    LogFile.LogErr("HZHP定时推送 当前客户端连接不存在");
                    return;
                }

                // Client9 channels are looked up in MySqlHelper9 by node id, real channel id and
                // test id; other clients use device, unit and channel ids.
                bool is9clients = _currentClient is Client9;
                var listChls = _currentClient.LookForAllChls((Common.DevType.type)0);

                if (listChls == null)
                {
                    LogFile.LogErr("HZHP定时推送 获取当前服务器下的所有通道为空");
                    return;
                }

                // Grouping by DevUid gives one group per device, which the new format sends as one
                // message each.
                var newSelectRes = from f in listChls
                                   group f by f.DevUid into TableNewGroup
                                   select TableNewGroup;

                string strJsonDev = string.Empty;
                
                // Jsontest collects every channel from all devices in both formats, but it is
                // serialized only in the old format after the loop.
                List<Dictionary<string, object>> Jsontest = new List<Dictionary<string, object>>();

                foreach (var vs in newSelectRes)
                {
                    if (vs.Count() < 1) { continue; }

                    List<Dictionary<string, object>> channels = new List<Dictionary<string, object>>();
                    Dictionary<string, object> dicDev = new Dictionary<string, object>();

                    // deviceAlias takes the remark of whichever channel in the group last matched
                    // a key, and stays empty when none matched.
                    string deviceAlias = "";
                    foreach (var item in vs)
                    {
                        // Offline channels are left out of both lists, so in the new format a
                        // device with no online channel is still sent with an empty channel list.
                        if (item.IsOnline == false)
                        {
                            continue;
                        }

                        string startTime = "";
                        string barcode = "";
                        if (is9clients)
                        {
                            startTime = MySqlHelper9.GetStartTime(_currentClient.SvrIP, item.Zwj.Nuid, item.RealChlID, item.TestID).ToString("yyyy-MM-dd HH:mm:ss");
                            barcode = MySqlHelper9.GetBarcode(_currentClient.SvrIP, (byte)item.DevType, item.Zwj.Nuid, item.RealChlID, item.TestID);
                        }
                        else
                        {
                            startTime = Common.MySql.GetStartTime(_currentClient.SvrIP, (byte)item.DevType, item.DevID, item.UnitID, item.ChlID, 0);
                            barcode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)item.DevType, item.DevID, item.UnitID, item.ChlID, 0);
                        }

                        // exportName is computed for every online channel, including idle ones,
                        // and is blanked later in the output.
                        string exportName = BTSDALib.Download.SaveAsPath.GetSaveAsPath(item, string.Empty, _sysConfig);
                        // The key joins server IP, device type and device id with underscores, the
                        // triple DicDevRemark is indexed by.
                        string keyDev = string.Format("{0}_{1}_{2}", item.SvrIP, item.DevType,item.DevID);
                        if (_sysConfig.DicDevRemark.ContainsKey(keyDev))
                        {
                            deviceAlias = _sysConfig.DicDevRemark[keyDev];
                        }
                        // The raw Curr value is divided by the scale chosen for this channel's
                        // active current range, so range and scale must come from the same
                        // channel.
                        float range = GetCurrRange(item);
                        double scale = Unit.GetCurrScale(range, item.DevType);
                        string volt = _sysConfig.SysUnit.ToDisplayVoltStr(item.Volt.ToString(), false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.Unit_Volt);
                        string curr = _sysConfig.SysUnit.ToDisplayCurrStr(((double)item.Curr / scale).ToString(), range, false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.Unit_Curr);
                        string temp = "";
                        // When auxiliary channels exist, the first one's temperature is shown
                        // instead of the channel's own.
                        if (item.ListAuxChl != null && item.ListAuxChl.Count>0)
                        {
                            temp = _sysConfig.SysUnit.ToDisplayTempStr(item.ListAuxChl[0].Temp.ToString(), false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.Unit_Temp);
                        }
                        else
                        {
                            temp = _sysConfig.SysUnit.ToDisplayTempStr(item.Temp.ToString(), false) + _sysConfig.SysUnit.GetUnitStr(Unit.type.Unit_Temp);
                        }
                        // Uses the display unit and channel ids; device 3, unit 2, channel 5 gives
                        // "3-2-5".
                        string channelCode = string.Format("{0}-{1}-{2}", item.DevID, item.UnitIDDisplay, item.ChlIDDisplay);

                        bool Is0 = false;
                        // Idle channels keep channelCode, idle and barCode, and in the new format
                        // also stepStartTime and currentRange, while the step-related fields
                        // become empty strings.
                        if (item.WorkTypee == WorkType.type.Idle)
                        {
                            Is0 = true;
                        }
                        Dictionary<string, object> dicStep = new Dictionary<string, object>();
                        // IsTimingPushNew selects the format: per-device objects with extra fields
                        // and a delimiter, or one flat array of channel objects.
                        if (_sysConfig.sysSet.IsTimingPushNew)
                        {
                            // stepStartTime is now minus TestTime milliseconds: TestTime 90000 at
                            // 10:00:00 gives 09:58:30.
                            long t_ms = (long)item.TestTime;
                            DateTime dTime = DateTime.Now;
                            dTime = dTime.AddMilliseconds(-t_ms);

                            dicStep.Add("channelCode", channelCode);
                            dicStep.Add("idle", Is0);
                            dicStep.Add("barCode", barcode);
                            dicStep.Add("step", Is0 ? "" : StepType.Text(item.StepType));
                            dicStep.Add("startTime", Is0 ? "" : startTime);
                            dicStep.Add("voltage", Is0 ? "" : volt);
                            dicStep.Add("current", Is0 ? "" : curr);
                            dicStep.Add("temperature", Is0 ? "" : temp);
                            // Cycle is reported plus one, so a Cycle of 0 shows as "1".
                            dicStep.Add("cycleid", Is0 ? "" : (item.Cycle + 1).ToString());
                            dicStep.Add("stepStartTime", dTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            // The same range value fills both sides: a range shown as 10 with unit
                            // A gives "+10/-10A".
                            dicStep.Add("currentRange", string.Format("+{0}/-{0}{1}", _sysConfig.SysUnit.ToDisplayCurrStr(item.ChgCurrRange.ToString(), -1, true), _sysConfig.SysUnit.GetUnitStr(Unit.type.Unit_Curr)));
                            dicStep.Add("exportName", Is0 ? "" : exportName);
                            dicStep.Add("stepTestTime", Is0 ? "" : GetStepTsetTime(item));
                        }
                        else
                        {
                            dicStep.Add("channelCode", channelCode);
                            dicStep.Add("exportName", Is0 ? "" : exportName);
                            dicStep.Add("idle", Is0);
                            dicStep.Add("step", Is0 ? "" : StepType.Text(item.StepType));
                            dicStep.Add("startTime", Is0 ? "" : startTime);
                            dicStep.Add("voltage", Is0 ? "" : volt);
                            dicStep.Add("current", Is0 ? "" : curr);
                            dicStep.Add("temperature", Is0 ? "" : temp);
                        }

                        // The same dictionary goes into the per-device list and the flat list.
                        channels.Add(dicStep);

                        Jsontest.Add(dicStep);
                    }
                    if (_sysConfig.sysSet.IsTimingPushNew)
                    {
                        // The device id comes from the group's first channel, which shares DevUid
                        // with the rest by construction of the grouping.
                        dicDev.Add("device", vs.ToList()[0].DevUid);
                        dicDev.Add("deviceAlias", deviceAlias);
                        dicDev.Add("computerName", _sysConfig.sysSet.StrCumputer);
                        dicDev.Add("version", "1.0.1");
                        dicDev.Add("company", "示例科技");
                        dicDev.Add("channel", channels);// 通道
                        strJsonDev = JsonConvert.SerializeObject(dicDev);
                        // The "#$%_" suffix marks the end of each device message on the stream,
                        // since several messages go out back to back in one round.
                        PushUp(strJsonDev + "#$%_");
                    }
                }
                if (!_sysConfig.sysSet.IsTimingPushNew)
                {
                    // In the old format a single array with every online channel from all devices
                    // is sent once per round.
                    strJsonDev = JsonConvert.SerializeObject(Jsontest);
                    PushUp(strJsonDev);
                }
            }
            catch (Exception cx)
            {
                LogFile.LogErr(string.Format("HZHP定时推送：{0}", cx.ToString()));
            }
        }

        /// <summary>
        /// 推送
        /// </summary>
        private void PushUp(string strJson)
        {
            try
            {
                // The text is sent as UTF-8 bytes with nothing added, so any framing must already
                // be in strJson.
                byte[] sendBytes = Encoding.UTF8.GetBytes(strJson);
                // Send errors are logged and swallowed, so RunTimingPushInfo carries on with the
                // next device.
                _tcpPush.Send(sendBytes);
                // The full JSON is logged on every successful push.
                LogFile.LogHit("HZHP定时推送 内容:" + strJson);
                LogFile.LogHit("HZHP定时推送 本轮推送正常结束");
            }
            catch (Exception exp)
            {
                LogFile.LogErr("PushUp Exception:" + exp.ToString());
            }
        }

        private float GetCurrRange(Channel chl)
        {
            // A nonzero step range takes precedence; zero falls back to ChgParalRange.
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }

            return chl.ChgParalRange;
        }

        /// <summary>
        /// 获取通道的工步计时
        /// </summary>
        /// <returns></returns>
        private string GetStepTsetTime(Channel chl)
        {
            string strStepTime = string.Empty;
            try
            {
                // For a finished step or cycle the value is minutes elapsed since its end: an end
                // time 5 minutes ago gives 300000 ms from GetFreeTimeMinutes and "5.00".
                if (chl.WorkTypee == WorkType.type.CycleEnd || chl.WorkTypee == WorkType.type.StepEnd)
                {
                    string endTime = GetEndTime(chl);
                    strStepTime = (GetFreeTimeMinutes(endTime) / 1000d / 60d).ToString("f2");
                }
                else
                {
                    // While a step runs, TestTime milliseconds become minutes with two decimals,
                    // e.g. 90000 gives "1.50".
                    strStepTime = (chl.TestTime / 1000d / 60d).ToString("f2");
                    // Clearing the cached end time while a step runs makes the next finished step
                    // look its end time up again instead of reusing the previous one.
                    dicEndTime[chl.devUnitChl_ID_ToString()] = "";
                }
                return strStepTime;
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr("GetStepTsetTime()" + exp.ToString());
                // Returns whatever was assigned before the error, usually the empty string.
                return strStepTime;
            }
        }

        /// <summary>
        /// 取得结束时间
        /// </summary>
        /// <param name="Chl"></param>
        /// <returns></returns>
        private string GetEndTime(Common.Channel Chl)
        {
            try
            {
                if (_currentClient == null)
                {
                    return string.Empty;
                }

                // 9S devices cache the MySqlHelper9 end time per channel id and skip all the rules
                // below.
                if (DevType.Is9S(Chl.DevType))
                {
                    if (dicEndTime.ContainsKey(Chl.devUnitChl_ID_ToString()) && !string.IsNullOrWhiteSpace(dicEndTime[Chl.devUnitChl_ID_ToString()]))
                    {
                        return dicEndTime[Chl.devUnitChl_ID_ToString()];
                    }

                    var endDate = MySqlHelper9.GetEndTime(Chl.SvrIP, Chl.Zwj.Nuid, Chl.RealChlID, Chl.TestID).ToString("yyyy-MM-dd HH:mm:ss");
                    dicEndTime[Chl.devUnitChl_ID_ToString()] = endDate;

                    return endDate;
                }

                string endTime = string.Empty;
                // For types at or after N7V5A in enum order, a channel in one of these states with
                // free time enabled on its device and a nonzero ReservePauseTime reports that
                // value read as seconds since the Unix epoch; this result is not cached.
                if (Chl.DevType >= DevType.type.N7V5A)
                {
                    if (Chl.WorkTypee == WorkType.type.Pause || Chl.WorkTypee == WorkType.type.CC || Chl.WorkTypee == WorkType.type.QCCCV || Chl.WorkTypee == WorkType.type.CycleEnd || Chl.WorkTypee == WorkType.type.StepEnd || Chl.WorkTypee == WorkType.type.QCCVCharging)
                    {
                        if (Chl.Dev != null && Chl.Dev.EnableFreeTime && Chl.ReservePauseTime != 0)
                        {
                            System.DateTime dt = new System.DateTime(1970, 1, 01);
                            dt = dt.AddSeconds(Chl.ReservePauseTime);
                            endTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            return endTime;
                        }
                    }
                }

                // Any nonempty cached value, including the placeholder set below, is returned
                // until GetStepTsetTime clears it.
                if (dicEndTime.ContainsKey(Chl.devUnitChl_ID_ToString()) && !string.IsNullOrWhiteSpace(dicEndTime[Chl.devUnitChl_ID_ToString()]))
                {
                    return dicEndTime[Chl.devUnitChl_ID_ToString()];
                }

                // 若是预留的时间为0，则去数据库取时间
                if (string.IsNullOrWhiteSpace(endTime))
                {
                    // Reads the newest test row for this device, unit and channel, chosen by
                    // highest test_id.
                    string sql_query = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)Chl.DevType, Chl.DevID) + " and unit_id = " + Chl.UnitID + " and chl_id = " + Chl.ChlID +" order by test_id desc limit 1";

                    DataView dv = MySqlHelper.Execute(Chl.SvrIP, sql_query);
                    if (dv.Count > 0)
                    {
                        DateTime dtStart = Common.Sql.ParseDateTime(dv, 0, "start_time");
                        DateTime dtEnd = Common.Sql.ParseDateTime(dv, 0, "end_time");
                        // Years below 1900 are taken as unset dates, and an end less than 2
                        // seconds after the start is ignored too.
                        if (dtEnd.Year >= 1900 && dtStart.Year >= 1900)
                        {
                            System.TimeSpan ts = dtEnd - dtStart;
                            if (ts.TotalSeconds >= 2)
                            {
                                endTime = dtEnd.ToString("yyyy.MM.dd HH:mm:ss");
                            }
                        }

                        // Only a channel on the local server falls back to its NDC file, whose
                        // path comes from the same row.
                        if (string.IsNullOrWhiteSpace(endTime) && Chl.SvrIP == "127.0.0.1")
                        {
                            endTime = GetEndTimeFromNdc(Chl, Common.Sql.ParseStr(dv, 0, "ndc_path"));
                        }
                    }
                }

                if (string.IsNullOrEmpty(endTime))
                {
                    // The placeholder is cached like a real time; DateTime.TryParse rejects it, so
                    // GetFreeTimeMinutes returns 0 and the step time shows "0.00" until the cache
                    // is cleared.
                    endTime = "0000-00-00 00:00:00";
                }

                dicEndTime[Chl.devUnitChl_ID_ToString()] = endTime;

                return endTime;
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                // An error returns the empty string without caching, so the next call retries the
                // lookup.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取当前通道的主NDC的最后一个点的时间
        /// </summary>
        /// <returns></returns>
        private string GetEndTimeFromNdc(Channel Chl, string strMainNdcPath)
        {
            Common.Ndc.NdcFile ndcFile = null;
            try
            {
                ndcFile = new Common.Ndc.NdcFile();
                ndcFile.FilePathMain = strMainNdcPath;
                // If the file cannot be opened it is closed, the channel ids are logged and an
                // empty string is returned.
                if (!ndcFile.OpenFile(true, false))
                {
                    ndcFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", Chl.DevID, Chl.UnitID, Chl.ChlID));
                    return string.Empty;
                }

                uint nCount = ndcFile.DataCount(0, 0);
                // A file without data points has no last time, so an empty string is returned.
                if (nCount <= 0)
                {
                    return string.Empty;
                }

                // Positions at nCount before reading ATime, giving the time of the last stored
                // point as text.
                ndcFile.Seek(0, nCount);
                return ndcFile.ATime().ToString("yyyy.MM.dd HH:mm:ss");
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                // The finally block closes the file whenever the object was created, including
                // after the early returns.
                if (ndcFile != null)
                {
                    ndcFile.CloseFile();
                }
            }
        }

        /// <summary>
        /// 获取距结束时间已过去的毫秒数
        /// </summary>
        public int GetFreeTimeMinutes(string EndTime)
        {
            int iMillseconds = 0;

            DateTime dt;
            // Unparsable text, including the empty string and the cached placeholder, yields 0.
            if (!DateTime.TryParse(EndTime, out dt))//非时间格式
            {
                iMillseconds = 0;
            }
            else
            {
                double dfMillseconds = (DateTime.Now - dt).TotalMilliseconds;
                // An end time later than now yields 0 rather than a negative count.
                if (dfMillseconds < 0d)
                {
                    iMillseconds = 0;
                }
                else
                {
                    // Fractions of a millisecond are dropped by the cast.
                    iMillseconds = (int)dfMillseconds;
                }
            }
            return iMillseconds;
        }
        #endregion

        #region PIEF 保护告警10秒一次

        /// <summary>
        /// 保护告警10秒一次
        /// </summary>
        private void PIEFThread()
        {
            // The whole loop sits inside one try, so any exception ends this thread after logging.
            try
            {
                string strProtect = string.Empty;
                string oldStrProtect = string.Empty;
                while (true)
                {
                    // It sleeps first, so the first check runs 10 seconds after the thread starts.
                    Thread.Sleep(10000);
                    if (_miniCellWnd == null)
                    {
                        continue;
                    }

                    // Alarms are evaluated only while the auto-line config enables channel alarms;
                    // otherwise the loop just keeps sleeping.
                    if (_miniCellWnd.AutoLineConfig.IsChannelAlarm)
                    {
                        // 非常规告警方式
                        strProtect = GetProtectChl();
                        // IsOk marks that the current text was shown. Trace: text A appears with
                        // IsOk false, so the dialog shows and IsOk becomes true; the next round
                        // with A is skipped; a round with B or empty text resets IsOk, and B is
                        // shown the round after, 10 seconds later.
                        if (!string.IsNullOrWhiteSpace(strProtect) && !IsOk)
                        {
                            oldStrProtect = strProtect;
                            ProtectTip sp = new ProtectTip();
                            sp.StrProtectMsg = strProtect;
                            // ShowDialog blocks this thread until the tip is closed, so no polling
                            // happens meanwhile.
                            sp.ShowDialog();
                            IsOk = true;
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(strProtect) && strProtect == oldStrProtect)
                            {
                                continue;
                            }
                            else
                            {
                                IsOk = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr(string.Format("PIEF状态监测线程线程：{0}", exp.ToString()));
            }
        }

        /// <summary>
        /// 获取保护的通道
        /// </summary>
        /// <returns></returns>
        private string GetProtectChl()
        {
            string strProtect = string.Empty;
            try
            {
                // A non-numeric count makes int.Parse throw, which the catch turns into an empty
                // result, meaning no alarm.
                int protectCount = int.Parse(_miniCellWnd.AutoLineConfig.StrPrtCount);
                bool isSecondPrtAlarm = _miniCellWnd.AutoLineConfig.IsSecondPrtAlarm;
                bool isPrtCount = _miniCellWnd.AutoLineConfig.IsPrtCount;

                // A null _currentClient also ends in the catch and an empty result.
                var listChls = _currentClient.LookForAllChls((Common.DevType.type)0);
                int alarmCount = 0;
                int fixtureSide = 0;
                int fixture = 0;
                if (listChls == null)
                {
                    return "";
                }

                var newSelectRes = from f in listChls
                                   group f by f.DevUid into TableNewGroup
                                   select TableNewGroup;
                foreach (var newTable in newSelectRes)
                {
                    if (newTable.Count() < 1) { continue; }
                    int protectCout = 0;
                    ushort devId = 0;
                    // alarmCount is reset for each device group, and protectCout is declared fresh
                    // per group.
                    alarmCount = 0;
                    foreach (var item in newTable)
                    {
                        if (item.IsOnline == false)
                        {
                            continue;
                        }

                        // The start mode decides the counting: wangxian counts protected CC/QCCCV
                        // channels, quyang counts CC/QCCCV channels and computes the fixture
                        // position.
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.wangxian)
                        {
                            if (item.WorkTypee == WorkType.type.CC || item.WorkTypee == WorkType.type.QCCCV)
                            {
                                // Sleeps 100 ms per matching channel, so a device with 20 such
                                // channels adds 2 seconds to the scan.
                                Thread.Sleep(100);
                                uint prtcode = item.PrtCode;
                                if (isSecondPrtAlarm)
                                {
                                    // With second-protection alarms on, a channel whose PrtCode is
                                    // in this fixed set gets its own line and is not counted
                                    // toward protectCout.
                                    if (prtcode == 253 || prtcode == 254 || prtcode == 255 || prtcode == 256 || prtcode == 257 || prtcode == 258 || prtcode == 286 || prtcode == 287)
                                    {
                                        strProtect += string.Format("通道发生二次保护，保护通道为{0}-{1}-{2}", item.DevID, item.UnitID, item.ChlID);
                                        strProtect += "\r\n";
                                        continue;
                                    }
                                }
                                // With isPrtCount off nothing is counted, so only
                                // second-protection lines can come from this mode.
                                if (isPrtCount)
                                {
                                    protectCout++;
                                    devId = item.DevID;
                                }
                            }
                        }
                        else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.quyang)
                        {
                            if (item.WorkTypee == WorkType.type.CC || item.WorkTypee == WorkType.type.QCCCV)
                            {
                                alarmCount++;
                            }
                            // Integer division: with DevCountEachPlc 8 and DevCountEachFixture 2,
                            // DevID 11 gives side 11/8+1 = 2 and fixture (11-8)/2+1 = 2. A zero
                            // setting throws and the whole result becomes empty. The message uses
                            // the group's last online channel.
                            fixtureSide = item.DevID / _miniCellWnd.AutoLineConfig.DevCountEachPlc + 1;
                            fixture = (item.DevID - (fixtureSide - 1) * _miniCellWnd.AutoLineConfig.DevCountEachPlc) / _miniCellWnd.AutoLineConfig.DevCountEachFixture + 1;
                            devId = item.DevID;
                        }
                    }
                    // With protectCount 3, three or more CC/QCCCV channels in one device produce
                    // the chamber message; a protectCount of 0 lets any nonzero count through.
                    if (alarmCount != 0)
                    {
                        if (alarmCount >= protectCount)
                        {
                            strProtect += string.Format("腔体{0}-{1}的#{2}设备保护通道个数达到设定值，请及时处理", fixtureSide, fixture, devId);
                            strProtect += "\r\n";
                        }
                    }

                    // A protectCount of 0 turns the fixture message off, and protectCout is only
                    // nonzero in wangxian mode.
                    if (protectCount != 0)
                    {
                        if (protectCout >= protectCount)
                        {
                            strProtect += string.Format("夹具{0}保护通道个数达到设定值，请及时处理", devId);
                            strProtect += "\r\n";
                        }
                    }
                }

                // Each alarm line ends with CRLF; an empty string means no alarm.
                return strProtect;
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr("GetProtectChl()" + exp.ToString());
                return "";
            }
        }
        #endregion

        #region 数据上传工具类

        /// <summary>
        /// Exposes the same _config object GetConfig fills and the upload loops read.
        /// </summary>
        public Config PriralorConfig
        {
            get
            {
                return this._config;
            }
            set
            {
                this._config = value;
            }
        }

        /// <summary>
        /// 定时发送数据线程
        /// </summary>
        private void TimeSendDataThread()
        {
            try
            {
                // CreateData runs before either loop starts.
                CreateData();

                // Both loops are background threads, so they don't keep the process alive on exit;
                // they run independently on the same _config values.
                Thread thread1 = new Thread(RunDateUp);
                thread1.IsBackground = true;
                thread1.Start();

                Thread thread2 = new Thread(RunStatusUp);
                thread2.IsBackground = true;
                thread2.Start();
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr(string.Format("SZBYD定时推送线程：{0}", exp.ToString()));
            }
        }

        void RunDateUp()
        {
            try
            {
                DateTime loastupdate = DateTime.Now;
                while (true)
                {
                    // Elapsed time is checked every 5 seconds, so uploads happen on the first
                    // check after nTime ms, e.g. nTime 60000 gives about one round every 60 to 65
                    // seconds.
                    TimeSpan time = DateTime.Now - loastupdate;
                    if (time.TotalMilliseconds > _config.nTime)
                    {
                        // With uploads off the timestamp is not reset, so the first check after
                        // they are turned back on sends at once.
                        if (_config.nUpLoad == 0)
                        {
                            Thread.Sleep(5000);
                            continue;
                        }
                        // Data that failed earlier is resent before this round's data, keeping
                        // older data ahead of newer.
                        using (Common.FuncTime FT = new Common.FuncTime("SendFailData", 5000, true)) { SendFailData(); }     //发送没有发送成功的数据
                        using (Common.FuncTime FT = new Common.FuncTime("RunTimmeSendDataSH", 5000, true)) { RunTimmeSendDataSH(); } //定时发送数据
                        loastupdate = DateTime.Now;
                    }
                    Thread.Sleep(5000);
                    
                }
            }
            catch (System.Exception exp)
            {
                // Any exception ends this loop for good after logging.
                LogFile.LogErr("RunDateUp()" + exp.ToString());
            }
        }

        void RunStatusUp()
        {
            try
            {
                DateTime loastupdate = DateTime.Now;

                while (true)
                {
                    TimeSpan time = DateTime.Now - loastupdate;
                    // Same pacing and on/off rule as RunDateUp, kept on its own timestamp.
                    if (time.TotalMilliseconds > _config.nTime)
                    {
                        if (_config.nUpLoad == 0)
                        {
                            Thread.Sleep(5000);
                            continue;
                        }
                        using (Common.FuncTime FT = new Common.FuncTime("RunSendStatus", 5000, true))
                        {
                            RunSendStatus(); // 通知3/6通道状态
                        }
                        loastupdate = DateTime.Now;
                    }
                    Thread.Sleep(5000);
                    
                }
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr("RunStatusUp()" + exp.ToString());
            }
        }

        public Config GetConfig()
        {
            string iniFilePath = Common.BTS.ConfigDir() + @"\BRIROREN.ini";
            // A missing ini is first created with the interval, endpoints and flags. Keys such as
            // User, PostBarCode, ComputerNum, ErrTip and BackPath are not written then, so their
            // reads return the defaults.
            if (!File.Exists(iniFilePath))
            {
                Common.IniFile.Write(iniFilePath, "BTS", "SendTime(ms)", "60000");
                Common.IniFile.Write(iniFilePath, "BTS", "Ulr", @"http://203.0.113.55:8888/ws/bdms");
                Common.IniFile.Write(iniFilePath, "BTS", "ChlStatus", @"http://203.0.113.52:20046");
                Common.IniFile.Write(iniFilePath, "BTS", "TestData", @"http://203.0.113.52:20064");
                Common.IniFile.Write(iniFilePath, "BTS", "Project", @"http://203.0.113.94:8888/mes/service/SendDeviceInfo?WSDL");
                Common.IniFile.Write(iniFilePath, "BTS", "Log", "0");
                Common.IniFile.Write(iniFilePath, "BTS", "DataUpload", "1");
                Common.IniFile.Write(iniFilePath, "BTS", "StartAndTestID", "1");
                Common.IniFile.Write(iniFilePath, "BTS", "SendDataTime(min)", "360");
            }

            // nTime is in milliseconds and nUpDataTime in minutes, matching the key names.
            _config.nTime = Common.IniFile.ReadInt(iniFilePath, "BTS", "SendTime(ms)", "60000");
            _config.nUpDataTime = Common.IniFile.ReadInt(iniFilePath, "BTS", "SendDataTime(min)", "360");
            _config.strUlr = Common.IniFile.Read(iniFilePath, "BTS", "Ulr", @"http://203.0.113.55:8888/ws/bdms", 1024);
            _config.strChlStatus = Common.IniFile.Read(iniFilePath, "BTS", "ChlStatus", @"http://203.0.113.52:20046", 1024);
            _config.strTestData = Common.IniFile.Read(iniFilePath, "BTS", "TestData", @"http://203.0.113.52:20064", 1024);
            _config.strProject = Common.IniFile.Read(iniFilePath, "BTS", "Project", @"http://203.0.113.94:8888/mes/service/SendDeviceInfo?WSDL", 1024);
            _config.nLog = Common.IniFile.ReadInt(iniFilePath, "BTS", "Log", "0");
            _config.nUpLoad = Common.IniFile.ReadInt(iniFilePath, "BTS", "DataUpload", "1");
            _config.nTestID = Common.IniFile.ReadInt(iniFilePath, "BTS", "StartAndTestID", "1");
            _config.User = Common.IniFile.Read(iniFilePath, "BTS", "User", "admin", 1024);
            _config.PostBarCode = Common.IniFile.Read(iniFilePath, "BTS", "PostBarCode", "PostBarCode", 1024);
            _config.ComputerNum = Common.IniFile.Read(iniFilePath, "BTS", "ComputerNum", "ComputerNum", 1024);
            _config.nErrTip = Common.IniFile.ReadInt(iniFilePath, "BTS", "ErrTip", "0");
            _config.strBackPath = Common.IniFile.Read(iniFilePath, "BTS", "BackPath", @"D:\backupdata", 1024);
            // Needs _currentClient to be set; the table setup and the database read run after the
            // ini values load, and their errors are not caught here.
            CreateUpRecordTable(_currentClient.SvrVersion, "sh_priralor_tdms");
            GetConfigFromDatabase();
            return _config;
        }

        /// <summary>
        /// 发送通道状态数据
        /// </summary>
        private void PostChlStatus(string info)
        {
            try
            {
                // The request body is logged only when the ini Log value is 1.
                if (this._config.nLog == 1)
                {
                    LogFile.LogHit(info);
                }

                // The "failed" check covers HTTP errors and exceptions alike, since
                // HttpPostToJsWeb reports both as text.
                string result = HttpPostToJsWeb(_config.strChlStatus, info);
                // HttpPostToJsWeb returns text starting with "failed" on a non-success status or
                // an exception. A body containing "failed" is treated as an error here.
                if (result.Contains("failed"))
                {
                    LogFile.LogErr("PostChlStatus()" + result);
                    // The label passed to ShowErrTip tells which upload failed.
                    ShowErrTip("测试状态");
                    return;
                }
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr("PostChlStatus()" + exp.ToString());
            }
        }

        /// <summary>
        /// 发送测试数据
        /// </summary>
        private bool PostData(string info)
        {
            // No catch is needed here for HTTP errors, which HttpPostToJsWeb already turns into
            // "failed" text.
            string result = HttpPostToJsWeb(_config.strTestData, info);
            // Returns false when the response contains "failed", which HttpPostToJsWeb also gives
            // for a non-success HTTP status or an exception.
            if (result.Contains("failed"))
            {
                LogFile.LogErr("PostData()" + result);
                ShowErrTip("测试数据");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送工步容量电压数据
        /// </summary>
        private void PostDataProject(string info)
        {
            // The consumer thread starts on first use, and later calls only queue.
            if (_threadSendCapEng == null)
            {
                _threadSendCapEng = new Thread(RunThreadSaveStepVolTable);
                _threadSendCapEng.IsBackground = true;
                _threadSendCapEng.Start();
            }
            // Items are added under lockCapEng so concurrent callers do not add to listCapEng at
            // the same time.
            lock (lockCapEng)
            {
                listCapEng.Add(info);
            }
        }

        /// <summary>
        /// Httppost发送数据给js_web
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        private string HttpPostToJsWeb(string url, string postData)
        {
            try
            {
                string strResult = string.Empty;

                if (url.StartsWith("https"))
                {
                    // ServicePointManager is process-wide, so this setting also applies to every
                    // later connection in the process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                }

                HttpContent httpContent = new StringContent(postData);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // Each call creates a new HttpClient and blocks on .Result until the response
                // arrives.
                HttpClient httpClientJson = new HttpClient();
                HttpResponseMessage response = httpClientJson.PostAsync(url, httpContent).Result;

                if (response.IsSuccessStatusCode)
                {
                    strResult = response.Content.ReadAsStringAsync().Result;
                    return strResult;
                }

                // A 500 response returns "failed 500"; exceptions, including those wrapped by
                // .Result, return "failed " plus their text.
                return "failed " + (int)response.StatusCode;
            }
            catch (System.Exception ex)
            {
                return "failed " + ex.ToString();
            }
        }

        //测试ID计算下线传参
        private bool GetTestID(ushort devid, string strIP)
        {
            try
            {
                // An empty request from GetBeginTest means there is nothing to ask for, so the
                // lookup fails.
                string send = GetBeginTest(devid, strIP);

                if (string.IsNullOrWhiteSpace(send))
                {
                    return false;
                }

                if (_config.nLog == 1)
                {
                    LogFile.LogHit(send);
                }
                Dictionary<string, string> dicTestID = new Dictionary<string, string>();
                // BarcodeLength 2 builds a fixed local table instead of calling the service: 40
                // positions in groups of 8, so 0 gives "1-1" to "0", 13 gives "2-6" to "13" and 39
                // gives "5-8" to "39".
                if (this._sysConfig.sysSet.BarcodeLength == 2)
                {
                    int groupNo = 0;
                    int posNo = 0;
                    for (int i = 0; i < 40; i++)
                    {
                        groupNo = (i / 8) + 1;
                        posNo = ((i) % 8) + 1;
                        string strInfo = groupNo.ToString() + "-" + posNo.ToString();
                        dicTestID.Add(strInfo, i.ToString());
                    }
                }
                else
                {
                    // The service at strUlr returns JSON whose "result" must be "success". Each
                    // "parameters" entry maps "UNIT-PASSAGE" to TASKID, and a repeated pair makes
                    // Add throw, which returns false.
                    var wbsTestId = new WebReference_GetTestID.WbsImplService();
                    wbsTestId.Url = _config.strUlr;
                    var returnGetSpId = wbsTestId.MyStart(send);
                    JObject jd = (JObject)JsonConvert.DeserializeObject(returnGetSpId);
                    string strResult = jd["result"].ToString();
                    if (strResult.Equals("success"))
                    {
                        JArray jdd = (JArray)JsonConvert.DeserializeObject(jd["parameters"].ToString());
                        for (int i = 0; i < jdd.Count; i++)
                        {
                            string strInfo = jdd[i]["UNIT"].ToString() + "-" + jdd[i]["PASSAGE"].ToString();
                            dicTestID.Add(strInfo, jdd[i]["TASKID"].ToString());
                        }
                    }
                    else
                    {
                        LogFile.LogErr(strResult);
                        return false;
                    }
                }
                // The table for devid replaces any earlier one, so StepEdit.DicTestID keeps only
                // the latest answer per device.
                if (StepEdit.DicTestID.ContainsKey(devid))
                {
                    StepEdit.DicTestID[devid] = dicTestID;
                }
                else
                {
                    StepEdit.DicTestID.Add(devid, dicTestID);
                }

                return true;
            }
            catch (System.Exception exp)
            {
                LogFile.LogErr("GetTestID()" + exp.ToString());
                return false;
            }
        }

        #endregion
    }
}
