/*
 * Holds the serializable cycle-counting choice: a CycleMode plus start step and steps per cycle,
 * both defaulting to 1.
 */
using System;
using Common.Nda.Curve;

namespace Common
{
    /// <summary>
    /// 循环统计方式: 方式, 以及按范围统计(CycleMode.Range)时的起始工步号和每个循环的工步数
    /// </summary>
    [Serializable]
    public class SysCycleMode
    {
        public CycleMode CycleMode { get; set; } = CycleMode.Default;

        public int CycleModeStartStep { get; set; } = 1;

        public int CycleModeStepRange { get; set; } = 1;
    }
}
