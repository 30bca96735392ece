/*
 * Drives fixtures through the wait-to-start stage and the tray handoffs around it. RunProWaitStart
 * picks a branch from StartModee and sets the pressure, temperature and fixed-temperature flags on
 * the FixtureStatus in that order; a failed check returns at once, so later flags keep their
 * previous values. The tray handoff methods turn the fixture number into a device ID and PLC slot,
 * read PLC status bits, and call one of three location-service variants chosen by _config.IsL48
 * and _config.IsLNew. A WCF hookup stores incoming scan results in FixResultData and signals
 * GetReslutResp. The remaining helpers resolve barcode file paths and barcode serial indexes from
 * a resend task, the INI file or the PLC, and cross-check those indexes against test records in
 * MySQL.
 */
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Web;
using Microsoft.Win32;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTSDALib;
using BatMes;
using System.Net.Http;
using BatMes.Service;
using BatMes.Service.Model;
using AutoLine.WebReference_wuliu_New;
using Newtonsoft.Json;
using AutoLine.WebReference_wuliu_L48;
using AutoLine.WebReference_wuliu;

namespace AutoLine
{ 
    public partial class AutoLine
    {
        #region 流程处理
        /*夹具状态等待启动程序
         * 判断温度或气压是否达到要求的值
        */
        public void RunProWaitStart(FixtureStatus fix)
        {
            // The channel config is looked up with a zero-based fixture index (FixtureID - 1). An
            // empty list ends the method without touching any flag on the fixture.
            List<FixtureConfig> listChlCfg = _config.GetChlConfig(fix.FixtureID - 1);
            if (listChlCfg.Count <= 0)//通道配置错误
            {
                return;
            }
            // The process condition is fetched using the first channel's device ID. If it is null,
            // the method returns and all flags keep their old values.
            ProgressCnd progrCnd = GetProgressCnd(fix, listChlCfg[0].DevID);
            if (progrCnd == null)
            {
                return ;
            }
            // This group of modes checks pressure here. For ATL modes the flow type is first
            // resolved per fixture, so that the same value feeds both the pressure check and the
            // temperature check below.
            if (StartModee == SystemSet.StartMode.M2AA0 ||
                StartModee == SystemSet.StartMode.AMMAAA2 ||
                StartModee == SystemSet.StartMode.AMMAAA || 
                StartModee == SystemSet.StartMode.QHauto_2OVEN || 
                StartModee == SystemSet.StartMode.QHauto_OVEN ||
                StartModee == SystemSet.StartMode.AMMAAA1 ||
                SystemSet.IsAtl(StartModee)) //化成专用流程分类
            {
                if (SystemSet.IsAtl(StartModee))//软体需要根据指定的工站流程来区分 formation和capacity
                {
                    CheckFormOrCap(fix);
                    // FormOrCap is cast to FORM_TYPE and overwrites the flow type that came from
                    // the process condition. The station type chosen for this fixture therefore
                    // drives both judgements.
                    progrCnd.FlowType = (FORM_TYPE)fix.FormOrCap;//覆盖
                }
                else if (StartModee == SystemSet.StartMode.AMMAAA1)
                {
                    progrCnd.FlowType = FORM_TYPE.FORM;
                }
                // A failed pressure check returns before the temperature and fixed-temperature
                // flags are evaluated. Those flags keep whatever they held from the previous pass.
                if (!JudgePressOK(progrCnd.dPressure, progrCnd.FlowType, fix))
                {
                    fix.IsPressInRange = false;
                    return;
                }
                fix.IsPressInRange = true;
            }
            else if (StartModee == SystemSet.StartMode.JQDCIR)
            {
                // The JQDCIR, JMYW and HLNY modes hand the whole wait-start decision to their own
                // routine and return. For these modes the temperature and fixed-temperature flags
                // are not updated by this method.
                if (!JQDCIR_fnWaitStart(fix))
                {
                    fix.IsPressInRange = false;
                    return;
                }
                fix.IsPressInRange = true;
                return;
            }
            else if (StartModee == SystemSet.StartMode.JMYW)
            {
                if (!JMYW_fnWaitStart(fix))
                {
                    fix.IsPressInRange = false;
                    return;
                }
                fix.IsPressInRange = true;
                return;
            }
            else if (StartModee == SystemSet.StartMode.HLNY)
            {
                if (!HLNY_fnWaitStart(fix))
                {
                    fix.IsPressInRange = false;
                    return;
                }
                fix.IsPressInRange = true;
                return;
            }
            else if (StartModee == SystemSet.StartMode.HNSS || StartModee == SystemSet.StartMode.XNDCDD || StartModee == SystemSet.StartMode.QHauto_Null_Merge)
            {
                // These modes only override the flow type. IsPressInRange is not assigned in this
                // branch, so it keeps its earlier value while the method carries on to the
                // temperature checks.
                CheckFormOrCap(fix);
                progrCnd.FlowType = (FORM_TYPE)fix.FormOrCap;//覆盖
            }
            else if (StartModee == SystemSet.StartMode.HCYSCRD)
            {
                // Pressure counts as OK only when the start-test dictionary exists and holds at
                // least one entry. Both outcomes return, so temperature is not judged for this
                // mode.
                if(m_HNSSDicStartTestInfo != null && m_HNSSDicStartTestInfo.Count > 0)
                {
                    fix.IsPressInRange = true;
                    return;
                }
                else
                {
                    fix.IsPressInRange = false;
                    return;
                }
            }
            else if (StartModee == SystemSet.StartMode.HZSXXY ||
                     StartModee == SystemSet.StartMode.HZSXXY_L48)
            {
                // When the form flag is reported, the fixture's busy flag is cleared to 0 before
                // pressure is marked OK. Pressure is marked OK in this mode whether or not the
                // flag was set.
                if (HZSX_GetFormFlag(fix))//说明是formation，但无需区分form和cap工艺，此时直接置空闲状态
                {
                    HZSX_SetBusyFlag(fix.FixtureID, 0);//将夹具设为空闲，等待产品入location
                }
                fix.IsPressInRange = true;
            }
            else if (StartModee == SystemSet.StartMode.Xian_PQ)
            {
                // If the order-number check fails, the method returns without assigning
                // IsPressInRange, which leaves its previous value in place.
                if (XASFCheckOrderNum(fix))
                {
                    fix.IsPressInRange = true;
                }
                else
                {
                    return;
                }
            }
            else
            {
                fix.IsPressInRange = true;
            }
            
            //判断温度
            if (StartModee == SystemSet.StartMode.M2AA0 ||
                StartModee == SystemSet.StartMode.AMMAAA2 ||
                StartModee == SystemSet.StartMode.AMMAAA||
                StartModee == SystemSet.StartMode.QHauto_2OVEN || 
                StartModee == SystemSet.StartMode.QHauto_OVEN||
                StartModee == SystemSet.StartMode.E_SEPARATE_QHAUTO||
                StartModee == SystemSet.StartMode.AMMAAA1 ||
                SystemSet.IsQHAutoProject(StartModee)) //化成专用流程分类
            {
                // Before the temperature judgement the flow type is forced to FORM or CAP by mode.
                // The CAP assignment runs second, so a mode matching both the Form and Cap
                // predicates ends up as CAP.
                if (StartModee == SystemSet.StartMode.E_SEPARATE_QHAUTO ||
                    StartModee == SystemSet.StartMode.AMMAAA1 ||
                    SystemSet.IsQHAutoProject_Form(StartModee))
                {
                    progrCnd.FlowType = FORM_TYPE.FORM;
                }
                if (SystemSet.IsQHAutoProject_Cap(StartModee))
                {
                    progrCnd.FlowType = FORM_TYPE.CAP;
                }
                // A failed oven-temperature check returns before the fixed-temperature flag is
                // evaluated.
                if (!JudgeTempOK(progrCnd.FlowType, fix))//过炉温度判断
                {
                    fix.IsTempInRange = false;
                    return;
                }
                fix.IsTempInRange = true;					//温度满足及气压满足条件启动夹具
            }
            else if (SystemSet.IsAtl(StartModee))//判断外部温度
            {
                // ATL modes judge an external floor temperature instead of the oven temperature.
                if (!JudgeFloorTempOK(fix))
                {
                    fix.IsTempInRange = false;
                    return;
                }
                fix.IsTempInRange = true;
            }
            else if (StartModee == SystemSet.StartMode.XWD112CH)
            {
                // The bound-barcode read runs only while IsTempInRange is false, so it is not
                // repeated once it has succeeded. When barcodeBind is false, IsTempInRange is left
                // unchanged in this mode.
                if (progrCnd.barcodeBind && !fix.IsTempInRange)
                {
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    // listBarcode is filled through ref by the factory. On failure a tip is sent
                    // and the method returns before the fixed-temperature stage.
                    if (!_iFactory.GetXWD112chBarCode(fix, ref listBarcode))//00-03  捆绑上料扫码信息判断
                    {
                        fix.IsTempInRange = false;
                        SendTip(fix.FixtureID, Common.Log.Leaver.M2AU0, Common.Resource.Resource.bindBarcodeFailed);
                        return;
                    }
                    fix.IsTempInRange = true;
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCU, Common.Resource.Resource.bindBarcodeFinish);
                    // On success the PLC is told that scanning has ended, right after the flag and
                    // the tip.
                    SendExportFinishToPLC(fix);//发送扫码结束信号
                }
            }
            else
            {
                fix.IsTempInRange = true;
            }
            // Only JQDCIR3 and JQDCIR5 run a fixed-temperature check. Every other mode simply
            // marks IsFixTempInRange true.
            if (StartModee == SystemSet.StartMode.JQDCIR3)//需要读取预留寄存器，判断2段固定温度是否正常
            {
                
                if (!JudgeCC2PTOFixTempOK(fix))
                {
                    fix.IsFixTempInRange = false;
                    return;
                }
                fix.IsFixTempInRange = true;
            }
            else if (StartModee == SystemSet.StartMode.JQDCIR5)
            {
                if (!JudgeCC2EGLFixTempOK(fix))
                {
                    fix.IsFixTempInRange = false;
                    return;
                }
                fix.IsFixTempInRange = true;
            }
            else
            {
                fix.IsFixTempInRange = true;
            }
            // This runs only when no barcodes are stored yet and the material start check is
            // configured. The case where barcodes are already present is handled in
            // CheckGetBarcode.
            if (StartModee == SystemSet.StartMode.MTV_FORM && fix.DicBarcode.Count == 0 && _config.IsHaveMaterialStartCheck)
            {
                fix.DicBarcode.Clear();//扫码前先清除之前保存的扫码信息
                // The flag is set before the window is opened and the AutoLineTrayCodeWnd delegate
                // is invoked with the mode and the fixture.
                fix.IsTrayCodeWndCheck = true;//MTVForm流程通知点检流程界面进行条码转换后发送开始测试 扫码判断为真
                TrayCodeAutolineToFix(fix, _config.TrayCodeWnd);//用夹具启动测试，扫码前判断启动界面隔壁状态值，启动开始测试扫码界面
                AutoLineTrayCodeWnd.Invoke(StartModee, fix);
            }
        }
        /// <summary>
        /// The object parameter is cast to FixtureStatus. PutTryFinish is set only when the first
        /// returned location entry matches all four configured coordinates and its LocationState
        /// equals 4. Every other outcome only logs or sends a tip, and the flag stays unchanged.
        /// </summary>
        public void RunProWaitPutTrayFinish(object fixStatus)//DPL停机
        {//等待提升机出货
            // Refreshes the resource language from the system config before any tip or log strings
            // are formatted.
            Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
            FixtureStatus fix = fixStatus as FixtureStatus;
            LocationRequestInfo queryLocationInfo = new LocationRequestInfo();
            // One location object is created per service variant. Only the one matching the
            // IsL48/IsLNew choice is filled by the query below.
            global::AutoLine.WebReference_wuliu.LocationInfo originLocationInfo = new global::AutoLine.WebReference_wuliu.LocationInfo();
            global::AutoLine.WebReference_wuliu_L48.LocationInfo originLocationInfo_L48 = new global::AutoLine.WebReference_wuliu_L48.LocationInfo();
            global::AutoLine.WebReference_wuliu_New.LocationInfo originLocationInfo_New = new global::AutoLine.WebReference_wuliu_New.LocationInfo();
            //1、判断C2CC对应存储位置是否空，空才转储
            if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
            {
                // DictFixtureLocation maps a fixture ID to its storage zone, row, column and
                // layer. A missing key ends in the tip at the outer else.
                queryLocationInfo = Config.DictFixtureLocation[fix.FixtureID];
                bool ret = false;
                // IsL48 is tested before IsLNew, so IsL48 wins if both are set. The same
                // precedence is used when the reply is read back.
                if (_config.IsL48)
                {
                    ret = QueryLocationInfo_L48(fix.FixtureID, queryLocationInfo, ref originLocationInfo_L48);
                }
                else if (_config.IsLNew)
                {
                    ret = QueryLocationInfo_New(fix.FixtureID, queryLocationInfo, ref originLocationInfo_New);
                }
                else
                {
                    ret = QueryLocationInfo(fix.FixtureID, queryLocationInfo, ref originLocationInfo);
                }
                if (ret)
                {
                    if (_config.IsL48)
                    {
                        // Logs zone, row, column, layer, flag and state of the first returned
                        // entry before comparing it with the request.
                        string strHistory = string.Format(ResourceN.RunProgressNLogDPT1, originLocationInfo_L48.EachLocationInfo[0].Zone, originLocationInfo_L48.EachLocationInfo[0].row,
                                                                                    originLocationInfo_L48.EachLocationInfo[0].col, originLocationInfo_L48.EachLocationInfo[0].layerNo,
                                                                                    originLocationInfo_L48.EachLocationInfo[0].LocationFlag, originLocationInfo_L48.EachLocationInfo[0].LocationState);
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.TCU, strHistory);
                        // All four coordinates must equal the request. A mismatch is logged as an
                        // error and the flag stays unset.
                        if (originLocationInfo_L48.EachLocationInfo[0].Zone == queryLocationInfo.Zone && originLocationInfo_L48.EachLocationInfo[0].row == queryLocationInfo.RowNo && originLocationInfo_L48.EachLocationInfo[0].col == queryLocationInfo.ColNo && originLocationInfo_L48.EachLocationInfo[0].layerNo == queryLocationInfo.LayerNo)
                        {
                            if (originLocationInfo_L48.EachLocationInfo[0].LocationState == 4)//以空闲状态将转储任务发送给提升机
                            {
                                fix.PutTryFinish = true;
                                SendTip(fix.FixtureID, Common.Log.Leaver.TCU, string.Format(Resource.RunProgress0Send1));
                            }
                        }
                        else
                        {
                            LogDplHit(fix.FixtureID, Common.Log.Leaver.TCC, string.Format(Resource.RunProgress0LogDPT1));
                        }
                    }
                    else if (_config.IsLNew)
                    {
                        // Same logging and matching as the L48 branch, applied to the new-service
                        // reply type.
                        string strHistory = string.Format(ResourceN.RunProgressNLogDPT1, originLocationInfo_New.EachLocationInfo[0].Zone, originLocationInfo_New.EachLocationInfo[0].row,
                                                                                    originLocationInfo_New.EachLocationInfo[0].col, originLocationInfo_New.EachLocationInfo[0].layerNo,
                                                                                    originLocationInfo_New.EachLocationInfo[0].LocationFlag, originLocationInfo_New.EachLocationInfo[0].LocationState);
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.TCU, strHistory);
                        if (originLocationInfo_New.EachLocationInfo[0].Zone == queryLocationInfo.Zone && originLocationInfo_New.EachLocationInfo[0].row == queryLocationInfo.RowNo && originLocationInfo_New.EachLocationInfo[0].col == queryLocationInfo.ColNo && originLocationInfo_New.EachLocationInfo[0].layerNo == queryLocationInfo.LayerNo)
                        {
                            if (originLocationInfo_New.EachLocationInfo[0].LocationState == 4)//以空闲状态将转储任务发送给提升机
                            {
                                fix.PutTryFinish = true;
                                SendTip(fix.FixtureID, Common.Log.Leaver.TCU, string.Format(Resource.RunProgress0Send1));
                            }
                        }
                        else
                        {
                            LogDplHit(fix.FixtureID, Common.Log.Leaver.TCC, string.Format(Resource.RunProgress0LogDPT1));
                        }
                    }
                    else
                    {
                        // Same logging and matching as the other branches, applied to the default
                        // service reply type.
                        string strHistory = string.Format(ResourceN.RunProgressNLogDPT1, originLocationInfo.EachLocationInfo[0].Zone, originLocationInfo.EachLocationInfo[0].row,
                                                                                    originLocationInfo.EachLocationInfo[0].col, originLocationInfo.EachLocationInfo[0].layerNo,
                                                                                    originLocationInfo.EachLocationInfo[0].LocationFlag, originLocationInfo.EachLocationInfo[0].LocationState);
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.TCU, strHistory);
                        if (originLocationInfo.EachLocationInfo[0].Zone == queryLocationInfo.Zone && originLocationInfo.EachLocationInfo[0].row == queryLocationInfo.RowNo && originLocationInfo.EachLocationInfo[0].col == queryLocationInfo.ColNo && originLocationInfo.EachLocationInfo[0].layerNo == queryLocationInfo.LayerNo)
                        {
                            if (originLocationInfo.EachLocationInfo[0].LocationState == 4)//以空闲状态将转储任务发送给提升机
                            {
                                fix.PutTryFinish = true;
                                SendTip(fix.FixtureID, Common.Log.Leaver.TCU, string.Format(Resource.RunProgress0Send1));
                            }
                        }
                        else
                        {
                            LogDplHit(fix.FixtureID, Common.Log.Leaver.TCC, string.Format(Resource.RunProgress0LogDPT1));
                        }
                    }
                }
                else
                {
                    // The location query itself failed, so a tip is sent and nothing else changes.
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Common.Resource.Resource.RunProgress0Send2);
                }
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Common.Resource.Resource.FTSLocat0Send21);
            }
        }
        /// <summary>
        /// Blanks the stored tray code for this fixture by writing an empty string under the INI
        /// key TrayCode followed by the fixture ID.
        /// </summary>
        public void ClearTrayCode(int fixID)
        {
            WriteIni(string.Format("TrayCode{0}",fixID),"");
        }
        /// <summary>
        /// Returns true and sends put-tray-finish info when the Enter1 bit in this fixture's hot
        /// status is clear. It returns false when no PLC status can be found or when the bit is
        /// set.
        /// </summary>
        public bool RunProSendBedPutTrayFinish(FixtureStatus fix)//C2CC停机
        {
            Device dev = null;
            Device.Plc10PPM plc = null;
            // The device ID is one-based. For example, with FixCountEachDev = 8, fixture 10 gives
            // (9 / 8) + 1 = 2.
            UInt16 uDevID = (UInt16)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);//设备ID
            if ((_client != null) && _client.Connected)
            {
                dev = _client.LookForDev(DeviceType,uDevID);
            }
            if (dev != null)
            {
                plc = dev.Plc10PPMStatus;
            }
            if (plc == null)
            {
                LogFile.LogDebug("plc == null");
                return false;
            }
            // This is the fixture's slot within its device. With the same numbers, (10 - 1) % 8 =
            // 1, so the second entry of ListHotStatus is read.
            int index = (fix.FixtureID - 1) % _config.FixCountEachDev;
            if (!Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[index], Device.Plc10PPM.type.Enter1))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.TCU, Resource.RunProgress0Send3);
                SendPutTrayFinishInfo(fix.FixtureID, uDevID);
                return true;
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.M2AU0, Resource.RunProgress0Send4);
                return false;
            }
        }
        /// <summary>
        /// Requests a tray pickup for the fixture. GetTraySuccess is set only after the PLC check,
        /// the location lookup and the service call have all passed; any earlier exit leaves it
        /// unchanged.
        /// </summary>
        public void RunProSendDplGetTray(FixtureStatus fix)//DPL启动
        {
            Device dev = null;
            Device.Plc10PPM plc = null;
            // The device ID and slot are derived as in RunProSendBedPutTrayFinish. The slot is
            // then range-checked against ListHotStatus before it is used.
            UInt16 uDevID = (UInt16)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);
            if ((_client != null) && _client.Connected)
            {
                dev = _client.LookForDev(DeviceType, uDevID);
            }
            if (dev != null)
            {
                plc = dev.Plc10PPMStatus;
            }
            if (plc == null)
            {
                LogFile.LogDebug("plc == null");
                return;
            }
            int index = (fix.FixtureID - 1) % Config.FixCountEachDev;
            if (index >= plc.ListHotStatus.Count)
            {
                LogFile.LogErr(string.Format("设备内热压夹具序号错误:{0}", index));
                return;
            }
            // If the ToCompressOVen bit is set, the pickup request is not sent.
            if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[index], Device.Plc10PPM.type.ToCompressOVen))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.RunProgress0Send5);
                return;
            }
            LocationRequestInfo queryLocationInfo = new LocationRequestInfo();
            global::AutoLine.WebReference_wuliu.LocationInfo destLocationInfo = new global::AutoLine.WebReference_wuliu.LocationInfo();
            if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
            {
                // The four coordinates are copied into a new request rather than reusing the
                // dictionary entry, because tray code and tray type are set on the request next.
                queryLocationInfo.Zone = Config.DictFixtureLocation[fix.FixtureID].Zone;
                queryLocationInfo.RowNo = Config.DictFixtureLocation[fix.FixtureID].RowNo;
                queryLocationInfo.ColNo = Config.DictFixtureLocation[fix.FixtureID].ColNo;
                queryLocationInfo.LayerNo = Config.DictFixtureLocation[fix.FixtureID].LayerNo;
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.RunProgress0Send6);
                return;
            }
            queryLocationInfo.TrayCode = fix.TrayCode;
            queryLocationInfo.TrayType = 0;
            SendTip(fix.FixtureID, Common.Log.Leaver.TCU, Resource.RunProgress0Send7);
            bool ret = false;
            // The variant is chosen with the same IsL48-then-IsLNew precedence as the location
            // query.
            if (_config.IsL48)
            {
                ret = TestOperateFinished_L48(fix.FixtureID, queryLocationInfo);
            }
            else if (_config.IsLNew)
            {
                ret = TestOperateFinished_New(fix.FixtureID, queryLocationInfo);
            }
            else
            {
                ret = TestOperateFinished(fix.FixtureID, queryLocationInfo);
            }
            if (!ret)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.RunProgress0Send8);
                return;
            }
            fix.GetTraySuccess = true;
        }
        /// <summary>
        /// Returns false when any online fixture at or after index iStart, not in debug mode and
        /// allowed to act, is in a starting progress and either started less than 20 s ago or
        /// started no later than this fixture. Example: another fixture starts at t = 0, this
        /// fixture at t = 30, and now is t = 40. The 20 s window has passed, but the other fixture
        /// started earlier, so the result is false.
        /// </summary>
        private bool CheckFixCanSendStep(int iStart, FixtureStatus fix)
        {
            for (int i = iStart; i < _config.TotalFixCount; i++)
            {
                if (!IsFixOnLine(i))//This fixture don't online
                {
                    continue;
                }
                FixtureStatus tmpFixStatus = _listFistureStatus[i];
                if (tmpFixStatus.Modee != FixtureStatus.Mode.debug && tmpFixStatus.AllowAction)
                {
                    if (FixtureStatus.IsStartingProgress(tmpFixStatus.Progres))//此处容易引起阻塞，仅检测前20s内启动的夹具，避免造成阻塞
                    {
                        if ((DateTime.Now - tmpFixStatus.LastStartTime).TotalSeconds < 20)
                        {
                            return false;
                        }
                        // The LastStartTime != MinValue test means a fixture that has never
                        // started is not blocked by the ordering rule; it is held only by the 20 s
                        // window.
                        if (fix.FixtureID != tmpFixStatus.FixtureID &&
                            fix.LastStartTime >= tmpFixStatus.LastStartTime &&
                            fix.LastStartTime != DateTime.MinValue)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion 流程处理

        /// <summary>
        /// Nothing happens if the service fails to start. On success the flag is set and both
        /// handlers are subscribed, so scan results and heartbeats start arriving only after a
        /// successful start.
        /// </summary>
        private void StartWCFpief2_6_MES()
        {
            if (WCFManager.MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress, _config.TransferMode))
            {
                IsWCFStartServer = true;
                WCFManager.MiddleNotify.Instance.GetActScanReslut += AnalysisReslut;
                WCFManager.MiddleNotify.Instance.GetActScanHeartBeat += RespHeartBeat;
            }
        }
        /// <summary>
        /// Stores the received result in FixResultData and then signals GetReslutResp, so code
        /// waiting on that signal reads the new data. Any exception is reported with fixture ID 0
        /// and returns the Exception result code.
        /// </summary>
        public Bramedor.BTS.Service.ServiceResult AnalysisReslut(Bramedor.BTS.Service.TELLETIA.MesResult info)
        {
            Bramedor.BTS.Service.ServiceResult ret = new Bramedor.BTS.Service.ServiceResult();
            try
            {
                if (_config.IsPrintInterfaInfo)
                {
                    string scanResult = JsonConvert.SerializeObject(info);
                    LogFile.LogHit(string.Format("接收ActScan调度下发的结果数据:{0}", scanResult));
                }
                FixResultData = info;
                GetReslutResp.Set();
                ret.Code = Bramedor.BTS.Service.ResultCode.Success;
                return ret;
            }
            catch (Exception ex)
            {
                SendTip(0, Common.Log.Leaver.TCC, string.Format(Resource1.AnalysisReslutErr, ex.ToString()));
                ret.Code = Bramedor.BTS.Service.ResultCode.Exception;
                return ret;
            }
        }
        public Bramedor.BTS.Service.ServiceResult<int> RespHeartBeat(int beatCount)
        {
            if (_config.IsPrintInterfaInfo)
            {
                LogFile.LogHit(string.Format("接收ActScan调度下发的心跳数据:{0}", beatCount));
            }
            // The heartbeat count is echoed back as the message text of a Success result.
            return new Bramedor.BTS.Service.ServiceResult<int> { Code = Bramedor.BTS.Service.ResultCode.Success, Message = beatCount.ToString() };
        }
        #region 其他
        /// <summary>
        /// Returns the folder and sets the file name through ref. For a non-capacity fixture that
        /// is not resending, the name uses the fixture ID in hex, so fixture 10 becomes "FixtureA".
        /// On an exception, the path built so far is returned.
        /// </summary>
        public string GetBarcodePath(FixtureStatus fix, ref string strBarcodeFileName)
        {
            string path = string.Empty;
            try
            {
                if (IsSoftCapFix(fix))
                {
                    int nFixID = 0;
                    string strFormName = string.Empty;
                    // Capacity fixtures resolve the form name from the barcode serial index,
                    // unless this is a resend that has no BarcodeSrc; in that case the stored
                    // resend path is used instead.
                    if ((fix.ResendInfoTask.IsRensend && fix.ResendInfoTask.BarcodeSrc > 0) || (!fix.ResendInfoTask.IsRensend))
                    {
                        if (!GetFormNameFromBarIndex(fix, ref strFormName, ref nFixID))
                        {
                            return path;
                        }
                        path = DefaultFormPath + "\\" + strFormName;
                    }
                    else if (fix.ResendInfoTask.IsRensend && !string.IsNullOrWhiteSpace(fix.ResendInfoTask.BarcodePath))
                    {
                        // Splits the resend path at its last backslash into a folder and a file
                        // name. The fixture ID is then read from the file name by GetFixID.
                        path = fix.ResendInfoTask.BarcodePath.Substring(0, fix.ResendInfoTask.BarcodePath.LastIndexOf(@"\"));
                        nFixID = GetFixID(fix.ResendInfoTask.BarcodePath.Substring(fix.ResendInfoTask.BarcodePath.LastIndexOf(@"\") + 1));
                    }

                    // If neither branch set nFixID, for example on a resend with no BarcodeSrc and
                    // a blank path, the path stays empty and the name becomes "Fixture0".
                    strBarcodeFileName = "Fixture" + nFixID.ToString();
                }
                else
                {
                    if (fix.ResendInfoTask.IsRensend && !string.IsNullOrWhiteSpace(fix.ResendInfoTask.BarcodePath))
                    {
                        path = fix.ResendInfoTask.BarcodePath.Substring(0, fix.ResendInfoTask.BarcodePath.LastIndexOf(@"\"));
                        int nFixID = GetFixID(fix.ResendInfoTask.BarcodePath.Substring(fix.ResendInfoTask.BarcodePath.LastIndexOf(@"\") + 1));
                        strBarcodeFileName = "Fixture" + nFixID.ToString();
                    }
                    else
                    {
                        path = _config.BarcodeFolder;
                        strBarcodeFileName = string.Format("Fixture{0:X}", fix.FixtureID);
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetBarcodePath()异常：{0}", ex.ToString()));
                return path;
            }
        }
        /// <summary>
        /// Parses the single character just before the first '.' as a hex digit. "FixtureB.ini"
        /// gives 11 and "Fixture12.ini" gives 2. A name with no '.', or with '.' first, gives 0,
        /// and so does a parse error.
        /// </summary>
        public int GetFixID(string strFixName)
        {
            int nFixID = 0;
            try
            {
                int iIndex = strFixName.IndexOf('.');
                if (iIndex > 0)
                {
                    nFixID = int.Parse(strFixName.Substring(iIndex - 1, 1), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                return nFixID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetBarcodePath()异常：{0}", ex.ToString()));
                return nFixID;
            }
        }
        /// <summary>
        /// Asks GetSoftFormOrCap for the capacity side (bFormation = false) and returns false if
        /// that throws.
        /// </summary>
        public bool IsSoftCapFix(FixtureStatus fix) //判断当前是否为容量夹具
        {
            try
            {
                return GetSoftFormOrCap(fix, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IsSoftCapFixture()异常：{0}", ex.ToString()));
                return false;
            }
        }
        public bool IsSoftFormFix(FixtureStatus fix) //判断当前是否为化成夹具
        {
            return GetSoftFormOrCap(fix, true);
        }
        /// <summary>
        /// Returns false unless FormToCap is on. With per-fixture config, the result is true only
        /// when this fixture is configured as the requested type and at least one fixture is
        /// configured as the opposite type. Otherwise it compares the requested type with
        /// IsFormation(fix). A fixture missing from DicFixFormOrCap throws inside the try and
        /// yields false.
        /// </summary>
        public bool GetSoftFormOrCap(FixtureStatus fix, bool bFormation) //软件属性上判断当前为容量还是化成
        {
            try
            {
                if (_config.FormToCap)
                {
                    if (_config.IsFixFormOrCap)
                    {
                        if (bFormation)
                        {
                            var tmp = _config.DicFixFormOrCap.Where(p => p.Value == FORM_TYPE.CAP);
                            if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.FORM && tmp.Count() > 0)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            var tmp = _config.DicFixFormOrCap.Where(p => p.Value == FORM_TYPE.FORM);
                            if (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.CAP && tmp.Count() > 0)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (bFormation == IsFormation(fix))//自动计算出的工站模式和上位机下发的工站模式匹配
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetSoftFormOrCap() Exception:{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Gets the barcode serial index, then reads the test name and fixture ID stored under the
        /// INI section PLC for that index. nFixID is written through ref even when the method then
        /// fails.
        /// </summary>
        public bool GetFormNameFromBarIndex(FixtureStatus fix, ref string str, ref int nFixID)
        {
            //1、读取当前测试工站index，获取对应barcode
            //2、根据barcodesrc，反向查找核对
            string strInfo = string.Empty;
            try
            {
                bool bRet = false;
                int nBarcodeIndex = 0;
                if (!GetBarCodeSrcIndex(fix, ref nBarcodeIndex))
                {
                    return false;
                }
                strInfo = ReadIniStr("PLC", string.Format("TestNameSerial{0}", nBarcodeIndex), string.Empty);
                nFixID = ReadIniInt("PLC", string.Format("FixIDSerial{0}", nBarcodeIndex), string.Empty);
                // A stored fixture ID of 0 is treated as missing. A tip is sent and the database
                // check is skipped.
                if (nFixID == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.getFixIDFailed);
                    return false;
                }
                // If the database check fails, a tip is sent and the method returns false with
                // str left unchanged, so callers build no path from an empty form name.
                if (CheckBarCodeIndex(nFixID, strInfo, nBarcodeIndex))
                {
                    str = strInfo;
                    bRet = true;
                }
                if (!bRet)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.noBarcodeFix);
                }
                return bRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetFormNameFromBarIndex()异常：{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Looks for test records with this device's UID and test name. In the first record that
        /// holds a #BarCodeSrc tag, it compares the tagged index with nIndex and returns true only
        /// on a match.
        /// </summary>
        private bool CheckBarCodeIndex(int iFixID, string strTestName, int nIndex)//用于替代老流程通过cellcode进行查询
        {
            //1、对应设备对应夹具是否使用
            //2、strTestName里面获取#BarCodeSrc部分，确认是否匹配
            try
            {
                bool bRet = false;
                UInt16 uDevID = 0;
                List<FixtureConfig> devConfig = _config.GetChlConfig(iFixID - 1);
                // The device ID passed to the UID is resolved from the first channel config of the
                // one-based fixture ID.
                uDevID = GetZwjDevID(iFixID, devConfig[0].DevID);
                // The test name is escaped before it is placed inside the quoted SQL literal
                // below.
                string strSafeTestName = EscapeSqlValue_WaitStart(strTestName);
                // Servers at version 0x800 or above keep test records in per-suffix h_test tables.
                // Older servers use a single test_note table.
                if ((int)_client.SvrVersion >= 0x800)//server表格分割
                {
                    foreach (string strTableNameExt in MySql.GetAllTableName(_client.SvrIP))
                    {
                        string strCmd = "select * from h_test" + strTableNameExt + " where dev_uid = " +
                            ValueValidate.MakeDevUid((byte)DeviceType, uDevID) + " and test_name = '" + strSafeTestName + "'";
                        DataView dv = MySqlHelper.Execute(_client.SvrIP, strCmd);
                        if (dv.Count > 0)
                        {
                            for (int i = 0; i < dv.Count; i++)
                            {
                                string strInfo = Sql.ParseStr(dv, i, "info");
                                int nSrcIndex = strInfo.IndexOf("#BarCodeSrc");
                                if (-1 != nSrcIndex)
                                {
                                    if (GetBarCodeSrcIndex(strInfo) == nIndex)
                                    {
                                        bRet = true;
                                    }
                                    break;
                                }
                            }
                            // The search stops at the first table that returns any rows, even when
                            // none of those rows carries a matching tag.
                            break;
                        }
                    }
                }
                else
                {
                    string strCmd = "select * from test_note where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, uDevID) +
                    " and test_name = '" + strSafeTestName + "' order by pair_id desc ";
                    // Older servers return only the newest rows by pair_id, and the row count is
                    // limited to the fixture's channel count.
                    strCmd += " limit " + devConfig.Count.ToString();
                    DataView dv = MySqlHelper.Execute(_client.SvrIP, strCmd);

                    for (int i = 0; i < dv.Count; i++)
                    {
                        string strInfo = Sql.ParseStr(dv, i, "info");
                        int nSrcIndex = strInfo.IndexOf("#BarCodeSrc");
                        if (-1 != nSrcIndex)
                        {
                            if (GetBarCodeSrcIndex(strInfo) == nIndex)
                            {
                                bRet = true;
                            }
                            break;
                        }
                    }
                }
                return bRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("从test_note查询条码序列号标识失败{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Doubles each backslash, then doubles each single quote. For example, a'b\c becomes
        /// a''b\\c. Null returns an empty string.
        /// </summary>
        private static string EscapeSqlValue_WaitStart(string strValue)//转义SQL字符串值中的特殊字符
        {
            if (strValue == null)
            {
                return string.Empty;
            }
            return strValue.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Returns the number between "#BarCodeSrc" and the next '#'. For example,
        /// "x#BarCodeSrc12#y" gives 12. It returns 0 when the tag is absent or the text between the
        /// markers is not an integer.
        /// </summary>
        public int GetBarCodeSrcIndex(string strInfo)
        {
            int nValue = 0;
            int nSrcIndex = strInfo.IndexOf("#BarCodeSrc");
            if (-1 != nSrcIndex)
            {
                int nLastSrcIndex = strInfo.IndexOf('#', nSrcIndex + 1);
                string strBarCodeSrcIndex = strInfo.Substring("#BarCodeSrc".Length + nSrcIndex, nLastSrcIndex - ("#BarCodeSrc".Length + nSrcIndex));
                int nBarCodeIndex = 0;
                int.TryParse(strBarCodeSrcIndex, out nBarCodeIndex);
                nValue = nBarCodeIndex;
            }
            return nValue;
        }
        public bool GetBarCodeSrcIndex(FixtureStatus fix, ref int iBarcodeIndex)//pack根据序列号重传
        {
            try
            {
                // A resend task with a positive BarcodeSrc supplies the index directly, so the PLC
                // is not read.
                if (fix.ResendInfoTask.IsRensend && fix.ResendInfoTask.BarcodeSrc > 0)
                {
                    iBarcodeIndex = fix.ResendInfoTask.BarcodeSrc;
                    return true;
                }
                else
                {
                    Device dev = null;
                    Device.PlcStatus plcrwstatus = null;//获取条码序号
                    UInt16 uDevID = (byte)((fix.FixtureID - 1) / (int)_config.FixCountEachDev + 1);
                    // If the device came online less than 10 s ago, the calling thread sleeps for
                    // 10 s before the PLC is read.
                    if (_dicDevOnlineTime.ContainsKey(uDevID)) //dpl存在切换的可能
                    {
                        if ((DateTime.Now - _dicDevOnlineTime[uDevID]).TotalSeconds < 10)
                        {
                            LogFile.LogErr(string.Format("设备{0}上线<10s状态不准确,无法获取正确序列号,延时10s", uDevID));
                            Thread.Sleep(10000);
                        }
                    }
                    if ((_client != null) && _client.Connected)
                    {
                        dev = _client.LookForDev(DeviceType, uDevID);//下位机
                    }
                    if (dev != null)
                    {
                        plcrwstatus = dev.PlcStatuss;
                    }
                    if (dev != null)
                    {
                        // BarcodeIndex is indexed by the zero-based fixture ID across the whole
                        // line, not by the slot within the device.
                        iBarcodeIndex = plcrwstatus.BarcodeIndex[fix.FixtureID - 1];
                        return true;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.TCC, Resource.noPlcBarcode);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetBarCodeSrcIndex()异常:{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// In the listed modes, capacity fixtures that may not reuse barcodes read a use count
        /// stored in the INI file per barcode index. A count of 2 or more returns false, records
        /// the error on the fixture, sends a tip and raises an alert. For MTV_FORM with barcodes
        /// already stored, the method marks barcode collection finished and returns false.
        /// </summary>
        public bool CheckGetBarcode(FixtureStatus fix)
        {
            bool bFinish = true;
            try
            {
                if (StartModee == SystemSet.StartMode.QFormC2CC ||
                    StartModee == SystemSet.StartMode.XWD3C2CC ||
                    StartModee == SystemSet.StartMode.XWD2 ||
                    StartModee == SystemSet.StartMode.XWD3)
                {
                    if (!_config.IsRepeatUseBarcode && IsSoftCapFix(fix))
                    {
                        int nBarcodeIndex = 0;
                        // The return value is ignored, so a failed lookup leaves the index at 0
                        // and the use count of index 0 is checked.
                        GetBarCodeSrcIndex(fix, ref nBarcodeIndex);
                        string strUseCount = ReadIniStr("PLC", string.Format("SUseCount{0}", nBarcodeIndex), "0");
                        int nUseCount = 0;
                        // A missing or non-numeric use count parses as 0, which lets the check
                        // pass.
                        int.TryParse(strUseCount, out nUseCount);
                        if (nUseCount >= 2)
                        {
                            bFinish = false;
                        }
                        if (!bFinish)
                        {
                            fix.Errorr = string.Format(Resource1.barcodeUsedErrTipFormat, nBarcodeIndex);
                            SendTip(fix.FixtureID, Common.Log.Leaver.TCC, fix.Errorr);
                            SendAlertToActScan(fix);
                        }
                    }
                }
                else if (StartModee == SystemSet.StartMode.MTV_FORM && fix.DicBarcode.Count > 0 && _config.IsHaveMaterialStartCheck)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCU, Resource.waitStartBarcode);
                    fix.GetBarcodeFinished = true;//上料采集成功
                    SendTip(fix.FixtureID, Common.Log.Leaver.TCU, Resource.M2AU0Send6); //开始测试
                    bFinish = false;
                }
                return bFinish;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CheckGetBarcode()异常:{0}", ex.ToString()));
                return bFinish;
            }
        }
        /// <summary>
        /// Returns true when the first marking from BIS contains any configured capacity marking,
        /// compared without regard to case. For example, "abc-R1" matches a configured "r1". The
        /// result is false when IsCapMarking is off or no marking is returned.
        /// </summary>
        public bool GetCapRetestMarking(FixtureStatus fix)
        {
            try
            {
                string[] strMarks = null;
                strMarks = GetMarkingFromBIS(fix);
                LogFile.LogHit(string.Format("BIS获取Marking为{0}", string.Join(",", strMarks)));
                if (strMarks.Length > 0 && _config.IsCapMarking)
                {
                    string strMark = strMarks[0].ToUpper();
                    foreach (var cap_mark in _config.DicCapMarking)
                    {
                        string strCfgMark = cap_mark.Value.ToUpper();
                        if (strMark.Contains(strCfgMark))
                            return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCapRetestMarking() Exception:" + ex.ToString());
                return false;
            }
        }
        #endregion

    }
}
