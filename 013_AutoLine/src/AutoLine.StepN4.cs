using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace AutoLine
{
    /// <summary>
    /// N4 (按 MES 给的每个电芯充电时间) 的工步: 取短接工步文件, 再按电芯生成各自的工步
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 取短接工步文件放到 fix.Step, strCapShortInfo 为其文件名; 取不到时设 fix.Errorr 并 false
        /// </summary>
        private bool GetShortingStepFile(FixtureStatus fix, ref string strCapShortInfo)
        {
            // The shorting step file is the one GetStepPath_DALRONO_Shorting picks (分容/放电1/放电2)
            strCapShortInfo = GetStepPath_DALRONO_Shorting(fix);
            if (string.IsNullOrWhiteSpace(strCapShortInfo))
            {
                if (string.IsNullOrWhiteSpace(fix.Errorr))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send12);
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            Step step = GetStepInFolder(fix, strCapShortInfo);
            if (step == null || step.ListStep.Count == 0)
            {
                fix.Errorr = string.Format("{0}: {1}", Common.Resource.Resource.Thread0Send12, strCapShortInfo);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            fix.Step = step;
            return true;
        }

        /// <summary>
        /// 为有 OCV 且从 MES 取到充电时间 (fix.DicStepRunTimeN4, 秒) 的电芯各做一份工步: 第一个充电工步的时间限制为该电芯的时间,
        /// 按设备放入 fix.DicStepList (同 SetStartCap); 一个都没做成时 false
        /// </summary>
        private bool CreateStepN4(FixtureStatus fix, Dictionary<string, decimal> dicOcv)
        {
            fix.DicStepList.Clear();
            int nCount = 0;
            foreach (BarcodeDefine b in fix.ListBarcode)
            {
                if (string.IsNullOrWhiteSpace(b.Barcode) || !dicOcv.ContainsKey(b.Barcode))
                {
                    continue;
                }
                int nSeconds;
                if (!fix.DicStepRunTimeN4.TryGetValue(b.Barcode, out nSeconds))
                {
                    LogFile.LogErr(string.Format("夹具{0} 电芯{1}没有从MES取到充电时间", fix.FixtureID, b.Barcode));
                    continue;
                }
                // deep copy as SetStartCap does, so each cell's time stays its own
                Step tempStep = Newtonsoft.Json.JsonConvert.DeserializeObject<Step>(Newtonsoft.Json.JsonConvert.SerializeObject(fix.Step));
                // The MES time (miDGChargeMethod, "charge") limits the first charge step; the step time base unit is s (Unit.cs)
                StepItem charge = tempStep.ListStep.FirstOrDefault(s => StepType.IsCharge(s.StepTypee));
                if (charge == null)
                {
                    fix.Errorr = string.Format("夹具{0} 工步文件{1}没有充电工步", fix.FixtureID, tempStep.StepFileName);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                if (charge.Limit == null)
                {
                    charge.Limit = new StepLimitItem();
                }
                charge.Limit.limitTime = nSeconds.ToString();

                StepDefine def = new StepDefine();
                def.ChlStep = tempStep;
                def.ChlID = b.ChlID;
                def.DevID = b.DevID;
                def.UnitID = b.UnitID;
                def.DevType = (byte)DeviceType;
                def.SetChlInfo();
                if (!fix.DicStepList.ContainsKey(b.DevID))
                {
                    fix.DicStepList[b.DevID] = new List<StepDefine>();
                }
                fix.DicStepList[b.DevID].Add(def);
                nCount++;
            }
            if (nCount == 0)
            {
                fix.Errorr = string.Format("夹具{0}没有可生成N4工步的电芯", fix.FixtureID);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
