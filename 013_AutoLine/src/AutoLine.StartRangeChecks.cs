using System.Collections.Generic;
using Common;
using Resource = Common.Resource.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 启动前温度卡控 (IsEnableChlTempRangeCtrlBeforeStart, 卡控高温柜正在预热): 通道的辅助温度不在工步温箱温度范围
        /// (WholePrt.TempBoxTempL..TempBoxTempH) 内时启动失败; 范围没设时不判断
        /// </summary>
        // "The cabinet is still preheating": a channel temperature outside the step's temperature-box
        // range; both sides are compared in the step file's base unit.
        private bool ChlTempCheckBeforeStart(FixtureStatus fix)
        {
            if (!_config.IsEnableChlTempRangeCtrlBeforeStart || fix.Step == null || fix.Step.WholePrt == null)
            {
                return true;
            }
            double dLow, dHigh;
            bool bLow = double.TryParse(fix.Step.WholePrt.TempBoxTempL, out dLow);
            bool bHigh = double.TryParse(fix.Step.WholePrt.TempBoxTempH, out dHigh);
            if (!bLow && !bHigh)
            {
                return true;
            }
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                if (chl == null)
                {
                    continue;
                }
                foreach (short temp in GetAuxTemp(chl))
                {
                    if ((bLow && temp < dLow) || (bHigh && temp > dHigh))
                    {
                        return StartCheckFailed(fix, string.Format("{0} {1} {2}", cfg.Remark, Resource.TempLower, SystemUnit.ToDisplayValue(temp, Unit.UnitIndex.C)));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 启动前电压卡控 (IsEnableChlVoltRangeCtrlBeforeStart, 卡控下载电压小于下线电压): 通道电压低于工步的电压下限
        /// (WholePrt.prtVoltL) 时启动失败; 下限没设时不判断
        /// </summary>
        // "下线电压" is the step's lower voltage protection; a cell already below it before start is abnormal.
        private bool ChlVoltCheckBeforeStart(FixtureStatus fix)
        {
            if (!_config.IsEnableChlVoltRangeCtrlBeforeStart || fix.Step == null || fix.Step.WholePrt == null)
            {
                return true;
            }
            double dLow;
            if (!double.TryParse(fix.Step.WholePrt.prtVoltL, out dLow))
            {
                return true;
            }
            foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                if (chl != null && chl.Volt < dLow)
                {
                    return StartCheckFailed(fix, string.Format("{0} {1} {2}", cfg.Remark, Resource.prtVoltL, SystemUnit.ToDisplayValue(chl.Volt, Unit.UnitIndex.V)));
                }
            }
            return true;
        }
    }
}
