/*
 * Fetches the per-channel occupancy of a fixture from a WCF service and stores it on the fixture
 * object. Run dispatches on the configured WCF type. Only R7WCF is handled; other types, or any
 * exception, end in a tip and false. The R7 path maps the fixture ID to its line nickname and
 * calls ChannelStatusWithBatmesResult, or fakes a reply in analog docking mode. It can log the raw
 * map as JSON, then translates each ChannelStatus into a ChannelStatus_ThirdParty entry in
 * fix.dicChlIDandChannelStatusThirdParty.
 */
using Common;
using System;
using System.Collections.Generic;
using Common.Resource;
using static Common.AutoLinePlusConfig;
using static Common.AutoLineConfigEnum;
using Bramedor.BTS.Service;
using WCFManager;
using Newtonsoft.Json;
using static Common.Log;
using AutoLineLogistics.Static;

namespace AutoLineLogistics.Process.CheckCanStart
{
    /// <summary>
    /// 请求WCF通道状态
    /// </summary>
    public class WCFChlStatus
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == MethodOfObta.WCFType.R7WCF)
                {
                    if (!GetFixChannelStatus_R7WCF(fix)) return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.系统, Resource.WCFChlStatusSelectedTypeNotImplement);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCFChlStatus Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, Resource.GetChlStatusFailFromWCF + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从业务管理通信接口获取夹具所有通道状态
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetFixChannelStatus_R7WCF(FixStatusPlus fix)
        {
            var pCfg = ConfigVariable.Instance.ConfigPlus;
            Dictionary<int, ChannelStatus> dicStatus = new Dictionary<int, ChannelStatus>();
            // A fixture without a nickname entry cannot be queried, so it fails before any service
            // object is created.
            if (!pCfg.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, Resource.FixLineNickNotExist);
                return false;
            }
            string strFixLineNick = pCfg.dicFixIDRename[fix.FixtureID];
            var result = new IWCSInterface.WcfReturnResult();
            IWCSInterface service = new IWCSInterface(pCfg.ProvideServiceAddress_R7WCF);
            // The service call, or the simulated reply, runs inside a FuncTime timing scope
            // labelled with this method's name.
            using (new FuncTime("GetFixChannelStatus_R7WCF", 10, true))
            {
                // Analog docking returns success with channels 2, 5 and 10 marked Failed, which
                // the loop below turns into Occupied; no service call is made.
                if (pCfg.WCFAnalogDocking)
                {
                    result.resultCode = IWCSInterface.ResultCodeType.Success;
                    dicStatus[2] = ChannelStatus.Failed;
                    dicStatus[5] = ChannelStatus.Failed;
                    dicStatus[10] = ChannelStatus.Failed;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, Resource.SimWcfFixChlStatus);
                }
                else
                {
                    // The service fills dicStatus by reference and returns the result code that is
                    // checked below.
                    result = service.ChannelStatusWithBatmesResult(strFixLineNick, ref dicStatus, pCfg.DispatchServiceAddress_R7WCF, pCfg.TransferMode);
                }
            }
            // 打印接口返回通道状态
            if (pCfg.IsPrintInterfaInfo)
            {
                // Printed before the result code is checked, so a failed call still shows whatever
                // map came back.
                string strPrtStatusWithBatmesResult = string.Format(Resource1.InterfaceCallInfo_ChannelStatusWithBatmesResult, JsonConvert.SerializeObject(dicStatus));
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.信息, strPrtStatusWithBatmesResult);
            }
            if (result.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                return false;
            }
            foreach (var item in dicStatus)
            {
                // Failed maps to Occupied, OK maps to Leisure, and any other status maps to NO.
                // Only channel IDs that were returned get written, so entries for other channels
                // keep their previous values.
                ChannelStatus_ThirdParty status = ChannelStatus_ThirdParty.NO;
                if (item.Value == ChannelStatus.Failed) status = ChannelStatus_ThirdParty.Occupied;
                else if (item.Value == ChannelStatus.OK) status = ChannelStatus_ThirdParty.Leisure;
                fix.dicChlIDandChannelStatusThirdParty[item.Key] = status;
            }
            return true;
        }
    }
}
