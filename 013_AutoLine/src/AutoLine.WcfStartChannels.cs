/*
 * Cuts a fixture's start barcodes down to the channels the dispatcher selected for its tray. The
 * JMYW and HLNY start hooks, and the XJ_TN cleanup in that mode only, call
 * RemoveChlNotInWcfStartInfo. It looks up the TestSetting saved under the trimmed tray code and
 * deletes the barcode of each configured channel that is absent from Channels or not OK.
 */
using System.Collections.Generic;
using Bramedor.BTS.Service;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 按调度下发的开始测试信息 (TestSetting.Channels, 设备选中的通道) 只启动选中且状态为 OK 的通道

        private void JMYW_fnStartingChl(FixtureStatus fix)
        {
            RemoveChlNotInWcfStartInfo(fix);
        }

        private void HLNY_fnStartingChl(FixtureStatus fix)
        {
            RemoveChlNotInWcfStartInfo(fix);
        }

        //删除清洗通道: XJ_TN 的开始测试信息中状态不是 OK 的通道不启动
        private void DelectNoChlStatusXjtn(FixtureStatus fix)
        {
            if (StartModee == SystemSet.StartMode.XJ_TN)
            {
                RemoveChlNotInWcfStartInfo(fix);
            }
        }

        /// <summary>
        /// 夹具托盘的开始测试信息列出了通道时, 不在其中或状态不是 OK 的通道从启动条码中去掉; 没有信息或没列通道时不变
        /// </summary>
        // TestSetting.Channels is keyed by the channel number in the fixture (from 1), as 015 reads the dispatcher's
        // channel states (GetFixChannelStatus_R7WCF).
        private void RemoveChlNotInWcfStartInfo(FixtureStatus fix)
        {
            TestSetting info = null;
            if (!string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                // SaveStartTestInfo writes this dictionary under the same lock with the same
                // trimmed key when start info arrives.
                lock (_dicWcfStartTestInfo)
                {
                    _dicWcfStartTestInfo.TryGetValue(fix.TrayCode.Trim(), out info);
                }
            }
            if (info == null || info.Channels == null || info.Channels.Count == 0)
            {
                return;
            }
            string strRemoved = string.Empty;
            // GetChlConfig takes a 0-based fixture index while Channels keys are 1-based, hence
            // FixtureID - 1 and cfg.Index + 1. For example, config index 0 is looked up as channel
            // 1.
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                ChannelStatus status;
                if (!info.Channels.TryGetValue(cfg.Index + 1, out status) || status != ChannelStatus.OK)
                {
                    DeleteBarcode(fix, cfg);
                    strRemoved += (cfg.Index + 1) + ",";
                }
            }
            if (strRemoved.Length > 0)
            {
                // One warning lists every removed channel after the tray code, for example "3,7"
                // once the trailing comma is trimmed.
                SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format("{0}: {1}", info.TrayCode, strRemoved.TrimEnd(',')));
            }
        }
    }
}
