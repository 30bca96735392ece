/*
 * Sends one analysis result to the MES through the mipostICResultEx web method and reports success
 * as a bool. It sets up the service proxy from MesRequestInfo and fills the request header with
 * site, user, operation, resource and the barcode as SFC. The MiPostData that FactoryMiPost builds
 * for mesType then supplies named parameters, and only those marked needPost are sent. In debug
 * mode no call is made and a blank response is used instead. Results are logged through LogMESHit,
 * and any exception, including an unparsable timeout, ends in false.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using Leaver = Common.Log.Leaver;
using InterfaceType = Common.SystemSet.InterfaceType;
using PostIC = AutoLine.WebReference_postIC;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 解析结果经 mipostICResultEx 上抛 MES; 应答 code 为 0 才算成功 (与 PostAnalyFileResult_postIC 同样的参数组装与日志)
        /// </summary>
        // Same steps as PostAnalyFileResult_postIC (FactoryMiPost parameters, debug simulation), sent to the SAP ME
        // machineIntegration service named by the response type
        public bool PostAnalyFileResult(FixtureStatus fix, MesRequestInfo mesInfo, object objResult, eMesOpera mesType, ref PostIC.mipostICResultExResponse postResponse, string strChlNumbel = "")
        {
            try
            {
                PostIC.MachineIntegrationServiceService service = new PostIC.MachineIntegrationServiceService();
                service.Url = mesInfo.URL;
                // MesTimeOut must be an integer string. A parse failure throws, is caught below,
                // and the method returns false.
                service.Timeout = int.Parse(mesInfo.MesTimeOut);
                service.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
                service.PreAuthenticate = true;

                PostIC.mipostICResultEx request = new PostIC.mipostICResultEx();
                request.PostICResultExRequest = new PostIC.postICResultExRequest
                {
                    site = mesInfo.Site,
                    user = mesInfo.User,
                    operation = mesInfo.Operation,
                    operationRevision = mesInfo.OperatRevision,
                    activityId = mesInfo.ActivityID,
                    resource = mesInfo.Resource,
                    sfc = mesInfo.StrBarcode,
                };

                MiPostData objMiPost = new FactoryMiPost().CreatePostData(mesType);
                objMiPost.SetMesParam(mesInfo, objResult);
                // The four C2 grade types pick their parameter list by the fixture's
                // AnalyticThrowFlowType in DictFtsPostParamList, and a missing key throws and ends
                // in false. Every other type uses the shared MiPostParam list.
                if (mesType == eMesOpera.C2_AG || mesType == eMesOpera.C2_BG || mesType == eMesOpera.C2_CG || mesType == eMesOpera.C2_DG)
                {
                    objMiPost.SetNeededParam(_config.DictFtsPostParamList[fix.AnalyticThrowFlowType].needParam);
                }
                else
                {
                    objMiPost.SetNeededParam(_config.MiPostParam);
                }
                List<PostIC.machineIntegrationParametricData> listParamData = new List<PostIC.machineIntegrationParametricData>();
                string strLog = string.Format(Resource1.Auto10PPM1LogMES9, mesType);
                foreach (MiPostParam param in objMiPost.paramArray)
                {
                    if (param.needPost)
                    {
                        listParamData.Add(new PostIC.machineIntegrationParametricData { name = param.paramName, value = param.paramValue, dataType = param.dataType3.ToString() });
                        strLog += param.paramName + ": " + param.paramValue + ", ";
                    }
                }
                // The trailing space and then the trailing comma are stripped, e.g. "A: 1, B: 2, "
                // becomes "A: 1, B: 2".
                strLog = strLog.TrimEnd().TrimEnd(',');
                LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + strLog);
                request.PostICResultExRequest.parametricDataArray = listParamData.ToArray();

                if (_config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.Engineer, strChlNumbel + Resource.simulatePosICResult);
                    // The simulated response carries a new miCommonResponse, so the code check
                    // below runs on it as on a real reply.
                    postResponse = new PostIC.mipostICResultExResponse { @return = new PostIC.miCommonResponse() };
                }
                else
                {
                    // postResponse is a ref parameter, so the caller gets the raw reply even when
                    // its code is non-zero.
                    postResponse = service.mipostICResultEx(request);
                }
                int nResultCode = postResponse.@return.code;
                if (nResultCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.Tester, InterfaceType.MesInput, strChlNumbel + string.Format(Resource2.autolineMesHit1, mesType, nResultCode));
                    return true;
                }
                // Non-zero codes are logged at Debugger level together with the MES message.
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(ResourceN.autolineMesHit1, mesType, nResultCode, postResponse.@return.message));
                return false;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Leaver.Debugger, InterfaceType.MesInput, strChlNumbel + string.Format(Resource1.autolineMesHit1, ex.Message));
                return false;
            }
        }
    }
}
