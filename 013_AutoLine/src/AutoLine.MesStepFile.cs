/*
 * Fetches a tray's step-file paths from MES over SOAP: one call for formation and one for
 * capacity, both built from the same request fields and client settings. Each call sends the tray
 * request and treats a null reply, a null body or a non-zero code as failure. On success it still
 * needs a non-blank step path. Exceptions put their message in fix.Errorr, go to the error log and
 * return false.
 */
using Common;
using System;

namespace AutoLine
{
    /// <summary>
    /// 按托盘号从 MES 取流程文件 (化成 / 分容)
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Shared by both calls; the request's user comes from mesInfo.User, while the HTTP
        /// credentials use MesUserName.
        /// </summary>
        private WebReference.processFilePathRequest CreateProcessFilePathRequest(MesRequestInfo mesInfo)
        {
            return new WebReference.processFilePathRequest
            {
                site = mesInfo.Site,
                user = mesInfo.User,
                operation = mesInfo.Operation,
                operationRevision = mesInfo.OperatRevision,
                resource = mesInfo.Resource,
                stepMode = mesInfo.StepMode,
                trayId = mesInfo.TrayCode,
            };
        }

        private void SetSoapClient(SoapHttpClient client, MesRequestInfo mesInfo)
        {
            client.Url = mesInfo.URL;
            int nTimeOut;
            // Only a positive integer overrides the client's timeout; "0", "-5" or "abc" leave the
            // default in place.
            if (int.TryParse(mesInfo.MesTimeOut, out nTimeOut) && nTimeOut > 0)
            {
                client.Timeout = nTimeOut;
            }
            client.Credentials = new System.Net.NetworkCredential(mesInfo.MesUserName, mesInfo.MesPasswd);
            // PreAuthenticate sends the credentials with the first request instead of waiting for
            // a challenge.
            client.PreAuthenticate = true;
        }

        /// <summary>
        /// 化成流程文件路径 (getProcessFilePathByTrayId); 应答 code 为 0 且有路径才成功
        /// </summary>
        private bool GetFormStepFileFromMES(FixtureStatus fix, MesRequestInfo mesInfo, ref WebReference.getProcessFilePathByTrayIdResponse response, ref string strStepFilePath)
        {
            try
            {
                WebReference.ProcessFileServiceService service = new WebReference.ProcessFileServiceService();
                SetSoapClient(service, mesInfo);
                response = service.getProcessFilePathByTrayId(new WebReference.getProcessFilePathByTrayId { ProcessFilePathRequest = CreateProcessFilePathRequest(mesInfo) });
                if (response == null || response.@return == null || response.@return.code != 0)
                {
                    return false;
                }
                // The path is written to the ref before the check, so a blank path still reaches
                // the caller along with false.
                strStepFilePath = response.@return.processFilePath;
                return !string.IsNullOrWhiteSpace(strStepFilePath);
            }
            catch (Exception ex)
            {
                // The exception message is kept on the fixture so it can be shown there.
                fix.Errorr = ex.Message;
                LogFile.LogErr("GetFormStepFileFromMES()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 分容流程文件和工步 (ctiGetProcessFilePathAndStepByTrayId); 应答 code 为 0 且有流程文件路径才成功
        /// </summary>
        private bool GetCapStepFileFromMES(FixtureStatus fix, MesRequestInfo mesInfo, ref WebReference_CapStep.ctiGetProcessFilePathAndStepByTrayIdResponse response, ref string strStepFilePath, ref string strProcessFilePath)
        {
            try
            {
                WebReference_CapStep.CtiProcessFileServiceService service = new WebReference_CapStep.CtiProcessFileServiceService();
                SetSoapClient(service, mesInfo);
                // Same request fields as the formation call, wrapped in the capacity service's
                // message type.
                response = service.ctiGetProcessFilePathAndStepByTrayId(new WebReference_CapStep.ctiGetProcessFilePathAndStepByTrayId { ProcessFilePathRequest = CreateProcessFilePathRequest(mesInfo) });
                if (response == null || response.@return == null || response.@return.code != 0)
                {
                    return false;
                }
                // Success depends on stepFilePath only; processFilePath is handed back even when
                // it is blank.
                strStepFilePath = response.@return.stepFilePath;
                strProcessFilePath = response.@return.processFilePath;
                return !string.IsNullOrWhiteSpace(strStepFilePath);
            }
            catch (Exception ex)
            {
                fix.Errorr = ex.Message;
                LogFile.LogErr("GetCapStepFileFromMES()" + ex.ToString());
                return false;
            }
        }
    }
}
