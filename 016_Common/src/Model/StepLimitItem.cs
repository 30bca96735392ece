/*
 * Holds one step's limit, cutoff and jump settings as public fields, with no logic of its own.
 * Most numeric settings are kept as text, while startStepID and cycleCount also have integer
 * counterparts (StartStepIDInt, cycleCountInt) that are set separately from the text. The nested
 * parameter objects start as null and must be assigned before use. The three lists are created
 * empty with each instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepLimitItem
    {
        public SimStepParam simStep;
        public string startStepID;
        public string limitCurr;
        public string limitVolt;
        public string limitPow;
        /// <summary>
        /// Created empty with each instance, so a new item can be appended without a null check;
        /// the same holds for ListDBC and ListSmbusCnd.
        /// </summary>
        public List<ConditionStep> ListCondition = new List<ConditionStep>();
        public string cycleCount;
        public string cutoffCurr;
        public string cutoffVolt;
        public string limitTime;
        public string limitCap;
        public string limitEng;
        public string limitIr;
        public string cutoffDV;
        public bool Is10000Accuracy;
        public ConditionStep LimitExpression1;
        public ConditionStep LimitExpression2;
        public List<object> ListDBC = new List<object>();
        public List<object> ListSmbusCnd = new List<object>();
        public CapEngStart CapEngStartValue;
        public ControlStep ctrlValue;
        public string FormationPressure;
        public int StartStepIDInt;
        public string jumpStepID;
        public string auxLimitVolt;
        public CVStep CVStepValue;
        public WaterCoolerParam WaterCooler;
        public EnvironmentParam Environment;
        public FollowStep followValue;
        public BmsLimitParam BmsLimit;
        public BmsCommTimeParam BmsCommTime;
        public SignalLimit SignalLimit;
        public PulseStep pulseValue;
        public string StepMinDuration;
        public string ChangeCVPre;
        public SlopeStep SlopeValue;
        public string limitRate;
        public RecordStep record1;
        public RecordStep record2;
        public RecordStep record3;
        public string cutoffRate;
        public string auxLimitTempH;
        public string auxLimitTempL;
        public string auxLimitVoltH;
        public string auxLimitVoltL;
        public string cutoffSOC;
        public CutoffAbsTimeParam CutoffAbsTime;
        public dVdtParam dVdtValue;
        public uint cycleCountInt;
    }
}
