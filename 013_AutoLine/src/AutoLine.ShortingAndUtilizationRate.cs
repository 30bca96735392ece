/*
 * Handles a fixture's end-of-run work on the production line: binding its lots through the MES
 * processLotStart web service, running the mode-dependent export sequence, deriving the cell
 * status from PLC state, and recording per-channel utilization rows in monthly MySQL tables.
 * GetShortingBarCodeBind relies on GetRequestInfo for connection settings, site, URL, resource and
 * operation. ExportShortingData may call DeleteFinishedBarcode and UpdateEndTime depending on the
 * start mode. SetCellStatus picks GetCellStatusRun or GetCellStatusCali. SaveDevUtilizationRate
 * and UpdateEndTime only queue SQL text in listStart under _lockUtilizationRateSql. A lazily
 * started background thread drains that queue every 500 ms and runs each batch inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Common;
using static Common.Log;
using StartMode = Common.SystemSet.StartMode;
using InterfaceType = Common.SystemSet.InterfaceType;
using Network;
using Common.Resource;
using AutoLine.WebReference_StartProcess;
using System.Net.Http;
using System.Data;
using System.Web;
using AutoLineLogistics;

namespace AutoLine
{
    /// <summary>
    /// 这是为了方便产线团队使用统一的程序
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 调用硬短接条码绑定工单接口
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetShortingBarCodeBind(FixtureStatus fix)
        {
            // Builds the MES request, keeps only the sorting data on this fixture's tier, logs the
            // outgoing call and calls processLotStart unless debug mode is on. Returns true only
            // when the service answers with code 0; any exception is logged and returns false.
            try
            {
                // 根据Mode找配置文件中对应的token信息，WebService请求
                MesRequestInfo request = GetRequestInfo(fix);
                // GetRequestInfo has already set the error text and sent the tip, so only the
                // failure result is passed on here.
                if (request == null)
                {
                    return false;
                }
                // Fixtures come in groups of three tiers, written as two digits. FixtureID 5 gives
                // (4 % 3) + 1 = 2, so "02"; FixtureID 3 gives "03"; FixtureID 4 wraps back to
                // "01".
                string strFloor = string.Format("{0:00}", ((fix.FixtureID - 1) % 3 + 1));
                // This comma-joined lot list only goes into the logged request text, so it may
                // repeat a lot. The array actually sent, built further down, is made distinct.
                string strLotStr = string.Join(",", fix.ListSortingData.Where(p => p.tier == strFloor).Select(p => p.processLot).ToList());

                // 调用硬短接绑定条码Web service
                string strSendInfo = string.Format(Common.Resource.ResourceN.autoLineCallInterface3,
                                                                 request.Site,
                                                                 request.MesUserName,
                                                                 MesPasswdEncryptedString(request.MesPasswd),
                                                                 request.Resource,
                                                                 request.Operation,
                                                                 request.OperatRevision,
                                                                 strLotStr,
                                                                 request.URL);
                // The request is logged before the call, so it is recorded even when the call
                // throws. The logged password goes through MesPasswdEncryptedString, while the
                // credentials below use the configured value.
                LogMESHit(fix.FixtureID, Leaver.PC, InterfaceType.Autoline, strSendInfo);

                MachineIntegrationServiceService webMachinService = new MachineIntegrationServiceService();
                processLotStartResponse startProcessResponse = new processLotStartResponse();//返回值
                webMachinService.Url = request.URL;
                // GetRequestInfo only checks that the timeout is not blank. A non-numeric value
                // makes int.Parse throw here, which the catch turns into false.
                webMachinService.Timeout = int.Parse(request.MesTimeOut);
                webMachinService.Credentials = new System.Net.NetworkCredential(request.MesUserName, request.MesPasswd, null);
                webMachinService.PreAuthenticate = true;

                // 赋值
                startProcessLotRequest startProcessRequest = new startProcessLotRequest();//
                if (startProcessRequest != null)
                {
                    startProcessRequest.operation = request.Operation;
                    startProcessRequest.operationRevision = request.OperatRevision;
                    // Distinct drops repeated lots. If no sorting entry matches the tier, an empty
                    // array is still sent.
                    startProcessRequest.processLotArray = fix.ListSortingData.Where(p => p.tier == strFloor).Select(p => p.processLot).ToList().Distinct().ToArray();
                    startProcessRequest.resource = request.Resource;
                    startProcessRequest.site = request.Site;
                    startProcessRequest.user = request.User;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.FRM, Common.Resource.Resource.startProcessLotRequestNull);
                    return false;
                }
                processLotStart startProcess = new processLotStart();
                if (startProcess != null)
                { startProcess.StartProcessLotRequest = startProcessRequest; }
                // In debug mode no web call is made. The code and message checked below come from
                // a freshly constructed response object.
                if (_config.DebugMode)
                {
                    startProcessResponse.@return = new startProcessLotResponse();
                }
                else
                {
                    startProcessResponse = webMachinService.processLotStart(startProcess);
                }
                // Only code 0 counts as success. Any other code is logged at FRM level together
                // with the service message, and the method returns false.
                int returnCode = startProcessResponse.@return.code;
                string returnMessage = startProcessResponse.@return.message;
                if (returnCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.PC, InterfaceType.Autoline, string.Format(string.Format(Common.Resource.Resource1.autoLineCallInterface8, returnCode)));
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.FRM, InterfaceType.Autoline, string.Format(string.Format(Common.Resource.Resource2.autoLineCallInterface6, returnCode, returnMessage)));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Covers parse errors, null responses and network failures; each is reported to
                // the caller only as false.
                LogFile.LogErr("GetShortingBarCodeBind()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取请求数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private MesRequestInfo GetRequestInfo(FixtureStatus fix)
        {
            // Returns either a fully populated request or null. Every failure path sets the
            // fixture's error text and sends a tip before returning null, so callers need no
            // further reporting.
            MesRequestInfo mesRequest = new MesRequestInfo();
            try
            {
                // All six MES settings must be non-blank. If any one is blank, the else branch
                // rejects the whole request.
                if (!(string.IsNullOrWhiteSpace(_config.MesUserName)
                    || string.IsNullOrWhiteSpace(_config.MesPasswd)
                    || string.IsNullOrWhiteSpace(_config.MesURL)
                    || string.IsNullOrWhiteSpace(_config.MesTimeout)
                    || string.IsNullOrWhiteSpace(_config.MesOperation)
                    || string.IsNullOrWhiteSpace(_config.MesOperVersion)
                    ))
                {
                    mesRequest.MesUserName = _config.MesUserName;
                    mesRequest.MesPasswd = _config.MesPasswd;
                    mesRequest.MesTimeOut = _config.MesTimeout;
                    mesRequest.Operation = _config.MesOperation;
                    mesRequest.OperatRevision = _config.MesOperVersion;
                    string site = "";
                    // Site and URL are resolved per fixture, and the URL additionally by start
                    // mode and the processLotStart URL type.
                    if (!GetSite(fix, _config, out site))
                    {
                        fix.Errorr = Common.Resource.Resource.mesConfigFailed;
                        SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                        return null;
                    }
                    mesRequest.Site = site;

                    string Url = "";
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.processLotStart, out Url))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                        return null;
                    }
                    mesRequest.URL = Url;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                    return null;
                }

                string resource = string.Empty;
                int index = 0;

                // The resource name is looked up from the fixture id. On failure the index the
                // lookup left behind is shown in the error text.
                if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref index))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + index.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                    return null;
                }
                mesRequest.Resource = resource;

                // The MES operation is taken from the last segment of the step path, cut at the
                // first '-'. For "Steps\OCV1-A" this gives "OCV1", which is looked up in
                // DictFtsPostParamList and replaces the operation assigned from the config above.
                // A name missing from the dictionary throws, and the catch returns null.
                string[] tempFtsStepPath = fix.ProcessStepPath.Split('\\');
                string tempMesStepName = tempFtsStepPath[tempFtsStepPath.Count() - 1].Split('-')[0];
                mesRequest.Operation = _config.DictFtsPostParamList[tempMesStepName].mesOperator;

                return mesRequest;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetRequestInfo()" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 导出N5交接数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportShortingData(FixtureStatus fix)
        {
            // Runs in a fixed order: formation name where required, barcode cleanup for 100HZ, a
            // data check, base export, then mode-specific end-time, test-result and Excel steps.
            // The fixture is marked exported only if it is still in the Export stage at the end.
            // Any failing step returns without setting Exported.
            try
            {
                if (StartModee == Common.SystemSet.StartMode.AutoLineNiuFu
                    || StartModee == Common.SystemSet.StartMode.AutoLine8CH
                    || StartModee == Common.SystemSet.StartMode.AutoLine8CHCap
                    || StartModee == Common.SystemSet.StartMode.AutoLine100HZ
                    || StartModee == Common.SystemSet.StartMode.AutoLineNSA100HZ)
                {
                    // In these modes a formation name must be loaded first. If loading fails, the
                    // export stops quietly without setting an error here.
                    if(!LoadFormationName(fix))
                        return;
                }
                if (StartModee == Common.SystemSet.StartMode.AutoLine100HZ)
                {
                    // Only AutoLine100HZ clears the fixture's running_barcode rows, and this
                    // happens before the data check.
                    DeleteFinishedBarcode(fix);
                }

                // Fixture configuration lists are zero-based, hence FixtureID - 1.
                List<FixtureConfig> listfix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!IsDataOk(fix, listfix))
                {
                    // When IsDataOk fails without leaving an error text, FixErrorCount is
                    // decremented instead of an error being recorded.
                    if(string.IsNullOrWhiteSpace(fix.Errorr))
                        fix.FixErrorCount--;
                    return;
                }
                SendTip(fix.FixtureID, Leaver.PC, Common.Resource.Resource.Export0Send6);

                // ExportN2BaseData fills this dictionary with end times keyed by channel index.
                // UpdateEndTime uses it as a fallback when the database has no end time for a
                // channel.
                Dictionary<int, string> dicEndTime = new Dictionary<int, string>();
                if (!ExportN2BaseData(fix, ref dicEndTime))
                {
                    // Only production fixtures get a tip and an ExportErrCnt increment. In every
                    // mode, an empty error text is filled so the failure stays visible on the
                    // fixture.
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        fix.Errorr = Common.Resource.Resource.Export0Send39;
                        SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                        fix.ExportErrCnt++;
                    }
                    if (string.IsNullOrWhiteSpace(fix.Errorr))
                        fix.Errorr = Common.Resource.Resource.ExportBaseDataFailed;
                    return;
                }

                if (StartModee == StartMode.AutoLineN4C2)
                {
                    // This has to run after the base export, because ExportN2BaseData provides the
                    // fallback end times.
                    UpdateEndTime(fix, dicEndTime);
                }
                if (StartModee == StartMode.AutoLineNSA100HZ)
                {
                    upDataTestResult(fix);
                }

                if (StartModee == StartMode.AutoLineN4C2
                    || StartModee == StartMode.AutoLineN4C2Cap)
                {
                    // The Excel backup applies to both N4C2 modes and follows the same
                    // production-only counting rule as the base export.
                    if (!ExportN4C2ExcelBackupData(fix))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            fix.Errorr = Common.Resource.Resource.exportExcelFailed;
                            SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                            fix.ExportErrCnt++;
                        }
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                            fix.Errorr = Common.Resource.Resource.exportExcelFailed;
                        return;
                    }
                }
                // If the progress has moved away from Export during the steps above, a tip names
                // the current stage and Exported stays unchanged.
                if (fix.Progres != FixtureStatus.Progress.Export)
                {
                    SendTip(fix.FixtureID, Leaver.FRM, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    // Both stop-line timestamps for this fixture are stored in the BTS section of
                    // the INI file, under keys ending in the fixture id.
                    WriteIni("BTS", string.Format("StopLineNeedlTime{0}", fix.FixtureID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    WriteIni("BTS", string.Format("StopLineVaccumTime{0}", fix.FixtureID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    SendTip(fix.FixtureID, Leaver.PC, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                // An exception counts as a failed export attempt, the same as a production failure
                // above.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.FRM, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                fix.ExportErrCnt++;
            }
        }

        /// <summary>
        /// 删除已完成的条码
        /// </summary>
        public void DeleteFinishedBarcode(FixtureStatus fix)
        {
            // For each enabled channel of the fixture whose channel object is found, deletes its
            // running_barcode rows by the dev_unit_chl id. The statements run immediately rather
            // than through the queue. An exception stops the loop and is only logged.
            try
            {    
                List<FixtureConfig> listfix = _config.GetChlConfig(fix.FixtureID - 1);
                foreach (var value in listfix)
                {
                    // 排除未开启的通道
                    if (!EliminationNoStartChl(fix, value))
                        continue;
                    Common.Channel chl = LookForChl(fix.FixtureID, value, false);
                    if (chl == null)
                        continue;


                    string sqlDelBarcode = string.Format("delete from `running_barcode` where dev_unit_chl = '{0}';",chl.devUnitChl_ID_ToString());
                    MySqlHelper.Execute(_client.SvrIP, sqlDelBarcode, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DeleteFinishedBarcode()" + ex.ToString());
            }
        }

        /// <summary>
        /// Starts from RunNull. A null device returns the current state unchanged, and Alarm is
        /// always kept. Otherwise the first branch matching the PLC type decides: if that fixture's
        /// slot reports a tray or material (and, for most types, closed or clamped), the result is
        /// RunFinsh when progress has passed Running, otherwise RunFull. If the slot condition is
        /// not met, the result stays RunNull. If no branch matches and the mode is not
        /// AutoLineFrontCheck, RunNull is returned.
        /// </summary>
        public FixtureStatus.CellStatus GetCellStatusRun(FixtureStatus fix, Common.Device dev)
        {
            FixtureStatus.CellStatus cellstatus = FixtureStatus.CellStatus.RunNull;
            try
            {
                if (dev == null)
                    return fix.CellState;
                if (fix.CellState == FixtureStatus.CellStatus.Alarm)
                    return FixtureStatus.CellStatus.Alarm;
                List<FixtureStatus.Progress> listProgress = GetListProgress(_sysConfig.sysSet.StartModee);
                // Without a progress list for the start mode, progress cannot be compared, so
                // RunNull is returned.
                if (listProgress == null || listProgress.Count == 0)
                    return cellstatus;
                //logistics
                if (dev.PlcTypee == Common.Device.PlcType.PLC_LY3PT_COMEOUT_ALL)
                {
                    Common.Device.PlcLY3PT plcLy3pt = dev.Plc3PT;
                    // Slot index within the device. With FixCountEachDev = 4, FixtureID 6 gives (6
                    // - 1) % 4 = 1.
                    int nIndex =  (fix.FixtureID - 1) % Config.FixCountEachDev;
                    if (plcLy3pt.HaveTray(nIndex))
			        {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
			        }
                    return cellstatus;
                }
                //shortingM
                if (dev.PlcTypee == Common.Device.PlcType.PLC_ShortingM)
                {
                    Common.Device.PlcStatusshortingM plcStatus = dev.PlcStatus_shortingM;
                    int i = (fix.FixtureID - 1) % Config.FixCountEachDev;
                    if (Config.Is100HZ)
                    {
                        // For 100HZ lines the slot index always uses three slots per device.
                        // FixtureID 7 gives (7 - 1) % 3 = 0.
                        i = (fix.FixtureID - 1) % 3;
                    }
                    if (plcStatus.HaveTray(i) && plcStatus.IsClose(i))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }
                //10PPM
                if (dev.PlcTypee == Common.Device.PlcType.PLC_10PPM)
                {
                    //多余一个夹具的不运行
                    if (fix.FixtureID > Config.TotalFixCount)
                    {
                        return cellstatus;
                    }
                    Common.Device.Plc10PPM plc10ppm = dev.Plc10PPMStatus;
                    int i = (fix.FixtureID - 1) % Config.FixCountEachDev;
                    //装的少的不运行
                    if (i >= plc10ppm.ListHotStatus.Count)
                    {
                        return cellstatus;
                    }
                    // For 10PPM the slot is mapped through ListHotStatus to a PLC index. Slots
                    // beyond that list stay RunNull, as do fixtures above TotalFixCount.
                    int nPLCIndex = plc10ppm.ListHotStatus[i];
                    if (plc10ppm.HaveMaterial(nPLCIndex) && plc10ppm.IsClose(nPLCIndex))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }
                //PC105系列
                if (dev.PlcTypee == Common.Device.PlcType.PLC_PC105_16CH || dev.PlcTypee == Common.Device.PlcType.PLC_PC105_32CH ||
                    dev.PlcTypee == Common.Device.PlcType.PLC_PC105_24CH_2157 || dev.PlcTypee == Common.Device.PlcType.PLC_PC105_24CH_108)
                {
                    //多余一个夹具的不运行
                    if (fix.FixtureID > Config.TotalFixCount)
                    {
                        return cellstatus;
                    }
                    Common.Device.PlcStatus plc24ch = dev.PlcStatuss;
                    // The PC105 types index the PLC status by the zero-based global fixture id,
                    // not by slot within the device.
                    int nPLCIndex = fix.FixtureID - 1;
                    if (plc24ch.HaveMaterial(nPLCIndex) && plc24ch.Clamp(nPLCIndex))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }
                //N2
                if (dev.PlcTypee == Common.Device.PlcType.PLC_24CH || dev.PlcTypee == Common.Device.PlcType.PLC_24CH_HW)
                {
                    Common.Device.PlcStatus24Ch plcStatus24ch = dev.PlcStatusN2;
                    int i = (fix.FixtureID - 1) % Config.FixCountEachDev;
                    // The N2 PLC types report only four slots, so slot index 4 or higher stays
                    // RunNull.
                    if (i >= 4)
                        return cellstatus;
                    if (plcStatus24ch.IsClose(i) && plcStatus24ch.HaveTray(i))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }
                //TFE
                if (dev.PlcTypee == Common.Device.PlcType.PLC_TFE)
                {
                    Common.Device.PlcTFE plcstatustfe = dev.PlcStatusTFE;
                    int i = (fix.FixtureID - 1) % Config.FixCountEachDev;
                    // The TFE PLC reports only three slots and is checked for a tray alone, with
                    // no closed condition.
                    if (i >= 3)
                        return cellstatus;
                    if (plcstatustfe.HaveTray(i))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }

                if (dev.PlcTypee == Common.Device.PlcType.PLC_MtwAndTakeAway)
                {
                    Common.Device.PlcStatusMTW plcStatusMTW = dev.PlcStatusMTWs;
                    // The MTW status is read per device rather than per slot, so every fixture on
                    // that device gets the same result. Both PcStatus and OnLine must be true.
                    if (plcStatusMTW.GetPlcStatus(Common.Device.PlcStatusMTW.type.PcStatus, dev.DevID, 0) && plcStatusMTW.GetPlcStatus(Common.Device.PlcStatusMTW.type.OnLine, dev.DevID, 0))
                    {
                        if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFinsh;
                        }
                        else
                        {
                            cellstatus = FixtureStatus.CellStatus.RunFull;
                        }
                    }
                    return cellstatus;
                }

                // 前置检出线特殊处理
                if (StartModee == StartMode.AutoLineFrontCheck)
                {
                    if (fix.DicPlcStatus != null)
                    {
                        if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.FixtureInstall))
                        {
                            if (fix.DicPlcStatus[PlcStatus.type.FixtureInstall] != 0)
                            {
                                if (fix.GreaterThanProgress(FixtureStatus.Progress.Running, listProgress))
                                {
                                    cellstatus = FixtureStatus.CellStatus.RunFinsh;
                                }
                                else
                                {
                                    cellstatus = FixtureStatus.CellStatus.RunFull;
                                }
                            }
                        }
                    }
                }
                
                return cellstatus;
            }
            catch (Exception ex)
            {
                // On any exception the value computed so far is returned, which may still be
                // RunNull.
                Common.LogFile.LogErr(ex.ToString());
                return cellstatus;
            }
        }

        /// <summary>
        /// 获取当前Cali状态
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        /// <returns></returns>
        public FixtureStatus.CellStatus GetCellStatusCali(FixtureStatus fix, Common.Device dev)
        {
            // Starts from the current state. WaitCali maps to CaliWait and Caliing to Caliing; any
            // other progress leaves the state unchanged. A null device also returns the state
            // unchanged.
            FixtureStatus.CellStatus cellStatus = fix.CellState;
            try
            {
                if (dev == null)
                    return cellStatus;
                if (fix.Progres == FixtureStatus.Progress.WaitCali)
                    cellStatus = FixtureStatus.CellStatus.CaliWait;
                else if (fix.Progres == FixtureStatus.Progress.Caliing)
                    cellStatus = FixtureStatus.CellStatus.Caliing;
                return cellStatus;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return cellStatus;
            }
        }


        /// <summary>
        /// 设定Cell状态
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        public void SetCellStatus(FixtureStatus fix, Common.Device dev)
        {
            try
            {
                // Cell status is maintained only for start modes that SystemSet.IsCATL accepts.
                if (!SystemSet.IsCATL(_sysConfig.sysSet.StartModee))
                    return;
                FixtureStatus.CellStatus cellstatus = FixtureStatus.CellStatus.Undefine;
                if (dev == null)
                    return;
                // Nothing is refreshed during the first 10 seconds after DevStartOnlineTime. A
                // device that came online 3 seconds ago returns here.
                if ((DateTime.Now - fix.DevStartOnlineTime).TotalSeconds < 10)
                    return;
                // The family of the current state selects the calculation. IPQC chooses by
                // progress instead: a calibration stage goes to the Cali path, anything else to
                // the Run path. Any other state returns without calling RefreshCellStatus.
                if (fix.IsCellStatusRun())
                    cellstatus = GetCellStatusRun(fix, dev);
                else if (fix.IsCellStatusCali())
                    cellstatus = GetCellStatusCali(fix, dev);
                else if (fix.CellState == FixtureStatus.CellStatus.IPQC)
                {
                    if (fix.Progres == FixtureStatus.Progress.WaitCali || fix.Progres == FixtureStatus.Progress.Caliing)
                        cellstatus = GetCellStatusCali(fix, dev);
                    else
                        cellstatus = GetCellStatusRun(fix, dev);
                }
                else
                    return;
                RefreshCellStatus(fix, cellstatus);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存设备利用率
        /// </summary>
        public void SaveDevUtilizationRate(FixtureStatus fix)
        {
            try
            {
                // Utilization rows are only recorded in AutoLineN4C2 mode.
                if (StartModee != StartMode.AutoLineN4C2)
                {
                    return;
                }

                // There is one table per month, named with an _yyyyMM suffix. It is created here
                // synchronously because the inserts are only queued and run later on the worker
                // thread.
                string strTableName = "DevUtilizationRate" + DateTime.Now.ToString("_yyyyMM");
                CreateUtilizationRateTable(strTableName);

                string strStartTime = string.Empty;
                List<string> listTemp = new List<string>();

                List<FixtureConfig> all = _config.GetChlConfig(fix.FixtureID - 1);
                string strSN = fix.Step.SN;
                foreach (var value in all)
                {
                    // Channels without a test id are skipped and get no row.
                    uint testID = GetTestID(fix, value);
                    if (testID == 0)
                        continue;

                    Common.Channel chl = LookForChl(fix.FixtureID, value, false);
                    if (chl == null)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, value.Remark));
                        continue;
                    }

                    // The start time is read once, from the first channel that has a test id and a
                    // channel object. It is then reused for every row of this fixture.
                    if (string.IsNullOrWhiteSpace(strStartTime))
                    {
                        strStartTime = Common.MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID, false);
                    }

                    // ListBarcode is indexed by the zero-based channel index, while the stored
                    // fix_chl_id is one-based (Index + 1).
                    string strBarcode = fix.ListBarcode[value.Index].Barcode;
                    SaveUtilizationRateSingle(strTableName, fix.FormationName, fix.FixtureID, value.Index + 1, strBarcode, strStartTime, chl, testID, strSN, listTemp);
                }

                // The worker thread is created on first use by either this method or
                // UpdateEndTime. It is a background thread, so it does not keep the process alive.
                if (this._threadSaveDevUtilizationRate == null)
                {
                    this._threadSaveDevUtilizationRate = new System.Threading.Thread(RunThreadStartTimeTable);
                    this._threadSaveDevUtilizationRate.IsBackground = true;
                    this._threadSaveDevUtilizationRate.Start();
                }

                // The worker drains listStart under the same lock, so appending must also hold it.
                lock (_lockUtilizationRateSql)
                {
                    listStart.AddRange(listTemp);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SaveDevUtilizationRate()" + ex.ToString());
            }
        }

        /// <summary>
        /// Loops forever. Queued statements are moved into a local batch under the lock, the batch
        /// runs between START TRANSACTION and COMMIT, and the thread then sleeps 500 ms. If any
        /// statement throws, the error is logged and the rest of the batch is discarded, not
        /// retried.
        /// </summary>
        void RunThreadStartTimeTable()
        {
            try
            {
                // Sets the language for this new thread, so resource texts it produces match the
                // configured language.
                Common.BTS.RefreshLanguage(this._sysConfig.Language, null, true);

                List<string> listTemp = new List<string>();
                while (true)
                {
                    try
                    {
                    //取出数据
                    if (listStart.Count > 0)
                    {
                        lock (_lockUtilizationRateSql)
                        {
                            listTemp.AddRange(listStart);
                            listStart.Clear();
                        }
                    }

                    //执行sql
                    if (listTemp.Count > 0)
                    {
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");
                        foreach (string strSql in listTemp)
                        {
                            MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
                        }
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");
                        listTemp.Clear();
                    }
                    }
                    catch (Exception exSql)
                    {
                        Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", exSql.ToString()));
                        // Clearing here keeps a failed batch from being replayed on the next pass.
                        listTemp.Clear();
                    }

                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
            }
        }


        /// <summary>
        /// The primary key is formation_name plus barcode, so a second insert of the same pair in
        /// the same month's table is rejected by MySQL. end_time stays NULL until UpdateEndTime
        /// sets it, and upd_dt is maintained by the server on every change.
        /// </summary>
        public void CreateUtilizationRateTable(string strTableName)
        {
            string strSql1 = "CREATE TABLE IF NOT EXISTS " 
                            + strTableName 
                            + " ( `formation_name` varchar(40) NOT NULL DEFAULT '',"
                            + "`barcode` varchar(40) NOT NULL DEFAULT '' ,"
                            + "`fix_id` int(10) unsigned NOT NULL DEFAULT '0' ,"
                            + "`fix_chl_id` int(10) unsigned NOT NULL DEFAULT '0' ,"
                            + "`dev_type` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                            + "`dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                            + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                            + "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,"
                            + "`test_id` int(10) unsigned NOT NULL DEFAULT '0' , "   
                            + "`sn` varchar(100) NOT NULL DEFAULT '' ,"
                            + "`start_time` datetime DEFAULT NULL,"
                            + "`end_time` datetime DEFAULT NULL,"
                            + "`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , "
                            + "PRIMARY KEY(`formation_name`,`barcode`), " 
                            + " KEY `dev_type` (`dev_type`), KEY `dev_id` (`dev_id`), KEY `unit_id` (`unit_id`),KEY `chl_id` (`chl_id`), KEY `start_time` (`start_time`), KEY `upd_dt` (`upd_dt`)"
                            + ") ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql1);
        }

        public void UpdateEndTime(FixtureStatus fix, Dictionary<int, string> dicEndTime)
        {
            try
            {
                // Queues an end_time update for each enabled channel of the fixture. It does
                // nothing unless the current month's table already holds at least one row for the
                // fixture's formation name.
                List<string> listSql = new List<string>();
                List<FixtureConfig> listfix = _config.GetChlConfig(fix.FixtureID - 1);

                string strTableName = "DevUtilizationRate" + DateTime.Now.ToString("_yyyyMM");
                string sqlTable = "select *from " + strTableName + " where formation_name = '" + EscapeSqlValue_ShortingAndUtilizationRate(fix.FormationName) + "' limit 1";
                if (MySqlHelper.Execute(_client.SvrIP, sqlTable, false).Count < 1)
                {
                    return;
                }

                foreach (var value in listfix)
                {
                    // 排除未开启的通道
                    if (!EliminationNoStartChl(fix, value))
                        continue; 
                    
                    Common.Channel chl = LookForChl(fix.FixtureID, value, false);
                    if (chl == null)
                        continue;

                    string strEndTime = string.Empty;
                    // Vacant or non-running channels get the current local time. Other channels
                    // need a test id and use the end time stored in the database, falling back to
                    // the value from the export's dictionary when that is blank.
                    if (chl.WorkTypee == Common.WorkType.type.VACANCY || chl.WorkTypee == Common.WorkType.type.NORUNNING)
                    {
                        strEndTime = DateTime.Now.ToString();
                    }
                    else
                    {
                        uint testID = GetTestID(fix, value);
                        if (testID == 0)
                            continue;
                        strEndTime = Common.MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID, false);
                        if (string.IsNullOrWhiteSpace(strEndTime) && dicEndTime.ContainsKey(value.Index))
                        {
                            strEndTime = dicEndTime[value.Index];
                        }
                    }

                    //当前夹具当前通道的数据导出时间
                    string sql = "update " + strTableName + " set end_time = '" + EscapeSqlValue_ShortingAndUtilizationRate(strEndTime) + "' where formation_name = '"
                                + EscapeSqlValue_ShortingAndUtilizationRate(fix.FormationName) + "' and dev_id = " + chl.DevID + " and unit_id = " + chl.UnitID 
                                + " and chl_id = " + chl.ChlID + " and fix_id = " + fix.FixtureID + " and fix_chl_id = " + (value.Index + 1);
                    listSql.Add(sql);
                }

                if (this._threadSaveDevUtilizationRate == null)
                {
                    this._threadSaveDevUtilizationRate = new System.Threading.Thread(RunThreadStartTimeTable);
                    this._threadSaveDevUtilizationRate.IsBackground = true;
                    this._threadSaveDevUtilizationRate.Start();
                }

                lock (_lockUtilizationRateSql)
                {
                    listStart.AddRange(listSql);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("UpdateEndTime()" + ex.ToString());
            }
        }

        /// <summary>
        /// Appends one insert statement to the caller's list without executing it; the worker
        /// thread runs it later. end_time is left out, so it starts as NULL.
        /// </summary>
        private void SaveUtilizationRateSingle(string strTableName, string strFormation, int nFixID, int nChlIndexInFix, string strBarcode, string strStartTime, Common.Channel chl, uint nTestID, string strSN, List<string> listSql)
        {
            //当前夹具当前通道的数据导出时间
            string strSql = "insert into " + strTableName
                        + " (formation_name,barcode,fix_id,fix_chl_id,dev_type,dev_id,unit_id,chl_id,test_id,sn,start_time) values ('"
                        + EscapeSqlValue_ShortingAndUtilizationRate(strFormation) + "','" + EscapeSqlValue_ShortingAndUtilizationRate(strBarcode) + "'," + nFixID + "," + nChlIndexInFix + "," + (byte)chl.DevType + "," + chl.DevID + "," + chl.UnitID + "," + chl.ChlID + ","
                        + nTestID + ",'" + EscapeSqlValue_ShortingAndUtilizationRate(strSN) + "','" + EscapeSqlValue_ShortingAndUtilizationRate(strStartTime) + "')";
            listSql.Add(strSql);
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        private static string EscapeSqlValue_ShortingAndUtilizationRate(string value)
        {
            // Backslashes are doubled before quotes, so the backslashes added for escaping are not
            // processed again. For a'b\ the result is a''b\\. A null value is returned as is, and
            // string concatenation then turns it into an empty string.
            if (value == null)
                return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
