/*
 * Carries one step's protection, record and inspection settings as public fields, nearly all of
 * them text. Any parsing, unit conversion or validation happens in the code that reads or writes
 * them. No field is initialised, so each string starts as null rather than empty, and a reader
 * must treat null as unset.
 */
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
        /// <summary>
        /// The only field that is not text; it stays null until assigned, so readers must check it
        /// before touching its members.
        /// </summary>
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
        //第三方电压、电源电压上下限(协议 ThridPartyVolUpper/Lower, PowerVolUpper/Lower)
        public string ThridPartyVolUpper;
        public string ThridPartyVolLower;
        public string PowerVolUpper;
        public string PowerVolLower;
        //电流变化量上下限(协议 DeltaIUp/DeltaIDown)
        public string DeltaIUp;
        public string DeltaIDown;
    }
}
