/*
 * Holds start-time helpers for a fixture. They back up step and barcode files into the fixture's
 * formation folder, hold the start until pressure and temperature readings are in range, and keep
 * per-fixture channel lists and DCR results in INI keys. The backup and check methods report
 * problems through SendTip and fix.Errorr and return false when a check fails, while blank limit
 * settings make a check pass. The lock, NG and no-permit-start lists are saved as comma-separated
 * numbers under keys ending in the fixture ID, and are loaded into dictionaries indexed by
 * FixtureID minus one. GetChannelStatus asks MES which channels are not open, clears earlier locks
 * with ClearMesLocked, marks the returned channels locked and saves them so GetLockChlNo can
 * reload them; WriteChlDcrInfo and GetChlDcrInfo save and restore DCR values per device in the
 * same way.
 */
using Common;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StartMode = Common.SystemSet.StartMode;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region StartFixOk时的一些操作

        /// <summary>
        /// 备份工步文件和条码文件
        /// </summary>
        private bool BlackupStepAndBarcodeWhenStart(FixtureStatus fix)
        {
            // The folder path is DefaultFormPath with the formation name appended directly, e.g.
            // formation "F01" gives DefaultFormPath + "F01".
            string strFixPath = DefaultFormPath + fix.FormationName;
            // A missing folder is created but the call still fails with a warning; the next call
            // finds the folder and gets past this check, so the first attempt after a new
            // formation name returns false.
            if (!Directory.Exists(strFixPath))
            {
                if (!Directory.Exists(strFixPath))
                {
                    Directory.CreateDirectory(strFixPath);
                }
                SendTip(fix.FixtureID, Leaver.Warning, string.Format(string.Format(Resource1.FormPathNotExist, strFixPath)));
                return false;
            }
            LogFile.LogHit(strFixPath + "存在, 可以备份工步文件和条码文件");

            // Without a step there is nothing to save, so the error text is kept in fix.Errorr as
            // well as sent as a device tip, and the backup fails.
            if (fix.Step == null)
            {
                fix.Errorr = string.Format(Resource.BackUpFailedNotStep);
                SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource.BackUpFailedNotStep));
                return false;
            }

            try
            {
                // The single-file layout is used when multi-step starts are off, and also during
                // the DCR start phase even when they are on; the file is named from
                // fix.Step.StepFileName.
                if (!Config.IsStartWithMultiStepWcs || fix.Progres == FixtureStatus.Progress.StartingDCR) //单工步情况下
                {
                    string strStepFile = Path.Combine(strFixPath, fix.Step.StepFileName);
                    // An existing step file is kept rather than overwritten, and a failed save
                    // only raises a tip without failing the backup.
                    if (!File.Exists(strStepFile))
                    {
                        if (!XmlStep.SaveStepFile(strStepFile, fix.Step, ClientVersion))
                        {
                            SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource.Thread0Send12));
                        }
                    }
                }
                else
                {
                    // Multi-step starts save the step under the template's file name prefixed with
                    // "Model_", e.g. a template path ending in "A.xml" gives "Model_A.xml" in the
                    // fixture folder.
                    string strTempleName = Path.GetFileName(Config.MultiStepTempletPath);
                    string strStepFile = Path.Combine(strFixPath, "Model_" + strTempleName); // 以 “Model_”开头
                    if (!File.Exists(strStepFile))
                    {
                        if (!XmlStep.SaveStepFile(strStepFile, fix.Step, ClientVersion))
                        {
                            SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource.Thread0Send12));
                        }
                    }

                    // 写入开始步骤时间文件
                    string strStdTimeFile = Path.Combine(strFixPath, "StartStepTime.csv");
                    // The run-time table is written only once: row 1 is the header, and each entry
                    // of DicStepRunTime fills one row from row 2 on, with the key in column 1 and
                    // the value in column 2, in dictionary enumeration order.
                    if (!File.Exists(strStdTimeFile))
                    {
                        CsvStreamWriter csvW = new CsvStreamWriter(strStdTimeFile);
                        csvW[1, 1] = "Serial_Num";
                        csvW[1, 2] = "Running_Time";
                        int nRowInfo = 2;
                        foreach (var item in fix.DicStepRunTime)
                        {
                            csvW[nRowInfo, 1] = item.Key.ToString();
                            csvW[nRowInfo, 2] = item.Value.ToString();
                            ++nRowInfo;
                        }
                        csvW.Save(false);
                    }
                }

                // The barcode file is "Fixture" plus a fixture number plus ".csv" inside the
                // formation folder, e.g. fixture 5 gives ...\Fixture5.csv.
                string strBarcodeFile = strFixPath + "\\Fixture";

                int fix2888 = fix.FixtureID;
                // In rack cell-charge mode the number in the file name comes from GetFTWFixID
                // instead of the fixture ID itself; the tips still use the real fixture ID.
                if (StartModee == StartMode.RackCellCharge)//分盒设备
                {
                    fix2888 = GetFTWFixID(fix.FixtureID); // 垂直编码 , 例如2盒的插头号改为3，后面没变就是老机器
                }
                strBarcodeFile += fix2888.ToString() + ".csv";

                // As with the step file, an existing barcode file is left untouched, so this copy
                // holds the first barcodes saved for this folder and number.
                if (!File.Exists(strBarcodeFile))
                {
                    BackUpBarcode(fix, strBarcodeFile);
                }

                //备份条码到备份路径
                if (_config.IsBackUpBar)
                {
                    if (string.IsNullOrWhiteSpace(_config.BackUpBar))
                    {
                        SendTip(fix.FixtureID, Leaver.Device, Resource.saveBarcodeFilePathEmpty);
                    }
                    // DirectoryInfo.Create does nothing when the folder already exists, so the
                    // backup folder is made on demand at each call.
                    DirectoryInfo dir = new DirectoryInfo(_config.BackUpBar);
                    dir.Create();
                    // The extra copy is named date_fixture_startIndex, e.g. fixture 3 with
                    // LastStartIndex 7 gives "<yyyyMMdd>_3_7.csv" under BackUpBar. Unlike the
                    // formation copy, it is written without checking whether the file exists.
                    string file = string.Format("{0}\\{1}_{2}_{3}.csv", _config.BackUpBar, DateTime.Now.ToString("yyyyMMdd"), fix.FixtureID, fix.LastStartIndex);
                    BackUpBarcode(fix, file);
                }
            }
            catch (Exception ex)
            {
                // An I/O or CSV error in any step above ends here: the exception message is
                // appended to the backup-failed text, logged, and the call returns false without
                // the finish tip.
                fix.Errorr = Resource.backupStepAndBarcodeFailed + ex.Message;
                LogFile.LogErr(fix.Errorr);
                return false;
            }
            // Reached only when no exception occurred; a failed step-file save reported above
            // still counts as success.
            SendTip(fix.FixtureID, Leaver.SubSystem, string.Format(Resource.BackupDataFinish));
            return true;
        }

        /// <summary>
        /// 备份条码
        /// </summary>
        private void BackUpBarcode(FixtureStatus fix, string strBarcodeFile)
        {
            // The file name comes from the caller, which checks for an existing file only for the
            // formation-folder copy; one header row is written, then one row per barcode.
            CsvStreamWriter csvW = new CsvStreamWriter(strBarcodeFile);
            csvW[1, 1] = "Serial_Num";
            csvW[1, 2] = "Barcode";
            csvW[1, 3] = "Retest";
            csvW[1, 4] = "Dev";
            csvW[1, 5] = "Unit";
            csvW[1, 6] = "Chl";
            // nIndex counts barcodes across all devices, so rows and serial numbers never restart:
            // devices with 2 and 3 barcodes fill rows 2 to 6 with serials 1 to 5.
            int nIndex = 0;
            foreach (var item in fix.DicBarcode)
            {
                foreach (var item2 in item.Value)
                {
                    csvW[nIndex + 2, 1] = (nIndex + 1).ToString();
                    csvW[nIndex + 2, 2] = item2.Barcode;
                    // The retest flag belongs to the fixture, so every row gets the same "1" or
                    // "0".
                    if (fix.Retest)
                    {
                        csvW[nIndex + 2, 3] = "1";
                    }
                    else
                    {
                        csvW[nIndex + 2, 3] = "0";
                    }
                    // The dictionary key fills the Dev column, while unit and channel come from
                    // each barcode entry.
                    csvW[nIndex + 2, 4] = item.Key.ToString();
                    csvW[nIndex + 2, 5] = item2.UnitID.ToString();
                    csvW[nIndex + 2, 6] = item2.ChlID.ToString();
                    ++nIndex;
                }
            }
            csvW.Save(false);
            // The tip names the file just written, so each of the caller's two backups reports its
            // own path.
            SendTip(fix.FixtureID, Leaver.SubSystem, string.Format(Common.Resource.Resource1.BackUpBarCodePath, strBarcodeFile));
        }
        #endregion

        #region 启停回读的一些函数
        /// <summary>
        /// <para>
        /// 回读温度和气压状态
        /// </para>
        /// </summary>
        private bool JudgePressOK(double dPressure, FORM_TYPE formType, FixtureStatus fix)
        {
            try
            {
                // The limits stay 0 for a form type other than FORM or CAP, so in that case only a
                // reading of exactly 0 counts as in range.
                int nPressMinT = 0;
                int nPressMaxT = 0; ;
                int nDelayMin = 0; ;
                if (formType == FORM_TYPE.FORM)
                {
                    // For FORM cabinets all three settings must be non-blank, or the pressure
                    // check is skipped and reports OK; int.Parse throws on non-numeric text, and
                    // the catch below turns that into false.
                    if ((!string.IsNullOrWhiteSpace(_config.PressTimeOutSet)) && (!string.IsNullOrWhiteSpace(_config.PressICMin) && (!string.IsNullOrWhiteSpace(_config.PressICMax))))
                    {
                        nDelayMin = int.Parse(_config.PressTimeOutSet);
                        nPressMinT = int.Parse(_config.PressICMin);
                        nPressMaxT = int.Parse(_config.PressICMax);
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (formType == FORM_TYPE.CAP) // 分容柜
                {
                    // CAP cabinets use the AG limits with the same shared timeout setting; blank
                    // settings again skip the check.
                    if ((!string.IsNullOrWhiteSpace(_config.PressTimeOutSet)) && (!string.IsNullOrWhiteSpace(_config.PressAGMin) && (!string.IsNullOrWhiteSpace(_config.PressAGMax))))
                    {
                        nDelayMin = int.Parse(_config.PressTimeOutSet);
                        nPressMinT = int.Parse(_config.PressAGMin);
                        nPressMaxT = int.Parse(_config.PressAGMax);
                    }
                    else
                    {
                        return true;
                    }
                }

                // Both limits are inclusive; e.g. with limits 80 and 120, a reading of 120 passes
                // and 121 fails.
                if (dPressure >= nPressMinT
                        && dPressure <= nPressMaxT)
                {
                    // Clearing the flag resets the timeout, so the next out-of-range reading
                    // starts a new wait.
                    fix.JudgePressParamm.bFirstVaild = false;
                    return true;
                }
                else
                {
                    // The first out-of-range reading only records when the problem began; the
                    // timeout is measured from that moment on later calls.
                    if (!fix.JudgePressParamm.bFirstVaild) // 记录首次不达标时间
                    {
                        fix.JudgePressParamm.bFirstVaild = true;
                        fix.JudgePressParamm.FirstTime = DateTime.Now;
                    }
                    else // 判断时间是否超时
                    {
                        // Elapsed time is taken in minutes and compared with PressTimeOutSet; e.g.
                        // with a timeout of 5, a call 3 minutes after the first failure only
                        // warns, while a call 5 or more minutes after it sets the error.
                        double dSeconds = (DateTime.Now - fix.JudgePressParamm.FirstTime).TotalMinutes;
                        if (dSeconds.CompareTo(nDelayMin) >= 0)
                        {
                            // Once the timeout has passed, every further out-of-range call sets
                            // the error and sends the device tip again.
                            fix.Errorr = Resource.Thread0Send13;
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                        }
                    }
                    // The warning tip goes out on every out-of-range call, before or after the
                    // timeout.
                    SendTip(fix.FixtureID, Leaver.Warning, Resource.Thread0Send14);
                }
                // An out-of-range reading always returns false; the timeout only decides whether
                // the fixture's error is set as well.
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks the temperature on each floor channel of the fixture plus one extra auxiliary
        /// pass, using limits and a timeout chosen by form type. Blank limit settings skip the
        /// check and return true. Otherwise the first channel that is missing, offline, lacks
        /// auxiliary data or is out of range ends the check with false and a tip. Unlike
        /// JudgePressOK, the timeout is counted from fix.BeginWaitStartTime, so no fixture state is
        /// set for timing. Exceptions, such as unparsable settings, are logged and return false.
        /// </summary>
        private bool JudgeTempOK(FORM_TYPE formType, FixtureStatus fix)
        {
            try
            {
                int nTempMin = 0;
                int nTempMax = 0;
                int nDelayMin = 0;
                if (formType == FORM_TYPE.FORM)
                {
                    if ((!string.IsNullOrWhiteSpace(_config.TempTimeOutSet)) && (!string.IsNullOrWhiteSpace(_config.TempICMin) && (!string.IsNullOrWhiteSpace(_config.TempICMax))))
                    {
                        nDelayMin = int.Parse(_config.TempTimeOutSet);
                        nTempMin = int.Parse(_config.TempICMin);
                        nTempMax = int.Parse(_config.TempICMax);
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (formType == FORM_TYPE.CAP)
                {
                    if ((!string.IsNullOrWhiteSpace(_config.TempTimeOutSet)) && (!string.IsNullOrWhiteSpace(_config.TempAGMin) && (!string.IsNullOrWhiteSpace(_config.TempAGMax))))
                    {
                        nDelayMin = int.Parse(_config.TempTimeOutSet);
                        nTempMin = int.Parse(_config.TempAGMin);
                        nTempMax = int.Parse(_config.TempAGMax);
                    }
                    else
                    {
                        return true;
                    }
                }


                // 当前夹具层数在夹具配置文件的通道号范围外
                if (fix.FixtureID > Config.TotalFixCount)
                {
                    // Fixture IDs are 1-based, so an ID above the configured total has no channel
                    // configuration to read.
                    SendTip(fix.FixtureID, Leaver.Device, Resource.Thread0Send16);
                    return false;
                }

                // The channel list is looked up by zero-based fixture index; its entries give the
                // unit and channel IDs probed below.
                List<FixtureConfig> listChlConfig = Config.GetChlConfig(fix.FixtureID - 1);
                // The device number is 1-based and groups consecutive fixtures; e.g. with 4
                // fixtures per device, fixture 6 gives (5 / 4) + 1 = 2 with integer division.
                ushort vDevID = (ushort)((((fix.FixtureID - 1) / Config.FixCountEachDev) + 1));
                // The bound is inclusive, so there are FloorCountEachFix + 1 passes; with 8
                // configured channels and FloorCountEachFix 8, passes 0 to 7 probe the floor
                // channels and pass 8 is the auxiliary pass.
                for (int i = 0; i <= Config.FloorCountEachFix; ++i) // 遍历单层和第九辅助通道
                {
                    // 当前夹具层数在夹具配置文件的通道号范围外
                    if (i > listChlConfig.Count)
                    {
                        // If FloorCountEachFix exceeds the number of configured channels, the loop
                        // goes beyond the extra pass and the check fails; the tip shows the
                        // 1-based pass number.
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Thread1Send12, i + 1));
                        return false;
                    }

                    Channel chl = null;
                    if (i == listChlConfig.Count)
                    {
                        // On the extra pass the last configured entry is reused to find the
                        // channel; outside the modes listed below, its temperature is then read
                        // from DCap instead of CCap.
                        chl = Client.LookForChl(DeviceType, (int)vDevID, (int)listChlConfig[i - 1].UnitID, listChlConfig[i - 1].ChlID);
                    }
                    else
                    {
                        //温自燃只检查辅助通道
                        if (StartModee == StartMode.TemperatureSpontaneousCombustion || StartModee == StartMode.DrumincohsPerSpontaneousCombustion)
                        {
                            // In the two spontaneous-combustion modes the floor passes are skipped
                            // entirely, so only the extra pass is checked.
                            continue;
                        }

                        chl = Client.LookForChl(DeviceType, (int)vDevID, (int)listChlConfig[i].UnitID, listChlConfig[i].ChlID);
                    }

                    if (chl == null)
                    {
                        // Each failure from here on names the 1-based pass number, i + 1, in its
                        // tip and stops the whole check.
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Thread1Send13, i + 1));
                        return false;
                    }

                    if (!chl.IsOnline)
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Thread1Send14, i + 1));
                        return false;
                    }

                    if (!chl.IsAuxOnline)
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.auxOfflineJudgeTempFailed, i + 1));
                        return false;
                    }
                    // ListAuxChl[0] is read below, so an empty auxiliary list must stop the check
                    // here.
                    if (chl.ListAuxChl.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Thread1Send15, i + 1));
                        return false;
                    }

                    // 温度检查
                    double dTemp = 0;


                    // These modes take the first auxiliary channel's Temp value directly on every
                    // pass they check.
                    if (StartModee == StartMode.TemperatureSpontaneousCombustion || StartModee == StartMode.DrumincohsPerSpontaneousCombustion
                            || StartModee == StartMode.BTS9800Comprehensive || StartModee == StartMode.AutoMDIN
                            || SystemSet.IsQHAutoProject(StartModee)
                            )
                    {
                        //温自燃不读取工步第一个从通道
                        dTemp = SystemUnit.ToDisplayValue((float)chl.ListAuxChl[0].Temp, Unit.UnitIndex.uTemp);
                    }
                    else if (i == listChlConfig.Count)
                    {
                        // The temperature is bits 16 to 31 of DCap: shift right 16, keep 16 bits,
                        // then cast to short for a signed value; e.g. 0x00FA0000 gives 250 and
                        // 0xFFF60000 gives -10, before ToDisplayValue converts it.
                        dTemp = SystemUnit.ToDisplayValue((float)(short)((chl.ListAuxChl[0].DCap >> 16) & 0x000000000000FFFF), Unit.UnitIndex.uTemp);
                    }
                    else
                    {
                        // Floor passes read the same 16-bit field from CCap instead of DCap.
                        dTemp = SystemUnit.ToDisplayValue((float)(short)((chl.ListAuxChl[0].CCap >> 16) & 0x000000000000FFFF), Unit.UnitIndex.uTemp);
                    }
                    // The limits are inclusive here too; a reading equal to the minimum or the
                    // maximum passes.
                    if (dTemp > nTempMax || dTemp < nTempMin)
                    {
                        // The wait is measured from fix.BeginWaitStartTime, so once the timeout
                        // has passed, every later out-of-range reading sets the error at once.
                        if ((DateTime.Now - fix.BeginWaitStartTime).TotalMinutes >= nDelayMin)
                        {
                            fix.Errorr = Resource.Thread0Send15; //"环境温度未达标!!!"
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                            return false;
                        }
                        else
                        {
                            // Before the timeout an out-of-range channel only gets a warning, but
                            // the check still returns false.
                            SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource1.Thread1Send16, i + 1));
                            return false;
                        }
                    }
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
        /// 初始化各个通道MES禁止信息(4个comManager、8个OTGFixturestatus)
        /// 通道MES禁止信息(OCV2)
        /// </summary>
        private void GetLockChlNo(FixtureStatus fix)
        {
            // A fresh list is built at each call, so a missing or blank INI value leaves the
            // fixture with an empty lock list rather than the previous one.
            List<int> listLockChlNo = new List<int>();
            // Reads the list that GetChannelStatus saves under "MesLockChlNo_" plus the fixture
            // ID; e.g. "3,7," yields [3, 7], and the trailing empty piece is skipped.
            string strLockChlNo = ReadIniStr("MesLockChlNo_" + fix.FixtureID, "");
            if (!string.IsNullOrWhiteSpace(strLockChlNo))
            {
                foreach (string item in strLockChlNo.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        // int.Parse is not guarded here, so a non-numeric entry throws to the
                        // caller.
                        listLockChlNo.Add(int.Parse(item));
                    }
                }
            }
            // Stored under the zero-based fixture index, the same slot GetChannelStatus fills.
            fix.DictLockChlNo[fix.FixtureID - 1] = listLockChlNo;
        }
        /// <summary>
        /// 初始化各个通道NG信息(4个comManager、8个OTGFixturestatus)
        /// 通道工步异常停止信息(老化点焊后)
        /// </summary>
        /// <param name="fix"></param>
        private void GetChlNoNG(FixtureStatus fix)
        {
            List<int> listChlNoNG = new List<int>();
            // Same comma format as the lock list, under "ChlNoNG_" plus the fixture ID, matching
            // what WriteChlNoNG saves.
            string strIniChlNoNG = ReadIniStr("ChlNoNG_" + fix.FixtureID, "");
            if (!string.IsNullOrWhiteSpace(strIniChlNoNG))
            {
                foreach (string item in strIniChlNoNG.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        listChlNoNG.Add(int.Parse(item));
                    }
                }
            }
            // Replaces the fixture's NG list; missing INI data gives an empty list.
            fix.DictNGChlNo[fix.FixtureID - 1] = listChlNoNG;
        }

        /// <summary>
        ///(老化点焊后)
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listChlNoNG"></param>
        private void WriteChlNoNG(FixtureStatus fix, List<int> listChlNoNG)
        {
            // Each number is followed by a comma, so [3, 7] becomes "3,7," and an empty list
            // writes an empty string; GetChlNoNG skips the trailing blank piece.
            string strIniChlNoNG = "";
            foreach (int item in listChlNoNG)
            {
                strIniChlNoNG += item.ToString();
                strIniChlNoNG += ",";
            }
            WriteIni("ChlNoNG_" + fix.FixtureID, strIniChlNoNG);
            // The dictionary keeps the caller's list object itself, so later changes to that list
            // show up there without another INI write.
            fix.DictNGChlNo[fix.FixtureID - 1] = listChlNoNG;
        }

        /// <summary>
        /// 从缓存读取通道dcr信息
        /// </summary>
        /// <param name="fix"></param>
        private void GetChlDcrInfo(FixtureStatus fix)
        {
            try
            {
                // The index key is read first: a comma list of the device IDs for which
                // WriteChlDcrInfo saved a per-device value.
                string strDevicesID = ReadIniStr("ChlDcrInfo_" + fix.FixtureID + "_DevID", "");
                if (!string.IsNullOrWhiteSpace(strDevicesID))
                {
                    foreach (string item in strDevicesID.Split(','))
                    {
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        int nDevID = int.Parse(item);
                        // Each device's value is a comma list of "serial_judgement_dcr" items
                        // stored under "ChlDcrInfo_<fixture>_<device>".
                        string strChlDcrInfo = ReadIniStr(string.Format("ChlDcrInfo_{0}_{1}", fix.FixtureID, nDevID), "");
                        if (string.IsNullOrWhiteSpace(strChlDcrInfo))
                        {
                            continue;
                        }
                        foreach (string itemSn in strChlDcrInfo.Split(','))
                        {
                            if (string.IsNullOrWhiteSpace(itemSn))
                            {
                                continue;
                            }
                            string[] arrayDcr = itemSn.Split('_');
                            // Items without three non-blank parts are logged and skipped; any
                            // parts after the third are ignored.
                            if (arrayDcr.Length < 3 || string.IsNullOrWhiteSpace(arrayDcr[0]) || string.IsNullOrWhiteSpace(arrayDcr[1]) || string.IsNullOrWhiteSpace(arrayDcr[2]))
                            {
                                LogFile.LogErr(string.Format("解析DCR信息{0}失败", itemSn));
                                continue;
                            }
                            // The serial is 1-based, since WriteChlDcrInfo writes Index + 1, so
                            // the channel is looked up with serial - 1; e.g. "5_1_12.3" uses 4
                            // with judgement 1 and DCR 12.3.
                            int nChlSerial = int.Parse(arrayDcr[0]);
                            Channel chlFix = LookForChannel(fix.FixtureID, nChlSerial - 1);
                            // Serials with no matching channel are dropped without a log entry.
                            if (chlFix != null)
                            {
                                ChlDcrInfo cInfo = new ChlDcrInfo();
                                // A new ChlDcrInfo replaces the channel's previous object, with
                                // HaveDcrValue set to show it holds a value.
                                cInfo.HaveDcrValue = true;
                                cInfo.DcrJudg = int.Parse(arrayDcr[1]);
                                cInfo.Dcr = double.Parse(arrayDcr[2]);
                                chlFix.DcrInfo = cInfo;
                            }
                        }
                    }
                }
            }
            catch (Exception em)
            {
                // A parse error in any item ends the rest of the restore; channels already filled
                // keep their values.
                LogFile.LogErr(string.Format("GetChlDcrInfo函数异常消息{0}", em.ToString()));
            }
        }

        /// <summary>
        ///通道dcr信息写入缓存（key:夹具_设备 ,value:通道信息(序号_dcr判定_dcrvalue,))
        /// </summary>
        /// <param name="fix"></param>
        private void WriteChlDcrInfo(FixtureStatus fix)
        {
            try
            {
                string strDevicesID = String.Empty;
                // Items are grouped by the channel's device ID so each device gets its own INI
                // key, matching the layout GetChlDcrInfo reads.
                Dictionary<int, List<string>> dcrs = new Dictionary<int, List<string>>();
                foreach (FixtureConfig cConfig in GetlistFixtureConfig(fix.FixtureID - 1))
                {

                    // Channels that cannot be found are skipped without a log entry; those without
                    // DCR data are logged and skipped.
                    Channel chl = LookForChl(fix.FixtureID, cConfig, false);
                    if (chl != null)
                    {
                        if (chl.DcrInfo == null)
                        {
                            LogFile.LogErr(string.Format("通道{0}_{1}_{2} DCR信息为空", ((ChlBase)chl).DevID, ((ChlBase)chl).UnitID, ((ChlBase)chl).ChlID));
                            continue;
                        }
                        // The serial written is the config index plus one; e.g. index 0 with
                        // judgement 1 and DCR 0.5 gives "1_1_0.5".
                        string strInfo = string.Format("{0}_{1}_{2}", cConfig.Index + 1, chl.DcrInfo.DcrJudg, chl.DcrInfo.Dcr);
                        if (!dcrs.ContainsKey((int)((ChlBase)chl).DevID))
                        {
                            dcrs.Add((int)((ChlBase)chl).DevID, new List<string>());
                        }
                        dcrs[(int)((ChlBase)chl).DevID].Add(strInfo);
                    }
                }

                foreach (var item in dcrs)
                {
                    string strChlDcrInfo = string.Empty;
                    foreach (var itemSn in item.Value)
                    {
                        // Every item ends with a comma, so fixture 2 with only that item on device
                        // 1 writes "1_1_0.5," under "ChlDcrInfo_2_1".
                        strChlDcrInfo += itemSn + ",";
                    }

                    WriteIni(string.Format("ChlDcrInfo_{0}_{1}", fix.FixtureID, item.Key), strChlDcrInfo);

                    strDevicesID = strDevicesID + item.Key.ToString() + ",";
                }
                // The device index is written after all per-device values; with no DCR data it is
                // an empty string, and GetChlDcrInfo then restores nothing.
                WriteIni("ChlDcrInfo_" + fix.FixtureID + "_DevID", strDevicesID);
            }
            catch (Exception em)
            {
                LogFile.LogErr(string.Format("WriteChlDcrInfo函数异常消息{0}", em.ToString()));
            }
        }

        /// <summary>
        /// 初始化各个通道不允启动信息
        /// </summary>
        /// <param name="fix"></param>
        private void GetNoPermitStartChlNo(FixtureStatus fix)
        {
            // Same comma format as the other channel lists, under "ChlNo_" plus the fixture ID.
            string strIniChlNoNoPermitStart = ReadIniStr("ChlNo_" + fix.FixtureID, "");

            List<int> listChlNoNoPermitStart = new List<int>();
            if (!string.IsNullOrWhiteSpace(strIniChlNoNoPermitStart))
            {
                foreach (string item in strIniChlNoNoPermitStart.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        listChlNoNoPermitStart.Add(int.Parse(item));
                    }
                }
            }
            // Replaces the fixture's no-permit-start list at the zero-based fixture index; a
            // missing key gives an empty list.
            fix.DictNoPermitStartChlNo[fix.FixtureID - 1] = listChlNoNoPermitStart;
        }
        #endregion

        #region 小函数
        /// <summary>
        /// 将被锁定通道解锁
        /// </summary>
        /// <param name="fix"></param>
        public void ClearMesLocked(FixtureStatus fix)
        {
            List<FixtureConfig> chls = _config.GetChlConfig(fix.FixtureID - 1);
            // The configured channel count must equal channels per floor times floors, e.g. 8 × 4
            // = 32; otherwise nothing is unlocked and the error shows the actual count.
            if (chls.Count != _config.FloorChlCount * _config.FloorCountEachFix)
            {
                fix.Errorr = string.Format(Resource1.ClearMesLockErr, chls.Count);
                SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                return;
            }
            foreach (FixtureConfig item in chls)
            {
                // Channels that cannot be found are skipped; every other channel has mesLocked
                // cleared, whether or not it was locked.
                Channel chlFix = LookForChl(fix.FixtureID, item, false);
                if (chlFix != null)
                {
                    chlFix.mesLocked = false;
                }
            }
        }
        #endregion

        #region MES相关
        /// <summary>
        /// 从MES获取夹具通道禁启状态
        /// </summary>
        public void GetChannelStatus(FixtureStatus fix, ref List<int> listResults)
        {
            // The new lock list is built here and given to the fixture and to listResults only
            // after MES answers successfully; every early return leaves listResults as the caller
            // passed it.
            List<int> _tmp = new List<int>();
            try
            {
                MesRequestInfo mesReqInfo = new MesRequestInfo();
                int nMesfixNo = fix.FixtureID;
                // In these three modes the resource depends on the fixture range: 1 to 4, 5 to 8
                // and 9 to 12 use Resource1, Resource2 and Resource3, and a blank setting stops
                // the request.
                if (StartModee == StartMode.InfiltrateSignMixCharge || StartModee == StartMode.SignInfiltrateMixCharge || StartModee == StartMode.InfiltrateSignMixChargeEx)
                {
                    if (fix.FixtureID <= 4)//扫码的禁启接口\恒流化
                    {
                        if (!string.IsNullOrWhiteSpace(this._config.Resource1))
                        {
                            mesReqInfo.Resource = this._config.Resource1;
                        }
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Common.Resource.Resource.Export10PPM0Send7);
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                            return;
                        }
                    }
                    else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)//扫码的禁启接口\恒压化
                    {
                        if (!string.IsNullOrWhiteSpace(this._config.Resource2))
                        {
                            mesReqInfo.Resource = this._config.Resource2;
                        }
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Common.Resource.Resource.Export10PPM0Send8);
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                            return;
                        }
                    }
                    else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)//非扫码的禁启接口\恒流化
                    {
                        if (!string.IsNullOrWhiteSpace(this._config.Resource3))
                        {
                            mesReqInfo.Resource = this._config.Resource3;
                        }
                        else
                        {
                            fix.Errorr = string.Format("Getchannelstatus " + Common.Resource.Resource.Export10PPM0Send9);
                            SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                            return;
                        }
                    }
                    // Subtracting 4 until the number is at most 4 maps fixtures onto 1 to 4 for
                    // MES: fixture 7 gives 3, and fixture 12 gives 8 and then 4.
                    while (nMesfixNo - 4 > 0)
                    {
                        nMesfixNo -= 4;
                    }
                }
                else if (StartModee == StartMode.Tray || StartModee == StartMode.InfiltrateSignMixCharge2 || StartModee == StartMode.InfiltrateSignMixCharge3
                        || StartModee == StartMode.CenterChargeGroup  || SystemSet.IsQHAutoProject(StartModee)
                        || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    string strResource = string.Empty;
                    int nDevID = 0;
                    // These modes get the resource for the fixture from GetResource_ToFixID, and
                    // the MES fixture number from GetMesWantLayerNumber.
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref nDevID))
                    {
                        fix.Errorr = string.Format(Resource.Thread0Send17);
                        SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                        return;
                    }
                    mesReqInfo.Resource = strResource;
                    nMesfixNo = GetMesWantLayerNumber(fix);
                }
                else if (!string.IsNullOrWhiteSpace(this._config.MesResource))
                {
                    // All other modes use the single MesResource setting for every fixture.
                    mesReqInfo.Resource = this._config.MesResource;
                }
                else
                {
                    fix.Errorr = Resource.Thread0Send18;
                    SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                    return;
                }

                // All seven MES settings must be non-blank before a request is built; if one is
                // blank, the fixture error is set and the method returns.
                if (!string.IsNullOrWhiteSpace(this._config.MesSite) && !string.IsNullOrWhiteSpace(this._config.MesOperation) &&
                    !string.IsNullOrWhiteSpace(this._config.MesOperVersion) && !string.IsNullOrWhiteSpace(this._config.MesUserName) &&
                    !string.IsNullOrWhiteSpace(this._config.MesPasswd) && !string.IsNullOrWhiteSpace(this._config.MesTimeout) &&
                    !string.IsNullOrWhiteSpace(this._config.MesURL))
                {
                    mesReqInfo.Site = this._config.MesSite;
                    mesReqInfo.MesUserName = this._config.MesUserName;
                    mesReqInfo.MesPasswd = this._config.MesPasswd;
                    mesReqInfo.MesTimeOut = this._config.MesTimeout;
                    MesUrlType mesType;
                    // Only InfiltrateSignMixCharge4 asks GetMesUrl for the getChannelStatus URL;
                    // every other mode uses the CellTestIntegration URL type.
                    if (StartModee == StartMode.InfiltrateSignMixCharge4)
                    {
                        mesType = MesUrlType.getChannelStatus;
                    }
                    else
                    {
                        mesType = MesUrlType.CellTestIntegration;
                    }

                    string strMesUrl = "";
                    if (!GetMesUrl(fix, this._config, StartModee, mesType, out strMesUrl))
                    {
                        fix.Errorr = Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                        return;
                    }

                    mesReqInfo.URL = strMesUrl;
                }
                else
                {
                    fix.Errorr = Resource.IFactory0Send15;
                    SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);

                    return;
                }

                // The MES fixture number is sent as two digits, e.g. 3 becomes "03".
                mesReqInfo.FixId = string.Format("{0:00}", nMesfixNo);
                string strText = string.Empty;
                {
                    strText = string.Format(Resource1.Thread1LongMES1, FixtureStatus.Text(fix.Modee));
                    LogMESHit(fix.FixtureID, Leaver.SubSystem, SystemSet.InterfaceType.GetMESCellGroupInfo, strText);
                }

                if (StartModee == StartMode.Tray || SystemSet.IsQHAutoProject(StartModee)
                    || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    // For these modes the resource is looked up again only for the log line with
                    // the tray code; a failure here still ends the request before MES is called.
                    string strResource = string.Empty;
                    int nDevID = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref nDevID))
                    {
                        fix.Errorr = Resource.device + "：" + nDevID.ToString() + "，" + Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Leaver.Device, fix.Errorr);
                        return;
                    }
                    strText = string.Format(Resource2.Thread2LongMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.SubSystem, SystemSet.InterfaceType.GetMESCellGroupInfo, strText);
                }
                // The password passes through MesPasswdEncryptedString before it is put into the
                // log line.
                strText = string.Format(ResourceN.ThreadNLongMES1, mesReqInfo.MesUserName,
                                                                MesPasswdEncryptedString(mesReqInfo.MesPasswd),
                                                                mesReqInfo.Site, mesReqInfo.Resource,
                                                                mesReqInfo.MesTimeOut, mesReqInfo.FixId, mesReqInfo.URL);
                LogMESHit(fix.FixtureID, Leaver.SubSystem, SystemSet.InterfaceType.GetMESCellGroupInfo, strText);

                global::AutoLine.WebReference.getChannelStatusResponse res =
                    new global::AutoLine.WebReference.getChannelStatusResponse();
                List<global::AutoLine.WebReference.channelStatus> listChlStatus = new List<global::AutoLine.WebReference.channelStatus>();


                DateTime dtStart = DateTime.Now;
                // The counter is raised before every MES call and is not reset in this method,
                // even on success.
                fix.GetMesChannelStatusAbnormalCount++;
                bool bResult = getChannelStatusFromMES(fix.FixtureID, mesReqInfo, ref listChlStatus, ref res);
                // The elapsed time in milliseconds goes into the response log line.
                double dTotalMilliseconds = (DateTime.Now - dtStart).TotalMilliseconds;
                // A response with no return part is logged at device level, without a return code
                // or message.
                if (res.@return != null)
                {
                    strText = string.Format(ResourceN.ThreadNLongMES2, dTotalMilliseconds, res.@return.returnCode, res.@return.message);
                    LogMESHit(fix.FixtureID, Leaver.SubSystem, SystemSet.InterfaceType.GetMESCellGroupInfo, strText);
                }
                else
                {
                    strText = string.Format(Resource.Thread0LongMES1);
                    LogMESHit(fix.FixtureID, Leaver.Device, SystemSet.InterfaceType.GetMESCellGroupInfo, strText);
                }

                // Only a successful call changes locks; on failure every channel keeps its
                // previous mesLocked state and the INI value stays as it was.
                if (bResult)
                {
                    fix.GetMesChannelStatusIsOK = true;
                    string strLockInfo = "";
                    // Clearing first means that channels MES now reports as open lose their
                    // earlier lock.
                    ClearMesLocked(fix);

                    for (int i = 0; i < listChlStatus.Count; ++i)
                    {
                        // Any status other than exactly "Open" (case-sensitive) counts as locked;
                        // channel numbers that are not integers are skipped.
                        if (listChlStatus[i].status != "Open")
                        {
                            int n = 0;
                            if (Int32.TryParse(listChlStatus[i].channel, out n))
                            {
                                _tmp.Add(n);
                                strLockInfo += string.Format("{0}", int.Parse(listChlStatus[i].channel));
                                strLockInfo += ",";

                                // MES channel numbers are 1-based, so channel 5 is looked up as 4
                                // for this fixture.
                                Channel chlFix = LookForChannel(fix.FixtureID, int.Parse(listChlStatus[i].channel) - 1);
                                if (chlFix != null)
                                {
                                    chlFix.mesLocked = true;
                                }
                            }
                        }

                    }
                    // The fixture slot and listResults get the same list object.
                    fix.DictLockChlNo[fix.FixtureID - 1] = _tmp;
                    listResults = _tmp;
                    LogFile.LogHit(string.Format("夹具{0} 从MES获取的锁定通道序号为：{1}", fix.FixtureID, strLockInfo));
                    // Saved in the form "3,7," so GetLockChlNo can reload the list later.
                    WriteIni("MesLockChlNo_" + fix.FixtureID, strLockInfo);
                }
            }
            catch (Exception e)
            {
                // An exception sets the fixture error from its message and logs the full text; if
                // it happens before the lists are assigned above, listResults and the stored lock
                // list stay unchanged.
                fix.Errorr = string.Format(Resource1.getChlStatusExcept, e.Message);
                LogFile.LogErr(e.ToString());
            }
        }

        #endregion
    }
}
