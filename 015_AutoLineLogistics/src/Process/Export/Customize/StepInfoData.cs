/*
 * Plain data holders for the step export. StepInfoData carries one exported row per step with its
 * measurements already formatted as strings, and TempPress carries one voltage, temperature and
 * pressure sample keyed by cycle and step.
 */
using Common;
using Common.Nda;
using Common.Ndc;
using static Common.Unit;

namespace AutoLineLogistics.Process.Export.Customize
{
    public class StepInfoData
    {
        public uint testID { set; get; }
        public int chlIndexID { set; get; }
        public int devID { set; get; }
        public int UnitID { set; get; }
        public int chlID { set; get; }
        /// <summary>
        /// Built on each read from the three IDs; for example, device 3, unit 1, channel 8 gives
        /// "3_1_8".
        /// </summary>
        public string dev_unit_chl { get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID); } }
        public string CycleNumber { set; get; }
        public string strStepID { set; get; }
        public string OriginalStepID { set; get; }
        public string strStatus { set; get; }
        public string StartVoltage { set; get; }
        public string EndVoltage { set; get; }
        public string StartCurrent { set; get; }
        public string EndCurrent { set; get; }
        public string Capacity { set; get; }
        public string RelativeTime { set; get; }
        public string AbsoluteTime { set; get; }
        public string NetDischargeCapacity{ set; get; }
        public string ChargeCapacity { set; get; }
        public string DischargeCapacity{ set; get; }
        public string NetDischargeEnergy { set; get; }
        public string ChargeEnergy { set; get; }
        public string DischargeEnergy { set; get; }
        public string BatchNum { set; get; }
        public string BarCode { set; get; }
        public string StartTime { set; get; }
        public string EndTime { set; get; }
        public string StartTemp { set; get; }
        public string EndTemp { set; get; }
        public string EveTemp { set; get; }
        public string Energy { set; get; }
        public string ConstantCurrentRatio { set; get; }
        public string Remark { set; get; }
        /// <summary>
        /// Holds the average of the step's record voltages with four decimals, or "0.0000" when no
        /// samples matched.
        /// </summary>
        public string EveVlot { set; get; }
        
        public string StartPress { set; get; }
        public string EndPress { set; get; }
        public string EvePress { set; get; }
        public string TimeConsum { set; get; }
        public string MidVolt { set; get; }
    }

    /// <summary>
    /// cycID and StepID must equal a step's CycleID and StepIndex for the Calculated helpers to
    /// pick the sample up.
    /// </summary>
    public class TempPress
    {
        public int cycID { set; get; }
        public int StepID { set; get; }
        public double Temp { set; get; }
        public double Press { set; get; }
        public double volt { set; get; }
    }
}
