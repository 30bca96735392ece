/*
 * Runs one fixture through the scanner-plus-PLC cycle of the HX4_DCR则定架 mode. A PLC scan request
 * starts a TCP read from the code scanner, and the scanned tray's current operation is fetched
 * from the DCR web service. Bed-ready signals then pick barcodes by channel number, each finished
 * formation name is recorded, and at export every recorded name is exported, posted and reported
 * to WCS. Most state lives on the FixtureStatus object, while m_recvData_PLC, strTime and
 * IsLastData are instance fields shared between methods. StartScancode must subscribe the
 * callbacks before a scan can see any reply, and most methods log exceptions and report failure
 * only through return values and tips.
 */
using Common;
using Common.Resource;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region IWorkstation 成员

        /// <summary>
        /// Returns false in any mode other than HX4_DCR则定架. In that mode it asks the DCR service
        /// for the tray's current operation, keyed by the fixture's resource id, and stores the
        /// answer on the fixture and in the ini file.
        /// </summary>
        public bool GetTaryInfo(FixtureStatus fix)
        {
            try
            {
                if (this.StartModee == Common.SystemSet.StartMode.HX4_DCR则定架)
                {
                    byte fixtureID = (byte)fix.FixtureID;
                    string workStationID = "--";
                    // Both checks guard the lookup: a null dictionary or a fixture with no entry
                    // leaves the resource id as "--", and that placeholder is sent to the service
                    // as it is.
                    if (_config.DictDevResource != null)
                    {
                        if (_config.DictDevResource.ContainsKey(fix.FixtureID))
                        {
                            //根据夹具号获取资源号
                            workStationID = _config.DictDevResource[(int)fixtureID];
                        }
                    }
                    // The service proxy is built on both paths but is called only when debug mode
                    // is off.
                    global::AutoLine.WebReference_HX4DCR.DCRService ws = new global::AutoLine.WebReference_HX4DCR.DCRService();
                    global::AutoLine.WebReference_HX4DCR.TrayInfoResponse trayInfo;
                    // Debug mode builds a response with code 0 and operation "FORMN3", so the
                    // success path below runs without any service call.
                    if (this._config.DebugMode)
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.WCS, string.Format(string.Format(Common.Resource.Resource1.DebugSimulateTrayInfo, fix.DicPlcStatus[PlcStatus.type.T1_ReqStatus])));
                        trayInfo = new global::AutoLine.WebReference_HX4DCR.TrayInfoResponse();
                        trayInfo.Status = new global::AutoLine.WebReference_HX4DCR.Status();
                        trayInfo.TrayInfoResult = new global::AutoLine.WebReference_HX4DCR.TrayInfoResult();
                        trayInfo.TrayInfoResult.Operation = "FORMN3";
                        trayInfo.Status.Code = 0;
                        trayInfo.Status.Message = "";
                    }
                    else
                    {
                        // The service URL is replaced only when WCSServer is non-blank; otherwise
                        // the proxy keeps its own default address.
                        if (!string.IsNullOrWhiteSpace(this._config.WCSServer))
                        {
                            ws.Url = this._config.WCSServer;
                        }
                        // The request carries the resource id, the scanned tray code, the current
                        // T1_ReqStatus value from the PLC and the flag true.
                        trayInfo = ws.DCRGetCurrentTrayInfo(workStationID, fix.TrayCode, fix.DicPlcStatus[PlcStatus.type.T1_ReqStatus], true);
                    }
                    // Only status code 0 counts as success. Any other code logs the code and
                    // message and returns false, so MesOperation keeps its previous value.
                    if (trayInfo.Status.Code == 0)
                    {
                        this.LogDplHit(fix.FixtureID, Common.Log.Leaver.HIT, string.Format(Common.Resource.Resource1.DCRGetCurrentTrayInfo, trayInfo.Status.Code));
                    }
                    else
                    {
                        this.LogDplHit(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.DCRGetCurrentTrayInfoFail, trayInfo.Status.Code, trayInfo.Status.Message));
                        return false;
                    }
                    // The operation is kept in memory and written to the ini file under a key
                    // built from the fixture id, for example "MesOperation3" for fixture 3.
                    fix.MesOperation = trayInfo.TrayInfoResult.Operation;
                    WriteIni(string.Format("MesOperation{0}", fix.FixtureID), trayInfo.TrayInfoResult.Operation);
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a failed service call, is logged here and turns into a
                // false result.
                LogFile.LogErr(string.Format("RunNoticeWCSOutputTray: {0}", ex.ToString()));
                return false;
            }
        }

        public void RunTriggerScanCode(object fixStatus)
        {
            // The language is refreshed before any tip is sent, so messages raised from this call
            // use the configured language. Scanning then runs only in HX4_DCR则定架 mode.
            Common.BTS.RefreshLanguage(_sysConfig.Language, null);
            if (this.StartModee == Common.SystemSet.StartMode.HX4_DCR则定架)
            {
                HX4_DCRScanCode(fixStatus);
            }
        }
        /// <summary>
        /// 则定架: 等待扫码枪扫码，触发PLC，获取PLC状态
        /// </summary>
        /// <param name="fixStatus"></param>
        private void HX4_DCRScanCode(object fixStatus)
        {
            try
            {
                FixtureStatus fix = fixStatus as FixtureStatus;
                //PLC有返回条码
                bool hasBarCode = false;
                // Work happens only when the PLC map holds T5_WaitScanCode. A value of 1 starts a
                // scan, any other value only sends a NoScanReq tip, and a missing key does nothing
                // at all.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T5_WaitScanCode))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.T5_WaitScanCode])
                    {
                        // The request bit is written back to 0 before scanning starts. If that
                        // write fails, the method stops without scanning and without writing any
                        // T6 result.
                        if (!this.WritePLCData(PlcStatus.type.T5_WaitScanCode, 0))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.ScanResetPlcFailed);
                            return;
                        }
                        else
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.SacnResetPlcSuccess);
                        }
                        // A new tray starts with an empty list of formation names and test index
                        // 0. WriteFinsh later appends names to this list and the export walks it.
                        fix.ListAllFormName = new List<string>();
                        fix.TrayTestIndex = 0;
                        if (!this._config.DebugMode)
                        {
                            // Tries the scanner up to ScanCount times, and a ScanCount of 0 means
                            // no attempt and no T6 write. hasBarCode receives the connection flag
                            // from GetTrayCodeFromCodeScanner. Only a failed last attempt writes a
                            // result: 0 when the scanner was not connected, 2 when it was. For
                            // example, with ScanCount 3, failures on attempts 1 and 2 write
                            // nothing, and a connected failure on attempt 3 writes 2.
                            for (int i = 0; i < this._config.ScanCount; i++)
                            {
                                //扫码枪连接
                                if (this.GetTrayCodeFromCodeScanner(fix, out hasBarCode))
                                {
                                    // A successful read writes T6 = 1 and sets
                                    // TriggerScanCodeSuccess before the tray info is fetched. The
                                    // return value of GetTaryInfo is not checked, so the tray code
                                    // is saved even when that lookup fails.
                                    WritePLCData(PlcStatus.type.T6_ScanCodeResult, 1);
                                    fix.TriggerScanCodeSuccess = true;
                                    GetTaryInfo(fix);
                                    // The tray code is saved under a key built from the fixture
                                    // id, for example "TrayCode2".
                                    WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
                                    break;
                                }
                                else
                                {
                                    if (!hasBarCode && i == this._config.ScanCount - 1)
                                    {
                                        //无条码
                                        this.WritePLCData(PlcStatus.type.T6_ScanCodeResult, 0);
                                    }
                                    if (hasBarCode && i == this._config.ScanCount - 1)
                                    {
                                        //NG
                                        this.WritePLCData(PlcStatus.type.T6_ScanCodeResult, 2);
                                    }
                                    // After a failed attempt the receive buffer is cleared, so the
                                    // next attempt waits for a fresh scanner reply instead of
                                    // reading the old one again.
                                    m_recvData_PLC = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            // In debug mode GetTaryInfo builds its own response and ignores the
                            // tray code. Calling it before "E00001" is assigned therefore changes
                            // nothing.
                            GetTaryInfo(fix);
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.SimulateScanResult);
                            fix.TrayCode = "E00001";
                            fix.TriggerScanCodeSuccess = true;
                            WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
                            this.WritePLCData(PlcStatus.type.T6_ScanCodeResult, 1);
                        }
                        // The buffer is cleared on both paths, including after a success, because
                        // GetTrayCodeFromCodeScanner leaves the last reply in place.
                        m_recvData_PLC = string.Empty;
                    }
                    else
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.NoScanReq);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("RunTriggerScanCode: {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Acts only when T9_BedReadReq is 1. It reads the tray type and the per-channel bar
        /// numbers, then copies the matching entries of ListAllBarcode into ListBarcode and sets
        /// WaitBedReadySuccess. Any failed step returns early and leaves both unchanged.
        /// </summary>
        private void RunWaitBedReady(object fixStatus)
        {
            try
            {
                FixtureStatus fix = fixStatus as FixtureStatus;
                List<BarcodeDefine> lstBarcode = new List<BarcodeDefine>();
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T9_BedReadReq))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.T9_BedReadReq])
                    {
                        // The tray type must be known first, because GetChlBarNo uses it to decide
                        // between three and four channels.
                        if (!GetTrayType(fix))
                        {
                            return;
                        }
                        List<int> listChlBarNo = new List<int>();
                        if (!GetChlBarNo(fix, ref listChlBarNo))
                        {
                            return;
                        }
                        // Bar numbers are 1-based positions in ListAllBarcode. For example,
                        // numbers [2, 5, 1] with five barcodes pick indexes 1, 4 and 0. With only
                        // four barcodes, the number 5 fails the count check and nothing is stored.
                        // A bar number of 0 indexes -1 and throws, which the catch below logs.
                        foreach (var barNo in listChlBarNo)
                        {
                            // This check sits inside the loop, so an empty or null barcode list
                            // stops the method at the first channel with a tip asking for a new
                            // request.
                            if (fix.ListAllBarcode == null || fix.ListAllBarcode.Count == 0)
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.barcodeEmptyRereq);
                                return;
                            }
                            if (fix.ListAllBarcode.Count < barNo)
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.barcodeCountLarge);
                                return;
                            }
                            else
                            {
                                lstBarcode.Add(fix.ListAllBarcode[barNo - 1]);
                            }
                        }
                        fix.ListBarcode = lstBarcode;
                        fix.WaitBedReadySuccess = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("RunWaitBedReady: {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Maps T19_GetTrayType values 1 to 4 onto tray types A to D. Any other value, or a missing
        /// key, sends a tip and returns false. After an exception the method logs it and still
        /// returns true.
        /// </summary>
        private bool GetTrayType(FixtureStatus fix)
        {
            try
            {
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T19_GetTrayType))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.T19_GetTrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.AType;
                    }
                    else if (2 == fix.DicPlcStatus[PlcStatus.type.T19_GetTrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.BType;
                    }
                    else if (3 == fix.DicPlcStatus[PlcStatus.type.T19_GetTrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.CType;
                    }
                    else if (4 == fix.DicPlcStatus[PlcStatus.type.T19_GetTrayType])
                    {
                        fix.HX4TrayType = FixtureStatus.eTrayType.DType;
                    }
                    else
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.getTrayTypeErr);
                        return false;
                    }
                }
                else
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.plcTrayTypeErr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetTrayType: {0}", ex.ToString()));
            }
            return true;
        }
        /// <summary>
        /// Needs all four T26 to T29 keys even for A-type trays, and a missing key sends a tip and
        /// returns false. Values are appended in channel order, so list position n holds channel
        /// n+1. An A tray yields three entries and any other type yields four.
        /// </summary>
        private bool GetChlBarNo(FixtureStatus fix, ref List<int> listChlBarNo)
        {
            try
            {
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T26_WaitBedRdy1)
                    && fix.DicPlcStatus.ContainsKey(PlcStatus.type.T27_WaitBedRdy2)
                    && fix.DicPlcStatus.ContainsKey(PlcStatus.type.T28_WaitBedRdy3)
                    && fix.DicPlcStatus.ContainsKey(PlcStatus.type.T29_WaitBedRdy4))
                {
                    // The items are appended to the caller's list rather than replacing it, so the
                    // caller should pass an empty list.
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.T26_WaitBedRdy1]);
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.T27_WaitBedRdy2]);
                    listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.T28_WaitBedRdy3]);
                    if (fix.HX4TrayType != FixtureStatus.eTrayType.AType)
                    {
                        //A类托盘没有第四个通道
                        listChlBarNo.Add((int)fix.DicPlcStatus[PlcStatus.type.T29_WaitBedRdy4]);
                    }
                }
                else
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.plcBarcodeErr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetChlBarNo: {0}", ex.ToString()));
            }
            return true;
        }
        /// <summary>
        /// Prepares barcodes before start. It loads them from the fixture's barcode file when none
        /// are held, then walks the fixture's channel configs. Channels that are locked, in the
        /// lock list, beyond the barcode count, or blank while detection is on have their barcode
        /// removed.
        /// </summary>
        private bool GetPermitStartBarcodeHX4_DCR(FixtureStatus fix)
        {
            try
            {
                // The file is under DefaultFormPath plus the formation name, and the section is
                // named after the fixture, for example "Fixture4".
                if (fix.ListBarcode.Count == 0)
                {
                    fix.ListBarcode = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.BTSScanMES,
                                                                    DefaultFormPath + fix.FormationName,
                                                                        String.Format("Fixture{0}", fix.FixtureID),
                                                                        (int)this.BarcodeCountEachUnit);
                }
                byte devResult = 0;
                // Gives the device offset for this fixture. Without OneZwjSomeFix it is
                // (id-1)*DevCountEachFixture: fixture 3 with 2 devices each gives 4. With it, it
                // is (id-1)/FixCountEachDev+1 using integer division: fixture 5 with 4 fixtures
                // per device gives 4/4+1 = 2. Both results are cast to byte.
                if (!this._config.OneZwjSomeFix)
                {
                    devResult = (byte)((fix.FixtureID - 1) * this._config.DevCountEachFixture);
                }
                else
                {
                    devResult = (byte)((fix.FixtureID - 1) / this._config.FixCountEachDev + 1);
                }

                // Channel configs are indexed from zero, so fixture 1 reads config list 0.
                List<FixtureConfig> configList = this._config.GetChlConfig(fix.FixtureID - 1);
                for (int i = 0; i < configList.Count; i++)
                {
                    FixtureConfig config = configList[i];
                    // The absolute device is the config's DevID plus the offset, truncated to a
                    // byte. For example, DevID 1 plus offset 4 gives device 5.
                    ushort curDev = (byte)(config.DevID + devResult);
                    // Makes sure a barcode list exists for the device before any channel of that
                    // device is handled.
                    if (!fix.DicBarcode.ContainsKey(curDev))
                    {
                        fix.DicBarcode[curDev] = new List<Common.BarcodeDefine>();
                    }
                    Channel chl = this._client.LookForChl(this.DeviceType, curDev, config.UnitID, config.ChlID);
                    // A channel that the client reports as locked always has its barcode removed,
                    // whatever the lock list says.
                    if (chl != null && chl.Locked)
                    {
                        DeleteBarcode(fix, config);
                    }
                    else
                    {
                        List<int> chlNOs = new List<int>();
                        // The lock list is loaded lazily, only the first time it is needed while
                        // the dictionary is still empty.
                        if (fix.DictLockChlNo.Count == 0)
                        {
                            GetLockChlNo(fix);
                        }
                        // List<int>.Find returns 0 when nothing matches, so a result above 0 means
                        // the 1-based channel number i+1 is in the lock list. For example, i = 2
                        // and a lock list of [3] removes the third channel's barcode.
                        if (fix.DictLockChlNo[fix.FixtureID - 1].Find(t => t.Equals(i + 1)) > 0)
                        {
                            DeleteBarcode(fix, config);
                        }
                        else
                        {
                            // If there are still no barcodes after the load attempt, the whole
                            // method fails on the first unlocked channel.
                            if (fix.ListBarcode.Count == 0)
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.TherrPT0Send6);
                                return false;
                            }
                            if (i >= fix.ListBarcode.Count)
                            {
                                //此通道没有条码，系统是多个夹具共用通道配置文件
                                DeleteBarcode(fix, config);
                            }
                            else if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode) && this._config.BarcodeCntDetect == true)
                            {
                                // A blank barcode removes the channel only when BarcodeCntDetect
                                // is on. Otherwise the channel keeps its empty barcode entry.
                                DeleteBarcode(fix, config);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetPermitStartBarcodeHX4_DCR: {0}", ex.ToString()));
                return false;
            }
            // True is returned even if every channel lost its barcode; only the empty-list case
            // and exceptions give false.
            return true;
        }
        /// <summary>
        /// 流程清除请求信号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool ClearReq(FixtureStatus fix)
        {
            try
            {
                #region PLC方式
                // HX4_HFL放电则定 clears T9_BedReadReq to "0" and sets T11_FormResult to "1", each
                // only if its key exists. A failed write only sends a tip and the method goes on.
                if (this.StartModee == Common.SystemSet.StartMode.HX4_HFL放电则定)
                {
                    if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T9_BedReadReq))
                    {
                        if (!SetPlcStatusValue(fix, PlcStatus.type.T9_BedReadReq, "0"))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.ClearRequestFailed);
                        }
                        else
                        {
                            LogFile.LogHit("清除流程请求信号!");
                        }
                    }

                    if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T11_FormResult))
                    {
                        if (!SetPlcStatusValue(fix, PlcStatus.type.T11_FormResult, "1"))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.setFormingFailed);
                        }
                        else
                        {
                            LogFile.LogHit("设置化成中信号!");
                        }
                    }
                }
                else if (this.StartModee == Common.SystemSet.StartMode.HX4_WCS则定)
                {
                    #region WCS方式
                    // HX4_WCS则定 uses the HC PLC map and writes the single value 0 to
                    // T9_BedReadReq. The same one-element list is then written to T9_FormResult
                    // without checking the result.
                    if (fix.DicHCPlcStatus.ContainsKey(PlcStatus.type.T9_BedReadReq))
                    {
                        List<short> lstValue = new List<short> { 0 };
                        if (!SetHC_PLCStatusValue(fix, PlcStatus.type.T9_BedReadReq, lstValue))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.ClearRequestFailed);
                        }
                        else
                        {
                            LogFile.LogHit("清除流程请求信号!");
                        }
                        SetHC_PLCStatusValue(fix, PlcStatus.type.T9_FormResult, lstValue);
                    }
                    #endregion
                }
                #endregion

                #region 扫码枪+PLC方式
                // This is a separate if, so after the two PLC modes above have written their
                // signals, the else still returns false for them. Only HX4_DCR则定架 mode, or an
                // exception, reaches the final true.
                if (this.StartModee == Common.SystemSet.StartMode.HX4_DCR则定架)
                {
                    // In DCR mode the request bit is cleared with WritePLCData, and only when the
                    // fixture's PLC map holds the T9_BedReadReq key.
                    if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T9_BedReadReq))
                    {
                        if (!WritePLCData(PlcStatus.type.T9_BedReadReq, 0))
                        {
                            LogFile.LogHit("写入请求信号成功");
                        }
                        else
                        {
                            LogFile.LogHit("写入请求信号失败");
                        }
                    }
                }
                else
                {
                    return false;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ClearReq: {0}", ex.ToString()));
            }
            return true;
        }
        /// <summary>
        /// Returns true only when T1_ReqStatus is 2 and false for any other value. A missing key
        /// sends a tip and returns false, and an exception is logged and gives true.
        /// </summary>
        public bool GetDplGetTray(FixtureStatus fix)
        {
            try
            {
                if ((fix.DicPlcStatus.ContainsKey(PlcStatus.type.T1_ReqStatus)))
                {
                    if ((2 == fix.DicPlcStatus[PlcStatus.type.T1_ReqStatus]))
                    {
                        //此次是等待料架请求信号
                        return true;
                    }
                    return false;
                }
                else
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.plcBarcodeErr);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("GetDplGetTray: {0}", ex.ToString()));
            }
            return true;
        }
        /// <summary>
        /// Records the finished formation name. The name is appended to ListAllFormName, the whole
        /// list is saved comma-joined in the ini file, and then T9_FormResult = 1 is written to the
        /// PLC.
        /// </summary>
        public void WriteFinsh(FixtureStatus fix)
        {
            try
            {
                string allFormName = string.Empty;
                fix.ListAllFormName.Add(fix.FormationName);
                //ini配置文件里存取所有已生产化成名
                allFormName = string.Join(",", fix.ListAllFormName.ToArray());
                WriteIni(string.Format("AllFormName{0}", fix.FixtureID), allFormName);
                SendTip(fix.FixtureID, Common.Log.Leaver.HIT, string.Format(Resource1.saveFormName, allFormName));
                LogFile.LogHit(string.Format("保存化成名:{0}", fix.FormationName));

                // The finish signal is written only when the PLC map holds T9_FormResult;
                // otherwise a log line notes the missing position.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.T9_FormResult))
                {
                    if (!WritePLCData(PlcStatus.type.T9_FormResult, 1))
                    {
                        LogFile.LogHit("写入完成信号成功");
                    }
                    else
                    {
                        LogFile.LogHit("写入完成信号失败");
                    }
                }
                else
                {
                    LogFile.LogHit("PLC位置错误，无完成信号");
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("WriteFinsh: {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 开始扫码
        /// </summary>
        public void StartScancode()
        {
            #region 扫码枪TCP连接
            // The client named for_PLC is the code scanner connection, which CodeScannerConnect
            // opens to CodeScannerIP. Each call adds the handlers again, so calling this twice
            // runs every callback twice.
            this.tcpClient_for_PLC.ConnectMsg += this.ConnectCallBack_for_PLC;
            this.tcpClient_for_PLC.ReceiveMsg += this.ReceiveCallBack_for_PLC;
            if (this.StartModee == Common.SystemSet.StartMode.HX4_DCR则定架)
            {
                // The WCS client callbacks are added only in HX4_DCR则定架 mode.
                this.tcpClient_for_WCS.ConnectMsg += this.ConnectCallBack_for_WCS;
                this.tcpClient_for_WCS.ReceiveMsg += this.ReceiveCallBack_for_WCS;
            }
            #endregion
        }

        #region TCP连接相关方法
        public void StopScancode()
        {
            string trueMsg;
            // "LOFF\r" pairs with the "LON\r" that GetTrayCodeFromCodeScanner sends to start a
            // read. The buffer is cleared after closing, so a later scan starts from an empty
            // reply.
            this.tcpClient_for_PLC.Send("LOFF\r", out trueMsg);
            this.tcpClient_for_PLC.Close(true);
            this.m_recvData_PLC = string.Empty;
        }
        private void ConnectCallBack_for_PLC(string msg)
        {
            try
            {
                // The tip follows the client's IsConnected state rather than the message text, and
                // it is always shown against fixture 1.
                if (this.tcpClient_for_PLC.IsConnected)
                {
                    SendTip(1, Common.Log.Leaver.HIT, Resource.BarcodeScannerConnect);
                }
                else
                {
                    SendTip(1, Common.Log.Leaver.ERR, Resource.BarcodeScannerDisConnect);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ConnectCallBack_for_PLC: {0}", ex.ToString()));
            }
        }
        private void ReceiveCallBack_for_PLC(string msg)
        {
            try
            {
                if (this.tcpClient_for_PLC.IsConnected)
                {
                    // Each message replaces the previous one whole. GetTrayCodeFromCodeScanner
                    // polls this field, and nothing is stored while the client reports itself
                    // disconnected.
                    m_recvData_PLC = msg;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ReceiveCallBack_for_PLC: {0}", ex.ToString()));
            }
        }
        private void ErrorCallBack_for_PLC(string msg)
        {
            try
            {
                if (this.tcpClient_for_PLC.IsConnected)
                {
                    // The error text is shown against fixture 1, and only while the scanner client
                    // is connected.
                    SendTip(1, Common.Log.Leaver.ERR, string.Format(Resource1.errMsg, msg));
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ErrorCallBack_for_PLC: {0}", ex.ToString()));
            }
        }
        private void ConnectCallBack_for_WCS(string msg)
        {
            try
            {
                if (this.tcpClient_for_WCS.IsConnected)
                {
                    msg = "连接";
                }
                else
                {
                    msg = "断开";
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ConnectCallBack_for_WCS: {0}", ex.ToString()));
            }
        }
        private void ReceiveCallBack_for_WCS(string msg)
        {
            try
            {
                if (this.tcpClient_for_WCS.IsConnected)
                {
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ReceiveCallBack_for_WCS: {0}", ex.ToString()));
            }
        }
        private void ErrorCallBack_for_WCS(string msg)
        {
            try
            {
                if (this.tcpClient_for_WCS.IsConnected)
                {
                    // The WCS error text is shown against fixture 1, and only while the WCS client
                    // is connected.
                    SendTip(1, Common.Log.Leaver.ERR, string.Format(Resource1.errMsg, msg));
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("ErrorCallBack_for_WCS: {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 连接扫码枪
        /// </summary>
        private void CodeScannerConnect()
        {
            //连接扫码枪
            string outPutError;
            string strIP = this._config.CodeScannerIP;
            int iPort = _config.CodeScannerPort;
            // The old connection is closed before reconnecting. The connect error text is
            // discarded, and callers learn the result only from IsConnected after the one-second
            // wait.
            this.tcpClient_for_PLC.Close(true);
            this.tcpClient_for_PLC.Connect(strIP, iPort, out outPutError);
            Thread.Sleep(1000);
        }
        /// <summary>
        /// 获取扫码枪数据
        /// </summary>
        private bool GetTrayCodeFromCodeScanner(FixtureStatus fix, out bool isConnect)
        {
            // The start time drives the two-minute timeout in the wait loop below.
            DateTime startScanTime = System.DateTime.Now;

            // A dropped scanner gets one reconnect attempt before the read. If it is still down,
            // the else branch reports a failed connection.
            if (!this.tcpClient_for_PLC.IsConnected)
            {
                //若连接中断，先重连扫码枪
                CodeScannerConnect();
            }

            if (this.tcpClient_for_PLC.IsConnected)
            {
                isConnect = true;
                //扫码枪打开
                string strtrueMsg = string.Empty;
                // "LON\r" starts a read, and the reply arrives asynchronously through
                // ReceiveCallBack_for_PLC into m_recvData_PLC.
                this.tcpClient_for_PLC.Send("LON\r", out strtrueMsg);
                LogFile.LogHit("向扫码枪发送命令:LON\r");

                // Polls the buffer every 500 ms. It ends on any reply, when the scanner
                // disconnects (isConnect = false), or after more than two minutes (isConnect stays
                // true).
                while (true)
                {
                    if(!string.IsNullOrWhiteSpace(this.m_recvData_PLC))
                    {
                        // A reply containing "ERROR" fails with isConnect still true, so the
                        // caller writes NG (2) if this was the last attempt.
                        if (this.m_recvData_PLC.Contains("ERROR"))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Resource1.scanResult, this.m_recvData_PLC));
                            return false;
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(this.m_recvData_PLC))
                            {
                                // The tray code is the text before the first carriage return. For
                                // example, "ABC123\r\n" gives "ABC123". The buffer is left as it
                                // is for the caller to clear.
                                fix.TrayCode = this.m_recvData_PLC.Substring(0, this.m_recvData_PLC.IndexOf("\r"));
                            }
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, string.Format(Resource1.scanResult, this.m_recvData_PLC));
                            return true;
                        }
                    }
                    else
                    {
                        if (!this.tcpClient_for_PLC.IsConnected)
                        {
                            isConnect = false;
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.BarcodeScannerDisConnect);
                            //扫码枪断线
                            return false;
                        }

                        if ((DateTime.Now - startScanTime).TotalMinutes > 2)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.ScanTimeout);
                            //扫码超时
                            return false;
                        }
                        Thread.Sleep(500);
                    }
                }
            }
            else
            {
                // Reaching here means the reconnect attempt also failed, so the caller sees
                // isConnect false and, on its last attempt, writes 0.
                isConnect = false;
                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.BarcodeScannerConnectFailed);
                //扫码枪断线
                return false;
            }

        }
        #endregion
        /// <summary>
        /// AutoLine连接出货机： 4通道在此实现
        /// </summary>
        /// <param name="fix"></param>
        public void HX4_DCR_fnExportData(FixtureStatus fix)
        {
            // Exports every formation name recorded for the fixture, one at a time. Channel
            // statuses are collected along the way and sent to WCS in a single call at the end.
            List<Params> lstParam = new List<Params>();
            try
            {
                System.DateTime now = System.DateTime.Now;
                int strYear = now.Year;
                int strMonth = now.Month;
                int strDay = now.Day;
                int strHour = now.Hour;
                int strMinute = now.Minute;
                int strSecond = now.Second;
                // strTime is the export timestamp, a four-digit year followed by month, day, hour,
                // minute and second, each padded to two digits.
                strTime = (string.Format("{0}{1:00}{2:00}{3:00}{4:00}{5:00}", strYear, strMonth, strDay, strHour, strMinute, strSecond));

                if (fix.ListAllFormName == null || fix.ListAllFormName.Count == 0)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.exportFormNameEmpty);
                    return;
                }
                // IsLastData becomes true only for the final index. HX4_ExportData returns right
                // after its base data for every earlier name and runs the shared completion steps
                // only for the last one.
                IsLastData = false;
                for (int i = 0; i < fix.ListAllFormName.Count; i++)
                {
                    if (i == fix.ListAllFormName.Count - 1)
                    {
                        IsLastData = true;
                    }
                    // Entries equal to "0" are skipped and nothing is exported or reported for
                    // them.
                    if (fix.ListAllFormName[i] == "0")
                        continue;
                    // QueryFormationName is set before HistoryData and the export, so both act on
                    // this formation name.
                    fix.QueryFormationName = fix.ListAllFormName[i];
                    HistoryData(fix);
                    // The first failed export stops the loop. Parameters gathered so far are not
                    // sent and the ini list is kept, so all names remain recorded for another try.
                    if (!this.HX4_ExportData(fix))
                    {
                        return;
                    }
                    GetOutputToWCSInfo(fix, ref lstParam);
                }
                // After a full pass the WCS report is sent, the saved name list in the ini file is
                // emptied, and the timestamp and last-data flag are reset. The in-memory list is
                // cleared at the next scan.
                fix.Exported = true;
                if (fix.Exported == true)
                {
                    SendDeviceStatusToWCS(lstParam);
                    WriteIni(string.Format("AllFormName{0}", fix.FixtureID), "");
                    strTime = "";
                    IsLastData = false;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("HX4_DCR_fnExportData: {0}", ex.ToString()));
            }
        }

        #region 出货机针对上报给WCS添加
        /// <summary>
        /// For each started channel of the fixture, it reads the channel's status for its test id
        /// and appends WCS parameters through GetAlarmChannel. A status failure or a missing
        /// channel stops the loop, but entries already appended stay in the caller's list.
        /// </summary>
        public void GetOutputToWCSInfo(FixtureStatus fix, ref List<Params> listParams)
        {
            try
            {
                List<FixtureConfig> listCfg = this.GetlistFixtureConfig(fix.FixtureID - 1);
                // iStatus starts at 100 and is passed by ref to GetChannelStatus for every
                // channel.
                int iStatus = 100;

                foreach (FixtureConfig curFCfg in listCfg)
                {
                    // Channels that EliminationNoStartChl rejects are skipped and get no entry.
                    if (!this.EliminationNoStartChl(fix, curFCfg))
                        continue;

                    uint ultestID = GetTestID(fix, curFCfg);

                    if (!this.GetChannelStatus(fix, curFCfg, ultestID, ref iStatus))
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send26);
                        return;
                    }
                    Channel chl = LookForChl(fix.FixtureID,curFCfg,false);
                    if (chl == null)
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Resource1.Export1Send11, curFCfg.Remark));
                        return;
                    }
                    GetAlarmChannel(chl, iStatus, ref listParams); 
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetOutputToWCSInfo:{0}", ex.ToString()));
            }
        }
        #endregion
        /// <summary>
        /// Exports one formation name. The steps run in order: name check, completion check,
        /// per-channel DBF export, C-drive backup, schedule and cell tables, and base data. For the
        /// final name only, it goes on to cell tables, DCR results and posting, and the share copy.
        /// Non-normal mode lets several table and DCR failures pass.
        /// </summary>
        private bool HX4_ExportData(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> ListConfig = this.GetlistFixtureConfig(fix.FixtureID - 1);
                if (!this.CheckFormationName(fix))
                {
                    return false;
                }
                // With OneZwjSomeFix, outside ASDA1_FXL化成, a failed per-channel completion check
                // blocks normal mode. In other modes it is a forced export. LY3Pt projects allow
                // it only when the fixture's error text equals Thread0Send48, and all other
                // projects log it and continue.
                if (this._config.OneZwjSomeFix && this._sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.ASDA1_FXL化成 && (!this.CheckSingleFixAllChlWriteTestNote(fix, ListConfig)))
                {
                    if (fix.Modee == FixtureStatus.Mode.normal)
                    {
                        return false;
                    }
                    //HX2.5pt机型超2小时导不出的情况下人工处理点击强制导出，导出异常标志0
                    if (SystemSet.IsLY3PtProj(this.StartModee) && fix.Errorr != Resource.Thread0Send48)
                    {
                        string msg = string.Format("夹具{0} 导出数据未超时，不能强制导出数据", fix.FixtureID);
                        LogFile.LogErr(msg);
                        return false;
                    }
                    string msg2 = string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID);
                    LogFile.LogErr(msg2);
                }
                if (!this.CheckFinsh(fix, ListConfig))
                {
                    return false;
                }
                this.CreateTestNameDir(fix);
                if (!this.ExportEachChlDBFData(ListConfig, fix))
                {
                    return false;
                }
                if (!this.BackUpToCDisc(ListConfig, fix))
                {
                    return false;
                }
                this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send6);
                // The lock on this instance makes the table compression and export run one at a
                // time across every caller that shares this object.
                lock (this)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send7);
                    CompressCellNameAndSchedule(fix);

                    // A failed schedule or cell name table export fails only in normal mode, adds
                    // one to ExportErrCnt, and returns false.
                    if (!this.ExportScheduleTable(fix) && fix.Modee == FixtureStatus.Mode.normal)
                    {
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send8);
                        fix.ExportErrCnt++;
                        return false;
                    }
                    if (!this.ExportCellNameTable(fix) && fix.Modee == FixtureStatus.Mode.normal)
                    {
                        //MES给的CellName单放一个表,基础数据类型
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send9);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                if (!this.ExportBaseData(fix))
                {
                    return false;
                }
                // In DCR mode every name except the last stops here with success, so the backup,
                // statistics, DCR posting and share copy run once, on the final name.
                if (StartModee == SystemSet.StartMode.HX4_DCR则定架 && !IsLastData)
                {
                    return true;
                }
                BackupData_E(fix);
                #region Cell条码导入
                this.ChannelState(fix, this.StartModee); //通道状态统计  cell级
                // The cell name and schedule tables are saved to DBF only for BIS projects that
                // are not FTW, for ASD84_容量复测机, and for ASDA1_FXL化成.
                if ((SystemSet.IsBisProj(this.StartModee) && !SystemSet.IsFTW(StartModee))
                    || StartModee == SystemSet.StartMode.ASD84_容量复测机 || StartModee == SystemSet.StartMode.ASDA1_FXL化成)
                {
                    lock (this)
                    {
                        if (!this.SaveCellNameTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.normal)
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send9);
                                fix.ExportErrCnt++;
                                return false;
                            }
                        }
                        else
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, string.Format(Resource.Export0Send10));
                        }
                        if (!this.SaveScheduleTableToDBF())
                        {
                            if (fix.Modee == FixtureStatus.Mode.normal)
                            {
                                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send8);
                                fix.ExportErrCnt++;
                                return false;
                            }
                        }
                        else
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, string.Format(Resource.Export0Send11));
                        }
                    }
                }
                List<DcrCalcResult> result = new List<DcrCalcResult>();
                SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send12);
                // DCR results are computed into the list first and then posted. In non-normal mode
                // a failure in either step is passed over and the export goes on.
                if (!this.CalcDcrResultAndBackUpData(result, fix) && fix.Modee == FixtureStatus.Mode.normal)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send13);
                    fix.ExportErrCnt++;
                    return false;
                }

                if (!this.PostDcrTestResult(result, fix) && fix.Modee == FixtureStatus.Mode.normal)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Resource.Export0Send14);
                    fix.ExportErrCnt++;
                    return false;
                }
                this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send15);
                #endregion

                BackupBaseData_C(fix);
                // If the fixture is not in an export progress state, only an error tip is sent.
                // The method still returns true, but skips the share copy and does not reset
                // ExportErrCnt.
                if (fix.Progres != FixtureStatus.Progress.Export &&
                    fix.Progres != FixtureStatus.Progress.ExportDCR &&
                    fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    // Every recorded formation name is copied, not just the current one. For
                    // example, share path S and name F1 copy DefaultFormPath+F1 to S\F1, and this
                    // happens only when BackupSharePath is set.
                    foreach (string item in fix.ListAllFormName)
                    {
                        string formPath = this.DefaultFormPath + item;//待拷贝的文件的绝对路径

                        #region 已导出的化成名字拷贝到共享文件夹
                        if (!string.IsNullOrWhiteSpace(this._config.BackupSharePath))
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send19);
                            string destPath = Path.Combine(this._config.BackupSharePath, item);
                            this.BackAllData(formPath, destPath);
                        }
                        #endregion
                    }

                    this.SendTip(fix.FixtureID, Common.Log.Leaver.HIT, Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                }


            }
            catch (System.Exception ex)
            {
                // An exception leaves its message in the fixture's error text, counts as one
                // export error, and returns false.
                fix.Errorr = string.Format(Resource1.Export1Send4, ex.Message);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                fix.ExportErrCnt++;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true whenever the fixture is in the NoticeWCSOutputTray state, which claims that
        /// state for this handler. Only in DCR mode with OutputTraySuccess set does it move the
        /// fixture to Free and set bChanged. bChanged is never cleared here.
        /// </summary>
        private bool CheckNoticeWCSOutputTray(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.NoticeWCSOutputTray)
            {
                if ((this.StartModee == Common.SystemSet.StartMode.HX4_DCR则定架) && fix.OutputTraySuccess)
                {
                    this.SaveProgress(fix, FixtureStatus.Progress.Free);
                    bChanged = true;
                }
                return true;
            }
            return false;
        }
        #endregion
        public bool WH_LT_Auto_IsEmergency { get; private set; }
        #region 获取PLC值
        /// <summary>
        /// Gets the PLC address text for a signal and fixture, and fills the address map on first
        /// use. A single address is shared by all fixtures; otherwise entry fixId-1 is used. For
        /// example, with four addresses, fixId 3 returns the third and fixId 5 returns an empty
        /// string, as does a signal with no entry.
        /// </summary>
        private string AddressText(WH_LT_AutoSignalName type, int fixId = 1)
        {
            if (FixWH_LT_AutoAddrDic.Count == 0)
                WH_LT_AutoInitAddress();
            string[] ares;
            if (!FixWH_LT_AutoAddrDic.TryGetValue(type, out ares) || (ares.Length > 1 && fixId > ares.Length))
                return string.Empty;
            if (ares.Length == 1)
                return ares[0];
            else
                return ares[fixId - 1];
        }
        #endregion
    }
}
