using System.Collections.Generic;
using Common;
using WCFManager;
using BtsChannelStatus = Bramedor.BTS.Service.ChannelStatus;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// M2 流程启动前检查: 从调度 (WCF, ChannelStatusWithBatmes) 取库位各通道状态, 状态不是 OK 的通道不启动;
        /// 接口失败或全部通道都不能启动时启动失败 (false)
        /// </summary>
        // The same call as 015's GetFixChannelStatus_R7WCF (key = channel number from 1); as in AutoLine.CaliProcess, the
        // fixture's cell is named by DicFixMapCellNew and the dispatch address called; a fixture without a mapped cell uses its ID.
        private bool ChannelStatusFromMes(FixtureStatus fix)
        {
            string strCell;
            if (_config.DicFixMapCellNew == null || !_config.DicFixMapCellNew.TryGetValue(fix.FixtureID, out strCell))
            {
                strCell = fix.FixtureID.ToString();
            }
            Dictionary<int, BtsChannelStatus> dicStatus = new Dictionary<int, BtsChannelStatus>();
            IWCSInterface.WcfReturnResult result = new IWCSInterface().ChannelStatusWithBatmesResult(strCell, ref dicStatus, _config.WCFDispatchServiceAddress, _config.TransferMode);
            if (result.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                return StartCheckFailed(fix, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
            }
            List<FixtureConfig> listCfg = _config.GetChlConfig(fix.FixtureID - 1);
            int nRemoved = 0;
            foreach (FixtureConfig cfg in listCfg)
            {
                BtsChannelStatus status;
                if (dicStatus.TryGetValue(cfg.Index + 1, out status) && status != BtsChannelStatus.OK)
                {
                    DeleteBarcode(fix, cfg);
                    nRemoved++;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format("{0} {1}", cfg.Remark, status));
                }
            }
            if (listCfg.Count > 0 && nRemoved == listCfg.Count)
            {
                return StartCheckFailed(fix, Common.Resource.Resource.fixNoBarcodeAllowStart);
            }
            return true;
        }
    }
}
