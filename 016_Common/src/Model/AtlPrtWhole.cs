/*
 * Holds a whole-test protection setup as a flat set of fields. Most limits and record settings are
 * kept as strings, alongside a few flags, two voltage-section rules and a list of condition steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AtlPrtWhole
    {
        public string recordWhenStop;
        public string recordWhenPrt;
        public string recordWhenPause;
        public string recordWhenFinish;
        public string RecordIntervalWhenStop;
        public string RecordIntervalWhenPrt;
        public string RecordIntervalWhenPause;
        public string RecordIntervalWhenFinish;
        public string WholeStopAndPrt;
        public string prtDeviationVoltH;
        public string PrtDeviationVoltL;
        public string prtVoltL;
        public string prtCurrL;
        public string PrtDeviationCurrL;
        public string prtDeviationCurrH;
        public string prtCurrH;
        public string prtVoltH;
        public string auxPrtTempH;
        /// <summary>
        /// Starts as an empty list, so callers can add condition steps without a null check.
        /// </summary>
        public List<ConditionStep> ListN2Group = new List<ConditionStep>();
        public string chg_time;
        public string prtAtlVoltH;
        public string prtAtlVoltL;
        public string prtVoltDrop;
        public string prtCurrRise;
        public string prtVoltUpperFree;
        public string firstRestVoltL;
        public string auxPrtVoltUpperFree;
        public string auxPrtTempUpperFree;
        public string pressureLeakageRate;
        public string prtPressureH;
        public string prtPressureL;
        public string prtPressureHSigned;
        public bool UsingTempRange;
        public string cutoffVoltBeginStep;
        /// <summary>
        /// These two section rules are not initialized and stay null until assigned.
        /// </summary>
        public AtlVoltSectionPrt chgVoltRiseSpeed1;
        public AtlVoltSectionPrt dchgVoltDescend1;
        public string prtVoltAbs;
        //启动前检查电压上限/下限(协议 HasVolUpperBefStart/HasVolLowerBefStart)
        public bool VolUpperBefStart;
        /// <summary>
        /// Both start-up voltage checks default to false, so neither check applies unless it is
        /// set.
        /// </summary>
        public bool VolLowerBefStart;
    }
}
