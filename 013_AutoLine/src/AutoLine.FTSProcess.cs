/*
 * Drives one fixture through the stages of a test cycle against the FTS service. The stages are:
 * reading the left and right trays' cell barcodes and process code, loading step run times,
 * checking the process has post parameters, closing the press bed and bringing air pressure into
 * range, gating start on location utilization, fetching the process file path, deciding per
 * channel whether a cell may start, reading MES channel locks, and finally parsing each cell's
 * data file and posting it. The stages share state only through FixtureStatus fields such as
 * ProcessType, TrayCode/TrayCodeRight, ListBarcode, DicBarcode, LockBarcode, DictLockChlNo and the
 * various success flags. The barcode step must run before process verification and posting,
 * because those read what it stores. Failures are reported through SendTip, and often fix.Errorr,
 * rather than thrown.
 */
using CATL.MES.CellTest;
using Common;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Get barcode from fts
        /// </summary>
        public void GetBarcodeFromFTS(FixtureStatus fix)
        {
            // Any exception is only reported as a tip with its message; fix.Errorr is not set and
            // GetBarcodeFinished is not set by this call.
            try
            {
                fix.SendAbnormalOutput = false;

                // Both lists are emptied before the fetch, so a failed or early-returning attempt
                // leaves no barcodes from the previous tray; GetPermitStartBarcodeFTS then falls
                // back to the barcode file when ListBarcode is empty.
                fix.ListBarcode.Clear();
                fix.LockBarcode.Clear();
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                FTSLocatRet locatRetObj = new FTSLocatRet();
                // FTSGetTraysByLocation fills locatRetObj by reference; a false result goes to the
                // else branch, which sets fix.Errorr.
                if (FTSGetTraysByLocation(fix, ref locatRetObj))
                {


                    // Exactly two containers are required; index 0 is treated as the left tray and
                    // index 1 as the right tray throughout the rest of the method. For example, a
                    // reply with one container sets Errorr with the count 1 and stops.
                    if (locatRetObj.containers.Count != 2)
                    {
                        fix.Errorr = string.Format(Resource1.GetBarcodeReturnTrayCountIsNot2, locatRetObj.containers.Count);
                        SendTip(fix.FixtureID, Leaver.Ddd, fix.Errorr);
                        return;
                    }
                    string processType1 = locatRetObj.containers[0].processCode;
                    string processType2 = locatRetObj.containers[1].processCode;
                    if (!processType1.Equals(processType2))
                    {

                        SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource2.DifferentProcessWith, processType1, processType2));
                        return;
                    }

                    // The process code must be a key in DictFtsPostParamList with a non-blank
                    // mesOperator and a nonzero needParam. Because fix.ProcessType is only
                    // assigned after this check, a rejected process leaves the previous
                    // ProcessType in place.
                    if (!Config.DictFtsPostParamList.ContainsKey(processType1) || string.IsNullOrWhiteSpace(Config.DictFtsPostParamList[processType1].mesOperator) || Config.DictFtsPostParamList[processType1].needParam == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.haventSetPostParamWithProcessType, processType1));
                        return;
                    }
                    fix.ProcessType = processType1;

                    if (!locatRetObj.containers[0].containerType.Equals(locatRetObj.containers[1].containerType))
                    {
                        SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource2.DifferentTrayWith, locatRetObj.containers[0].containerType, locatRetObj.containers[1].containerType));
                        return;
                    }
                    // The left and right tray codes stored here are later sent with each posted
                    // record in AnalyAndPost3PTFormTestData, chosen by channel number.
                    string trayType = locatRetObj.containers[0].containerType;
                    fix.TrayCode = locatRetObj.containers[0].containerCode;
                    fix.TrayCodeRight = locatRetObj.containers[1].containerCode;
                    int fixIDInDev = Get3PTFixNoInDev(fix.FixtureID);
                    List<BarcodeDefine>[] listTmpBarcodes = { new List<BarcodeDefine>(), new List<BarcodeDefine>() };
                    // Index is the unit ID of the left tray and Index + 1 that of the right tray.
                    // For example, fixIDInDev 2 gives (2-1)*2+1 = 3, so the left tray is unit 3
                    // and the right is 4; the left tray's unit is therefore always odd.
                    byte Index = (byte)(((fixIDInDev - 1) * 2) + 1);
                    // The header text prefixes only the first tray's cell listing; the second
                    // tray's listing starts empty.
                    string info = Resource.TherrPT0Send1;
                    // 解析FTS传过来的数据
                    for (int ii = 0; ii < locatRetObj.containers.Count; ii++)
                    {
                        if (ii != 0)
                        {
                            info = "";
                        }
                        AssembleInfo assemble = locatRetObj.containers[ii];
                        foreach (TrayCellInfo cell in assemble.materials)
                        {
                            // Every cell is logged, fake or not; the last field is 1 for a real
                            // cell and 0 for a fake one.
                            info += string.Format(ResourceN.FTSGetAssembleBarcodeData, cell.channel, cell.skuCode, cell.productLot, cell.skuCategoryName, cell.quality, (cell.isFake ? 0 : 1));
                            // 并且将假电芯条码屏蔽的添加到列表中
                            BarcodeDefine temp = new BarcodeDefine();
                            // Fake cells get no entry, so their channels are missing from the
                            // tray's list until the placeholder fill below.
                            if (!cell.isFake)
                            {
                                temp.UnitID = (byte)(Index + ii);
                                temp.ChlID = (byte)cell.channel;
                                temp.Barcode = cell.skuCode;
                                listTmpBarcodes[ii].Add(temp);
                            }
                        }
                        // A tray with no materials is flagged empty, which shows as 1 in the tray
                        // info line that follows.
                        if (assemble.materials.Count == 0)
                        {
                            assemble.isEmpty = true;
                        }
                        SendTip(fix.FixtureID, Leaver.Nono, info);
                        info = string.Format(ResourceN.FTSGetTrayInfoData, assemble.containerCode, assemble.containerType, assemble.processCode, assemble.productLot, assemble.processCode, assemble.processName, assemble.channelPolicy, (assemble.isEmpty ? 1 : 0));
                        SendTip(fix.FixtureID, Leaver.Nono, info);
                        // With BarcodeCntDetect on and a tray holding other than half the
                        // fixture's channels, each channel number from 1 to that half that has no
                        // entry gets one with an empty barcode. For example, with 32 channels per
                        // fixture, a tray whose channel 16 is fake gets a placeholder for ChlID
                        // 16.
                        if ((_config.BarcodeCntDetect) && (listTmpBarcodes[ii].Count != (Config.TotalChlCountEachFix / 2)))
                        {
                            for (int ll = 0; ll < (Config.TotalChlCountEachFix / 2); ll++)
                            {
                                bool isExist = false;
                                foreach (BarcodeDefine barcode in listTmpBarcodes[ii])
                                {
                                    if (barcode.ChlID == ll + 1)
                                    {
                                        isExist = true;
                                        break;
                                    }

                                }
                                if (!isExist)
                                {
                                    BarcodeDefine bar = new BarcodeDefine();
                                    bar.UnitID = (byte)(Index + ii);
                                    bar.ChlID = ll + 1;
                                    bar.Barcode = string.Empty;
                                    listTmpBarcodes[ii].Add(bar);
                                }
                            }
                        }

                    }
                    // 把解析出来的左右托盘的条码排序
                    foreach (List<BarcodeDefine> listTmpBarcode in listTmpBarcodes)
                    {
                        // Each tray is sorted by ascending ChlID, and the left tray is appended
                        // before the right. With full trays, position n in listBarcode is then
                        // channel n+1 of the fixture, which is the position
                        // GetPermitStartBarcodeFTS reads by channel config index.
                        listTmpBarcode.Sort((BarcodeDefine bar1, BarcodeDefine bar2) => { return bar1.ChlID - bar2.ChlID; });

                        listBarcode.AddRange(listTmpBarcode);
                    }
                    // 按照tray类型进行区分

                    if (trayType.Contains("3PT"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.eCellTray;
                    }
                    else if (trayType.Contains("pressure"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.NegativePressTray;
                        fix.GetBarcodeFinished = true;
                        return;
                    }
                    else if (trayType.Contains("power"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.PowerCaliTray;
                        fix.GetBarcodeFinished = true;
                        return;
                    }
                    else if (trayType.Contains("flow"))
                    {
                        fix.GetTrayType = FixtureStatus.TrayType.FlowCaliTray;
                        fix.GetBarcodeFinished = true;
                        return;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.UndefTrayType, trayType));
                        return;
                    }

                    // With detection off no placeholders were added, so the combined count must
                    // equal the fixture's channel config count and every barcode must be
                    // non-blank; the reported position is 1-based in the combined list.
                    if ((_config.BarcodeCntDetect) == false)
                    {
                        int count = _config.GetChlConfig(fix.FixtureID - 1).Count;
                        if (listBarcode.Count != count)
                        {
                            fix.Errorr = string.Format(Resource2.TherrPT2Send1, listBarcode.Count, count);
                            SendTip(fix.FixtureID, Leaver.Ddd, fix.Errorr);
                            return;
                        }
                        for (int ii = 0; ii < listBarcode.Count; ii++)
                        {
                            if (string.IsNullOrWhiteSpace(listBarcode[ii].Barcode))
                            {
                                fix.Errorr = string.Format(Resource1.IFactory1Send31, ii + 1);
                                SendTip(fix.FixtureID, Leaver.Ddd, fix.Errorr);
                                return;
                            }
                        }
                    }
                    // MES 要求使用过程中如果处理工序名称为空则显示MES工序名称为空并返回
                    if (string.IsNullOrWhiteSpace(fix.ProcessType))
                    {
                        string info1 = string.Format(Resource.TherrPT0Send4);
                        SendTip(fix.FixtureID, Leaver.Ddd, info1);
                        fix.Errorr = info1;
                        return;
                    }

                    // GetBarcodeFinished is set last, so a caller polling it finds ListBarcode
                    // already stored.
                    fix.ListBarcode = listBarcode;
                    SetFixBarcode(fix, listBarcode, false);
                    fix.GetBarcodeFinished = true;
                }
                else
                {

                    SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send2);
                    fix.Errorr = Resource.TherrPT0Send2;
                    return;

                }
            }
            catch (Exception e)
            {
                // Exceptions are reported as a tip only; fix.Errorr is left unchanged.
                SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.TherrPT1Send2, e.Message));
            }
        }

        /// <summary>
        /// 从FTS获取sfc工时信息 并保存到 fix.DicStepRunTime
        /// </summary>
        public void GetSfcTimeFromFTS(FixtureStatus fix)
        {

            try
            {

                FTSSFCRet sfcRetObj = new FTSSFCRet();
                // The array starts empty so that the loop below has a defined list to walk.
                sfcRetObj.sfcArray = new List<SFCTimeInfo>();
                if (FTSGetTraysSfcTimeInfo(fix, ref sfcRetObj))
                {
                    // The old run times are cleared only after a successful call; on failure the
                    // previous values remain.
                    fix.DicStepRunTime.Clear();
                    double tmp = 0;
                    for (int ii = 0; ii < sfcRetObj.sfcArray.Count; ii++)
                    {
                        // Times are read as hours and stored as whole seconds, keyed by zero-based
                        // position. For example, "1.5" gives 5400. An unparsable value makes
                        // TryParse set tmp to 0, so that step gets 0.
                        double.TryParse(sfcRetObj.sfcArray[ii].time, out tmp);
                        fix.DicStepRunTime[ii] = (int)(tmp * 60 * 60);
                    }

                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send18);
                    fix.Errorr = Resource.TherrPT0Send18;
                    return;
                }



            }
            catch (Exception e)
            {

                // Exceptions are only logged, with no tip and no change to fix.Errorr.
                LogFile.LogErr(e.ToString());
            }


        }

        /// <summary>
        /// 校验工序类型是否已配置过站参数
        /// </summary>
        public void RunVerifyProcess(FixtureStatus fix)
        {
            try
            {

                // A missing or empty post parameter table blocks every process and sets
                // fix.Errorr.
                if (Config.DictFtsPostParamList == null || Config.DictFtsPostParamList.Count < 1)
                {
                    string info = string.Format(Resource.TherrPT0Send3);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    fix.Errorr = info;
                    return;

                }


                string processType = fix.ProcessType;
                // A blank ProcessType means the barcode step has not stored one yet; only a tip is
                // sent and Errorr is not set.
                if (string.IsNullOrWhiteSpace(processType))
                {
                    string info = string.Format(Resource.VerifyFailedShouldGetBarcode);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    return;

                }

                // Only the key's presence is checked here; mesOperator and needParam are checked
                // when the barcode is read.
                if (Config.DictFtsPostParamList.ContainsKey(processType))
                {
                    fix.VerifyProcessFinish = true;
                    return;

                }
                else
                {
                    string info = string.Format(Resource1.TherrPT1Send3, processType);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    return;
                }


            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.TherrPT1Send4, e.Message));
                return;
            }
        }

        /// <summary>
        /// 发送压机合压烤瓷
        /// </summary>
        /// <param name="fix"></param>
        public void RunSendPressClose(FixtureStatus fix)
        {
            try
            {
                // Maps the 1-based fixture ID to a 1-based device and a 0-based unit within it.
                // For example, with FixCountEachDev 4, fixture 6 gives devId 2 and unitIdInDev 1,
                // sent to the PLC as unit 2.
                int devId = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
                Device dev = _client.LookForDev(DeviceType, (byte)devId);
                // For other PLC types or a missing device the method returns without setting
                // WaitCloseSuccess.
                if (dev == null || dev.PlcTypee != Device.PlcType.PlcLy3PtHighPrecision)
                {
                    return;
                }
                Device.PlcLY3PT plc = dev.Plc3PT;
                int unitIdInDev = (fix.FixtureID - 1) % Config.FixCountEachDev;

                // When the ItemBedGrined status is off and ItemOverLoading is on, a bed command is
                // sent each call. The exception is PLC error code 2, which only produces a tip.
                if (!plc.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemBedGrined) && plc.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemOverLoading))
                {
                    if (2 == plc.ListStatus[unitIdInDev].ErrCode)
                    {
                        SendTip(fix.FixtureID, Leaver.Ddd, Resource.PLCErr2CantCloseBed);
                        return;
                    }
                    else
                    {
                        _client.SendBedOpenClose(DeviceType, (byte)devId, (byte)(unitIdInDev + 1), false);
                        SendTip(fix.FixtureID, Leaver.Nono, Resource.SendPressBedClose);
                    }
                }

                // The method is meant to be called repeatedly. The first call in the opposite
                // state stamps the start time; later calls set WaitCloseSuccess once 15 seconds
                // have passed. This method never sets FirstWaitCloseDelay back to true, so it must
                // be true at the start of a cycle for the timer to restart.
                if (plc.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemBedGrined) && !plc.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemOverLoading))
                {
                    // 合压烤瓷信号延迟15s通知开始检测
                    if (fix.FirstWaitCloseDelay)
                    {
                        fix.FirstWaitCloseDelay = false;
                        fix.BeginWaitCloseDelay = DateTime.Now;
                    }
                    else
                    {
                        if ((DateTime.Now - fix.BeginWaitCloseDelay).TotalSeconds >= 15)
                        {
                            fix.WaitCloseSuccess = true;

                        }
                    }

                }
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.waitPressCloseErr, e.Message));
            }
        }

        /// <summary>
        /// 检测下压气压是否降低到规定值
        /// </summary>
        /// <param name="fix"></param>
        public void RunWaitPressDesc(FixtureStatus fix)
        {


            // This method has no try/catch, so exceptions reach the caller.
            int devId = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
            Device dev = _client.LookForDev(DeviceType, (byte)devId);
            if (dev == null || dev.PlcTypee != Device.PlcType.PlcLy3PtHighPrecision)
            {
                return;
            }
            Device.PlcLY3PT plc = dev.Plc3PT;
            int unitIdInDev = (fix.FixtureID - 1) % Config.FixCountEachDev;
            double pressFixSet = Config.FPress;
            double pressGet = dev.Plc3PT.ListStatus[unitIdInDev].AirPressure;
            // The raw AirPressure is divided by 10 before being compared with the band from
            // -FPress to FPress. For example, with FPress 5, a raw 80 gives 8.0 and is out of
            // range, while a raw -30 gives -3.0 and is in range.
            pressGet = pressGet / 10;
            if (pressGet > pressFixSet || pressGet < (-pressFixSet))
            {
                // While out of range, each call resends every one of the three controls not yet in
                // its target state; needSend records whether any command went out, and if none did
                // only the sendRelease tip is sent.
                bool needSend = false;
                if (dev.Plc3PT.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemHighVacuumOpen))
                {
                    _client.SendBedCtrl(DeviceType, (byte)devId, (byte)(unitIdInDev + 1), PlcStatus.CtrlType.CtrlPressHigh, false);
                    SendTip(fix.FixtureID, Leaver.Nono, Resource.sendOpenHighVacuum);
                    needSend = true;
                }

                if (dev.Plc3PT.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemLowVacuumOpen))
                {
                    _client.SendBedCtrl(DeviceType, (byte)devId, (byte)(unitIdInDev + 1), PlcStatus.CtrlType.CtrlPressLow, false);
                    SendTip(fix.FixtureID, Leaver.Nono, Resource.sendCloseLowVacuum);
                    needSend = true;
                }

                if (!dev.Plc3PT.ListStatus[unitIdInDev].Enable(Device.PlcLY3PTItem.type.ItemNegPressOpen))
                {
                    _client.SendBedCtrl(DeviceType, (byte)devId, (byte)(unitIdInDev + 1), PlcStatus.CtrlType.CtrlNegative, true);
                    SendTip(fix.FixtureID, Leaver.Nono, Resource.sendOpenSligth);
                    needSend = true;

                }

                if (!needSend)
                {
                    SendTip(fix.FixtureID, Leaver.Nono, Resource.sendRelease);
                }
            }
            else
            {
                // 下压气压正常 可以开始测试任务 
                fix.WaitPressDescSuccess = true;
            }




        }

        /// <summary>
        /// 检查工位负载，未达到预设值或未启用负载控制时置WaitLocCtlSuccess为true
        /// </summary>
        public void CheckWaitLocCtl(FixtureStatus fix)
        {


            // This method only ever sets the flag to true; when the check fails the flag keeps its
            // value and the caller is expected to poll again.
            if (_config.UseLocationUtilization)
            {
                if (CheckFixCanStartByLocCtl(fix))
                {
                    fix.WaitLocCtlSuccess = true;
                }
            }
            else
            {
                fix.WaitLocCtlSuccess = true;
            }
        }
        /// <summary>
        /// 判断工位负载是否达到预设值
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CheckFixCanStartByLocCtl(FixtureStatus fix)
        {

            try
            {

                int runningCount = 0;



                // Counts online fixtures that are running, checking whether they can start, or
                // starting.
                for (int ii = 0; ii < _config.TotalFixCount; ii++)
                {
                    if (IsFixOnLine(ii))
                    {
                        FixtureStatus tmpFix = _listFistureStatus[ii];

                        if (tmpFix.Progres == FixtureStatus.Progress.Running ||
                            tmpFix.Progres == FixtureStatus.Progress.CheckCanStart ||
                           tmpFix.Progres == FixtureStatus.Progress.Starting)
                        {
                            runningCount++;
                        }
                        else if (tmpFix.Progres == FixtureStatus.Progress.WaitLocationControl)
                        {
                            // 先到的先启动
                            if (fix.FixtureID != tmpFix.FixtureID && fix.LastStartTime >= tmpFix.LastStartTime && fix.LastStartTime != DateTime.MinValue)
                            {
                                // Being behind another waiting fixture refuses the start before
                                // utilization is even computed.
                                return false;
                            }
                        }
                    }

                }

                // Utilization is measured against the total fixture count less one sixth of it,
                // using integer division. For example, 36 fixtures give a base of 30, and 24
                // running give 80; with LocationUtilization 80 the start is refused.
                int curLoc = (runningCount * 100) / (_config.TotalFixCount - _config.TotalFixCount / 6);
                if (curLoc >= _config.LocationUtilization)
                {
                    SendTip(fix.FixtureID, Leaver.Iii, string.Format(Resource1.LoactionRate, curLoc));
                    return false;
                }
            }
            catch (Exception e)
            {

                // Any exception, including division by zero when TotalFixCount is 0, refuses the
                // start.
                LogFile.LogErr(e.ToString());
                return false;
            }


            return true;

        }
        /// <summary>
        /// 从FTS获取流程路径
        /// </summary>
        /// <param name="fix"></param>
        public bool GetProcessFilePathFromFTS(FixtureStatus fix)
        {

            try
            {
                fix.SendAbnormalOutput = false;

                string processStepFileApth = "";
                string processStep = "";

                // Both the path and the step name are filled by reference.
                if (FTSGetProcessFilePathByTrayNo(fix, ref processStepFileApth, ref processStep))
                {
                    fix.ProcessStepPath = processStepFileApth;
                    fix.ProcessStep = processStep;
                    // A file name containing "-R" marks a retest; for example, "A-R1.xml" sets
                    // Retest to true.
                    if (Path.GetFileName(processStepFileApth).Contains("-R"))
                    {
                        fix.Retest = true;
                    }
                    else
                    {
                        fix.Retest = false;
                    }
                    // The path and step are written to the ini file under per-fixture keys.
                    WriteIni(string.Format("ProcessStepPath{0}", fix.FixtureID), processStepFileApth);
                    WriteIni(string.Format("ProcessStep{0}", fix.FixtureID), processStep);
                    return true;

                }
                else
                {
                    string info = string.Format(Resource.TherrPT0Send5);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    fix.Errorr = info;
                    return false;
                }


            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Leaver.Ddd, string.Format(Resource1.TherrPT1Send5, e.Message));
                return false;
            }




        }

        /// <summary>
        /// 判断电池是否允许开始化成。判断顺序1.通道是否屏蔽，2 MES中是否锁住这个通道 3 条码是否有效 4 接口开始化成返回的结果
        /// </summary>
        /// <param name="fix"></param>
        public bool GetPermitStartBarcodeFTS(FixtureStatus fix)
        {
            ushort devId = GetZwjDevID(fix.FixtureID, 0);
            List<int> lockChlNo = new List<int>();
            List<FixtureConfig> listChlConfig = _config.GetChlConfig(fix.FixtureID - 1);
            bool result = false;
            byte UnitId = 0;
            // UnitId is an offset added to each channel's DevID below. Without OneZwjSomeFix it is
            // (FixtureID-1)*DevCountEachFixture, so fixture 3 with 2 devices gives 4. Otherwise it
            // is the 1-based device number.
            if (!_config.OneZwjSomeFix)
            {
                UnitId = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                UnitId = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
            }
            // When no barcodes are held in memory, they are loaded from the formation's ini
            // barcode file under the key Fixture plus the fixture ID.
            if (fix.ListBarcode.Count == 0)
            {
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                string keyName = "Fixture" + fix.FixtureID;
                string strFilePath = DefaultFormPath + fix.FormationName;
                listBarcode = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, strFilePath, keyName, (int)BarcodeCountEachUnit, false);
                fix.ListBarcode = listBarcode;
            }
            string chlNoOfReadfalse = string.Empty;
            string virChl = string.Empty;
            // In debug mode a comma-separated list of 1-based channel numbers is read; those
            // channels are refused below.
            if (Config.DebugMode)
            {
                virChl = TestSimuIni.GetVirNoStartChl();
            }
            // ii indexes both listChlConfig and fix.ListBarcode, and ii+1 is the channel number
            // matched against the lock list. ListBarcode must therefore follow channel config
            // order and be at least as long, or indexing throws out of this method.
            for (int ii = 0; ii < listChlConfig.Count; ii++)
            {
                FixtureConfig chl = listChlConfig[ii];
                ushort devIDTemp = (byte)(chl.DevID + UnitId);
                // Makes sure a barcode group exists for this device key before any deletion looks
                // through the groups.
                if (fix.DicBarcode.ContainsKey(devIDTemp) == false)
                {
                    fix.DicBarcode[devIDTemp] = new List<BarcodeDefine>();
                }
                Channel ch = _client.LookForChl(DeviceType, devIDTemp, chl.UnitID, chl.ChlID);
                // 通道是否屏蔽
                if (ch != null && ch.Locked)
                {
                    // A channel locked on the device has its barcode moved to LockBarcode and is
                    // skipped without contacting FTS.
                    DeleteBarcode(fix, chl);
                    continue;
                }
                //（如果读取通道锁状态接口没有被调用这里的步骤要做，如果已经被调用这里的任务应该被顺序完成了）
                if (fix.DictLockChlNo.Count == 0)
                {
                    // Loads the lock list here only if GetChannelLockStateFromFTS has not filled
                    // it already.
                    GetLockChlNo(fix);
                }
                // 判断通道是否被MES或正在测试中的锁定
                if (fix.DictLockChlNo[fix.FixtureID - 1].Find(t => t.Equals(ii + 1)) > 0)
                {
                    DeleteBarcode(fix, chl);
                    continue;
                }

                // This check sits after the lock checks, so a fixture whose channels are all
                // locked returns true even with no barcodes.
                if (fix.ListBarcode.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send6);
                    return false;
                }

                // A blank barcode counts the channel as not started; its barcode entry is removed
                // only when BarcodeCntDetect is on.
                if (string.IsNullOrWhiteSpace((string)fix.ListBarcode[ii].Barcode))
                {
                    lockChlNo.Add(ii + 1);
                    if (_config.BarcodeCntDetect) //BarcodeCntDetect打开条码时假电池能检测出来，关闭时检测不出来
                    {
                        DeleteBarcode(fix, chl);
                    }
                    continue;

                }

                string barcode = fix.ListBarcode[ii].Barcode;
                // An odd UnitID gives true. Because GetBarcodeFromFTS gives the left tray odd
                // units, left-tray cells get true and right-tray cells get false.
                bool cellCmpType = fix.ListBarcode[ii].UnitID % 2 != 0 ? true : false;

                // FTSStartFormationByCell sets result by reference; a failed call also forces
                // result to false. GetMesStartFalseIsOK is set after every call, whatever the
                // outcome.
                if (FTSStartFormationByCell(fix, barcode, cellCmpType, ref result) == false)
                {
                    SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send7);
                    result = false;
                }
                fix.GetMesStartFalseIsOK = true;

                if (Config.DebugMode)
                {
                    string[] virChls = virChl.Split(',');
                    if (virChls.Contains((ii + 1).ToString()))
                    {
                        SendTip(fix.FixtureID, Leaver.Iii, string.Format(Resource1.LoadDebugNoStartChl, ii + 1));
                        result = false;
                    }
                }
                // A refused channel is reported with its barcode, added to the list as chl.Index+1
                // followed by a comma (e.g. "3,7,"), and its barcode is removed.
                if (!result)
                {
                    SendTip(fix.FixtureID, Leaver.Nono, string.Format(Resource2.TherrPT2Send2, ii + 1, barcode));
                    chlNoOfReadfalse += string.Format("{0}", chl.Index + 1);
                    chlNoOfReadfalse += ",";
                    lockChlNo.Add(ii + 1);
                    DeleteBarcode(fix, chl);
                }
            }

            // The ini value is written even when empty, which replaces the previous list.
            WriteIni(string.Format("ChlNo_{0}", fix.FixtureID), chlNoOfReadfalse);
            if (!string.IsNullOrWhiteSpace(chlNoOfReadfalse))
            {
                SendTip(fix.FixtureID, Leaver.Iii, string.Format(Resource1.TherrPT1Send6, chlNoOfReadfalse));// 获取..条码的通道被检测通道锁定，..通道不进行检测。
            }

            // The method returns false only at the empty-barcode check; every other path through
            // the loop ends here with true.
            return true;
        }

        /// <summary>
        /// 删除条码
        /// </summary>
        public void DeleteBarcode(FixtureStatus fix, FixtureConfig chl)
        {
            // With no barcode groups there is nothing to move.
            if (fix.DicBarcode.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<ushort, List<BarcodeDefine>> barcodeGroup in fix.DicBarcode)
            {
                // The group is walked through an array snapshot, so removing from the list does
                // not disturb the loop; the method returns right after the first removal.
                BarcodeDefine[] arrayBarcode = barcodeGroup.Value.ToArray();

                for (int i = 0; i < arrayBarcode.Length; i++)
                {
                    BarcodeDefine unit = arrayBarcode[i];

                    // Without OneZwjSomeFix, a barcode matches only if its DevID equals the device
                    // computed by GetZwjDevID, or chl.DevID in isf start mode, and ChlID and
                    // UnitID also match. Otherwise only ChlID and UnitID must match.
                    if (_config.OneZwjSomeFix == false)
                    {
                        ushort unitId = GetZwjDevID(fix.FixtureID, chl.DevID);
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.isf)
                        {
                            unitId = chl.DevID;
                        }
                        if (unitId != unit.DevID || unit.ChlID != chl.ChlID || unit.UnitID != chl.UnitID)
                        {
                            continue;
                        }
                        fix.LockBarcode.Add(unit);
                        fix.DicBarcode[barcodeGroup.Key].Remove(unit);
                        return;

                    }
                    else
                    {

                        if (unit.ChlID != chl.ChlID || unit.UnitID != chl.UnitID)
                        {
                            continue;
                        }
                        fix.LockBarcode.Add(unit);
                        fix.DicBarcode[barcodeGroup.Key].Remove(unit);
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// 读取FTS通道mes锁定状态
        /// </summary>
        public bool GetChannelLockStateFromFTS(FixtureStatus fix, bool bIsNeedTrayCode = true)
        {
            FTSMesLockRet locRet = new FTSMesLockRet();
            // bIsNeedTrayCode is passed through to the FTS request unchanged.
            if (FTSGetLockedChannelByLocation(fix, ref locRet, bIsNeedTrayCode))
            {
                fix.GetMesChannelStatusIsOK = true;
                List<int> tempLockChls = new List<int>();
                string lockChls = string.Empty;
                string logMsg = string.Format(Resource1.fixCallGetLockChlInterfaceResponeInfo, fix.FixtureID);
                List<FixtureConfig> listChlConfig = _config.GetChlConfig(fix.FixtureID - 1);

                // All configured channels are first marked not MES-locked, so channels no longer
                // reported are released before the reply is applied.
                foreach (FixtureConfig ch in listChlConfig)
                {
                    Channel tC = LookForChl(fix.FixtureID, ch, false);
                    if (tC != null)
                    {
                        tC.mesLocked = false;
                    }

                }

                foreach (ChannelLockStatus c in locRet.channelStatus)
                {
                    logMsg += string.Format(Resource2.batteryStatus, c.channel, c.status);
                    // Any status other than "0" counts as locked; a non-numeric channel is
                    // reported and skipped.
                    if (c.status != "0")
                    {
                        int chlNo = -1;
                        if (!int.TryParse(c.channel, out chlNo))
                        {
                            SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send8 + c.channel);
                            continue;
                        }
                        tempLockChls.Add(chlNo);
                        lockChls = lockChls + chlNo.ToString() + ",";

                        // The channel number is 1-based in the reply and converted to a 0-based
                        // index for lookup.
                        Channel tC = LookForChannel(fix.FixtureID, chlNo - 1);
                        if (tC != null)
                        {
                            tC.mesLocked = true;
                        }
                    }
                }
                // The fixture's lock list is replaced as a whole; GetPermitStartBarcodeFTS reads
                // it by 1-based channel number.
                fix.DictLockChlNo[fix.FixtureID - 1] = tempLockChls;


                LogFile.LogHit(logMsg + "】");

                // An empty reply is logged as all normal; otherwise the comma list is logged.
                LogFile.LogHit(string.Format(Resource2.FtsChlIndex, fix.FixtureID, locRet.channelStatus.Count < 1 ? Resource.allNormal : lockChls));
                // The locked channels are stored per fixture, e.g. "2,5,", or an empty string when
                // none are locked.
                WriteIni(string.Format("MesLockChlNo_{0}", fix.FixtureID), lockChls);
                return true;
            }
            else
            {
                // On failure only an information tip is sent; DictLockChlNo and the channels'
                // mesLocked flags are left unchanged.
                SendTip(fix.FixtureID, Leaver.Iii, string.Format(Resource.TherrPT0Send9));
                return false;
            }




        }

        #region 内部函数 POST 3PT

        /// <summary>
        /// 分析由Md文件夹中的数据并马上发送给FTS
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool AnalyAndPost3PTFormTestData(FixtureStatus fix)
        {
            string strComIndicate = "";
            string strExIndicate = "";

            try
            {



                string strPath = fix.BaseDataPath;
                string formPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;

                DirectoryInfo di = new DirectoryInfo(strPath);

                if (!di.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Ddd, Resource.TherrPT0Send10);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(formPath))
                {

                    string info = string.Format(Resource.TherrPT0Send11);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    return false;
                }

                DirectoryInfo di1 = new DirectoryInfo(formPath);

                if (!di1.Exists)
                {
                    string info = string.Format(Resource1.TherrPT1Send7, formPath);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    return false;
                }

                // Results are reallocated on every call, so a channel without a data file keeps 0.
                fix.StepTestResult = new int[_config.TotalChlCountEachFix];

                //从投料文件获取步数
                int nFormationStep = GetStepCnt(fix);

                MesRequestInfo request = new MesRequestInfo();
                request.FixId = string.Format("{0:00}", fix.FixtureID);

                // Counts both files and subdirectories; an empty data folder fails the whole post.
                int tapCount = di.GetFileSystemInfos().Count();
                if (tapCount == 0)
                {
                    string info = string.Format(Resource1.TherrPT1Send8, strPath);
                    SendTip(fix.FixtureID, Leaver.Ddd, info);
                    return false;
                }
                SendTip(fix.FixtureID, Leaver.Nono, string.Format(Resource1.TherrPT1Send9, tapCount));
                // 遍历单个电芯的所有文件

                foreach (FileSystemInfo fsInfo in di.GetFileSystemInfos())
                {

                    // 拷贝数据文件名
                    //备份原始化成数据

                    List<WebReference_postIC.machineIntegrationParametricData> dataList = new List<WebReference_postIC.machineIntegrationParametricData>();
                    string firstPath = fsInfo.FullName;
                    string strToBackupPath = formPath + "\\";
                    // Only the last path segment is kept, and it is split on "_": field 0 is used
                    // as the barcode and field 3 as the channel. For example, "B_x_y_17_z" gives
                    // channel 17. A non-numeric or missing field 3 throws, which ends the whole
                    // method with false and skips the remaining files.
                    string[] temp = firstPath.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int num_temp = temp.Count();
                    string strFileName = temp[num_temp - 1];
                    strToBackupPath += strFileName;
                    string[] temp2 = strFileName.Split(new string[] { "_" }, StringSplitOptions.None);
                    request.ChannelID = string.Format("{0:00}", Int32.Parse(temp2[3]));


                    int chnlTrueId;
                    int.TryParse(request.ChannelID, out chnlTrueId);
                    LogFile.LogHit(string.Format("ChannelID: {0} chlid: {1}", request.ChannelID, chnlTrueId));
                    //文件名解析成员：
                    int floorInDev = Get3PTFloorNo(fix.FixtureID);
                    // Channels 17 to 32 belong to the right tray. They are renumbered 1 to 16, use
                    // TrayCodeRight, and add 5 to the floor number. For example, channel 20 on
                    // floor 2 is posted as channel 04 of control system 07.
                    if (chnlTrueId > 16)
                    {
                        request.IsLeftTray = false;
                        request.TrayCode = fix.TrayCodeRight;
                        request.ChannelID = string.Format("{0:00}", chnlTrueId - 16);
                        floorInDev = floorInDev + 5;
                    }
                    else
                    {
                        request.IsLeftTray = true;
                        request.TrayCode = fix.TrayCode;
                        request.ChannelID = string.Format("{0:00}", chnlTrueId);
                    }
                    request.ControlSystemID = string.Format("{0:00}", floorInDev);
                    request.StrBarcode = temp2[0];
                    request.BackupPath = formPath;
                    // Both fields get the directory part of the file path, including its trailing
                    // backslash.
                    request.PROCESSFILEPATH = firstPath.Substring(0, firstPath.Length - strFileName.Length);
                    request.FORIGDATA = firstPath.Substring(0, firstPath.Length - strFileName.Length);

                    // Total capacity is looked up by the unpadded full channel number (1 to 32)
                    // and defaults to "0" when absent.
                    if (fix.DictTotalCap.ContainsKey(string.Format("{0}", chnlTrueId)))
                    {
                        request.TotalCap = fix.DictTotalCap[string.Format("{0}", chnlTrueId)];
                    }
                    else
                    {
                        request.TotalCap = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}全时容量值", chnlTrueId));
                    }
                    // A blank press value is replaced with "0" on the fixture itself, so later
                    // cells and later calls also see "0".
                    if (string.IsNullOrWhiteSpace(fix.Press))
                    {
                        fix.Press = "0";
                    }

                    request.FPRESS = fix.Press;
                    request.ENDTIME = DateTime.Now.ToString();
                    // A load failure is only logged; parsing and posting still go ahead for that
                    // file.
                    if (LoadFormTestData(fix, firstPath, request))
                    {
                        // 发现获取的条码不为空也是需要传递的
                        if (string.IsNullOrWhiteSpace(request.FOSTATIME) || string.IsNullOrWhiteSpace(request.FOSTARTTEMP))
                        {
                            LogFile.LogErr(string.Format("夹具{0} 获取条码：{1}相应的启动时间和层板温度为空", fix.FixtureID, request.StrBarcode));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败,无法获取需要的参数", fix.FixtureID, firstPath));
                    }


                    //调用bct的接口函数解析ic数据包
                    CellICTestParams icParams = new CellICTestParams();

                    LogFile.LogHit(string.Format("夹具{0}开始调用解析化成文件接口： ParseICLogFile 解析文件: {1}", fix.FixtureID, firstPath));
                    // The file is parsed into icParams, and strToBackupPath is the matching file
                    // name inside the formation backup folder.
                    AnalysisFormFile_IC(fix.FixtureID, firstPath, strToBackupPath, ref icParams, out strComIndicate, out strExIndicate);
                    LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口结束： ParseICLogFile 返回的消息 MSG：{1}  ExMessage: {2}", fix.FixtureID, strComIndicate, strExIndicate));
                    if (icParams == null)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口失败", fix.FixtureID));
                        continue;
                    }
                    // 判断步骤号测试是否正确,把结果保存起来
                    fix.StepTestResult[chnlTrueId - 1] = (icParams.STEP == nFormationStep) ? 0 : 1;

                    // 发送到FTS
                    if (Post3PTMipostDataToFTS(fix, request, icParams, eMesOpera.FORM_3PT, dataList))
                    {
                        fix.MESUpDataIsOK = true;
                    }


                }



                // Returns true once every entry has been handled, whatever the individual post
                // results were.
                return true;
            }
            catch (Exception e)
            {

                // The tip shows only the message, while the log records the full exception.
                SendTip(fix.FixtureID, Leaver.Ddd, e.Message);
                LogFile.LogErr(Resource.TherrPT0Send12 + e.ToString());
                return false;
            }
        }
        #endregion
    }
}
