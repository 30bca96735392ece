/*
 * Opens a fixture channel's data file and works out the capacity and energy values written on
 * export. NdcOpen finds the channel's configuration entry, then takes the main file path cached on
 * the fixture or asks for it by test ID, and opens the NdcFile it was given. GetAddCap and
 * GetAddEng both pass the file's current charge and discharge readings to GetAddValue. GetAddValue
 * keeps a running total across consecutive steps of one direction, using ref state that the caller
 * must carry from record to record.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 打开夹具中一个通道 (配置序号 nIndex) 的数据文件: 先用作业选中时记下的主 ndc 路径,
        /// 没有时按通道的测试编号查找. 找不到通道、路径或打开失败返回 false (带提示)
        /// </summary>
        private bool NdcOpen(FixtureStatus fix, int nIndex, NdcFile ndc)
        {
            try
            {
                FixtureConfig config = null;
                // GetChlConfig takes a zero-based fixture index, hence FixtureID - 1; only the
                // first entry with the matching Index is used.
                foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (item.Index == nIndex)
                    {
                        config = item;
                        break;
                    }
                }
                if (config == null)
                {
                    // An unknown index fails quietly, with no tip and no error text on the
                    // fixture.
                    return false;
                }
                if (fix.DicMainNdcPath.ContainsKey(nIndex))
                {
                    // A cached path skips both the channel lookup and the path query.
                    ndc.FilePathMain = fix.DicMainNdcPath[nIndex];
                }
                else
                {
                    Channel chl = LookForChl(fix.FixtureID, config, false);
                    if (chl == null)
                    {
                        return false;
                    }
                    string strMainPath = string.Empty;
                    string strErr = string.Empty;
                    if (!GetNDCFilePath(chl, GetTestID(fix, config), ref strMainPath, ref strErr))
                    {
                        fix.Errorr = strErr;
                        SendTip(fix.FixtureID, Log.Leaver.TIP, strErr);
                        return false;
                    }
                    ndc.FilePathMain = strMainPath;
                }
                // Both path branches meet here; a failed open is reported as a tip, as the fixture
                // error and in the error log.
                if (!ndc.OpenFile(true))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, config.Remark);
                    SendTip(fix.FixtureID, Log.Leaver.TIP, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("NdcOpen()" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 打开夹具中一个通道 (按通道配置) 的数据文件
        /// </summary>
        private bool NdcOpen(FixtureStatus fix, FixtureConfig config, NdcFile ndc)
        {
            return NdcOpen(fix, config.Index, ndc);
        }

        /// <summary>
        /// 导出用的容量 (Ah). bAdd 时同一方向 (充或放) 连续工步的容量累加: lastStepCapValue 是
        /// 前面工步的累计 (方向变了清零), lastCapValue 记本工步的值, 由调用处在换工步时加到累计里.
        /// 例: 之前充电累计 2.5 Ah, 本条充电记录 1.2 Ah, 返回 3.7 Ah
        /// </summary>
        private double GetAddCap(NdcFile ndc, StepType.type stepType, ref ChargeType lastCapChargeType, ref double lastStepCapValue, ref double lastCapValue, bool bAdd = true)
        {
            return GetAddValue(ndc.CCap(), ndc.DCap(), Unit.UnitIndex.AHR, stepType, ref lastCapChargeType, ref lastStepCapValue, ref lastCapValue, bAdd);
        }

        /// <summary>
        /// 导出用的能量 (Wh), 规则同 GetAddCap
        /// </summary>
        private double GetAddEng(NdcFile ndc, StepType.type stepType, ref ChargeType lastEngChargeType, ref double lastStepEngValue, ref double lastEngValue, bool bAdd = true)
        {
            return GetAddValue(ndc.CEng(), ndc.DEng(), Unit.UnitIndex.WHR, stepType, ref lastEngChargeType, ref lastStepEngValue, ref lastEngValue, bAdd);
        }

        /// <summary>
        /// Shared core of GetAddCap and GetAddEng; the three ref arguments are the caller's running
        /// state and must be the same variables on every call for one file.
        /// </summary>
        private static double GetAddValue(double chargeValue, double dischargeValue, Unit.UnitIndex index, StepType.type stepType, ref ChargeType lastChargeType, ref double lastStepValue, ref double lastValue, bool bAdd)
        {
            bool bCharge = StepType.IsCharge(stepType);
            if (!bAdd)
            {
                // Without accumulation the raw value of the step's direction is returned; any step
                // that is not a charge step reads the discharge value.
                return SystemUnit.ToDisplayValue(bCharge ? chargeValue : dischargeValue, index);
            }
            if (bCharge || StepType.IsDisCharge(stepType))
            {
                ChargeType type = bCharge ? ChargeType.EngChg : ChargeType.EngDischg;
                // Switching between charge and discharge restarts the running total. Example:
                // after charge steps totalling 2.5, a discharge record of 0.8 resets lastStepValue
                // to 0 and returns 0.8.
                if (type != lastChargeType)
                {
                    lastChargeType = type;
                    lastStepValue = 0.0;
                }
                lastValue = SystemUnit.ToDisplayValue(bCharge ? chargeValue : dischargeValue, index);
                return lastStepValue + lastValue;
            }
            // Other step types add nothing: lastValue is cleared so that the caller's step change
            // adds zero, and the carried total is returned unchanged.
            lastValue = 0.0;
            return lastStepValue;
        }
    }
}
