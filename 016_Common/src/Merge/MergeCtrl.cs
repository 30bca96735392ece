/*
 * Copies channel control settings from the main page into the control parameters of a process's
 * steps. Each of the two settings has its own switch: the wait time goes into wait and sync steps,
 * and the pressure deviation goes into pressure-control steps.
 */
namespace Common.Merge
{
    /// <summary>
    /// 主页面的通道控制设置: 同步等待时间、压力偏差与压降保护延时, 各有开关
    /// </summary>
    public class MergeCtrlParameter
    {
        /// <summary>同步等待的控制工步用 nCtrlWaitTime</summary>
        public bool IsSetCtrlWait;
        /// <summary>压力控制工步用 dPreDeviation</summary>
        public bool IsSetCtrlPress;
        public uint nCtrlWaitTime;
        /// <summary>
        /// Narrowed to float when it is copied.
        /// </summary>
        public double dPreDeviation;
        /// <summary>压降延时; 工步的控制参数中没有对应项, 不合并</summary>
        public double dPressPrtDelayTime;
    }

    /// <summary>
    /// 把主页面的通道控制设置合并进工艺的控制工步
    /// </summary>
    public static class MergeCtrl
    {
        /// <summary>
        /// 工艺中每个带控制参数的工步: 同步/等待类控制写入等待时间, 压力控制写入压力偏差 (按开关)
        /// </summary>
        public static void MergeCtrlStep(Step step, MergeCtrlParameter p)
        {
            // A null step or a null parameter set changes nothing.
            if (step == null || p == null)
            {
                return;
            }
            // Steps without a limit or a control value are skipped. The two settings are applied
            // independently of each other.
            foreach (StepItem item in step.ListStep)
            {
                ControlStep ctrl = item.Limit == null ? null : item.Limit.ctrlValue;
                if (ctrl == null)
                {
                    continue;
                }
                if (p.IsSetCtrlWait && IsWait(ctrl.ControlType))
                {
                    ctrl.WaitTime = p.nCtrlWaitTime;
                }
                if (p.IsSetCtrlPress && IsPress(ctrl.ControlType))
                {
                    ctrl.PressChangeF = (float)p.dPreDeviation;
                }
            }
        }

        private static bool IsWait(ControlStep.CtrlType t)
        {
            // The wait set and the pressure set share no member, so one step gets at most one of
            // the two settings.
            return t == ControlStep.CtrlType.WaitStep || t == ControlStep.CtrlType.SYNCHRONIZE || t == ControlStep.CtrlType.CONTROL_SYNC
                || t == ControlStep.CtrlType.control_waitall || t == ControlStep.CtrlType.control_waitall_hum;
        }

        private static bool IsPress(ControlStep.CtrlType t)
        {
            return t == ControlStep.CtrlType.PressControl || t == ControlStep.CtrlType.Press2Control || t == ControlStep.CtrlType.CONTROL_PRESS
                || t == ControlStep.CtrlType.PressureControlCtrl;
        }
    }
}
