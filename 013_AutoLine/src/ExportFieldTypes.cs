/*
 * Defines enum sets for two export database schemas, SZHX and 快充2.0 (GALDADOR): the fields that
 * can be exported, the layers they belong to, and, for GALDADOR only, the column data types. No
 * member has an explicit value, so each one's integer is its position from 0.
 */
namespace AutoLine
{
    /// <summary>
    /// SZHX 数据库导出字段 (通道状态/循环/工步/记录/日志/工步设置层共用)
    /// </summary>
    public enum ExportFieldTypeSZHX
    {
        /// <summary>
        /// Values follow declaration order (StartTime = 0, Event = 74). Inserting or reordering a
        /// member shifts every later value.
        /// </summary>
        StartTime, EndTime, Test_ID, Data_No, Chl, PC_Name,
        seqID, RecordID, Barcode, DevId, UnitId, ChlId,
        LocalIP, SystemStatus, SolutionName, ProjectName, ProjectNO, StepID,
        CycleGroupNo, CycleCount, StepTime, TotalTime, BtsSysState, BtsRunMode,
        BtsControlMode, volt, curr, pow, cap, TotalCap,
        eng, TotalEng, TotalChgCap, TotalDChgCap, TotalChgEng, TotalDChgEng,
        VolSet, CurSet, MaxAuxVol, MinAuxVol, MaxAuxTemp, MinAuxTemp,
        absTime, AuxVolt, AuxTemp, StepType, CycleID, ccap,
        dcap, ceng, deng, ProcessName, StepIndex, RealStepNo,
        startVolt, endVolt, Remark, start_current, StepFileName, end_current,
        recordTime, UploadTime, batterySn, Total_chg_capacity_of_test, Total_Dchg_capacity_of_test, Total_chg_energy_of_test,
        Total_Dchg_energy_of_test, BedPress, BedTemp, CurrentLocation, MoveSpeed, DateTime,
        LogCode, Level, Event,
    }

    /// <summary>
    /// SZHX 数据库导出层
    /// </summary>
    public enum ExportLayerTypeSZHX
    {
        ChlStatus, CycleLayer, StepLayer, RecordLayer, Log, StepSet,
    }

    /// <summary>
    /// 快充2.0 (GALDADOR) 数据库导出字段
    /// </summary>
    public enum ExportFieldTypeGALDADOR
    {
        /// <summary>
        /// The GALDADOR list repeats the SZHX members in the same order. Values 0 to 74 therefore
        /// name the same field in both enums, for example Chl = 4 and volt = 25 in each.
        /// </summary>
        StartTime, EndTime, Test_ID, Data_No, Chl, PC_Name,
        seqID, RecordID, Barcode, DevId, UnitId, ChlId,
        LocalIP, SystemStatus, SolutionName, ProjectName, ProjectNO, StepID,
        CycleGroupNo, CycleCount, StepTime, TotalTime, BtsSysState, BtsRunMode,
        BtsControlMode, volt, curr, pow, cap, TotalCap,
        eng, TotalEng, TotalChgCap, TotalDChgCap, TotalChgEng, TotalDChgEng,
        VolSet, CurSet, MaxAuxVol, MinAuxVol, MaxAuxTemp, MinAuxTemp,
        absTime, AuxVolt, AuxTemp, StepType, CycleID, ccap,
        dcap, ceng, deng, ProcessName, StepIndex, RealStepNo,
        startVolt, endVolt, Remark, start_current, StepFileName, end_current,
        recordTime, UploadTime, batterySn, Total_chg_capacity_of_test, Total_Dchg_capacity_of_test, Total_chg_energy_of_test,
        Total_Dchg_energy_of_test, BedPress, BedTemp, CurrentLocation, MoveSpeed, DateTime,
        /// <summary>
        /// StartStepID (75) and EndTemp (76) exist only for GALDADOR. Casting either of them into
        /// ExportFieldTypeSZHX gives a number with no named member.
        /// </summary>
        LogCode, Level, Event, StartStepID, EndTemp,
    }

    /// <summary>
    /// 快充2.0 (GALDADOR) 数据库导出层; Unknown 为无法识别的层
    /// </summary>
    public enum ExportLayerTypeGALDADOR
    {
        ChlStatus, CycleLayer, StepLayer, RecordLayer, Log, StepSet,
        /// <summary>
        /// Unknown takes value 6, just past the six layers shared with the SZHX layer enum (0 to
        /// 5).
        /// </summary>
        Unknown,
    }

    /// <summary>
    /// 快充2.0 (GALDADOR) 数据库列的数据类型
    /// </summary>
    public enum ExportDataTypesGALDADOR
    {
        /// <summary>
        /// The values run 0 to 4; DateTime here is this enum's member and is unrelated to the field
        /// enum's DateTime.
        /// </summary>
        String, Int32, Int64, Float, DateTime,
    }
}
