/*
 * Wraps the MES web-service calls a test fixture makes for its cells: starting an SFC at an
 * operation, reading the channel status of a fixture's tier, posting per-channel result
 * parameters, posting DCR data per barcode, and completing a tray lot. Each method builds its own
 * service proxy from the URL, timeout and credentials in the MesRequestInfo it is given, fills the
 * request from that same object, and hands the raw reply back through a ref parameter. When debug
 * mode is set, no network call is made and a locally built reply takes its place, so the rest of
 * each method runs unchanged. Results are written through LogMESHit, and thrown exceptions are
 * caught, logged and turned into a false return.
 */
using CATL.MES.CellTest;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using AutoLine.WebReference_complete;
using AutoLine.WebReference_postDCR;
using AutoLine.WebReference_start;
using AutoLine.WebReference;

using NPOI.XSSF.UserModel;
using System.Data.SqlClient;
using Network;
using Kel.IFactory.Mqtt.Client;
using System.IO.Compression;
using Common;
using Common.Resource;
using Leaver = Common.Log.Leaver;
using InterfaceType = Common.SystemSet.InterfaceType;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Sends one channel's analysis results to MES as a postICResult call and returns true only
        /// when the reply code is 0. The parameter list comes from a MiPostData builder chosen by
        /// mesType and is filtered to the entries flagged needPost. That list is logged and also
        /// stored on the fixture per channel. postResponse receives the raw reply, and strChlNumbel
        /// is only a prefix on log lines.
        /// </summary>
        private bool PostAnalyFileResult_postIC(FixtureStatus fix, MesRequestInfo mesInfo, Object objResult, eMesOpera mesType, ref postICResultResponse postResponse, string strChlNumbel = "")
        {
            try
            {
                CellTestIntegrationServiceService testService = new CellTestIntegrationServiceService();
                testService.Url = mesInfo.URL;
                // MesTimeOut must parse as an integer, which becomes the proxy timeout in
                // milliseconds; a non-numeric value throws and is caught below, so the method
                // returns false.
                testService.Timeout = int.Parse(mesInfo.MesTimeOut);

                testService.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                testService.PreAuthenticate = true;

                postICResult request = new postICResult();
                request.ICResultRequest = new icResultRequest();
                request.ICResultRequest.activityID = mesInfo.ActivityID;
                // Channel and control-system IDs are zero-padded to two digits, so "3" is sent as
                // "03" while "12" stays "12"; a non-numeric ID throws and ends in the catch.
                request.ICResultRequest.channelID = string.Format("{0:00}", int.Parse(mesInfo.ChannelID));
                request.ICResultRequest.controlSystemID = string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID));
                request.ICResultRequest.operation = mesInfo.Operation;
                request.ICResultRequest.operationRevision = mesInfo.OperatRevision;
                request.ICResultRequest.resource = mesInfo.Resource;
                request.ICResultRequest.sfc = mesInfo.StrBarcode;
                request.ICResultRequest.site = mesInfo.Site;
                request.ICResultRequest.user = mesInfo.User;

                List<WebReference.machineIntegrationParametricData> MiList = new List<WebReference.machineIntegrationParametricData>();

                FactoryMiPost MiPost = new FactoryMiPost();
                // The factory picks the concrete parameter builder for mesType, and SetMesParam
                // fills the values in its paramArray from the request info and the result object
                // before the needed-parameter list decides which of them are sent.
                MiPostData objMiPost = MiPost.CreatePostData(mesType);
                objMiPost.SetMesParam(mesInfo, objResult);
                // The four C2 group operations take their needed-parameter list from the fixture's
                // flow-type entry in DictFtsPostParamList, so that key must exist or the lookup
                // throws; every other operation uses the shared MiPostParam list.
                if (mesType == eMesOpera.C2_AG || mesType == eMesOpera.C2_BG || mesType == eMesOpera.C2_CG || mesType == eMesOpera.C2_DG)
                {
                    objMiPost.SetNeededParam(_config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam);
                }
                else
                {
                    objMiPost.SetNeededParam(_config.MiPostParam);
                }
                // i counts only the posted parameters, so MiList[i] always refers to the entry
                // just added, even when earlier params were skipped.
                int i = 0;
                string strLog = string.Format(Resource1.Auto10PPM1LogMES9, mesType);
                foreach (MiPostParam param in objMiPost.paramArray)
                {
                    if (param.needPost)
                    {
                        MiList.Add(new WebReference.machineIntegrationParametricData());
                        MiList[i].name = param.paramName;
                        MiList[i].value = param.paramValue;
                        MiList[i].dataType = param.dataType3;
                        i++;
                        strLog += param.paramName + ": " + param.paramValue + ", ";
                    }
                }

                // Removes the trailing separator: "a: 1, b: 2, " becomes "a: 1, b: 2," after
                // TrimEnd and then "a: 1, b: 2".
                strLog = strLog.TrimEnd().TrimEnd(',');
                LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + strLog);
                // The log line is kept on the fixture under the channel number; a second post for
                // the same channel replaces the earlier text instead of adding a second key.
                int mesIndex = Convert.ToInt32(mesInfo.ChannelID);
                if (fix.dicChlAndMesAnalyticThrowParameter.ContainsKey(mesIndex))
                {
                    fix.dicChlAndMesAnalyticThrowParameter[mesIndex] = strLog;
                }
                else
                {
                    fix.dicChlAndMesAnalyticThrowParameter.Add(mesIndex, strLog);
                }


                // The array is attached after logging, and the logged text lists exactly the
                // parameters it holds.
                request.ICResultRequest.parametricDataArray = MiList.ToArray();

                // In debug mode no request is sent; the built reply leaves code at its default of
                // 0, so the simulated call takes the success path.
                if (_config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Engineer, strChlNumbel + Resource.simulatePosICResult);
                    postResponse = new postICResultResponse();
                    postResponse.@return = new icResultResponse();
                    LogFile.LogHit(string.Format("夹具{0}模拟postICResult", fix.FixtureID));
                }
                else
                {
                    postResponse = testService.postICResult(request);
                }
                int nResultCode = postResponse.@return.code;
                string strResult = postResponse.@return.message;

                // Code 0 is success, and in the mode where IsCap is true the success line is not
                // logged. Any non-zero code is logged with the MES message and returns false.
                if (0 == nResultCode)
                {
                    if (!SystemSet.IsCap(this.StartModee))
                    {
                        LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + string.Format(Resource2.autolineMesHit1, mesType, nResultCode));
                    }
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(ResourceN.autolineMesHit1, mesType, nResultCode, strResult));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building, sending or reading the reply, including a reply with
                // a null return body, is logged with the exception text and reported as false.
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(Resource1.autolineMesHit1, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts an SFC (the barcode) at the configured operation and resource through the SFC
        /// start service. It then copies the first reply entry's item, router, SFC and step
        /// references into startResult. startResult must already be an object, since only its
        /// fields are set.
        /// </summary>
        private bool StartTest(int nFixID, MesRequestInfo mesInfo, ref MesStartResponse startResult)
        {
            string strMsg = "";
            try
            {
                SfcStartServiceWSService testService = new SfcStartServiceWSService();
                testService.Url = mesInfo.URL;
                testService.Timeout = int.Parse(mesInfo.MesTimeOut);

                testService.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                testService.PreAuthenticate = true;

                StartSfcRequest[] startRequest = new StartSfcRequest[1];
                startRequest[0] = new StartSfcRequest();
                // Objects are named by handle strings made of a type prefix, the site, then the
                // keys. A site S and barcode B give "SFCBO:S,B", and the operation handle adds the
                // revision as a third key.
                startRequest[0].sfcRef = string.Format("SFCBO:{0},{1}", mesInfo.Site, mesInfo.StrBarcode);
                startRequest[0].operationRef = string.Format("OperationBO:{0},{1},{2}", mesInfo.Site, mesInfo.Operation, mesInfo.OperatRevision);
                startRequest[0].resourceRef = string.Format("ResourceBO:{0},{1}", mesInfo.Site, mesInfo.Resource);
                start request = new start();
                request.Request = startRequest;
                request.Site = mesInfo.Site;

                StartSfcResponse[] ListResult = null;
                // Debug mode fills one fixed reply entry instead of calling the service; stepId is
                // not set there, so StepId is copied as null.
                if (Config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Engineer, string.Format(Resource1.CAtlMes1Send2, mesInfo.StrBarcode));
                    ListResult = new StartSfcResponse[1];
                    ListResult[0] = new StartSfcResponse();
                    ListResult[0].itemRef = "ItemBO:2002,FC-N57-76L5S1-1FEL,A";
                    ListResult[0].routerRef = "RouterBO:2002,CELL-LINE48-ASSEM-07,U,A";
                    ListResult[0].sfcRef = "SFCBO:2002,001CE1900000018854804042";
                }
                else
                {
                    ListResult = testService.start(request);
                }


                // Only the first reply entry is read because exactly one SFC was requested; an
                // empty reply throws IndexOutOfRangeException here and the method returns false.
                startResult.ItemRef = ListResult[0].itemRef;
                startResult.RouterRef = ListResult[0].routerRef;
                startResult.SfcRef = ListResult[0].sfcRef;
                startResult.StepId = ListResult[0].stepId;
            }
            catch (Exception ex)
            {
                strMsg = string.Format(Resource1.Auto10PPM1LogMES11, ex.Message);
                LogMESHit(nFixID, Leaver.Debugger, InterfaceType.MesStart, strMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取通道状态信息
        /// </summary>
        /// <returns></returns>
        private bool getChannelStatusFromMES(int nFixID, MesRequestInfo mesInfo, ref List<channelStatus> listChannelStatus, ref getChannelStatusResponse channelResponse)
        {
            // Asks MES for the status of every channel on this fixture's tier. On returnCode 0
            // with at least one channel, it fills listChannelStatus and returns true. On
            // returnCode 0 with no list at all, it returns true and leaves listChannelStatus
            // untouched. An empty list, a non-zero code or an exception returns false.
            string strMsg = "";
            try
            {
                // Each call builds its own proxy, so the URL, timeout and credentials can differ
                // per request info.
                CellTestIntegrationServiceService testService = new CellTestIntegrationServiceService();
                testService.Url = mesInfo.URL;
                testService.Timeout = int.Parse(mesInfo.MesTimeOut);

                testService.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                testService.PreAuthenticate = true;

                channelStatusRequest request = new channelStatusRequest();
                request.resource = mesInfo.Resource;
                request.site = mesInfo.Site;
                // The tier is the fixture ID zero-padded to two digits, so FixId "7" becomes "07".
                request.tier = string.Format("{0:00}", int.Parse(mesInfo.FixId));
                getChannelStatus getChls = new getChannelStatus();
                getChls.ChannelStatusRequest = request;

                channelStatus[] channelsStatus;
                // Debug mode builds the list from the simulated lock setting: a value such as
                // "1,2,5" gives three channels named "1", "2" and "5", each with status "Open". An
                // empty setting still yields one entry with an empty channel name, because Split
                // returns one element.
                if (Config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Engineer, string.Format(Resource.CAtlMes0Send4));
                    channelResponse = new getChannelStatusResponse();
                    channelResponse.@return = new channelStatusResponse();
                    string strChlLoad = TestSimuIni.GetVirMesLock();
                    SendTip(nFixID, Leaver.Engineer, string.Format(Resource1.LoadDebugMesLockChl, strChlLoad));
                    string[] strLockChls = strChlLoad.Split(',');
                    channelResponse.@return.channelStatusList = new channelStatus[strLockChls.Count()];
                    for (int i = 0; i < strLockChls.Count(); i++)
                    {
                        string strChl = strLockChls[i];
                        channelResponse.@return.channelStatusList[i] = new channelStatus();
                        channelResponse.@return.channelStatusList[i].channel = strChl;
                        channelResponse.@return.channelStatusList[i].status = "Open";
                    }
                }
                else
                {
                    channelResponse = testService.getChannelStatus(getChls);
                }
                // channelsStatus is read before the code check and is only used once the code is 0
                // and the list is known to be non-null.
                channelsStatus = channelResponse.@return.channelStatusList;
                if (channelResponse.@return.returnCode == 0)
                {
                    strMsg = string.Format(Resource1.Auto10PPM1LogMES12, channelResponse.@return.returnCode);
                    LogFile.LogHit(strMsg);
                    // A success reply with no channel list counts as success, but
                    // listChannelStatus keeps whatever the caller passed in, so callers cannot
                    // assume it was refreshed.
                    if (channelResponse.@return.channelStatusList == null)
                    {
                        strMsg = string.Format(Resource.CAtlMes0Send10, nFixID, channelResponse.@return.returnCode);
                        LogMESHit(nFixID, Leaver.Tester, InterfaceType.CheckChlStatus, strMsg);
                        SendTip(nFixID, Leaver.Tester, strMsg);
                        return true;
                    }
                    listChannelStatus = new List<channelStatus>(channelsStatus);
                    string strChlStatus = "";
                    if (listChannelStatus.Count != 0)
                    {
                        // Builds one "channel_status," pair per channel, for example
                        // "1_Open,2_Open," with the trailing comma kept, for the tester-level log.
                        for (int i = 0; i < listChannelStatus.Count; i++)
                        {
                            strChlStatus += string.Format("{0}_{1}", listChannelStatus[i].channel, listChannelStatus[i].status);
                            strChlStatus += ",";
                        }


                        strMsg = string.Format(Resource1.Auto10PPM1LogMES13, strChlStatus);
                        LogMESHit(nFixID, Leaver.Tester, InterfaceType.CheckChlStatus, strMsg);
                    }
                    else
                    {
                        // An explicitly empty list is a failure, unlike the null case above.
                        strMsg = string.Format(Resource.Auto10PPM0LogMES3);
                        LogMESHit(nFixID, Leaver.Debugger, InterfaceType.CheckChlStatus, strMsg);
                        return false;
                    }
                }
                else
                {
                    // Any non-zero returnCode is logged with the MES message and ends the call
                    // with false.
                    strMsg = string.Format(Resource2.Auto10PPM2LogMES6, channelResponse.@return.returnCode, channelResponse.@return.message);
                    LogMESHit(nFixID, Leaver.Debugger, InterfaceType.CheckChlStatus, strMsg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                strMsg = string.Format(Resource1.Auto10PPM1LogMES14, ex.Message);
                // Exceptions are logged with the interface name and the exception message and
                // reported as false.
                LogMESHit(nFixID, Leaver.Debugger, InterfaceType.CheckChlStatus, string.Format(Resource2.callInterfaceExcept, "getChannelStatus", ex.Message));
                return false;
            }
            return true;
        }


        /// <summary>
        /// 完工过站
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="ListMesResponse"></param>
        /// <param name="completeResponse"></param>
        /// <returns></returns>
        private bool CompleteProcess(int nFixID, MesRequestInfo requestInfo, ref List<completeSfcArrayData> ListMesResponse, ref ctiCompleteProcessLotForEachResponse completeResponse)
        {
            // Completes every SFC in the tray lot named by TrayCode through the
            // complete-process-lot service. On code 0 the per-SFC results are copied into
            // ListMesResponse and logged. A non-zero code or an exception returns false, and
            // completeResponse holds the raw reply whenever one was received.
            try
            {
                CtiCompleteProcessLotForEachServiceService testService = new CtiCompleteProcessLotForEachServiceService();
                testService.Url = requestInfo.URL;
                testService.Timeout = int.Parse(requestInfo.MesTimeOut);
                testService.Credentials = new System.Net.NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                testService.PreAuthenticate = true;

                completeProcessLotForEachRequest request = new completeProcessLotForEachRequest();
                request.operation = requestInfo.Operation;       //工序代码
                request.operationRevision = requestInfo.OperatRevision; //工序版本
                // The request names the tray lot rather than individual barcodes.
                request.processLot = requestInfo.TrayCode;
                request.site = requestInfo.Site;              //工厂

                request.resource = requestInfo.Resource;
                ctiCompleteProcessLotForEach test = new ctiCompleteProcessLotForEach();
                test.CompleteProcessLotForEachRequest = request;

                // Debug mode returns an empty SFC array with code 0, so the success path runs and
                // ListMesResponse ends up empty.
                if (Config.DebugMode)
                {
                    completeResponse = new ctiCompleteProcessLotForEachResponse();
                    completeResponse.@return = new completeProcessLotForEachResponse();
                    completeResponse.@return.sfcArray = new completeSfcArrayData[0];
                    SendTip(nFixID, Leaver.Engineer, string.Format(Resource.CAtlMes0Send5));
                }
                else
                {
                    completeResponse = testService.ctiCompleteProcessLotForEach(test);
                }

                int nResultCode = completeResponse.@return.code;
                string strResult = completeResponse.@return.message;

                if (0 == nResultCode)
                {
                    // If a success reply has a null sfcArray, the List constructor throws
                    // ArgumentNullException, which the catch turns into false.
                    ListMesResponse = new List<completeSfcArrayData>(completeResponse.@return.sfcArray);
                    string strSfcInfo = "";
                    for (int i = 0; i < ListMesResponse.Count; i++)
                    {
                        //把需要过站的sfc，过站响应返回处理日志打印出来。
                        strSfcInfo += string.Format("{0}_{1}_{2}_{3}", ListMesResponse[i].sfc, ListMesResponse[i].code, ListMesResponse[i].operation, ListMesResponse[i].nc);
                        // Each SFC is logged as sfc_code_operation_nc followed by a comma, so two
                        // cells give two such groups with the trailing comma kept.
                        strSfcInfo += ",";
                    }
                    LogMESHit(nFixID, Leaver.Tester, InterfaceType.OperaComplete, string.Format(Resource1.Auto10PPM1LogMES15, strSfcInfo));
                }
                else
                {
                    // A non-zero code leaves ListMesResponse as the caller passed it and returns
                    // false after logging the code and message.
                    LogMESHit(nFixID, Leaver.Debugger, InterfaceType.OperaComplete, string.Format(Resource2.Auto10PPM2LogMES7, nResultCode, strResult));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogMESHit(nFixID, Leaver.Debugger, InterfaceType.OperaComplete, string.Format(Resource1.Auto10PPM1LogMES16, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上报通道的CDR数据给MES
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="listDcrResult"></param>
        /// <param name="listDcrResponseData"></param>
        /// <param name="DcrResponse"></param>
        /// <returns></returns>
        private bool PostDCRCalcResult(FixtureStatus fix, MesRequestInfo requestInfo, List<DcrCalcResult> listDcrResult, ref List<DcrResponseResult> listDcrResponseData, ref miDataCollectForProcessLotForEachResponse DcrResponse)
        {
            // Sends one data-collection request per entry in listDcrResult, each carrying a single
            // barcode's parameters against the tray lot. Every per-SFC result MES returns is
            // appended to listDcrResponseData, which must be non-null on entry. DcrResponse holds
            // only the reply to the last request sent. After the loop the method returns true
            // whatever codes came back; only an exception returns false.
            try
            {
                MiDataCollectForProcessLotForEachServiceService testService = new MiDataCollectForProcessLotForEachServiceService();
                testService.Url = requestInfo.URL;
                testService.Timeout = int.Parse(requestInfo.MesTimeOut);
                testService.Credentials = new System.Net.NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                testService.PreAuthenticate = true;

                dataCollectForProcessLotForEachRequest request = new dataCollectForProcessLotForEachRequest();
                // The same request object is reused for every barcode and only sfcArray changes
                // per pass, so these header fields are common to all posts.
                request.activityID = requestInfo.ActivityID;                   //活动代码
                request.modeProcessSfc = ModeProcessSfc.MODE_COMPLETE_SFC_POST_DC;
                request.operation = requestInfo.Operation;                     //工序代码
                request.operationRevision = requestInfo.OperatRevision;        //工序版本
                request.processLot = requestInfo.TrayCode;                     //使用托盘
                request.resource = requestInfo.Resource;
                request.site = requestInfo.Site;
                request.user = requestInfo.User;
                for (int i = 0; i < listDcrResult.Count; i++)
                {
                    // The array is sized to the whole list but recreated on each pass, and only
                    // slot i is filled; that slot is the one sent below.
                    dataCollectSfcParametricData[] sfcDataArray = new dataCollectSfcParametricData[listDcrResult.Count];
                    sfcDataArray[i] = new dataCollectSfcParametricData();
                    sfcDataArray[i].sfc = listDcrResult[i].StrBarcode;
                    sfcDataArray[i].dcGroup = requestInfo.DcGroup;                    //数据收集计划组
                    sfcDataArray[i].dcGroupRevision = requestInfo.DcGroupVerison;     //数据收集计划组版本
                    // Parameters are added in a fixed order of name indices 0, 1, 2, 3, 5, then 6
                    // only in Discharge mode, then 4. j tracks the entry just added and ends at 5,
                    // or at 6 in Discharge mode. Both name arrays therefore need six entries, or
                    // seven when Discharge mode is used.
                    List<WebReference_postDCR.machineIntegrationParametricData> dataCollectList = new List<WebReference_postDCR.machineIntegrationParametricData>();

                    int j = 0;
                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    // Retest names are used only when the fixture is on a retest and the line is
                    // not in DcrTest mode; in DcrTest mode the normal names are always sent.
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[0];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[0];
                    }
                    dataCollectList[j].value = listDcrResult[i].DcrTime;
                    dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.TEXT;

                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[1];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[1];
                    }
                    // The channel number is sent zero-padded, so channel 4 becomes "04"; index 1
                    // is the same entry as j, which is 1 at this point.
                    dataCollectList[1].value = string.Format("{0:00}", listDcrResult[i].ChlNo);
                    dataCollectList[1].dataType = WebReference_postDCR.ParameterDataType.NUMBER;

                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    j++;                    
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[2];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[2];
                    }
                    dataCollectList[j].value = listDcrResult[i].DcrTemp;
                    dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.NUMBER;

                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[3];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[3];
                    }
                    dataCollectList[j].value = listDcrResult[i].CalcResult;
                    dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.NUMBER;

                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[5];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[5];
                    }
                    dataCollectList[j].value = string.Format("{0:00}", listDcrResult[i].FixId);
                    dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.TEXT;

                    // Discharge mode adds the discharge capacity. This branch checks only
                    // fix.Retest, because StartModee cannot be both Discharge and DcrTest.
                    if (this.StartModee == SystemSet.StartMode.Discharge)
                    {
                        dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                        j++;
                        if (!fix.Retest)
                        {
                            dataCollectList[j].name = this.DcrValueTypeNormal[6];
                        }
                        else
                        {
                            dataCollectList[j].name = this.DcrValueTypeRetest[6];
                        }
                        dataCollectList[j].value = string.Format("{0:00}", listDcrResult[i].DcrDischargeCap);
                        dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.NUMBER;
                    }

                    dataCollectList.Add(new WebReference_postDCR.machineIntegrationParametricData());
                    j++;
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        dataCollectList[j].name = this.DcrValueTypeNormal[4];
                    }
                    else
                    {
                        dataCollectList[j].name = this.DcrValueTypeRetest[4];
                    }
                    dataCollectList[j].value = listDcrResult[i].DcrTempCom;
                    dataCollectList[j].dataType = WebReference_postDCR.ParameterDataType.NUMBER;

                    sfcDataArray[i].parametricDataArray = dataCollectList.ToArray();

                    // The log text follows the same normal/retest choice as the parameter names
                    // and lists the same fields sent above, apart from the discharge capacity.
                    string strLog = string.Empty;
                    if (!fix.Retest || this.StartModee == SystemSet.StartMode.DcrTest)
                    {
                        strLog = string.Format(ResourceN.catl10ppmSendDcrTip1, listDcrResult[i].StrBarcode, requestInfo.DcGroup, listDcrResult[i].DcrTime,
                     listDcrResult[i].ChlNo, listDcrResult[i].DcrTemp, listDcrResult[i].CalcResult, listDcrResult[i].FixId, listDcrResult[i].DcrTempCom);
                    }
                    else
                    {
                        strLog = string.Format(ResourceN.catl10ppmSendDcrTip2, listDcrResult[i].StrBarcode, requestInfo.DcGroup, listDcrResult[i].DcrTime,
                     listDcrResult[i].ChlNo, listDcrResult[i].DcrTemp, listDcrResult[i].CalcResult, listDcrResult[i].FixId, listDcrResult[i].DcrTempCom);
                    }


                    LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.Dcr, strLog);

                    //本次采集的数据
                    request.sfcArray = new dataCollectSfcParametricData[] { sfcDataArray[i] };

                    miDataCollectForProcessLotForEach test = new miDataCollectForProcessLotForEach();
                    test.DataCollectForProcessLotForEachRequest = request;

                    // The debug reply holds one result for the current barcode with resultCode 0,
                    // so it is collected and logged as a success.
                    if (_config.DebugMode)
                    {
                        DcrResponse = new miDataCollectForProcessLotForEachResponse();
                        DcrResponse.@return = new dataCollectForProcessLotForEachResponse();
                        DcrResponse.@return.code = 1;
                        DcrResponse.@return.message = "Success";

                        dataCollectResultArrayData dataCollectResult = new dataCollectResultArrayData();
                        dataCollectResult.sfc = listDcrResult[i].StrBarcode;
                        dataCollectResult.resultCode = 0;
                        dataCollectResult.errorMessage = "Success";
                        DcrResponse.@return.resultArray = new dataCollectResultArrayData[1];
                        DcrResponse.@return.resultArray[0] = dataCollectResult;
                    }
                    else
                    {
                        DcrResponse = testService.miDataCollectForProcessLotForEach(test);
                    }
                    int nResultCode = DcrResponse.@return.code;
                    string strResult = DcrResponse.@return.message;
                    List<dataCollectResultArrayData> listDataCollectResult = new List<dataCollectResultArrayData>();
                    // A null resultArray is replaced by an empty list, which leads to the failure
                    // log carrying the MES message instead of an exception.
                    if (DcrResponse.@return.resultArray != null)
                    {
                        listDataCollectResult = new List<dataCollectResultArrayData>(DcrResponse.@return.resultArray);
                    }
                    LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.Dcr, string.Format(Resource2.Auto10PPM2LogMES8, nResultCode, strResult));

                    if (listDataCollectResult.Count > 0)
                    {
                        string strSfcInfo = "";
                        for (int k = 0; k < listDataCollectResult.Count; k++)
                        {
                            //把需要过站的sfc，过站响应返回处理日志打印出来。
                            DcrResponseResult responseData = new DcrResponseResult();
                            responseData.StrBarcode = listDataCollectResult[k].sfc;
                            responseData.ResultCode = listDataCollectResult[k].resultCode;
                            responseData.ErrorMessage = listDataCollectResult[k].errorMessage;
                            // Every result is appended, failed ones included. Only results with
                            // code 0 go into the success summary; each failure is logged on its
                            // own at debugger level.
                            listDcrResponseData.Add(responseData);
                            if (responseData.ResultCode == 0)
                            {
                                strSfcInfo += string.Format("{0}_{1}", responseData.StrBarcode, responseData.ResultCode);
                                strSfcInfo += ",";
                            }
                            else
                            {
                                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.Dcr, string.Format(ResourceN.Auto10PPMnLogMES3, responseData.StrBarcode, responseData.ResultCode, responseData.ErrorMessage));
                            }
                        }
                        LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.Dcr, string.Format(Resource1.Auto10PPM1LogMES17, strSfcInfo));
                    }
                    else
                    {
                        LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.Dcr, string.Format(Resource1.Auto10PPM1LogMES18, strResult));
                    }
                }
                // Reached after all barcodes are posted. Neither the overall code nor the per-SFC
                // result codes change the return value, so callers must inspect
                // listDcrResponseData.
                return true;
            }
            catch (Exception ex)
            {
                // An exception at any barcode stops the loop; barcodes posted before it stay
                // posted, and their results remain in listDcrResponseData.
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, string.Format(Resource1.Auto10PPM1LogMES19, ex.Message));
                return false;
            }
        }
    }
}
