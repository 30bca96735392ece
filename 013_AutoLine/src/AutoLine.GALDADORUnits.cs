/*
 * Gives the unit and the decimal count for each field of the GALDADOR database export.
 * GetFieldUnitGALDADOR sorts each field into a unit by its kind, and GetFieldRadioGALDADOR derives
 * the decimal count from that unit. The per-layer accessors (channel status, cycle, step, record,
 * step set) all delegate to these two functions. Because of that, a given field has the same unit
 * and precision in every exported table. Changing one unit therefore changes every layer at once.
 */
namespace AutoLine
{
    /// <summary>
    /// 快充2.0 (GALDADOR) 数据库导出: 每层字段的小数位数和单位
    /// </summary>
    public partial class AutoLine
    {
        // The config has no per-field unit/decimal setting, so each field keeps one fixed unit by its kind (V, A, W, Ah, Wh, s) with 4 decimals, as a database column stores it
        private static Common.Unit.UnitIndex GetFieldUnitGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // Cases are grouped by physical quantity; a field kind not listed here falls through
            // to None.
            switch (t)
            {
                case ExportFieldTypeGALDADOR.volt:
                case ExportFieldTypeGALDADOR.VolSet:
                case ExportFieldTypeGALDADOR.MaxAuxVol:
                case ExportFieldTypeGALDADOR.MinAuxVol:
                case ExportFieldTypeGALDADOR.AuxVolt:
                case ExportFieldTypeGALDADOR.startVolt:
                case ExportFieldTypeGALDADOR.endVolt:
                    // Set values, auxiliary values and start/end values share the unit of the
                    // measured voltage.
                    return Common.Unit.UnitIndex.Volt1_V;
                case ExportFieldTypeGALDADOR.curr:
                case ExportFieldTypeGALDADOR.CurSet:
                case ExportFieldTypeGALDADOR.start_current:
                case ExportFieldTypeGALDADOR.end_current:
                    return Common.Unit.UnitIndex.Curr1_A;
                case ExportFieldTypeGALDADOR.pow:
                    return Common.Unit.UnitIndex.Pow1_W;
                case ExportFieldTypeGALDADOR.cap:
                case ExportFieldTypeGALDADOR.TotalCap:
                case ExportFieldTypeGALDADOR.TotalChgCap:
                case ExportFieldTypeGALDADOR.TotalDChgCap:
                case ExportFieldTypeGALDADOR.ccap:
                case ExportFieldTypeGALDADOR.dcap:
                case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test:
                case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test:
                    // Step, charge, discharge and whole-test capacities all export in Ah.
                    return Common.Unit.UnitIndex.CapInAH;
                case ExportFieldTypeGALDADOR.eng:
                case ExportFieldTypeGALDADOR.TotalEng:
                case ExportFieldTypeGALDADOR.TotalChgEng:
                case ExportFieldTypeGALDADOR.TotalDChgEng:
                case ExportFieldTypeGALDADOR.ceng:
                case ExportFieldTypeGALDADOR.deng:
                case ExportFieldTypeGALDADOR.Total_chg_energy_of_test:
                case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test:
                    // Step, charge, discharge and whole-test energies all export in Wh.
                    return Common.Unit.UnitIndex.EngInWH;
                case ExportFieldTypeGALDADOR.MaxAuxTemp:
                case ExportFieldTypeGALDADOR.MinAuxTemp:
                case ExportFieldTypeGALDADOR.AuxTemp:
                case ExportFieldTypeGALDADOR.BedTemp:
                case ExportFieldTypeGALDADOR.EndTemp:
                    // Temperature fields use CDEGREE, and since that is neither None nor TimeS
                    // they get 4 decimals.
                    return Common.Unit.UnitIndex.CDEGREE;
                case ExportFieldTypeGALDADOR.StepTime:
                case ExportFieldTypeGALDADOR.TotalTime:
                case ExportFieldTypeGALDADOR.recordTime:
                case ExportFieldTypeGALDADOR.StartTime:
                case ExportFieldTypeGALDADOR.EndTime:
                case ExportFieldTypeGALDADOR.absTime:
                case ExportFieldTypeGALDADOR.UploadTime:
                case ExportFieldTypeGALDADOR.DateTime:
                    // Durations and time-stamp fields share TimeS, which also gives them 0
                    // decimals.
                    return Common.Unit.UnitIndex.TimeS;
            }
            // Fields with no unit, such as indexes and counts, land here and get 0 decimals.
            return Common.Unit.UnitIndex.None;
        }

        // 小数位数: 有物理单位的字段 4 位, 其余 (序号, 计数, 时间) 0 位
        private static int GetFieldRadioGALDADOR(ExportFieldTypeGALDADOR t)
        {
            Common.Unit.UnitIndex u = GetFieldUnitGALDADOR(t);
            // For example, volt gives Volt1_V and then 4 decimals, StepTime gives TimeS and then
            // 0, and an unlisted field gives None and then 0.
            return (u == Common.Unit.UnitIndex.None || u == Common.Unit.UnitIndex.TimeS) ? 0 : 4;
        }

        /// <summary>
        /// The wrappers keep one name per export layer but all return the shared result; to give
        /// one layer its own setting, stop delegating in just that wrapper.
        /// </summary>
        private int GetChlStatusRadioGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldRadioGALDADOR(t); }
        private Common.Unit.UnitIndex GetChlStatusUnitGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldUnitGALDADOR(t); }
        private int GetCycleRadioGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldRadioGALDADOR(t); }
        private Common.Unit.UnitIndex GetCycleUnitGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldUnitGALDADOR(t); }
        private int GetStepRadioGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldRadioGALDADOR(t); }
        private Common.Unit.UnitIndex GetStepUnitGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldUnitGALDADOR(t); }
        private int GetRecordRadioGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldRadioGALDADOR(t); }
        private Common.Unit.UnitIndex GetRecordUnitGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldUnitGALDADOR(t); }
        private int GetStepSetRadioGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldRadioGALDADOR(t); }
        private Common.Unit.UnitIndex GetStepSetUnitGALDADOR(ExportFieldTypeGALDADOR t) { return GetFieldUnitGALDADOR(t); }
    }
}
