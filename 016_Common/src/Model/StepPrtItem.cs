using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepPrtItem
    {
        public string prtVoltH;
        public string prtVoltL;
        public string prtCurrH;
        public string prtCurrL;
        public string auxPrtTempH;
        public string auxPrtTempL;
        public string prtCapH;
        public string prtCapL;
        public string recordTime;
        public string recordCurr;
        public string recordVolt;
        public string platVolt1;
        public string platVolt2;
        public string platVolt3;
        public string auxRecordVolt;
        public string auxRecordTemp;
        public string voltInspectCnd;
        public string prtBfgsTime;
        public string prtBfgsVolt;
        public string TempBoxTempH;
        public string TempBoxTempL;
        public string TempBoxPressH;
        public string TempBoxPressL;
        public string voltJumpValue;
        public string voltInspect;
        public string CCDCPortDiffVolt;
        public string PresetReserveTimePause;
        public string prtPowerH;
        public string prtPowerL;
        public string prtTempH;
        public string prtTempL;
        public string CurrRange;
        public string SwitchAuxElectrode;
        public TempFlow TempFloww;
        public string ChgDchgTimePrt;
        public string ChgDchgStartVoltRate;
        public string CycleCCapChange;
        public string CycleDCapChange;
        public string CycleEndCCap;
        public string StepStartVoltDelay;
        public string StepStartCurrDelay;
        public string ChgDchgStartVoltRateVolt;
        public string delayTime;
    }
}
