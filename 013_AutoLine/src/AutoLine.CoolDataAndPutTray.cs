/*
 * Sends cooling-press measurements and nonconformance codes for cell barcodes to an MES
 * machine-integration web service, and calls logistics HCService methods (CompletePutTray,
 * NoticePutTray, SealChannel). The MES path has two layers. An outer method checks the MES
 * settings in _config, resolves the URL through GetMesUrl, fills a MesRequestInfo and logs it. An
 * inner method then builds the SOAP request, calls the service and turns its return code into a
 * bool. The logistics methods come in three copies that differ in the generated service namespace,
 * the debug tray code and, for the New variant, an optional URL override; in each of them a status
 * code of 0 means success, and exceptions are caught, logged and returned as false.
 */
using Common;
using static Common.Log;
using Common.Resource;
using static Common.SystemSet;
using System;
using System.Collections.Generic;
using System.Net;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Posts one MES data-collection request per entry in listMesCoolData, all sharing one
        /// MesRequestInfo built from _config. nCoolFixid keys the log lines and the tips, and
        /// nComeFrom only feeds the tip texts. Nothing is returned: config or URL failures end with
        /// a client tip, and each item's result is only logged, so one failed barcode does not stop
        /// the rest. An empty list sends nothing.
        /// </summary>
        private void PostCoolDataToMes(int nCoolFixid, int nComeFrom, List<MesCoolData> listMesCoolData)
        {
            MesRequestInfo requestInfo = new MesRequestInfo();

            // All seven settings must be non-blank or nothing is sent. MesTimeout is not among
            // them; it is parsed later inside the try block of PostCoolFixtureData, so an
            // unparsable timeout fails each item through that catch instead of stopping here.
            if ((!string.IsNullOrWhiteSpace(_config.MesSite)) && (!string.IsNullOrWhiteSpace(_config.MesOperation)) && (!string.IsNullOrWhiteSpace(_config.MesOperVersion)) && (!string.IsNullOrWhiteSpace(_config.MesResource))
                && (!string.IsNullOrWhiteSpace(_config.MesUserName)) && (!string.IsNullOrWhiteSpace(_config.MesPasswd)) && (!string.IsNullOrWhiteSpace(_config.MesURL)))
            {
                requestInfo.MesUserName = _config.MesUserName;
                requestInfo.MesPasswd = _config.MesPasswd;
                requestInfo.Site = _config.MesSite;
                requestInfo.Operation = _config.MesOperation;
                requestInfo.OperatRevision = _config.MesOperVersion;
                // A blank data-collection group is sent as "*"; PostProtectCodeToMes applies the
                // same rule.
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    requestInfo.DcGroup = "*";
                }
                else
                {
                    requestInfo.DcGroup = _config.MesDcGroup;
                }
                requestInfo.DcGroupVerison = _config.MesDcGroupVers;
                requestInfo.User = _config.MesUser;
                requestInfo.ActivityID = _config.MesAtivityID;
                requestInfo.Resource = _config.MesResource;
                requestInfo.MesTimeOut = _config.MesTimeout;

                string strUrl = "";
                // This path has only fixture ids, not a FixtureStatus, so a new empty
                // FixtureStatus is passed to GetMesUrl together with the start mode.
                if (!GetMesUrl(new FixtureStatus(), _config, StartModee, MesUrlType.MachineIntegration, out strUrl))
                {
                    // Both early exits send a client tip built from nCoolFixid and nComeFrom, and
                    // no request is posted for any item in the list.
                    SendTip(0, Leaver.Client, string.Format(Resource2.autolinePPmHit1, nCoolFixid, nComeFrom));
                    return;
                }
                requestInfo.URL = strUrl;
            }
            else
            {
                SendTip(0, Leaver.Client, string.Format(Resource2.AldeTorMes2Send11, nCoolFixid, nComeFrom));
                return;
            }

            string strMes = "";
            // requestInfo is reused. Each pass overwrites only the per-barcode fields and keeps
            // the shared settings filled above.
            for (int i = 0; i < listMesCoolData.Count; i++)
            {
                requestInfo.StrBarcode = listMesCoolData[i].strBarcode;
                // ChannelID and FixtureID must be integer strings and are rewritten with at least
                // two digits, so "7" becomes "07" and "12" stays "12". These parses sit outside
                // any try, so a non-numeric id throws out of this method and the remaining items
                // are not posted.
                requestInfo.ChannelID = string.Format("{0:00}", int.Parse(listMesCoolData[i].ChannelID));
                requestInfo.FixId = string.Format("{0:00}", int.Parse(listMesCoolData[i].FixtureID));
                requestInfo.COLDPRESS = listMesCoolData[i].CoolPress;
                requestInfo.FTEMPCOOL = listMesCoolData[i].CoolTemp;
                requestInfo.COLDPRTIME = listMesCoolData[i].CoolTime;
                requestInfo.FOENDTIME = listMesCoolData[i].EndTime;

                // The request summary shows the password only through MesPasswdEncryptedString,
                // not the raw value.
                strMes = string.Format(ResourceN.Auto10PPMnLogMES6, requestInfo.Site,
                    requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Operation,
                    requestInfo.OperatRevision, requestInfo.Resource, requestInfo.User, requestInfo.ActivityID,
                    requestInfo.DcGroup, requestInfo.DcGroupVerison, requestInfo.URL);
                // Normal steps log at Leaver.Auto and failures at Leaver.Client, a pattern most
                // methods in this class follow.
                LogMESHit(nCoolFixid, Leaver.Auto, InterfaceType.PostCoolData, strMes);

                // The response starts as an empty object, so its @return can be tested below even
                // when the web call throws before assigning a reply.
                WebReference_postCoolData.dataCollectForSfcExResponse response = new WebReference_postCoolData.dataCollectForSfcExResponse();
                // Elapsed time is measured with DateTime.Now around the web call only, in
                // milliseconds, and is logged with the service code and message.
                DateTime beginTime = DateTime.Now;
                bool bResult = PostCoolFixtureData(nCoolFixid, requestInfo, ref response);
                double spendTime = (DateTime.Now - beginTime).TotalMilliseconds;
                strMes = string.Format(Resource.Auto10PPM0LogMES6);
                LogMESHit(nCoolFixid, Leaver.Auto, InterfaceType.PostCoolData, strMes);
                // A null @return means no reply was stored, for example after an exception inside
                // PostCoolFixtureData, so only a generic line is logged at client level.
                if (response.@return != null)
                {
                    strMes = string.Format(ResourceN.Auto10PPMnLogMES7, spendTime, response.@return.code, response.@return.message);
                    LogMESHit(nCoolFixid, Leaver.Auto, InterfaceType.PostCoolData, strMes);
                }
                else
                {
                    strMes = string.Format(Resource.Auto10PPM0LogMES7);
                    LogMESHit(nCoolFixid, Leaver.Client, InterfaceType.PostCoolData, strMes);
                }

                // bResult is true only when the service returned code 0; the pass or fail line
                // names the barcode.
                if (bResult)
                {
                    strMes = string.Format(Resource1.Auto10PPM1LogMES20, requestInfo.StrBarcode);
                    LogMESHit(nCoolFixid, Leaver.Auto, InterfaceType.PostCoolData, strMes);
                }
                else
                {
                    strMes = string.Format(Resource1.Auto10PPM1LogMES21, requestInfo.StrBarcode);
                    LogMESHit(nCoolFixid, Leaver.Client, InterfaceType.PostCoolData, strMes);
                }
            }
        }

        /// <summary>
        /// Builds and sends one dataCollectForSfcEx call for the barcode in requestInfo and returns
        /// true only on return code 0. postResponse is replaced by the reply as soon as it arrives,
        /// so the caller can still log code and message when this returns false. Any exception,
        /// including a bad timeout or id parse, is logged and gives false, leaving postResponse as
        /// it was passed in.
        /// </summary>
        private bool PostCoolFixtureData(int nfixId, MesRequestInfo requestInfo, ref WebReference_postCoolData.dataCollectForSfcExResponse postResponse)
        {
            try
            {
                WebReference_postCoolData.MachineIntegrationServiceService postServ = new WebReference_postCoolData.MachineIntegrationServiceService();
                postServ.Url = requestInfo.URL;
                // MesTimeOut must parse as an int here; a blank or non-numeric value jumps to the
                // catch.
                postServ.Timeout = int.Parse(requestInfo.MesTimeOut);
                postServ.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                // PreAuthenticate makes the client send the credentials with the request rather
                // than waiting for an authentication challenge.
                postServ.PreAuthenticate = true;

                WebReference_postCoolData.sfcDcExRequest SfcDcExRequest = new WebReference_postCoolData.sfcDcExRequest();
                SfcDcExRequest.activityId = requestInfo.ActivityID;
                SfcDcExRequest.dcGroup = requestInfo.DcGroup;
                SfcDcExRequest.dcGroupRevision = requestInfo.DcGroupVerison;
                SfcDcExRequest.operation = requestInfo.Operation;
                SfcDcExRequest.operationRevision = requestInfo.OperatRevision;
                SfcDcExRequest.site = requestInfo.Site;
                SfcDcExRequest.user = requestInfo.User;
                SfcDcExRequest.resource = requestInfo.Resource;
                SfcDcExRequest.sfc = requestInfo.StrBarcode;
                // The mode is fixed for every cooling post. With its Specified flag false, the XML
                // serializer leaves isDispositionRequired out of the message.
                SfcDcExRequest.modeProcessSfc = WebReference_postCoolData.ModeProcessSfc.MODE_PASS_SFC_POST_DC;
                SfcDcExRequest.isDispositionRequired = false;
                SfcDcExRequest.isDispositionRequiredSpecified = false;
                List<WebReference_postCoolData.machineIntegrationParametricData> parametricDataArray = new List<WebReference_postCoolData.machineIntegrationParametricData>();
                // Six parameters are appended in a fixed order, and each Add is followed by i++,
                // so i always indexes the entry just added, from 0 to 5. Pressure, temperature and
                // the two ids are typed NUMBER, and the two times are typed TEXT.
                int i = 0;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                parametricDataArray[i].name = "COLDPRESS";
                parametricDataArray[i].value = string.Format("{0}", requestInfo.COLDPRESS);
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.NUMBER;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                i++;
                parametricDataArray[i].name = "FTEMPCOOL";
                parametricDataArray[i].value = string.Format("{0}", requestInfo.FTEMPCOOL);
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.NUMBER;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                i++;
                parametricDataArray[i].name = "COLDPRCHANNELID";
                // The ids were already padded by the caller. Parsing them again keeps the
                // two-digit form and requires them still to be integers.
                parametricDataArray[i].value = string.Format("{0:00}", int.Parse(requestInfo.ChannelID));
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.NUMBER;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                i++;
                parametricDataArray[i].name = "COLDPRFIXTUREID";
                parametricDataArray[i].value = string.Format("{0:00}", int.Parse(requestInfo.FixId));
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.NUMBER;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                i++;
                parametricDataArray[i].name = "COLDPRTIME";
                // The {0:00} pattern pads only numeric values, so a string value is written
                // unchanged.
                parametricDataArray[i].value = string.Format("{0:00}", requestInfo.COLDPRTIME);
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.TEXT;
                parametricDataArray.Add(new WebReference_postCoolData.machineIntegrationParametricData());
                i++;
                parametricDataArray[i].name = "FOENDTIME";
                parametricDataArray[i].value = string.Format("{0:00}", requestInfo.FOENDTIME);
                parametricDataArray[i].dataType = WebReference_postCoolData.ParameterDataType.TEXT;

                SfcDcExRequest.parametricDataArray = parametricDataArray.ToArray();

                string strMes = string.Format(ResourceN.Auto10PPMnLogMES8, requestInfo.COLDPRESS, requestInfo.FTEMPCOOL,
                    int.Parse(requestInfo.ChannelID), int.Parse(requestInfo.FixId), requestInfo.COLDPRTIME,
                    requestInfo.FOENDTIME);
                LogMESHit(nfixId, Leaver.Auto, InterfaceType.PostCoolData, strMes);

                WebReference_postCoolData.dataCollectForSfcEx postServ_dataCollectForSfc = new WebReference_postCoolData.dataCollectForSfcEx();
                postServ_dataCollectForSfc.SfcDcExRequest = SfcDcExRequest;

                // If the reply carries no @return, reading code throws and the catch returns
                // false, although postResponse already holds the reply.
                postResponse = postServ.dataCollectForSfcEx(postServ_dataCollectForSfc);
                int code = postResponse.@return.code;
                string strResponse = postResponse.@return.message;
                // A non-zero code is also written to LogFile; the success path writes only the MES
                // log.
                if (code == 0)
                {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES9, nfixId, code);
                    LogMESHit(nfixId, Leaver.Auto, InterfaceType.PostCoolData, strMes);
                }
                else
                {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES10, nfixId, code, strResponse);
                    LogMESHit(nfixId, Leaver.Client, InterfaceType.PostCoolData, strMes);
                    LogFile.LogHit(strMes);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(nfixId, Leaver.Client, InterfaceType.PostCoolData,
                    string.Format(Resource1.Auto10PPM1LogMES22, ex.Message));

                return false;
            }
        }

        /// <summary>
        /// Reports one nonconformance code, N2NcCode, for barcode strBar on fixture fix. strlog is
        /// logged first as given. The rest follows PostCoolDataToMes for a single barcode, except
        /// that a failed URL lookup also stores its message in fix.Errorr; the result is only
        /// logged.
        /// </summary>
        public void PostProtectCodeToMes(FixtureStatus fix, string N2NcCode, string strBar, string strlog)
        {
            LogMESHit(fix.FixtureID, Leaver.Auto, InterfaceType.PostProtectCode, strlog);
            MesRequestInfo requestInfo = new MesRequestInfo();
            // The settings check matches the cooling post but adds MesTimeout, so here a blank
            // timeout stops with a tip before any request is built.
            if ((!string.IsNullOrWhiteSpace(_config.MesSite)) && (!string.IsNullOrWhiteSpace(_config.MesOperation)) && (!string.IsNullOrWhiteSpace(_config.MesOperVersion)) && (!string.IsNullOrWhiteSpace(_config.MesResource))
                && (!string.IsNullOrWhiteSpace(_config.MesUserName)) && (!string.IsNullOrWhiteSpace(_config.MesPasswd)) && (!string.IsNullOrWhiteSpace(_config.MesURL)) && (!string.IsNullOrWhiteSpace(_config.MesTimeout)))
            {
                requestInfo.MesUserName = _config.MesUserName;
                requestInfo.MesPasswd = _config.MesPasswd;
                requestInfo.Site = _config.MesSite;
                requestInfo.Operation = _config.MesOperation;
                requestInfo.OperatRevision = _config.MesOperVersion;
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    requestInfo.DcGroup = "*";
                }
                else
                {
                    requestInfo.DcGroup = _config.MesDcGroup;
                }
                requestInfo.DcGroupVerison = _config.MesDcGroupVers;
                requestInfo.User = _config.MesUser;
                requestInfo.ActivityID = _config.MesAtivityID;
                requestInfo.Resource = _config.MesResource;
                requestInfo.StrBarcode = strBar;
                requestInfo.MesTimeOut = _config.MesTimeout;


                string strUrl = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.MachineIntegration, out strUrl))
                {
                    // The error text is kept on the fixture as well as shown as a client tip.
                    fix.Errorr = string.Format(Resource.mesUrlGetFail);
                    SendTip(fix.FixtureID, Leaver.Client, fix.Errorr);
                    return;
                }
                requestInfo.URL = strUrl;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Client, string.Format(Resource.AldeTorMes0Send9));
                return;
            }

            string strMes = "";
            // Logs the full request, with the password masked through MesPasswdEncryptedString,
            // together with the barcode and timeout.
            strMes = string.Format(ResourceN.Auto10PPMnLogMES9, requestInfo.Site,
                requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Operation,
                requestInfo.OperatRevision, requestInfo.Resource,
                requestInfo.User, requestInfo.ActivityID, requestInfo.DcGroup, requestInfo.DcGroupVerison,
                requestInfo.URL,
                requestInfo.StrBarcode, requestInfo.MesTimeOut);
            LogMESHit(fix.FixtureID, Leaver.Auto, InterfaceType.PostProtectCode, strMes);


            // Pre-created so that a null @return can be tested if SendMESProtectCode throws before
            // assigning a reply.
            WebReference_postCoolData.nonConformanceForSfcResponse response = new WebReference_postCoolData.nonConformanceForSfcResponse();
            DateTime beginTime = DateTime.Now;
            // bResult and response both come from SendMESProtectCode; the timing and the log lines
            // that follow match the cooling path.
            bool bResult = SendMESProtectCode(fix.FixtureID, requestInfo, N2NcCode, ref response);
            double spendTime = (DateTime.Now - beginTime).TotalMilliseconds;
            strMes = string.Format(Resource.Auto10PPM0LogMES8);
            LogMESHit(fix.FixtureID, Leaver.Auto, InterfaceType.PostProtectCode, strMes);
            if (response.@return != null)
            {
                strMes = string.Format(ResourceN.Auto10PPMnLogMES10, spendTime, response.@return.code, response.@return.message);
                LogMESHit(fix.FixtureID, Leaver.Auto, InterfaceType.PostProtectCode, strMes);
            }
            else
            {
                strMes = string.Format(Resource.Auto10PPM0LogMES9);
                LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.PostProtectCode, strMes);
            }

            if (bResult)
            {
                strMes = string.Format(Resource.Auto10PPM0LogMES10);
                LogMESHit(fix.FixtureID, Leaver.Auto, InterfaceType.PostProtectCode, strMes);
            }
            else
            {
                strMes = string.Format(Resource.Auto10PPM0LogMES11);
                LogMESHit(fix.FixtureID, Leaver.Client, InterfaceType.PostProtectCode, strMes);
            }
        }


        private bool SendMESProtectCode(int nFixID, MesRequestInfo requestInfo, string N2NcCode, ref WebReference_postCoolData.nonConformanceForSfcResponse ForSfcResponse)
        {
            try
            {
                WebReference_postCoolData.MachineIntegrationServiceService postServ = new WebReference_postCoolData.MachineIntegrationServiceService();
                postServ.Url = requestInfo.URL;
                postServ.Timeout = int.Parse(requestInfo.MesTimeOut);
                postServ.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                postServ.PreAuthenticate = true;

                WebReference_postCoolData.ncSfcParametricData ncSfcParamt = new WebReference_postCoolData.ncSfcParametricData();
                ncSfcParamt.ncCode = N2NcCode;
                ncSfcParamt.isNc = true;
                WebReference_postCoolData.machineIntegrationSfcNcLogRequest ncLogRequest = new WebReference_postCoolData.machineIntegrationSfcNcLogRequest();
                ncLogRequest.parametricDataArray = new WebReference_postCoolData.ncSfcParametricData[] { ncSfcParamt };
                ncLogRequest.activityId = requestInfo.ActivityID;
                // The nonconformance group reuses DcGroup, so it is "*" whenever MesDcGroup is
                // blank.
                ncLogRequest.ncGroup = requestInfo.DcGroup;
                ncLogRequest.operation = requestInfo.Operation;
                ncLogRequest.site = requestInfo.Site;
                ncLogRequest.user = requestInfo.User;
                ncLogRequest.sfc = requestInfo.StrBarcode;

                WebReference_postCoolData.nonConformanceForSfc ncSfcServ = new WebReference_postCoolData.nonConformanceForSfc();
                ncSfcServ.ncLogRequest = ncLogRequest;

                ForSfcResponse = postServ.nonConformanceForSfc(ncSfcServ);
                int code = ForSfcResponse.@return.code;
                string strResponse = ForSfcResponse.@return.message;

                string strMes = string.Empty;
                if (code == 0)
                {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES11, nFixID, code);
                    LogMESHit(nFixID, Leaver.Auto, InterfaceType.PostProtectCode, strMes);
                }
                else
                {
                    strMes = string.Format(Resource2.Auto10PPM2LogMES12, nFixID, code, strResponse);
                    LogMESHit(nFixID, Leaver.Client, InterfaceType.PostProtectCode, strMes);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(nFixID, Leaver.Client, InterfaceType.PostProtectCode,
                    string.Format(Resource1.Auto10PPM1LogMES23, ex.Message));

                return false;
            }
        }

        /// <summary>
        /// Asks the logistics HCService for tray info at the zone, row, column and layer, writes it
        /// to locatPutTrayInfo, and returns true only for status code 0. In debug mode no service
        /// call is made and the fields of the passed object are filled instead, so the caller must
        /// pass a non-null locatPutTrayInfo in that mode.
        /// </summary>
        private bool GetCompletePutTrayInfo(int nFixID, LocationRequestInfo locatInfo,
            ref WebReference_wuliu.LocationPutTrayInfo locatPutTrayInfo)
        {
            try
            {
                WebReference_wuliu.HCService locatServ = new WebReference_wuliu.HCService();
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT1, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo));
                if (!_config.DebugMode)
                {
                    locatPutTrayInfo = locatServ.CompletePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo);
                }
                else
                {
                    SendTip(nFixID, Leaver.Mes, Resource.PPMLogis0Send1);
                    // The debug tray code is a fixed prefix plus the fixture id as two digits, so
                    // fixture 7 ends in "07"; the status is set to code 0.
                    locatPutTrayInfo.TrayInfo = new WebReference_wuliu.TrayInfo {oprationType = "11",trayCode = $"HX49A00{nFixID:00}"};
                    locatPutTrayInfo.Status = new WebReference_wuliu.Status {Code = 0,Message = ""};
                }
                // A reply whose Status is null throws here and ends in the catch as false.
                if (locatPutTrayInfo.Status.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto,
                        string.Format(Resource1.A1099MLog1LogDPT4, locatPutTrayInfo.Status.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT2, locatPutTrayInfo.Status.Code,
                            locatPutTrayInfo.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT1, ex.Message));
                return false;
            }
        }

        //L48
        private bool GetCompletePutTrayInfo_L48(int nFixID, LocationRequestInfo locatInfo,
            ref WebReference_wuliu_L48.LocationPutTrayInfo locatPutTrayInfo)
        {
            // Same flow as GetCompletePutTrayInfo against the L48 service types. Only the prefix
            // of the debug tray code differs.
            try
            {
                WebReference_wuliu_L48.HCService locatServ = new WebReference_wuliu_L48.HCService();
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT1, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo));
                if (!_config.DebugMode)
                {
                    locatPutTrayInfo = locatServ.CompletePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo);
                }
                else
                {
                    SendTip(nFixID, Leaver.Mes, Resource.PPMLogis0Send1);
                    locatPutTrayInfo.TrayInfo = new WebReference_wuliu_L48.TrayInfo {oprationType = "11",trayCode = $"HX48A00{nFixID:00}"};
                    locatPutTrayInfo.Status = new WebReference_wuliu_L48.Status {Code = 0,Message = ""};
                }
                if (locatPutTrayInfo.Status.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto,
                        string.Format(Resource1.A1099MLog1LogDPT4, locatPutTrayInfo.Status.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT2, locatPutTrayInfo.Status.Code,
                            locatPutTrayInfo.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT1, ex.Message));
                return false;
            }
        }

        //LNew
        private bool GetCompletePutTrayInfo_LNew(int nFixID, LocationRequestInfo locatInfo,
            ref WebReference_wuliu_New.LocationPutTrayInfo locatPutTrayInfo)
        {
            // Same flow again for the New service types, plus an optional endpoint override.
            try
            {
                WebReference_wuliu_New.HCService locatServ = new WebReference_wuliu_New.HCService();
                // When IsUrlAutoConfig is set, the endpoint comes from UrlAutoConfig. Otherwise
                // the client keeps whatever Url its generated constructor sets.
                if (_config.IsUrlAutoConfig)
                {
                    locatServ.Url = _config.UrlAutoConfig;
                }
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT1, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo));
                if (!_config.DebugMode)
                {
                    locatPutTrayInfo = locatServ.CompletePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo);
                }
                else
                {
                    SendTip(nFixID, Leaver.Mes, Resource.PPMLogis0Send1);
                    // Uses the same debug tray-code prefix as the L48 variant.
                    locatPutTrayInfo.TrayInfo = new WebReference_wuliu_New.TrayInfo { oprationType = "11",trayCode = $"HX48A00{nFixID:00}" };
                    locatPutTrayInfo.Status = new WebReference_wuliu_New.Status { Code = 0,Message = "" };
                }
                if (locatPutTrayInfo.Status.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto,
                        string.Format(Resource1.A1099MLog1LogDPT4, locatPutTrayInfo.Status.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT2, locatPutTrayInfo.Status.Code,
                            locatPutTrayInfo.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT1, ex.Message));
                return false;
            }
        }

        private bool SendDevStatus(int nFixID, LocationRequestInfo locatInfo)
        {
            try
            {

                return true;
            }
            catch (Exception e)
            {

                LogFile.LogErr(e.Message);
                return false;
            }

        }

        //发送放料完成通知
        //To tell wuliu put done
        public bool NoticePutTray(int nFixID, LocationRequestInfo locatInfo)
        {
            // Sends the location with StatusCode, TrayType and StrMsg to the logistics
            // NoticePutTray call and returns true only when the returned status code is 0.
            // Exceptions are logged and give false.
            try
            {
                WebReference_wuliu.HCService locatServ = new WebReference_wuliu.HCService();
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT2, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg));
                WebReference_wuliu.Status locatStatus;
                // Debug mode skips the service and checks a freshly constructed Status instead, so
                // the result below depends on the default Code of that type.
                if (_config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Mes, string.Format(Resource1.PPMLogis1Send1, locatInfo.StatusCode));
                    locatStatus = new WebReference_wuliu.Status();
                }
                else
                {
                    locatStatus = locatServ.NoticePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg);
                }
                // A null status from the service throws here and is caught as false.
                if (locatStatus.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto, string.Format(Resource1.A1099MLog1LogDPT5, locatStatus.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT3, locatStatus.Code, locatStatus.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT2, ex.Message));
                return false;
            }
        }

        public bool NoticePutTray_L48(int nFixID, LocationRequestInfo locatInfo)
        {
            // Same as NoticePutTray, but against the L48 service types.
            try
            {
                WebReference_wuliu_L48.HCService locatServ = new WebReference_wuliu_L48.HCService();
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT2, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg));
                WebReference_wuliu_L48.Status locatStatus;
                if (_config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Mes, string.Format(Resource1.PPMLogis1Send1, locatInfo.StatusCode));
                    locatStatus = new WebReference_wuliu_L48.Status();
                }
                else
                {
                    locatStatus = locatServ.NoticePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg);
                }
                if (locatStatus.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto, string.Format(Resource1.A1099MLog1LogDPT5, locatStatus.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT3, locatStatus.Code, locatStatus.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT2, ex.Message));
                return false;
            }
        }

        public bool NoticePutTray_New(int nFixID, LocationRequestInfo locatInfo)
        {
            // Same as NoticePutTray against the New service types, with the same UrlAutoConfig
            // override that GetCompletePutTrayInfo_LNew uses.
            try
            {
                WebReference_wuliu_New.HCService locatServ = new WebReference_wuliu_New.HCService();
                if (_config.IsUrlAutoConfig)
                {
                    locatServ.Url = _config.UrlAutoConfig;
                }

                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(ResourceN.A1099MLogNLogDPT2, locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg));
                WebReference_wuliu_New.Status locatStatus;
                if (_config.DebugMode)
                {
                    SendTip(nFixID, Leaver.Mes, string.Format(Resource1.PPMLogis1Send1, locatInfo.StatusCode));
                    locatStatus = new WebReference_wuliu_New.Status();
                }
                else
                {
                    locatStatus = locatServ.NoticePutTray(locatInfo.Zone, locatInfo.RowNo, locatInfo.ColNo,
                        locatInfo.LayerNo, locatInfo.StatusCode, locatInfo.TrayType, locatInfo.StrMsg);
                }
                if (locatStatus.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto, string.Format(Resource1.A1099MLog1LogDPT5, locatStatus.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT3, locatStatus.Code, locatStatus.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT2, ex.Message));
                return false;
            }
        }

        //锁定电池后通知物流
        //Seal the channel
        private bool LockChannel(int nFixID, LocationRequestInfo locatInfo,
            ref WebReference_wuliu.DummyCellListForSealChannel dummyCellList)
        {
            // Calls SealChannel with the zone and tray code, returns the reply in dummyCellList,
            // and returns true only for status code 0. There is no debug branch, so this contacts
            // the service even when DebugMode is set.
            try
            {
                LogDplHit(nFixID, Leaver.Auto,
                    string.Format(Resource2.A1099MLog2LogDPT1, locatInfo.Zone, locatInfo.TrayCode));

                WebReference_wuliu.HCService locatServ = new WebReference_wuliu.HCService();

                // dummyCellList is replaced by the reply before its status is read, so the caller
                // gets the reply on a non-zero code too. A null reply or Status throws into the
                // catch.
                dummyCellList = locatServ.SealChannel(locatInfo.Zone, locatInfo.TrayCode);

                if (dummyCellList.Status.Code == 0)
                {
                    LogDplHit(nFixID, Leaver.Auto, string.Format(Resource1.A1099MLog1LogDPT3, dummyCellList.Status.Code));
                }
                else
                {
                    LogDplHit(nFixID, Leaver.Client,
                        string.Format(Resource2.A1099MLog2LogDPT4, dummyCellList.Status.Code, dummyCellList.Status.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogDplHit(nFixID, Leaver.Client, string.Format(Resource1.A1099MLog1LogDPT7, ex.Message));
                return false;
            }
        }
    }
}
