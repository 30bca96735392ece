/*
 * Asks the MES whether the tray's earlier OCV2/DCR data has been uploaded before the fixture goes
 * on. A form body jsonData={"tray_no":...} goes to the validate URL through HttpCtrl.GetFromMES.
 * The JSON reply's status field decides the result, and most failures raise a tip through SendTip
 * before returning false.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 向 MES 校验托盘的前工序 (OCV2/DCR) 数据已上传; 应答 status 为 true 时通过.
        /// 失败的提示由调用者给出 (beforeProcessOcv2NotUploadTipFormat)
        /// </summary>
        private bool ValidateDcrFromMes(FixtureStatus fix)
        {
            // Same MES and request form as GetBarcodeTomes (jsonData={"tray_no":...}, MELVOFENMesResult reply), sent to the 'validate' URL
            string strMsgPost = string.Empty;
            // Both strings are declared outside the try so that the exception tip can show what
            // was sent and what came back.
            string strMsgRec = string.Empty;
            try
            {
                string strUrl;
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.validate, out strUrl))
                {
                    SendTip(fix.FixtureID, Log.Leaver.MES, Resource.mesUrlGetFail);
                    return false;
                }
                Dictionary<string, object> jsonInfo = new Dictionary<string, object>();
                jsonInfo.Add("tray_no", fix.TrayCodeWnd.TrayCode);
                strMsgPost = "jsonData=" + JsonConvert.SerializeObject(jsonInfo);

                HttpCtrl client = new HttpCtrl();
                client.DestIPAddr = strUrl;
                // An empty MesTimeout falls back to 50000. A non-numeric value makes int.Parse
                // throw, which ends in the catch below.
                client.TimeOut = string.IsNullOrWhiteSpace(Config.MesTimeout) ? 50000 : int.Parse(Config.MesTimeout);
                if (!client.GetFromMES(strMsgPost, ref strMsgRec))
                {
                    SendTip(fix.FixtureID, Log.Leaver.MES, strMsgRec);
                    return false;
                }
                MELVOFENMesResult ret = JsonConvert.DeserializeObject<MELVOFENMesResult>(strMsgRec);
                // A null reply (for a body of "null") or status false fails. The MES message is
                // shown only when it is not blank; otherwise false is returned with no tip.
                if (ret == null || !ret.status)
                {
                    if (ret != null && !string.IsNullOrWhiteSpace(ret.errMessage.message))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.MES, ret.errMessage.message);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Log.Leaver.MES, string.Format(ResourceN.MesReturnException, ex.Message, strMsgPost, strMsgRec));
                return false;
            }
        }
    }
}
