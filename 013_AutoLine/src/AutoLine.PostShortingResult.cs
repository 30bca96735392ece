/*
 * Uploads one shorting analysis result to the MES with the miDataCollectForProcessLotForEach
 * method of the data-collection service. Parameters come from the MiPostData built for mesType,
 * filtered by the shared MiPostParam list, and their data type is converted to that service's
 * ParameterDataType by enum name. The request names the tray as the process lot and carries a
 * single SFC entry with the barcode and the data-collection group. The reply code and message are
 * copied into the Collect response type the caller passes, which is a different proxy from the
 * PostDCR one used to send.
 */
using System;
using System.Collections.Generic;
using Common.Resource;
using Leaver = Common.Log.Leaver;
using InterfaceType = Common.SystemSet.InterfaceType;
using PostDCR = AutoLine.WebReference_postDCR;
using Collect = AutoLine.WebReference_CollectForProcess;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 短接 (Shorting) 解析结果经 miDataCollectForProcessLotForEach 上抛 MES: 一个电芯的参数按数据收集组上传;
        /// 应答 code 为 0 才算成功, 应答的 code/message 填进 postResponse
        /// </summary>
        public bool PostShortingAnalyFileResult(FixtureStatus fix, MesRequestInfo mesInfo, object objResult, eMesOpera mesType, ref Collect.miDataCollectForProcessLotForEachResponse postResponse, string strChlNumbel = "")
        {
            // The parameters are built as PostAnalyFileResult builds them (FactoryMiPost + MiPostParam), sent through the data-collection service that PostDCRCalcResult (AutoLine.MesWebService) uses, for the one SFC of this file
            try
            {
                MiPostData objMiPost = new FactoryMiPost().CreatePostData(mesType);
                objMiPost.SetMesParam(mesInfo, objResult);
                objMiPost.SetNeededParam(_config.MiPostParam);
                List<PostDCR.machineIntegrationParametricData> listParamData = new List<PostDCR.machineIntegrationParametricData>();
                string strLog = string.Format(Resource1.Auto10PPM1LogMES9, mesType);
                foreach (MiPostParam param in objMiPost.paramArray)
                {
                    // Null entries in paramArray are skipped.
                    if (param != null && param.needPost)
                    {
                        PostDCR.ParameterDataType type;
                        // The type is matched by name. If no ParameterDataType member has that
                        // name, TryParse leaves type at the enum's default value and the parameter
                        // is still added.
                        Enum.TryParse(param.dataType3.ToString(), out type);
                        listParamData.Add(new PostDCR.machineIntegrationParametricData { name = param.paramName, value = param.paramValue, dataType = type });
                        strLog += param.paramName + ": " + param.paramValue + ", ";
                    }
                }
                LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + strLog.TrimEnd().TrimEnd(','));

                // MODE_COMPLETE_SFC_POST_DC is passed as the SFC processing mode. The tray code
                // goes in processLot, and the single SFC entry holds every parameter collected
                // above.
                PostDCR.dataCollectForProcessLotForEachRequest request = new PostDCR.dataCollectForProcessLotForEachRequest
                {
                    site = mesInfo.Site,
                    user = mesInfo.User,
                    operation = mesInfo.Operation,
                    operationRevision = mesInfo.OperatRevision,
                    activityID = mesInfo.ActivityID,
                    resource = mesInfo.Resource,
                    processLot = mesInfo.TrayCode,
                    modeProcessSfc = PostDCR.ModeProcessSfc.MODE_COMPLETE_SFC_POST_DC,
                    sfcArray = new[]
                    {
                        new PostDCR.dataCollectSfcParametricData
                        {
                            sfc = mesInfo.StrBarcode,
                            dcGroup = mesInfo.DcGroup,
                            dcGroupRevision = mesInfo.DcGroupVerison,
                            parametricDataArray = listParamData.ToArray(),
                        },
                    },
                };

                int nResultCode;
                string strMessage;
                if (_config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Engineer, strChlNumbel + Resource.simulatePosICResult);
                    // Debug mode skips the web call and counts as success with an empty message.
                    nResultCode = 0;
                    strMessage = string.Empty;
                }
                else
                {
                    PostDCR.MiDataCollectForProcessLotForEachServiceService service = new PostDCR.MiDataCollectForProcessLotForEachServiceService();
                    service.Url = mesInfo.URL;
                    // An unparsable timeout throws here and is handled by the catch below.
                    service.Timeout = int.Parse(mesInfo.MesTimeOut);
                    service.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                    service.PreAuthenticate = true;
                    PostDCR.miDataCollectForProcessLotForEachResponse response = service.miDataCollectForProcessLotForEach(new PostDCR.miDataCollectForProcessLotForEach { DataCollectForProcessLotForEachRequest = request });
                    // A reply without a return block fails without logging, leaving postResponse
                    // as a new response with no code or message filled in.
                    if (response == null || response.@return == null)
                    {
                        postResponse = new Collect.miDataCollectForProcessLotForEachResponse();
                        return false;
                    }
                    nResultCode = response.@return.code;
                    strMessage = response.@return.message;
                }
                // The values are copied field by field because postResponse is typed from the
                // Collect reference, while the call used PostDCR types.
                postResponse = new Collect.miDataCollectForProcessLotForEachResponse { @return = new Collect.miCommonResponse { code = nResultCode, message = strMessage } };
                if (nResultCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + string.Format(Resource2.autolineMesHit1, mesType, nResultCode));
                    return true;
                }
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(ResourceN.autolineMesHit1, mesType, nResultCode, strMessage));
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message and turned into false, and postResponse
                // keeps whatever value it had.
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(Resource1.autolineMesHit1, ex.Message));
                return false;
            }
        }
    }
}
