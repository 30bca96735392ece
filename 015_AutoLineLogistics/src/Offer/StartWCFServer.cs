/*
 * Runs a WCF service through the MiddleNotify singleton that answers the dispatcher's queries for
 * device online state and for per-fixture temperature and pressure. Start attaches
 * GetDevOnlineEvent and GetChlData handlers only when the service opens, and Close detaches them
 * only when it shuts. The start-test and tray-in handlers check the incoming cell, tray and
 * operation data against the line configuration. They store the tray code and operation values on
 * the fixture status and in the ini file, then raise SaveProgress_AutoSwitchEvent when that
 * fixture is at MesEnd. Fixture numbers are one-based throughout and are turned into list indexes
 * by subtracting one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.Devices;
using static Common.Log;
using Network;
using Bramedor.BTS.Service;
using WCFManager;
using ServiceResult = Bramedor.BTS.Service.ServiceResult;

namespace AutoLineLogistics.Offer
{
    /// <summary>
    ///     vs 调度 WCF通讯
    /// </summary>
    public class StartWCFServer
    {
        /// <summary>
        /// Fixture status list supplied by the caller, indexed by fixture number minus one in
        /// GetFixDataEvent and GetFixSetTemp; the start and tray-in paths read
        /// ConfigVariable.Instance.ListFixStatusPlus instead.
        /// </summary>
        private readonly List<FixStatusPlus> _listFistureStatusPlus;
        /// <summary>
        /// 保存MES通过WCF返回的信息状态并自动修改MES交互逻辑状态
        /// </summary>
        public Action<FixStatusPlus> SaveProgress_AutoSwitchEvent;
        /// <summary>
        /// Used for unit conversion of temperatures in GetFixTemp and for HideCtrlStepID when
        /// decoding steps in GetFixSetTemp.
        /// </summary>
        private readonly SysConfigParam _sysConfig;

        public StartWCFServer(SysConfigParam sysConfig, List<FixStatusPlus> listFistureStatusPlus)
        {
            _sysConfig = sysConfig;
            _listFistureStatusPlus = listFistureStatusPlus;
        }

        /// <summary>
        ///     开启服务
        /// </summary>
        public void Start()
        {
            // Handlers are subscribed only after the service opens, so on failure nothing is
            // attached and just an error tip is logged.
            if (MiddleNotify.Instance.StartWcfService(ConfigVariable.Instance.ConfigPlus.LocalBaseStation_R7WCF,
                    ConfigVariable.Instance.ConfigPlus.ProvideServiceAddress_R7WCF, 0))
            {
                MiddleNotify.Instance.GetDevOnline += GetDevOnlineEvent;
                MiddleNotify.Instance.GetChlData += GetFixDataEvent;
                ConfigVariable.Instance.logInfo.SendTip(0, Leaver.System, Common.Resource.Resource.WcfServiceStartSuccess);
                return;
            }

            ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Error, Common.Resource.Resource.WcfServiceStartFailure);
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Close()
        {
            // Handlers are detached only when the close succeeds; on failure they stay subscribed.
            if (MiddleNotify.Instance.ColseWCFService())
            {
                MiddleNotify.Instance.GetDevOnline -= GetDevOnlineEvent;
                MiddleNotify.Instance.GetChlData -= GetFixDataEvent;
                ConfigVariable.Instance.logInfo.SendTip(0, Leaver.System, Common.Resource.Resource.WcfStopService);
                return;
            }

            ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Error, Common.Resource.Resource.WcfStopServiceFailure);
        }

        /// <summary>
        /// 获取测试开始信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ServiceResult GetStartTestInfoEvent(TestSetting info)
        {
            // Turns SaveStartTestInfo's bool and error text into a ServiceResult, and catches
            // exceptions so the dispatcher always receives a Success or Failure reply.
            ServiceResult result = new ServiceResult();
            try
            {
                string strErr = "";
                int fixID = 0;
                if (!SaveStartTestInfo(info, out fixID, out strErr))
                {
                    result.Code = ResultCode.Failure;
                    result.Message = strErr;
                    // fixID is still 0 when validation fails before the cell lookup, so such tips
                    // go to fixture 0 rather than to a specific fixture.
                    ConfigVariable.Instance.logInfo.SendTip(fixID, Leaver.Error, strErr);
                    return result;
                }

                result.Code = ResultCode.Success;
                result.Message = "接收开始信息成功";
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStartTestInfoEvent Exception:" + ex);
                result.Code = ResultCode.Failure;
                result.Message = "调度获取启动数据:" + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// 保存启动的托盘信息进行流程上的操作，自动切换到工艺启动
        /// </summary>
        /// <param name="info">调度传递的启动托盘信息</param>
        /// <param name="fixID">根据调度回传的启动信息解析出来的夹具号</param>
        /// <param name="strErr">错误原因</param>
        /// <returns></returns>
        private bool SaveStartTestInfo(TestSetting info, out int fixID, out string strErr)
        {
            fixID = 0;
            strErr = "";
            // Checks run in a fixed order (null, cell, cell mapping, range, tray code, operation,
            // line state), and the first failure returns with its message.
            if (info == null)
            {
                strErr = "调度传递的启动数据为空";
                return false;
            }

            if (string.IsNullOrWhiteSpace(info.Cell))
            {
                strErr = "调度传递的库位Cell为空";
                return false;
            }

            // Reverse lookup on the fixture-to-cell map: with entries {3:"A01", 4:"A02"} and Cell
            // "A01", the single match gives fixID 3.
            var fixInfo = ConfigVariable.Instance.ConfigPlus.dicFixIDRename
                .Where(f => f.Value == info.Cell).ToList();
            if (fixInfo.Count < 1)
            {
                strErr = $"产线配置,没有配置库位对应的夹具信息";
                return false;
            }

            // A cell mapped to two fixtures is rejected because the target fixture would be
            // ambiguous.
            if (fixInfo.Count > 1)
            {
                strErr = $"产线配置,配置的库位对应了多个夹具";
                return false;
            }

            fixID = fixInfo[0].Key;
            // A fixture number equal to the list count passes; for example, count 8 and fixID 8
            // reads element 7 below.
            if (ConfigVariable.Instance.ListFixStatusPlus.Count < fixID)
            {
                strErr = $"调度传递的库位对应的夹具,超过客户端设定的夹具范围,当前设定最大夹具数:{ConfigVariable.Instance.ListFixStatusPlus.Count},调度库位对应的夹具:{fixID}";
                return false;
            }

            if (string.IsNullOrWhiteSpace(info.TrayCode))
            {
                strErr = "调度传递的TrayCode托盘号为空";
                return false;
            }

            if (string.IsNullOrWhiteSpace(info.Ops))
            {
                strErr = "调度传递的Ops工序编号为空";
                return false;
            }

            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[fixID - 1];
            // The start is accepted only while the fixture is at MesEnd, which the message treats
            // as waiting to start.
            if (fix.Progres != LineStatusProgress.alStatusProgress.MesEnd)
            {
                strErr = $"收到流程启动通知时,当前产线状态不处于等待启动,当前状态:{LineStatusProgress.Text(fix.Progres)}";
                return false;
            }

            // Ini keys combine the name with FixtureID, so fixture 3 is stored under TrayCode3 and
            // Ops3.
            fix.TrayCode = info.TrayCode;
            fix.Ops = info.Ops;
            ConfigVariable.Instance.WriteIni("TrayCode" + fix.FixtureID, fix.TrayCode); //将托盘号写入ini
            ConfigVariable.Instance.WriteIni("Ops" + fix.FixtureID, fix.Ops); //将工序号写入ini

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.System,
                string.Format(Common.Resource.Resource2.DispatchTrayStepNumber, fix.TrayCode, fix.Ops));

            // With no subscriber the values are still saved and true is returned, but no progress
            // switch happens.
            SaveProgress_AutoSwitchEvent?.Invoke(fix);
            return true;
        }

        /// <summary>
        /// MES重测结果查询完成调用
        /// 收到该消息后开始产线工艺转换为等待扫码状态
        /// </summary>
        /// <param name="FixID"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        private void OnTrayInDoneEvent(int FixID, string trayCode, int opsID, int times)
        {
            // Tray-in messages are routed to the R7MES handler only when MES types are configured
            // and the current type is LinkSmart; otherwise only an error tip is logged.
            if (ConfigVariable.Instance.ConfigPlus.listMESType.Count > 0 &&
                ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.LinkSmart)
            {
                OnTrayInDoneEvent_R7MES(FixID, trayCode, opsID, times);
                return;
            }

            ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Error,
                Common.Resource.Resource.SubDispatchTrayinNotFoundProcFunc);
        }

        /// <summary>
        /// 订阅托盘进站信息处理
        /// </summary>
        /// <param name="FixID"></param>
        /// <param name="trayCode"></param>
        /// <param name="opsID"></param>
        /// <param name="times"></param>
        private void OnTrayInDoneEvent_R7MES(int FixID, string trayCode, int opsID, int times)
        {
            try
            {
                // Accepts fixture numbers 1 through the list count, which makes the FixID - 1
                // indexing below valid.
                if (FixID < 1 || FixID > ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Error,
                        string.Format(Common.Resource.Resource2.SubDispatchReturenTrayinInfoFixIdOverRange,FixID, ConfigVariable.Instance.ListFixStatusPlus.Count));
                    return;
                }

                // The operation ID from the dispatcher has to match the configured operation ID,
                // or the message is dropped with a tip.
                int mesStepId = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
                if (opsID != mesStepId)
                {
                    ConfigVariable.Instance.logInfo.SendTip(FixID, Leaver.Error,
                        string.Format(Common.Resource.Resource2.SubDispatchReturenTrayinInfoStepIdInconsistency, opsID, mesStepId));
                    return;
                }

                // A times value of 2 marks a retest and any other value clears the flag. The raw
                // count is written to the ini, and these writes happen before the state check, so
                // they persist even when no switch follows.
                ConfigVariable.Instance.ListFixStatusPlus[FixID - 1].Retest = times == 2;
                ConfigVariable.Instance.ListFixStatusPlus[FixID - 1].TrayCode = trayCode;
                ConfigVariable.Instance.WriteIni("Retest" + FixID, times.ToString());//将测试次数写入ini
                ConfigVariable.Instance.WriteIni("TrayCode" + FixID, trayCode);//将托盘号写入ini
                FixStatusPlus fixStatus = ConfigVariable.Instance.ListFixStatusPlus[FixID - 1];
                //判断当前产线设备状态是否等待开始
                if (fixStatus.Progres == LineStatusProgress.alStatusProgress.MesEnd)
                {
                    // The progress switch is raised only at MesEnd; in any other state the tray
                    // data stays stored and an error tip is logged.
                    SaveProgress_AutoSwitchEvent?.Invoke(fixStatus);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fixStatus.FixtureID, Leaver.Error,
                        Common.Resource.Resource.ReceivedTrayinInfoButLineNotWaitingStart);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Error,
                    Common.Resource.Resource.ReceivedTrayinInfoExcept + ex.Message);
            }
        }

        /// <summary>
        /// 订阅设备在线状态
        /// </summary>
        /// <returns></returns>
        public ServiceResult<Dictionary<string, bool>> GetDevOnlineEvent()
        {
            // Result keys are device numbers cast to byte and written as strings, so duplicate
            // device IDs collapse into one entry.
            ServiceResult<Dictionary<string, bool>> result = new ServiceResult<Dictionary<string, bool>>();
            try
            {
                result.Data = new Dictionary<string, bool>();
                Client client = ConfigVariable.Instance.Client;
                // This call comes before the null check below, so a null client throws here and
                // the catch returns Failure.
                client.LookForAllChls(DevType.type.ZWJ);
                var listNFix = ConfigVariable.Instance.ConfigPlus
                    .listFixDeviceMapping.Select(f => f.DevID);

                // When disconnected, every device is first set false, but the loop below still
                // runs and overwrites each entry from the device lookup.
                if (client == null || !client.Connected)
                {
                    foreach (var nFix in listNFix)
                    {
                        byte nFixID = (byte)nFix;
                        var devKey = nFixID.ToString();
                        result.Data[devKey] = false;
                    }
                }

                foreach (var nFix in listNFix)
                {
                    byte nFixID = (byte)nFix;
                    var dev = ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, nFixID);
                    var nKeyIDStr = nFixID.ToString();

                    // A device that is missing or reports not online is listed as false.
                    if (dev == null || !dev.IsOnline)
                    {
                        result.Data[nKeyIDStr] = false;
                    }
                    else
                    {
                        result.Data[nKeyIDStr] = true;
                    }
                }

                result.Code = ResultCode.Success;
                result.Message = "状态获取成功";
                return result;
            }
            catch (Exception)
            {
                result.Code = ResultCode.Failure;
                result.Message = "状态获取失败";
                return result;
            }
        }

        /// <summary>
        /// 获取夹具通道数据
        /// </summary>
        /// <returns></returns>
        public ServiceResult<List<DevProInfos>> GetFixDataEvent()
        {
            // Builds one DevProInfos entry per FixID in the device mapping. The list is not made
            // distinct, so a fixture mapped to several devices appears once for each mapping
            // entry.
            ServiceResult<List<DevProInfos>> result = new ServiceResult<List<DevProInfos>>();
            try
            {
                result.Data = new List<DevProInfos>();
                var client = ConfigVariable.Instance.Client;
                var devIDList = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Select(f => f.FixID);
                // These pressures are declared outside the loop and reset for each fixture, so a
                // fixture with no readable auxiliary channel reports zero pressures.
                int nsetPress = 0;
                int nratedPress = 0;
                foreach (var nFix in devIDList)
                {
                    nsetPress = 0;
                    nratedPress = 0;
                    DevProInfos data = new DevProInfos();
                    // Fixtures with no channel configuration are skipped and produce no entry.
                    var fixConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFix - 1);
                    if (fixConfig.Count <= 0)
                    {
                        continue;
                    }

                    // Every device mapped to this fixture is read at the first configured
                    // channel's unit and channel. A later device with an auxiliary channel
                    // overwrites the pressures of an earlier one.
                    var childDev = ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == nFix).Select(f => f.DevID);
                    var fixStatus = _listFistureStatusPlus[nFix - 1];
                    foreach (var nSubFix in childDev)
                    {
                        var chl = ConfigVariable.Instance.Client.LookForChl(
                            ConfigVariable.Instance.devType, nSubFix,
                            (int)fixConfig[0].UnitID, fixConfig[0].ChlID);
                        if (chl?.ListAuxChl.Count > 0)
                        {
                            // For this auxiliary type, AuxCustom parses the channel and its first
                            // pressure value is used for both the set and the current pressure.
                            if (chl.ListAuxChl[0].ChlType == ChlType.type.ZWJ)
                            {
                                AuxCustom auc = new AuxCustom();
                                auc.builder(chl.ListAuxChl[0]);
                                if (auc.listPress.Count > 0)
                                {
                                    nsetPress = (int)auc.listPress[0];
                                    nratedPress = (int)auc.listPress[0];
                                }
                            }
                            else
                            {
                                // Otherwise CEng packs two values: the high 32 bits are the set
                                // pressure and the low 32 bits the current pressure. For example,
                                // 0x0000138800000FA0 gives set 5000 and current 4000.
                                nsetPress = (int)((chl.ListAuxChl[0].CEng >> 32) & 0xFFFFFFFF);
                                nratedPress = (int)(chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
                            }
                        }
                    }
                    
                    data.clampNo = nFix.ToString();
                    data.temperatureNow = GetFixTemp(nFix);//当前温度
                    data.temperatureSetting = GetFixSetTemp(nFix); //设定温度
                    // The display string is parsed with decimal.Parse; a non-numeric string
                    // throws, and the catch then fails the whole reply, not just this fixture.
                    data.pressureSetting =
                        decimal.Parse(ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(nsetPress, Unit.type.Press, 1000f, true, 0));
                    data.pressureNow = decimal.Parse(ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(nratedPress, Unit.type.Press, 1000f, true, 0));

                    result.Data.Add(data);
                }

                result.Code = ResultCode.Success;
                result.Message = "状态获取成功";
                return result;
            }
            catch (Exception)
            {
                result.Code = ResultCode.Failure;
                result.Message = "状态获取失败";
                return result;
            }
        }

        /// <summary>
        /// 获取夹具当前温度
        /// </summary>
        /// <param name="nFixID"></param>
        private decimal GetFixTemp(int nFixID)
        {
            // Runs OneFixfloorCount + 1 passes. Each ordinary pass reads CCap of that layer's
            // channel, and the extra last pass reads DCap of the last layer's channel. With 3
            // layers it reads CCap of channels 0, 1 and 2, then DCap of channel 2. Any offline
            // channel or channel without auxiliary data returns 0 at once.
            try
            {
                List<double> ltT = new List<double>();
                for (int i = 0; i <= ConfigVariable.Instance.ConfigPlus.OneFixfloorCount; i++)
                {
                    // An empty or shorter configuration makes the index below throw, which the
                    // catch turns into 0.
                    var fixConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);
                    var iIndex = i;
                    if (i == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                    {
                        iIndex = i - 1;
                    }

                    ushort nSubFix = GetDevFixID.DFPMore.GetZwjDevID(nFixID,
                        fixConfig[iIndex].DevID);
                    var chl = ConfigVariable.Instance.Client.LookForChl(
                        ConfigVariable.Instance.devType, nSubFix,
                        (int)fixConfig[iIndex].UnitID, fixConfig[iIndex].ChlID);
                    if (chl == null || !chl.IsOnline)
                    {
                        return 0;
                    }

                    if (chl.ListAuxChl.Count <= 0)
                    {
                        return 0;
                    }

                    if (i == ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                    {
                        // Only the low 16 bits are used, read as signed, so 0xFFF6 gives -10.
                        double dc = (short)(chl.ListAuxChl[0].DCap & 0xFFFF);
                        ltT.Add(dc);
                    }
                    else
                    {
                        double cc = (short)(chl.ListAuxChl[0].CCap & 0xFFFF);
                        ltT.Add(cc);
                    }
                }

                if (ltT != null && ltT.Count > 0)
                {
                    // The highest raw reading is converted to display units; for example, readings
                    // 250, 260 and 255 pass 260 to ToDisplayTempStr.
                    return decimal.Parse(_sysConfig.SysUnit.ToDisplayTempStr(ltT.Max().ToString(), false));
                }

                return 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetFixTemp()" + ex);
                return 0;
            }
        }

        /// <summary>
        /// 获取夹具设置温度
        /// </summary>
        /// <param name="nFix"></param>
        private decimal GetFixSetTemp(int nFix)
        {
            // Stays 0 unless a step with exactly two temperature conditions is found, so 0 also
            // means no set temperature could be derived.
            decimal result = default(decimal);
                try
            {
                // The list is indexed by nFix - 1, while the channel configuration is fetched by
                // the stored FixtureID.
                var fix = _listFistureStatusPlus[nFix - 1];
                var fixConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
                foreach (var fixtureConfig in fixConfig)
                {
                    // Only channels passing EliminationNoStartChl and found by LookForChl are
                    // used, and the break below stops after the first such channel.
                    if (AutoLineLogistics.Process.CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, fixtureConfig))
                    {
                        var chl = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, fixtureConfig, false);
                        if (chl != null)
                        {
                            List<SqlStep> sqlStep = MySql.GetStepInfo(chl);
                            Step step = new Step();
                            Proto.ProtoStep.Decode(sqlStep, chl.ChgCurrRange, chl.DevType, step,
                                _sysConfig.sysSet.HideCtrlStepID);
                            List<double> tmp = new List<double>();
                            foreach (StepItem item in step.ListStep)
                            {
                                // tmp is reset for each step so temperature limits from different
                                // steps are never combined.
                                tmp = new List<double>();
                                foreach (var condition in item.Limit.ListCondition)
                                {
                                    if (condition.ConditionType == ConditionStep.type.TEMPerature)
                                    {
                                        tmp.Add(double.Parse(ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(condition.Value, Unit.type.Temperature, 1000f, true, 0)));
                                    }
                                }

                                if (tmp.Count == 2)
                                {
                                    // The set temperature is the midpoint of the first step with
                                    // two temperature limits; for example, limits 20 and 30 give
                                    // 25.
                                    result = (decimal)tmp.Average();
                                    break;
                                }
                            }

                            // After the loop, tmp holds the last step examined; fewer or more than
                            // two limits there means no step produced a set temperature.
                            if (tmp == null || tmp.Count != 2)
                            {
                                LogFile.LogErr("夹具温度设置无最大值或最小值无法计算设定温度");
                            }
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetFixSetTemp()" + ex);
                return result;
            }
        }
    }
}
