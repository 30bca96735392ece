/*
 * Collects test results for one fixture and reports test completion to MES. GetResult is the entry
 * point: it checks AbnormalHints and the fixture's GetResultFinished flag, then picks one result
 * source based on the start mode. In MES-result modes that source is GetTestResultFromMES, which
 * builds fix.ListTestResult from the barcode file and the MES reply and counts the OK channels.
 * CompleteTest runs afterwards in some modes to send the completion request for the fixture's
 * tray. The FixtureStatus object carries all state between these steps: tray code, error text,
 * result list, attempt counters and success flags.
 */
using System;
using System.Collections.Generic;
using Common;
using AutoLine.WebReference_complete;
using AutoLine.WebReference;


namespace AutoLine
{
    public partial class AutoLine
    {
        #region 私有方法
        /// <summary>
        /// 完成测试
        /// </summary>
        /// <param name="fix"></param>
        private void CompleteTest(FixtureStatus fix)
        {
            // A tray code already on the fixture takes priority. Only when it is blank is the
            // value under the key TrayCode<FixtureID> read (for fixture 3, TrayCode3), with an
            // empty default.
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                var dtarycode = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), string.Empty);
                fix.TrayCode = dtarycode;
            }
            // Both sources may be empty, so the check runs again here. With no tray code there is
            // nothing to complete, and the method stops after reporting the error.
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send56);
                SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                return;
            }
            // The request is filled step by step below. Any failing step sets fix.Errorr, shows it
            // through SendTip and returns without calling MES, which leaves
            // CallMesTestCompleteIsOK unchanged.
            MesRequestInfo reqInfo = new MesRequestInfo();

            // In the three appearance MES modes, the resource comes from one of three config slots
            // chosen by fixture number: up to 4 use Resource1, 5 to 8 use Resource2, and 9 to 12
            // use Resource3. An ID above 12 matches no branch, so Resource is not assigned here.
            if (StartModee == SystemSet.StartMode.StartAppearenceMes || StartModee == SystemSet.StartMode.StartAppearenceMesCallOtherDataSource || StartModee == SystemSet.StartMode.StartAppearenceMesCallOtherDataSourceByQDHK)
            {
                if (fix.FixtureID <= 4)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        reqInfo.Resource = _config.Resource1;
                    }
                    else
                    {
                        // The method name is put before the message so the log shows which call
                        // found the slot empty. Each slot has its own message.
                        fix.Errorr = string.Format("CompleteTest" + Common.Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        reqInfo.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("CompleteTest" + Common.Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        reqInfo.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("CompleteTest" + Common.Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return;
                    }
                }
            }
            else
            {
                // Outside the appearance modes, MesResource must be non-blank even when the
                // per-fixture lookup below supplies the resource actually sent, because this check
                // wraps both branches.
                if (!string.IsNullOrWhiteSpace(_config.MesResource))
                {
                    if (StartModee == SystemSet.StartMode.StartCellTestIntegration || StartModee == SystemSet.StartMode.StartAppearenceMesAnalysisUpload
                        || Common.SystemSet.IsQHAutoProject(StartModee) || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        string strResource = string.Empty;
                        int iChlVal = 0;
                        // GetResource_ToFixID maps the fixture to its resource and fills iChlVal.
                        // That value goes into the error text when the lookup fails.
                        if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iChlVal))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send49, iChlVal);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            return;
                        }
                        reqInfo.Resource = strResource;
                    }
                    else
                    {
                        reqInfo.Resource = _config.MesResource;
                    }
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.IFactory0Send57;
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return;
                }
            }
            // All seven MES settings must be non-blank, including MesURL, even though the URL
            // actually sent comes from GetMesUrl below.
            if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperation) && !string.IsNullOrWhiteSpace(_config.MesOperVersion) && !string.IsNullOrWhiteSpace(_config.MesUserName)
                && !string.IsNullOrWhiteSpace(_config.MesPasswd) && !string.IsNullOrWhiteSpace(_config.MesTimeout) && !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                reqInfo.Operation = _config.MesOperation;
                reqInfo.OperatRevision = _config.MesOperVersion;
                reqInfo.Site = _config.MesSite;
                reqInfo.MesUserName = _config.MesUserName;
                reqInfo.MesPasswd = _config.MesPasswd;
                reqInfo.MesTimeOut = _config.MesTimeout;
                reqInfo.TrayCode = fix.TrayCode;
                string mesUrl = "";
                // GetMesUrl resolves the completion endpoint (MesUrlType.CompleteProcess) for this
                // fixture and mode. A false result aborts before any network call.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CompleteProcess, out mesUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return;
                }
                reqInfo.URL = mesUrl;
            }
            else
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send58;
                SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                return;
            }

            // QH projects replace the configured operation with a per-fixture station value. This
            // runs after the config copy, so it overrides MesOperation.
            if (Common.SystemSet.IsQHAutoProject(StartModee))
            {
                int iMESVal = 0;
                int iChlNo = 0;
                string strOperation = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref strOperation, ref iMESVal, ref iChlNo))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource2.mesStationParamEmpty, iMESVal, iChlNo);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    return;
                }
                reqInfo.Operation = strOperation;
            }

            // The request is logged before the call, and the password passes through
            // MesPasswdEncryptedString instead of being written as stored.
            string msg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES7, reqInfo.MesTimeOut, reqInfo.Site, reqInfo.MesUserName, MesPasswdEncryptedString(reqInfo.MesPasswd)
                , reqInfo.Operation, reqInfo.OperatRevision, reqInfo.Resource, reqInfo.TrayCode, reqInfo.URL);
            LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectTestComplete, msg);
            DateTime tst = DateTime.Now;
            List<WebReference_complete.completeSfcArrayData> retComArray = new List<WebReference_complete.completeSfcArrayData>();
            WebReference_complete.ctiCompleteProcessLotForEachResponse retMesInfo = new WebReference_complete.ctiCompleteProcessLotForEachResponse();
            // The attempt counter goes up before the call, so it counts every call whether it
            // succeeds, fails or throws. Only CallMesTestCompleteIsOK records success.
            fix.CallMesTestCompleteAbnormalCount++;
            bool bCompleted = CompleteProcess(fix.FixtureID, reqInfo, ref retComArray, ref retMesInfo);
            // Elapsed time covers only CompleteProcess. It is logged in milliseconds together with
            // the MES code and message.
            var dElapsedMs = (DateTime.Now - tst).TotalMilliseconds;
            // A null @return means there is no usable reply body, and this is logged as an error.
            // This check is separate from bCompleted, so a reply can be logged while the
            // completion still counts as failed.
            if (retMesInfo.@return != null)
            {
                msg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES8, dElapsedMs, retMesInfo.@return.code, retMesInfo.@return.message);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectTestComplete, msg);
            }
            else
            {
                msg = string.Format(Common.Resource.Resource.IFactory0LogMES6);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, SystemSet.InterfaceType.AllProjectTestComplete, msg);
            }
            // Only success sets the OK flag. A failure is logged but fix.Errorr is not set here.
            if (bCompleted)
            {
                fix.CallMesTestCompleteIsOK = true;
            }
            else
            {
                msg = string.Format(Common.Resource.Resource.IFactory0LogMES7);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, SystemSet.InterfaceType.AllProjectTestComplete, msg);
            }
        }

        /// <summary>
        /// 从MES获取测试结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetTestResultFromMES(FixtureStatus fix, ref int iMESChlOkCount)
        {
            // error collects any MES-side failure and later decides between failure results and
            // real ones. The method returns false only on early configuration or lookup failures
            // and on exceptions.
            bool error = false;
            // The flag is cleared first so a value left over from an earlier cycle cannot force
            // all channels to NG. Only the two result paths below set it again.
            fix.SendAllNGFlag = false;
            bool isMESSuccess = false;
            try
            {

                #region 设置变量、参数步
                SendTip(fix.FixtureID, Common.Log.Leaver.MSG, Common.Resource.Resource.IFactory0Send59);

                List<MesCellTestResult> mesTestResult = new List<MesCellTestResult>(); //接受MES获取测试结果
                DateTime startTimeGetResultFromMES = DateTime.Now;  //从MES获取测试结果的开始时间
                // The result list is replaced, not appended to, so each call starts from an empty
                // list.
                fix.ListTestResult = new List<FormationResult>();   //测试结果
                //检查工步是否存在工装文件名称，不存在则设置工装文件名称
                CheckFormOrCap(fix);
                #endregion

                #region 获取测试的托盘号
                // The tray code is fetched only in MES-result modes and only when the fixture has
                // none yet. Otherwise the existing fix.TrayCode is used as it is.
                if (Common.SystemSet.IsCMesResult(StartModee) && string.IsNullOrWhiteSpace(fix.TrayCode)) //获取测试的托盘号
                {
                    string trayWip = string.Empty;
                    string retestFlag = string.Empty;
                    if (StartModee != SystemSet.StartMode.StartCellTestIntegration && !Common.SystemSet.IsQHAutoProject(StartModee)
                       && !Common.SystemSet.IsL52AutoProject(StartModee) && !Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        // Plain modes read the tray and the retest flag from the keys TrayCode<id>
                        // and Retest<id>. The retest flag defaults to No.
                        trayWip = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), string.Empty);
                        retestFlag = ReadIniStr(string.Format("Retest{0}", fix.FixtureID), "No");
                    }
                    else
                    {
                        trayWip = "";
                        retestFlag = "";
                        // Integration, QH, L52 and C2 modes ask GetTrayIdAndFlowType instead, and
                        // a failed lookup ends the method with false.
                        if (!GetTrayIdAndFlowType(fix,ref trayWip, ref retestFlag))
                        {
                            return false;
                        }
                    }
                    // A blank tray is reported but does not stop the method. The blank value is
                    // still stored, so the request below carries an empty tray code.
                    if (string.IsNullOrWhiteSpace(trayWip))
                    {
                        fix.Errorr = Common.Resource.Resource.IFactory0Send37;
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.MSG, string.Format(Common.Resource.Resource1.IFactory1Send50, trayWip));
                    }
                    fix.TrayCode = trayWip;
                }
                #endregion

                #region 从MES获取测试结果

                MesRequestInfo reqInfo = new MesRequestInfo();
                #region 初始化参数
                // Unlike CompleteTest, this check also requires MesResource and CellMode. When any
                // setting is blank, the error is shown and the method goes on with the request
                // fields left unfilled.
                if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperation) && !string.IsNullOrWhiteSpace(_config.MesOperVersion) && !string.IsNullOrWhiteSpace(_config.MesResource)
                    && !string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd) && !string.IsNullOrWhiteSpace(_config.CellMode) && !string.IsNullOrWhiteSpace(_config.MesURL)
                    && !string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    reqInfo.Site = _config.MesSite;
                    reqInfo.CellMode = _config.CellMode;
                    reqInfo.Operation = _config.MesOperation;
                    reqInfo.OperatRevision = _config.MesOperVersion;
				    if (StartModee == SystemSet.StartMode.StartCellTestIntegration || StartModee == SystemSet.StartMode.StartAppearenceMesAnalysisUpload
                            || Common.SystemSet.IsQHAutoProject(StartModee) || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        string strResource = string.Empty;
                        int iChlVal = 0;
                        // For this group of modes, the resource comes from the per-fixture mapping
                        // instead of the single configured MesResource.
                        if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iChlVal))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send51, iChlVal);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            return false;
                        }
                        reqInfo.Resource = strResource;
                    }
                    else
                    {
                        reqInfo.Resource = _config.MesResource;
                    }
                    // QH projects replace Operation with this fixture's station value. A failed
                    // lookup reports the MES value and channel number it returned.
                    if (Common.SystemSet.IsQHAutoProject(StartModee))
                    {
                        int valmes = 0;
                        int channelNo = 0;
                        string strStationNo = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref strStationNo, ref valmes, ref channelNo))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource2.mesParamEmpty, valmes, channelNo);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            return false;
                        }
                        reqInfo.Operation = strStationNo;
                    }
                    reqInfo.MesUserName = _config.MesUserName;
                    reqInfo.MesPasswd = _config.MesPasswd;
                    string mesUrl = "";
                    // The URL type here is CellTestIntegration, which is different from the
                    // completion URL that CompleteTest asks for.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.CellTestIntegration, out mesUrl))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return false;
                    }
                    reqInfo.URL = mesUrl;
                    reqInfo.TrayCode = fix.TrayCode;
                    reqInfo.MesTimeOut = _config.MesTimeout;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send60);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                }
                #endregion

                string msg = string.Empty;
                msg = string.Format(Common.Resource.Resource1.IFactory1LogMES4, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectGetTestResult, msg);
                // In these modes the resource lookup runs a second time only to log the resource
                // ID next to the tray code. A failure here still ends the method with false.
                if (StartModee == SystemSet.StartMode.StartCellTestIntegration || Common.SystemSet.IsQHAutoProject(StartModee)
                    || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                {
                    string id = string.Empty;
                    int channelNo = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref id, ref channelNo))
                    {
                        fix.Errorr = Common.Resource.Resource.device + "：" + channelNo.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        return false;
                    }
                    msg = string.Format(Common.Resource.Resource2.IFactory2LogMES5, id, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectGetTestResult, msg);
                }
                msg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES9, reqInfo.Site, reqInfo.MesUserName, MesPasswdEncryptedString(reqInfo.MesPasswd)
                , reqInfo.Operation, reqInfo.OperatRevision, reqInfo.Resource, reqInfo.CellMode, reqInfo.TrayCode, reqInfo.URL);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectGetTestResult, msg);
                //响应结果
                WebReference.getCellTestResultByTrayIdResponse retMesInfo = new WebReference.getCellTestResultByTrayIdResponse();
                // The start time is reset right before the call, so the elapsed value measures
                // only GetCellTestResultFromMES.
                startTimeGetResultFromMES = DateTime.Now;
                // The counter goes up before the call, so every attempt is recorded.
                // GetMesResultIsOK is set only when the call reports success.
                fix.GetMesResultAbnormalCount++;
                isMESSuccess = GetCellTestResultFromMES(fix, reqInfo, ref retMesInfo, ref mesTestResult);
                var dElapsedMs = (DateTime.Now - startTimeGetResultFromMES).TotalMilliseconds;
                if (retMesInfo.@return != null)
                {
                    msg = string.Format(Common.Resource.ResourceN.IFactoryNLogMES10, dElapsedMs, retMesInfo.@return.code, retMesInfo.@return.message);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.MSG, SystemSet.InterfaceType.AllProjectGetTestResult, msg);
                }
                else
                {
                    msg = string.Format(Common.Resource.Resource.IFactory0LogMES8);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.ERR, SystemSet.InterfaceType.AllProjectGetTestResult, msg);
                }
                if (!isMESSuccess)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send61);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    error = true;
                }
                else
                {
                    fix.GetMesResultIsOK = true;
                }
                // A blank timeout is written back into the shared config as 50000, so later calls
                // see that value too. It is compared as milliseconds with dElapsedMs, and a value
                // that does not parse throws into the catch below, which returns false.
                if (string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    _config.MesTimeout = "50000";
                }
                // These checks exclude each other: a late reply is an error even if MES reported
                // success and sent data, and the empty-result message appears only for an on-time
                // reply. Example: with a 50000 timeout, a 52000 ms call sets error even when
                // results arrived.
                if (dElapsedMs > double.Parse(_config.MesTimeout))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send62);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    error = true;
                }
                else if (mesTestResult.Count == 0)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send63);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                    error = true;
                }
                else
                {
                    // isMESSuccess is set here whenever the reply was on time and non-empty. This
                    // value alone decides whether the closing success tip is shown.
                    isMESSuccess = true;
                }
                // On error every channel still gets a result, so later steps get one entry per
                // barcode.
                if (error)
                {
                    #region 处理获取MES测试结果异常，生成结果为-2的测试结果
                    List<BarcodeDefine> barcodes = new List<BarcodeDefine>();
                    string barcodebasepath = "Fixture" + fix.FixtureID;
                    string InterpolatePath = DefaultFormPath + fix.FormationName;
                    // Barcodes come from the text file under DefaultFormPath plus the fixture's
                    // formation name, keyed Fixture<id>, with BarcodeCountEachUnit entries per
                    // unit. Their order in the list sets the channel numbers.
                    barcodes = Common.BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.txt, InterpolatePath, barcodebasepath, (int)BarcodeCountEachUnit, false);
                    for (int i = 0; i < barcodes.Count; i++)
                    {
                        FormationResult result = new FormationResult();
                        result.ChlNo = i + 1;
                        result.strBarcode = barcodes[i].Barcode;
                        // Failure results are -2, shifted to -1 in every MES-result mode. With
                        // three barcodes, channels 1 to 3 each get -1 in such a mode.
                        result.TestResult = -2;
                        if (Common.SystemSet.IsCMesResult(StartModee))
                        {
                            result.TestResult += 1;
                        }
                        fix.ListTestResult.Add(result);
                    }
                    // SendAllNGFlag tells later steps to treat the whole fixture as NG.
                    fix.SendAllNGFlag = true;
                    #endregion
                }
                else
                {
                    #region 处理获取MES测试结果，生成真正的测试结果
                    List<BarcodeDefine> barcodes = new List<BarcodeDefine>();
                    string barcodebasepath = "Fixture" + fix.FixtureID;
                    string InterpolatePath = DefaultFormPath + fix.FormationName;
                    barcodes = Common.BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.txt, InterpolatePath, barcodebasepath, (int)BarcodeCountEachUnit, false);

                    // Every barcode starts at -2, so a barcode with no matching MES record ends up
                    // as failed instead of keeping an earlier FormResult.
                    for (int i = 0; i < barcodes.Count; i++)
                    {
                        barcodes[i].FormResult = "-2";
                    }
                    // Matching uses the exact barcode string. All MES records are scanned, so when
                    // one barcode appears twice, the later record's result wins.
                    for (int m = 0; m < barcodes.Count; m++)
                    {
                        for (int n = 0; n < mesTestResult.Count; n++)
                        {
                            if (barcodes[m].Barcode == mesTestResult[n].StrBarcodeNo)
                            {
                                barcodes[m].FormResult = mesTestResult[n].StrResult;
                            }
                        }
                    }
                    // checkInt counts barcodes whose result string is not exactly 0. This includes
                    // unmatched barcodes still at -2.
                    int checkInt = 0;
                    for (int i = 0; i < barcodes.Count; i++)
                    {
                        if ("0" != barcodes[i].FormResult)
                        {
                            checkInt++;
                        }
                        FormationResult result = new FormationResult();
                        result.strBarcode = barcodes[i].Barcode;
                        result.ChlNo = i + 1;
                        // The MES result string must be an integer. Any other text throws and ends
                        // the method in the catch, which returns false.
                        result.TestResult = int.Parse(barcodes[i].FormResult);
                        // The +1 shift applies only to MES-result modes outside the integration,
                        // QH, L52 and C2 group. So a MES 0 becomes 1 in those modes and stays 0 in
                        // that group.
                        if (Common.SystemSet.IsCMesResult(StartModee) && StartModee != SystemSet.StartMode.StartCellTestIntegration && !Common.SystemSet.IsQHAutoProject(StartModee)
                            && !Common.SystemSet.IsL52AutoProject(StartModee) && !Common.SystemSet.IsC2AutoProject(StartModee))
                        {
                            result.TestResult += 1;
                        }
                        fix.ListTestResult.Add(result);
                    }
                    // A threshold of 0 turns this rule off. Example: with a threshold of 3, four
                    // non-0 channels give 4 >= 3, so every channel is sent as NG; two non-0
                    // channels would not trigger it.
                    if (checkInt >= _config.MinNGCountToAllNG && _config.MinNGCountToAllNG != 0)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource2.IFactory2Send17, checkInt, _config.MinNGCountToAllNG);
                        SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                        fix.SendAllNGFlag = true;
                    }
                    #endregion
                }
                string strWellFormed = "";
                string strWellFormed_NoBarCode = "";
                // Both summaries skip channels without a barcode. Only barcoded channels whose
                // stored result is exactly 0 add to iMESChlOkCount, and the count adds onto
                // whatever value the caller passed in.
                foreach (var item in fix.ListTestResult)
                {
                    if (!string.IsNullOrWhiteSpace(item.strBarcode))
                    {
                        strWellFormed += string.Format("{0}: {1}_{2}", item.ChlNo, item.strBarcode, item.TestResult);
                        strWellFormed += ",";

                        strWellFormed_NoBarCode += string.Format("{0}: {1}", item.ChlNo, item.TestResult);
                        strWellFormed_NoBarCode += ",";

                        if (item.TestResult == 0)
                        {
                            iMESChlOkCount++;
                        }
                    }
                }
                // The full summary with barcodes goes to the log file. The tip shown on screen
                // carries only channel numbers and results.
                Common.LogFile.LogHit(string.Format("夹具 {0} 从MES获取的测试结果为：{1}", fix.FixtureID, strWellFormed));
                SendTip(fix.FixtureID, Common.Log.Leaver.MSG, string.Format(Common.Resource.Resource1.IFactory1Send52, strWellFormed_NoBarCode));
                if (isMESSuccess)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.MSG, Common.Resource.Resource.IFactory0Send64);
                }
                #endregion

                // This line is reached on both the failure-result path and the real-result path.
                // So true means the result list was built, not that MES succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including the parse failures above, leave a generic error text and
                // are logged in full. SendTip is not called here.
                fix.Errorr = Common.Resource.Resource.getTestResultExceptFromMes;
                Common.LogFile.LogErr("从MES获取测试结果异常：" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 获取测试结果
        /// </summary>
        /// <param name="fix"></param>
        private void GetResult(FixtureStatus fix)
        {
            // One pass runs the gate checks, one mode-specific result source, validation, and for
            // one mode a forward to SendResultToJH. GetResultFinished is set only when the pass
            // reaches its end, and every early return leaves it unchanged.
            try
            {
                //abnormal alert
                if (!AbnormalHints(fix))
                {
                    // When AbnormalHints returns false, the pass ends before anything else,
                    // including the counter below.
                    return;
                }
                // FixErrorCount goes up on every pass that gets past AbnormalHints, whatever the
                // outcome.
                fix.FixErrorCount++;

                #region 判断当前工装是否需要获取测试结果
                //测试中的设备假如循环了一圈仍然在获取结果，说明测试中出现问题，报错
                if (!_config.DebugMode && fix.GetResultFinished)
                {
                    // With debug mode off, a fixture whose result was already taken is handled per
                    // mode. BtsIntegration silently skips the pass.
                    if (StartModee == SystemSet.StartMode.StartBtsIntegration)
                        return;

                    // Modes not in this list report the repeated fetch as a TERR tip and stop.
                    // Listed modes, including those given only by number, fetch their result
                    // again.
                    if (StartModee != SystemSet.StartMode.StartCellTestIntegration && !Common.SystemSet.IsQHAutoProject(StartModee) && !Common.SystemSet.IsFTW(StartModee)
                        && !Common.SystemSet.IsL52AutoProject(StartModee) && !Common.SystemSet.IsC2AutoProject(StartModee) && StartModee != SystemSet.StartMode.StartBTSData && StartModee != SystemSet.StartMode.StartIFactory 
                        && StartModee != SystemSet.StartMode.StartDBC && SystemSet.StartMode.StartCellPackFormation != StartModee && StartModee != SystemSet.StartMode.StartMatwell  
                        && StartModee != SystemSet.StartMode.StarCELLNTKNYTesting 
                        && (int)StartModee != 149 && StartModee != SystemSet.StartMode.StartSuspensionBracketPulling 
                        && StartModee != SystemSet.StartMode.StartCLJX && (int)StartModee != 148
                        && StartModee != SystemSet.StartMode.StartKNY_YKTestingLine && (int)StartModee != 158)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.TERR, string.Format(Common.Resource.Resource.IFactory0Send65));
                        return;
                    }
                }
                #endregion

                #region 获取测试结果
                // With bIsBTSjudgeBar set, the other source branches below are skipped.
                // BtsIntegration then runs Analyticaldata and also GetTestResultFromBTS800,
                // because it is not in the exclusion list.
                if (_config.bIsBTSjudgeBar)
                {
                    if (StartModee == SystemSet.StartMode.StartBtsIntegration)
                    {
                        Analyticaldata(fix);
                        SendTip(fix.FixtureID, Common.Log.Leaver.MSG, string.Format(Common.Resource.Resource.IFactory0Send66));
                    }
                    else if (StartModee == SystemSet.StartMode.StartVweiTest)
                    {
                        JMYW_fnGetResultInfo(fix);
                    }
                    // Modes in this exclusion list skip GetTestResultFromBTS800. Of these, only
                    // CHKXT gets a result, through chlProtectStateGetResult.
                    if (StartModee != SystemSet.StartMode.StartBtsFlowTypeKNY && StartModee != SystemSet.StartMode.StartBtsFlowTypeKHXT && StartModee != SystemSet.StartMode.StartBtsFlowTypeZNKXT &&
                        StartModee != SystemSet.StartMode.StartBtsFlowTypeRC250 && StartModee != SystemSet.StartMode.StartBtsFlowTypeLSOX && StartModee != SystemSet.StartMode.StartBtsFlowTypeCHKXT && StartModee != SystemSet.StartMode.StartManHengMotor && StartModee != SystemSet.StartMode.StartCSQKHDR && StartModee != SystemSet.StartMode.StartBTST28 && (int)StartModee != 129 && (int)StartModee != 130)
                    {
                        if (!GetTestResultFromBTS800(fix))
                        {
                            return;
                        }
                    }
                    else if (StartModee == SystemSet.StartMode.StartBtsFlowTypeCHKXT)
                    {
                        chlProtectStateGetResult(fix);
                    }
                }
                else if (StartModee == SystemSet.StartMode.StartMandatoSimulate || StartModee == SystemSet.StartMode.StartSCREWSimulate || StartModee == SystemSet.StartMode.StartBiYi
                        || StartModee == SystemSet.StartMode.StartManHengMotor || StartModee == SystemSet.StartMode.StartESS || StartModee == SystemSet.StartMode.StartFDQ || Common.SystemSet.IsTJ_Space(StartModee) || StartModee == SystemSet.StartMode.StartBMSSimulate
                        || StartModee == SystemSet.StartMode.StartVBoxGreaseMachineSimulate || ((int)StartModee == 158 && _config.UseLYHInterface))
                {
                    // These modes, and mode 158 when UseLYHInterface is on, build their results
                    // through SimulateResult.
                    SimulateResult(fix);
                }
                else if (Common.SystemSet.IsBisProj(StartModee))
                {
                    if (!GetResultFromBIS(fix))
                    {
                        return;
                    }
                }
                else if (Common.SystemSet.IsIfactoryProj(StartModee))
                {
                    // A failed Ifactory fetch prints the time interval before the pass ends.
                    if (!GetResultFromIfactory(fix))
                    {
                        PrintTimeInterval(fix);
                        return;
                    }
                }
                else if (Common.SystemSet.IsLY3PtProj(StartModee) || SystemSet.StartMode.StartStandardCell == StartModee)
                {
                    GetLocalResult(fix);
                }
                else if (Common.SystemSet.IsWX(StartModee))
                {
                    chlProtectStateGetResult(fix);
                }
                else if (Common.SystemSet.IsCMesResult(StartModee))
                {
                    //manual:通过 MES 交互，从 MES 获取测试的结果
                    int iMESChlOkCount = 0;
                    // Only this branch uses the MES fetch. iMESChlOkCount starts at 0, so
                    // afterwards it holds just this fixture's count of OK channels.
                    if (!GetTestResultFromMES(fix, ref iMESChlOkCount))
                    {
                        // Early exits inside the fetch can leave Errorr empty, so a generic
                        // failure text is filled in.
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.getTestResultFailFromMes;
                        }
                        return;
                    }
                    //是否配置了从MES获取数据后，调用完测API
                    if (StartModee != SystemSet.StartMode.StartCellTestIntegration && !Common.SystemSet.IsQHAutoProject(StartModee)
                        && !Common.SystemSet.IsL52AutoProject(StartModee) && !Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        // Outside the integration, QH, L52 and C2 group, completion is reported
                        // after every successful fetch. This includes fetches that fell back to
                        // failure results.
                        CompleteTest(fix);
                    }
                    //生产跟踪，使用扩展参数启用功能，且获取的MES接口方式是动点接口，则在MES判断NG条码数相同时调用完测
                    if ((StartModee == SystemSet.StartMode.StartCellTestIntegration || Common.SystemSet.IsQHAutoProject(StartModee)
                            || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                        && Config.IsMESFinish)
                    {
                        int iMESResult = 0;
                        // A missing or non-numeric strChlOkNumbel counts as 0, which turns the
                        // threshold off.
                        if (!int.TryParse(Config.strChlOkNumbel, out iMESResult))
                        {
                            iMESResult = 0;
                        }
                        // Completion needs strictly more OK channels than the threshold. Example:
                        // with a threshold of 10, 11 OK channels complete; with exactly 10 the
                        // pass reports IFactory2Send18 and ends without being marked finished.
                        if (iMESResult == 0 || iMESChlOkCount > iMESResult)
                        {
                            CompleteTest(fix);
                        }
                        else
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource2.IFactory2Send18, iMESChlOkCount, iMESResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                            return;
                        }

                    }
                }
                else if (Common.SystemSet.Is10PPMLogistics(StartModee))
                {
                    // 10PPM logistics modes read local results. Only the three appearance MES
                    // modes among them go on to CompleteTest, whose resource choice depends on the
                    // fixture number.
                    GetLocalResult(fix);
                    if (StartModee == SystemSet.StartMode.StartAppearenceMes || StartModee == SystemSet.StartMode.StartAppearenceMesCallOtherDataSource || StartModee == SystemSet.StartMode.StartAppearenceMesCallOtherDataSourceByQDHK)
                    {
                        CompleteTest(fix);
                    }
                }
                else if (StartModee == SystemSet.StartMode.StartBtsIntegrationEx)
                {
                    // BtsIntegrationEx has no result source here and only reports an error. The
                    // pass then continues to validation.
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send67);
                    SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
                }
                else if (StartModee == SystemSet.StartMode.StartBtsIntegration && !_config.bIsBTSjudgeBar)
                {
                    Analyticaldata(fix);
                    SendTip(fix.FixtureID, Common.Log.Leaver.MSG, string.Format(Common.Resource.Resource.IFactory0Send66));
                }
                else if (StartModee == SystemSet.StartMode.StartHLNY)
                {
                    HLNY_fnGetResultInfo(fix);
                }
                else if (StartModee == SystemSet.StartMode.StartHNSS)
                {
                    HNSS_fnGetResultInfo(fix);
                }
                else if (StartModee == SystemSet.StartMode.StartBAMA || StartModee == SystemSet.StartMode.StartYXBD || StartModee == SystemSet.StartMode.StartKNY_YKTestingLine)
                {
                    // For these modes, a failed SQL fetch ends the pass.
                    if (!GetResultFromSql(fix))
                        return;
                }
                else if (StartModee == SystemSet.StartMode.StartTSOG)
                {
                    // With HZHPenableMesUpload on, TSOG fetches nothing in this pass and goes
                    // straight to validation.
                    if (!_config.HZHPenableMesUpload)
                    {
                        if (!HZHP_fnGetResultInfo(fix))
                        {
                            return;
                        }
                    }                    
                }
                else if (StartModee == SystemSet.StartMode.StartBTST3)
                {
                    if (!XJTN_GetResult(fix))
                    {
                        return;
                    }
                }
                #endregion

                #region 判断测试结果的合法性，异常报警
                // AbnormalIsMeet checks the gathered results. A false return keeps
                // GetResultFinished from being set.
                if (!AbnormalIsMeet(fix))
                {
                    return;
                }
                #endregion

                #region 特殊预处理的启动方式下的测试结果发送
                if (StartModee == SystemSet.StartMode.StartAppearenceMesAnalysisUpload)
                {
                    // Only the AnalysisUpload mode forwards its results to SendResultToJH, and
                    // only after validation passes.
                    SendResultToJH(fix);
                }
                #endregion

                // This marks the pass complete. On the next pass, the GetResultFinished check
                // above decides whether the fixture is fetched again.
                fix.GetResultFinished = true;
            }
            catch (Exception ex)
            {
                // Any exception from the chosen source is reported with its message and logged in
                // full. GetResultFinished stays unchanged.
                fix.Errorr = string.Format(Common.Resource.Resource1.IFactory1Send53, ex.Message);
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.ERR, fix.Errorr);
            }
        }
        #endregion
    }
}
