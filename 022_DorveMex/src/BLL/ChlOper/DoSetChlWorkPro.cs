/*
 * Turns a work-process step into the matching constant-current or constant-voltage command for one
 * channel. The value is converted from volts or amps into the unsigned integer units those
 * commands take.
 */
using System;
using Common;
using Common.Cail;

namespace DorveMex.BLL.ChlOper
{
    /// <summary>通道工步的下发值: 电压以 100µV、电流以 100nA 为单位(CaliFunction 的命令单位)</summary>
    public static class ChlSetValue
    {
        public const double VoltUnit = 1e-4;
        public const double CurrUnit = 1e-7;

        /// <summary>
        /// The sign is dropped, so direction comes only from which command is chosen; for example
        /// 3.6 V gives 3.6 / 1e-4 = 36000, and -0.5 A passed to Curr gives 5000000.
        /// </summary>
        public static uint Volt(double dValue) { return (uint)Math.Round(Math.Abs(dValue) / VoltUnit); }
        public static uint Curr(double dValue) { return (uint)Math.Round(Math.Abs(dValue) / CurrUnit); }
    }
}

namespace DorveMex.BLL
{
    using DorveMex.BLL.ChlOper;

    /// <summary>
    /// 按工作流程给通道下发工步: 恒压(充/放)、恒流(充/放), 值为基本单位(V/A)
    /// </summary>
    public class DoSetChlWorkPro
    {
        private CaliFunction _caliFunction;

        public DoSetChlWorkPro(CaliFunction caliFunction)
        {
            _caliFunction = caliFunction;
        }

        public bool DoSetChl(CaliWorkType.WorkProcessType cmdMode, CailBox box, int chlID, int nRangeIndex, double dValue, ushort OutRangePer = 0)
        {
            // Every case except INIT sends this range byte; OutRangePer is passed only with the
            // two voltage commands.
            byte range = (byte)nRangeIndex;
            switch (cmdMode)
            {
                // INIT shuts the channel and ignores the range and the value.
                case CaliWorkType.WorkProcessType.INIT:
                    return _caliFunction.ChlShut(box, chlID);
                case CaliWorkType.WorkProcessType.CaliStepCC:
                case CaliWorkType.WorkProcessType.CTest:
                    return _caliFunction.SetCCInstruction(box, chlID, range, ChlSetValue.Curr(dValue));
                case CaliWorkType.WorkProcessType.CCCaliResDischarge:
                case CaliWorkType.WorkProcessType.DCTest:
                    return _caliFunction.SetDCInstruction(box, chlID, range, ChlSetValue.Curr(dValue));
                case CaliWorkType.WorkProcessType.CVCaliResDischarge:
                case CaliWorkType.WorkProcessType.CaliStepVCC:
                    return _caliFunction.SetDVInstruction(box, chlID, range, ChlSetValue.Volt(dValue), OutRangePer);
                // Any type not matched by an earlier case ends here, not only the ones named
                // below.
                default:
                    // 恒压充电类: CaliStepCV, CVCharge, CVCaliResCharge, CaliStepVCA, VALCHECKMODEDC, VOLTDC_TOOL
                    return _caliFunction.SetCVInstruction(box, chlID, range, ChlSetValue.Volt(dValue), OutRangePer);
            }
        }
    }
}
