/*
 * Enums shared by calibration code. AutoCaliMode lists calibration modes, and CaliParamType gives
 * byte codes for parameter types, several of them taken from CaliType. TorsaLixEnum derives from
 * NwCaliEnum, so the same nested enums can be reached through either class name.
 */
namespace Common.Cail
{
    /// <summary>
    /// 校准窗口(NwCaliUI)与校准引擎共用的枚举: 校准方式、校准参数类型
    /// </summary>
    public class NwCaliEnum
    {
        /// <summary>校准方式(CaliSystemConfig.autoCaliMode)</summary>
        public enum AutoCaliMode
        {
            /// <summary>
            /// Values are implicit from 0 in declaration order, so inserting or reordering members
            /// changes the number behind every later member.
            /// </summary>
            SelfCali,
            Auto,
            Normal,
            NormalMode,
            Local,
            LocalAmmeter,
            MultLocal,
            MultLocalAmmeter,
            Multimetter,
            Multimeter_UMKeSiLa,
            Ammeter,
            Ammeter_UMKeSiLa,
            AUTO_CALIBRATION_MODE,
            PullCali,
            CCur_PullCali,
            GWCali,
            NoSway,
            Detection,
            JY,
            CaliModeXwj_8800,
            AdjustMode_Stabilimeter,
            AdjustMode_IGBT_Stabilimeter,
            AdjustMode_IGBT_Ammeter,
            QueryAdjustment,
            Adjust_DualGun,
            Adjust_QueryCalculation_UploadResult,
            Adjust_QueryCalculation_UploadResult_V2,
            CabExport,
            FuelCellExport,
            AutoMode,
            AutoModePressBoard,
            ManualMode,
            ManualModePressBoard,
            AuxCali,
            MainAuxCali,
            单机版本,
            联机版本,
            Linux单机版,
            windows实时运算,
        }

        /// <summary>校准参数类型(值同校准类型 byCaliType)</summary>
        public enum CaliParamType : byte
        {
            /// <summary>
            /// These three take their values from CaliType members, which must fit in a byte; the
            /// values 40 to 42 are set here explicitly.
            /// </summary>
            DV = CaliType.DV,
            DC = CaliType.DC,
            NDC_V = CaliType.NDV,
            NDC_C = 40,
            IDV = 41,
            INDC_V = 42,
        }
    }

    /// <summary>NwCaliEnum 的另一名(校准方式等), 同一组枚举</summary>
    public class TorsaLixEnum : NwCaliEnum
    {
    }
}
