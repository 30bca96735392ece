using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Resource;
using Leaver = Common.Log.Leaver;
using btsTestSetting = Bramedor.BTS.Service.TestSetting;

namespace AutoLine
{
    /// <summary>
    /// WX (武汉) 预测试: 调度下发的测试信息 (按库位号), 预测试配方名的切换, 预测试结果上传
    /// </summary>
    public partial class AutoLine
    {
        // 库位号 (DicFixMapCellNew) -> 调度下发的测试信息
        private Dictionary<string, btsTestSetting> _wxStatusInfo = new Dictionary<string, btsTestSetting>();

        // 已切换到预测试配方名的夹具
        private readonly HashSet<int> _setPretestFormationFix = new HashSet<int>();

        /// <summary>
        /// 夹具的库位号有调度下发的测试信息时为 true, sKey 为该库位号; 否则提示并 false
        /// </summary>
        private bool CheckTestSetting(FixtureStatus fix, out string sKey)
        {
            // the key is the fixture's cell number (DicFixMapCellNew), as AutoLine.CaliProcess and AutoLine.WXFixtures look WxStatusInfo up
            sKey = string.Empty;
            if (_config.DicFixMapCellNew == null || !_config.DicFixMapCellNew.TryGetValue(fix.FixtureID, out sKey) || WxStatusInfo == null || !WxStatusInfo.ContainsKey(sKey))
            {
                fix.Errorr = string.Format(Resource1.IFactory1Send15, fix.FixtureID);
                SendTip(fix.FixtureID, Leaver.Err, string.Format("夹具{0} 库位{1} 没有调度下发的测试信息", fix.FixtureID, sKey));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 空码报警: 夹具的条码全部为空时提示并返回 true (不再继续)
        /// </summary>
        private bool CheckIsNullBarcodeAlarm(FixtureStatus fix, List<BarcodeDefine> listBarcode)
        {
            // "都是空码报警": alarm only when every barcode is empty; single empty channels were already tipped per channel by the caller
            if (listBarcode != null && listBarcode.Any(b => b != null && !string.IsNullOrWhiteSpace(b.Barcode)))
            {
                return false;
            }
            fix.Errorr = Resource.barcodeEmpty;
            SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
            return true;
        }

        /// <summary>
        /// 预测试工步文件名: FC-WX-{工步数}-{备注}-{yyMMdd}.xml; 没有备注 (电池型号) 时 false, 由调用方用默认名
        /// </summary>
        private bool SetStepName(FixtureStatus fix, int nStepCount, string strRemark, bool bPretest, out string strStepFileName)
        {
            // Named as the caller's fallback "FC-WX-1-BA-yyMMdd.xml": the step count, then the battery type (step.Remark)
            strStepFileName = string.Empty;
            if (string.IsNullOrWhiteSpace(strRemark))
            {
                return false;
            }
            strStepFileName = string.Format("FC-WX-{0}-{1}-{2:yyMMdd}.xml", nStepCount, strRemark.Trim(), DateTime.Now);
            return true;
        }

        /// <summary>
        /// 预测试导出前把夹具的配方名换成预测试的配方名 (PretestFormationName), RestoreFormationName 换回
        /// </summary>
        private void DisposePretestFormationName(FixtureStatus fix)
        {
            lock (_setPretestFormationFix)
            {
                if (string.IsNullOrWhiteSpace(fix.PretestFormationName) || _setPretestFormationFix.Contains(fix.FixtureID))
                {
                    return;
                }
                string strName = fix.FormationName;
                fix.FormationName = fix.PretestFormationName;
                fix.PretestFormationName = strName;
                _setPretestFormationFix.Add(fix.FixtureID);
            }
        }

        /// <summary>
        /// 预测试导出后换回夹具原来的配方名
        /// </summary>
        private void RestoreFormationName(FixtureStatus fix)
        {
            lock (_setPretestFormationFix)
            {
                if (!_setPretestFormationFix.Remove(fix.FixtureID))
                {
                    return;
                }
                string strName = fix.PretestFormationName;
                fix.PretestFormationName = fix.FormationName;
                fix.FormationName = strName;
            }
        }

        /// <summary>
        /// 上传预测试数据: 读各通道最后的电压, 判定并把结果报给调度 (GetPredictiveDataWX), 结果存到夹具
        /// </summary>
        private void UploadPretestData(FixtureStatus fix)
        {
            fix.PredictiveDataResutt = GetPredictiveDataWX(fix);
            LogFile.LogHit(string.Format("夹具{0} 预测试结果:{1}", fix.FixtureID, fix.PredictiveDataResutt));
        }
    }
}
