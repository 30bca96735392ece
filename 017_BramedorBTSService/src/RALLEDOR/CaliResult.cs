/*
 * The calibration result for one tray. It holds the tray code, a cell string, the start and end
 * times, and a list of per-step calibration results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.RALLEDOR
{
    [DataContract()]
    public class CaliResult
    {
        [DataMember()]
        public String Cell { get; set; }
        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember()]
        public String TrayCode { get; set; }
        /// <summary>
        /// 工步结果
        /// </summary>
        [DataMember()]
        public List<CaliStepResult> StepResult { get; set; }

        [DataMember()]
        public DateTime StartTime { get; set; }
        [DataMember()]
        public DateTime OverTime { get; set; }
    }
}
