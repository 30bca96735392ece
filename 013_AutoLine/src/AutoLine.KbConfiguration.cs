using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// DSN: 每次启动都通过看板接口 (KbObject) 取配置: 看板上下载用的 TrayID, 并清掉上次的看板测试结果
        /// </summary>
        private void GetConfiguration()
        {
            try
            {
                // kbinit() runs just before; without a client or an address there is nothing to ask
                if (KbObject == null || string.IsNullOrWhiteSpace(_config.MesURL))
                {
                    LogFile.LogErr("DSN: 看板接口未配置, 未取配置");
                    return;
                }
                // MesURL is the interface's parent address ("父路径地址"); the call is GetConfiguration under it
                string strUrl = _config.MesURL.TrimEnd('/') + "/GetConfiguration";
                JObject obj = KbObject.GetConfiguration(strUrl);
                // The kanban hands down the TrayID used for its uploads/downloads (config "KEB的上下载使用的TrayID")
                JToken trayID = obj["TrayID"];
                if (trayID != null)
                {
                    _config.TrayID = trayID.ToString();
                }
                // a new start has no kanban test finished yet: flag and results of the last run are cleared
                _config.KbTeststart = false;
                _config.KbTestReslut = new List<SysSet.UploadData>();
                LogFile.LogHit(string.Format("DSN: 从看板接口取配置 {0}: {1}", strUrl, obj.ToString(Newtonsoft.Json.Formatting.None)));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetConfiguration()" + ex.ToString());
            }
        }
    }
}
