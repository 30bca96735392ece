/*
 * Declares plain enumerations for fire modes, step types, result parameters and tooling types,
 * with no behavior of their own.
 */
using System;

namespace BatMes.Enums
{
    public enum FireMode
    {
        /// <summary>
        /// None has value 0, so it is the default for an unset FireMode.
        /// </summary>
        None
        , Carry
    }
    /// <summary>
    /// Each use of FcStepType raises a compiler warning through this attribute.
    /// </summary>
    [Obsolete]
    public enum FcStepType
    {
        Unknow
        , CC
        , DC
        , CV
        , Rest
        , Cycle
        , Stop
        , CCV
        , DP
        , CP
        , DR
        , CR
        , MR
        , Suspend
        , LCCV
        , LCCCCV
        , Pulse
        , Sim
        , PCCCV
        , DV
        , DCV
    }
    /// <summary>
    /// Values start at 1, so default(BatteryFcResultParameter) is 0 and matches no named member.
    /// </summary>
    public enum BatteryFcResultParameter
    {
        Ocv         = 1
        , Cap       = 2
        , Vol       = 3
        , CapPlat1  = 4
        , CapPlat2  = 5
        , CapPlat3  = 6
        , VolPlat1  = 7
        , VolPlat2  = 8
        , VolPlat3  = 9
        , Temp      = 10
    }
    public enum ToolingType
    {
        /// <summary>
        /// A default ToolingType is likewise 0, not Fc.
        /// </summary>
        Fc = 1
    }
}
