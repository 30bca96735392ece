/*
 * Polls whether a fixture's temperature has stayed inside the configured band long enough. Run
 * returns true only once readings have been in range for the stability time, and false otherwise.
 * The timing points are kept on the fixture, so creating a new TempCheck per call loses nothing. A
 * timeout or an exception sets tempCheck_PrintingAbnormal. After that, Run returns false at once.
 */
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using static Common.Device;
using static Common.Log;
using Common.BramedorCalculation;
using System;

namespace AutoLineLogistics.Process.TempCheck
{
    public class TempCheck
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Once this flag is set, the check stops; nothing here resets it.
                if (fix.tempCheck_PrintingAbnormal) { return false; }

                //监听超时
                double outTime = SystemUnit.ToDisplayValue(ConfigVariable.Instance.ConfigPlus.OutTime, Unit.UnitIndex.DAY);
                // Elapsed seconds since the timeout start point are compared with the converted
                // OutTime. Going past it reports the timeout and latches the abnormal flag.
                if ((DateTime.Now - fix.tempCheck_TimeoutRecordPoint).TotalSeconds > outTime)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Logistics, Resource.Resource.DetectTempTimeout);
                    fix.tempCheck_PrintingAbnormal = true;
                    return false;
                }

                //检测稳定时间
                double checkStabilityTime = SystemUnit.ToDisplayValue(ConfigVariable.Instance.ConfigPlus.CheckStabilityTime, Unit.UnitIndex.DAY);
                //获取温度阈值
                double currThresholdValueH = SystemUnit.ToDisplayValue(ConfigVariable.Instance.ConfigPlus.TempCheckH, Unit.UnitIndex.TempValue);
                double currThresholdValueL = SystemUnit.ToDisplayValue(ConfigVariable.Instance.ConfigPlus.TempCheckL, Unit.UnitIndex.TempValue);
                //PLC加热形式
                if (ConfigVariable.Instance.ConfigPlus.devPlcType == PlcType.MOV_5轴)
                {
                    //获取PLC的值
                    var tempValue = new System.Collections.Generic.List<int>();
                    var tempValue1 = Common.PlcStatus.type.ST_dWHeatTemp;
                    var tempValue2 = Common.PlcStatus.type.ST_dWCoolTemp;
                    // Heat and cool readings are both checked, so a reading of either kind outside
                    // the band restarts the stable period. For other PLC types no readings are
                    // taken, and only the stability time decides.
                    var tempValue3 = new System.Collections.Generic.List<int>(Offer.Other.Other.LookPlcStatus(fix, tempValue1));
                    var tempValue4 = new System.Collections.Generic.List<int>(Offer.Other.Other.LookPlcStatus(fix, tempValue2));
                    tempValue.AddRange(tempValue3);
                    tempValue.AddRange(tempValue4);

                    //判断阈值
                    foreach (var item in tempValue)
                    {
                        // Example: band 20 to 30, readings 25 and 31. 31 fails, the stable start
                        // point moves to now and Run returns false, so the full stability time
                        // must pass again.
                        if (!CalRange.RangeInside_LR(SystemUnit.ToDisplayValue(item, Unit.UnitIndex.TempValue), currThresholdValueL, currThresholdValueH))
                        {
                            fix.tempCheck_StableRecordPoint = DateTime.Now; //检测记录重新赋值
                            return false;
                        }
                    }
                }
                //判断是否达到稳定时间
                if ((DateTime.Now - fix.tempCheck_StableRecordPoint).TotalSeconds > checkStabilityTime)
                {
                    // Reached only when no reading in this call left the band and the stability
                    // time has passed since the last reset.
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.All, Resource.Resource.TemperatureOk);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("TempCheck Run Exception:" + ex.Message);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Logistics, ex.Message);
                fix.tempCheck_PrintingAbnormal = true;
                return false;
            }
        }
    }
}
