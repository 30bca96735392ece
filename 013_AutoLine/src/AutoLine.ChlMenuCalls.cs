using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Merge;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 通道右键菜单 (006 ChlViewRightMenu) 调用的产线方法: 清除通道异常、手动 BYD DCIR 导出、工艺合并控制工步、条码与工艺名匹配
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 通道复位(清除标志)后同步清除产线记下的该通道 NG 标志 (chl.chlNG, 工装的 DictNGChlNo)
        /// </summary>
        // Called right after the client resets the channel's flag; chlNG/DictNGChlNo are the per-channel error marks AutoLine.JHAndClientEvents sets
        public void SendClearChannelError(Channel chl)
        {
            if (chl == null)
            {
                return;
            }
            try
            {
                chl.chlNG = false;
                int nFixIndex = _config.GetFixID(chl.DevID);
                if (nFixIndex < 0 || nFixIndex >= ListFixStatus.Count)
                {
                    return;
                }
                FixtureStatus fix = ListFixStatus[nFixIndex];
                List<int> listNG;
                if (fix.DictNGChlNo.TryGetValue(fix.FixtureID - 1, out listNG))
                {
                    // DictNGChlNo 存的是工装内从 1 起的通道序号 (同 AutoLine.JHAndClientEvents 的 LookForChannel(fix, chlNo - 1))
                    listNG.RemoveAll(n => LookForChannel(fix.FixtureID, n - 1) == chl);
                }
                SendTip(fix.FixtureID, Leaver.LOG_TXT, string.Format("{0}-{1}-{2} 清除通道异常", chl.DevID, chl.UnitID, chl.ChlID));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendClearChannelError()" + ex.ToString());
            }
        }

        /// <summary>
        /// 手动 BYD DCIR 导出: 工装 fix 中属于 listChl 的通道, 每通道一行 (同 ExportBYDDCIR_autoline 的列), 写到 strFileName
        /// </summary>
        // follows ExportBYDDCIR_autoline (same rows from ExportSinglePriralor8Ch); bAnalytic is passed to it as the 4th argument
        public bool ExportBYDDCIR(FixtureStatus fix, List<Channel> listChl, string strFileName, bool bAnalytic)
        {
            List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
            if (listFixtureConfig == null)
            {
                return false;
            }
            fix.ListDcirParams.Clear();
            foreach (FixtureConfig item in listFixtureConfig)
            {
                Channel chl = LookForChl(fix.FixtureID, item, false);
                if (chl != null && listChl.Any(c => c.DevID == chl.DevID && c.UnitID == chl.UnitID && c.ChlID == chl.ChlID))
                {
                    fix.ListDcirParams.Add(ExportSinglePriralor8Ch(fix, item, bAnalytic));
                }
            }
            return WriteDcirParamCsvFile(fix, System.IO.Path.ChangeExtension(strFileName, ".csv"), "BYDDCIR", BYDDCIRTitle, BYDDCIRRow);
        }

        /// <summary>
        /// 工步编辑/启动时把产线配置的同步等待时间、压力偏差合并进工艺的控制工步; 返回错误信息 (配置不全时), 成功为空串
        /// </summary>
        // follows StepComMerge.MergeStep (015) with AutoLine's own settings, checked by CheckPressCtrlStepConfig
        public string MergeCtrlStep(Step step)
        {
            uint nCtrlWaitTime = 0;
            double dPreDeviation = 0;
            double dPressPrtDelayTime = 0;
            string strErr = CheckPressCtrlStepConfig(ref nCtrlWaitTime, ref dPreDeviation, ref dPressPrtDelayTime);
            if (!string.IsNullOrWhiteSpace(strErr))
            {
                return strErr;
            }
            MergeCtrl.MergeCtrlStep(step, new MergeCtrlParameter
            {
                IsSetCtrlWait = _config.IsSynchronousWaitDelay || IsSetCtrlPress(),
                IsSetCtrlPress = IsSetCtrlPress(),
                nCtrlWaitTime = nCtrlWaitTime,
                dPreDeviation = dPreDeviation,
                dPressPrtDelayTime = dPressPrtDelayTime
            });
            return string.Empty;
        }

        /// <summary>
        /// 条码与工艺名匹配 (IsStepNameBarJudge): 条码第 MatchStartPos 到 MatchEndPos 位 (从 1 起, 含两端) 须出现在工艺文件名中
        /// </summary>
        // follows GetStepSearchCnd (AutoLine.MELVOFENBarcode): the same barcode section selects "*{section}.xml" step files there
        public bool IsBarcodeMatchsProcessNamePlus(string strBarCode, string strFileName)
        {
            int iStart = _config.MatchStartPos - 1;
            int nLen = _config.MatchEndPos - iStart;
            if (string.IsNullOrEmpty(strBarCode) || iStart < 0 || nLen <= 0 || iStart + nLen > strBarCode.Length)
            {
                return false;
            }
            string strName = System.IO.Path.GetFileNameWithoutExtension(strFileName ?? string.Empty);
            return strName.IndexOf(strBarCode.Substring(iStart, nLen), StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
