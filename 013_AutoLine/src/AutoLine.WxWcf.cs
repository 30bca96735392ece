using Common;
using static Common.Log;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WCFManager;

namespace AutoLine
{
    /// <summary>
    /// 无锡 (WX): 调度经 WCF 下发开始测试信息 (按工位号存入 WxStatusInfo), 并来取各工位温度
    /// </summary>
    public partial class AutoLine
    {
        // The handlers attached here are the ones StopThread (AutoLine.Threads) detaches for WX.
        private void StartWCFWX()
        {
            if (StartWcfServer())
            {
                MiddleNotify.Instance.GetStartTestInfo += AnalysisInterface;
                MiddleNotify.Instance.GetActScanTempInfo += WxGetTempInfo;
            }
        }

        /// <summary>
        /// 开始测试信息: 按工位号 (Cell, 与 DicFixMapCellNew 的值相同) 存下, 后续流程按夹具的工位号取用
        /// </summary>
        public ServiceResult AnalysisInterface(TestSetting info)
        {
            ServiceResult ret = new ServiceResult();
            try
            {
                if (_config.IsPrintInterfaInfo)
                {
                    LogFile.LogHit(string.Format("接收调度下发的开始测试信息:{0}", JsonConvert.SerializeObject(info)));
                }
                if (info == null || string.IsNullOrWhiteSpace(info.Cell))
                {
                    ret.Code = ResultCode.Exception;
                    ret.Message = "Cell is empty";
                    return ret;
                }
                lock (WxStatusInfo)
                {
                    WxStatusInfo[info.Cell] = info;
                }
                ret.Code = ResultCode.Success;
                return ret;
            }
            catch (Exception ex)
            {
                SendTip(0, Leaver.TCC, ex.ToString());
                ret.Code = ResultCode.Exception;
                ret.Message = ex.Message;
                return ret;
            }
        }

        /// <summary>
        /// 各工位温度: 工位对应夹具的第一个通道的辅助温度 (℃)
        /// </summary>
        // The station temperature is the fixture's cell temperature read the same way as GetCoolAuxTemp (first channel, first aux)
        public ServiceResult WxGetTempInfo()
        {
            ServiceResult<Dictionary<string, CellInfo>> ret = new ServiceResult<Dictionary<string, CellInfo>>();
            ret.Data = new Dictionary<string, CellInfo>();
            try
            {
                foreach (KeyValuePair<int, string> map in _config.DicFixMapCellNew)
                {
                    ret.Data[map.Value] = new CellInfo { Temp = (decimal)GetCoolAuxTemp(map.Key, 0) };
                }
                ret.Code = ResultCode.Success;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                ret.Code = ResultCode.Exception;
                ret.Message = ex.Message;
            }
            return ret;
        }
    }
}
