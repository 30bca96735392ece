/*
 * Holds one calibration step's data: its step number, its calibration type, and several
 * dictionaries keyed by Int32, each mapping a key to an array. The dictionaries hold set-point
 * values, meter readings, displayed readings, the differences of control and display values from
 * the set point, and pass/fail judgements. The shown code does not validate or fill them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.RALLEDOR
{
    /// <summary>
    /// The five value dictionaries use Decimal arrays, while FramePF and DMMPF use Int32 arrays for
    /// judgements, so the two groups cannot be swapped without changing types.
    /// </summary>
    [DataContract()]
    public class CaliStepResult
    {
        /// <summary>
        /// 步序
        /// </summary>
        [DataMember()]
        public Int32 StepNo { get; set; }

        /// <summary>
        /// 校准类型
        /// </summary>
        [DataMember()]
        public CaliStepType Type { get; set; }

        /// <summary>
        /// 标准电压电流
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> ValueSet { get; set; }
        /// <summary>
        /// 数字表测试值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> DMM { get; set; }
        /// <summary>
        /// 显示框测试值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> Frame { get; set; }

        /// <summary>
        /// 控制值与设定值差值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> CtrlDiffValue { get; set; }
        /// <summary>
        /// 显示值与设定值差值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> DispDiffValue { get; set; }

        /// <summary>
        /// 显示值判定值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Int32[]> FramePF { get; set; }
        /// <summary>
        /// 数字表判定值
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Int32[]> DMMPF { get; set; }
    }
}
