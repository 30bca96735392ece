/*
 * Declares the integer-backed enums that the rest of the code stores and compares. They cover
 * device and operation kinds, status codes for batches, lines, devices, cells, channels, RGV tasks
 * and storage positions, battery results and test parameters, alarm codes, fire modes and unit
 * choices. Several families share one hundreds code per stage: 300 goes with Fc, 400 with Dcir,
 * 500 with Standby and 600 with Ocv across DeviceType, Operation, RgvTaskType, GrpCondFld and
 * BatteryResult. Tools maps each value to a display label.
 */
namespace BatMes.Enums
{
    /// <summary>
    /// No explicit values are given, so Deleted is 0, Enabled 1 and Disabled 2; Tools.BatchStatus
    /// switches on those raw integers, so reordering the members would change what stored numbers
    /// mean. LineStatus and DeviceStatus rely on the same implicit numbering.
    /// </summary>
    public enum BatchStatus { Deleted, Enabled, Disabled }

    public enum LineStatus { Deleted, Enabled, Disabled }

    public enum LoaderCellType { In = 1, Out = 2 }

    public enum UnloaderCellType { In = 1, Out = 2 }

    /// <summary>
    /// InOut is 3, the bitwise OR of In (1) and Out (2); DcirCellType and PdNoType use the same
    /// 1/2/3 scheme.
    /// </summary>
    public enum OcvCellType { In = 1, Out = 2, InOut = 3 }

    public enum DcirCellType { In = 1, Out = 2, InOut = 3 }

    public enum OpsStatus { Arrival = 50, Pass = 100 }

    /// <summary>
    /// Codes are spaced by hundreds so that sub-kinds fit under a parent: StandbyFcTooling 510 and
    /// StandbyEmpty 520 both sit in the 500 Standby block.
    /// </summary>
    public enum DeviceType
    {
        Loader = 100,
        Unloader = 200,
        Fc = 300,
        Dcir = 400,
        Standby = 500,
        StandbyFcTooling = 510,
        StandbyEmpty = 520,
        Ocv = 600,
        Fire = 900,
        Rgv = 1000,
    }

    public enum Operation
    {
        Load = 100,
        Unload = 200,
        Fc = 300,
        Dcir = 400,
        Standby = 500,
        Ocv = 600,
    }

    public enum DeviceStatus { Deleted, Normal }

    /// <summary>
    /// Task types reuse the DeviceType code of the target, add 310 for tooling and 950 for
    /// empty-tray return, and declare no Load value.
    /// </summary>
    public enum RgvTaskType
    {
        Unload = 200,
        Fc = 300,
        FcTooling = 310,
        Dcir = 400,
        Standby = 500,
        Ocv = 600,
        Fire = 900,
        EmptyBack = 950,
    }

    /// <summary>
    /// Implicit values run from Wait 0 to Cancel 5 in declaration order.
    /// </summary>
    public enum RgvTaskStatus { Wait, Run, Got, Success, Fail, Cancel }

    /// <summary>
    /// Pass is pinned to 5 while the others take 0, 1 and 2, so 3 and 4 have no member.
    /// </summary>
    public enum RgvTrayOpsStatus { Wait, Underway, Arrival, Pass = 5 }

    public enum GrpCondFld
    {
        FC_CAP = 301,
        FC_CAPE = 302,
        FC_VOL = 303,
        FC_APPOINT_CAP = 310,
        FC_APPOINT_CURRRATE = 311,
        DCIR = 401,
        OCV = 601,
        OCV_IR = 602,
        OCV_K = 603
    }

    /// <summary>
    /// A failure code is its stage's hundreds block plus an offset, e.g. DcirMax is 400 + 2 = 402.
    /// In the Fc, Dcir and Ocv blocks each Min is odd and its Max is the next even value.
    /// </summary>
    public enum BatteryResult
    {
        None = 0, Pass = 1, NG = 2,

        FcCapMin = 301,
        FcCapMax = 302,
        FcCapeMin = 303,
        FcCapeMax = 304,
        FcVolMin = 305,
        FcVolMax = 306,
        FcDcirMin = 307,
        FcDcirMax = 308,
        FcOcvMin = 309,
        FcOcvMax = 310,
        FcTempMin = 311,
        FcTempMax = 312,

        FcAppointCapMin = 321,
        FcAppointCapMax = 322,
        FcCurrRateMin = 323,
        FcCurrRateMax = 324,

        DcirMin = 401,
        DcirMax = 402,
        DcirTempMin = 403,
        DcirTempMax = 404,

        StandbyUnreach = 501,
        StandbyExceed = 502,
        StandbyExpire = 503,
        StandbyScrap = 504,

        OcvMin = 601,
        OcvMax = 602,
        OcvIrMin = 603,
        OcvIrMax = 604,
        OcvTempMin = 605,

        OcvTempMax = 606,
        OcvKMin = 607,
        OcvKMax = 608,
    }

    public enum BatteryFcFileStatus
    {
        None = 0,
        Success = 1,
        Failure = 2,
    }

    public enum BatteryInjectResultParameter
    {
        InjectBefore = 1,
        InjectAfter = 2,
        Inject = 3,
        InjectSupplement = 4,
    }

    public enum BatteryOcvResultParameter
    {
        Ocv = 1,
        Ir = 2,
        Temp = 3,
    }

    public enum BatteryDcirResultParameter
    {
        Dcir = 1,
        Temp = 2,
    }

    /// <summary>
    /// Numbering starts at 1, so default(CellStatus), which is 0, is not a named member;
    /// ChannelStatus also starts at 1.
    /// </summary>
    public enum CellStatus
    {
        Enabled = 1, 
        Disabled = 2,
    }

    public enum ChannelStatus 
    {
        Normal = 1,
        LockAuto = 2, 
        LockManual = 3,
        Failure = 4,
    }

    /// <summary>
    /// Codes below 1000 apply to every device. From 1001 upward the code divided by 1000 equals the
    /// DeviceType code divided by 100: FcInFail 3001 goes with Fc 300, and FireInFail 9001 with
    /// Fire 900.
    /// </summary>
    public enum CellWarningCode
    {
        ComNone = 0,
        ComMesDisable = 1,

        ComFireSmoke = 2,
        ComFireTemp = 3,

        ComUnknowError = 100,
        ComNetworkFail = 101,
        ComDatabaseFail = 102,
        ComPlcFail = 110,
        ComScanFail = 111,
        ComScanEmpty = 112,

        LoaderOutFail = 1001,
        LoaderInFail = 1002,

        UnloaderInFail = 2001,
        UnloaderOutFail = 2002,

        FcInFail = 3001,
        FcOutFail = 3002,

        FcBtsFail = 3003,
        FcConnectReleaseFail = 3009,

        DcirInFail = 4001,
        DcirOutFail = 4002,

        StandbyInFail = 5001,
        StandbyOutFail = 5002,

        OcvInFail = 6001,
        OcvOutFail = 6002,

        FireInFail = 9001,
    }

    /// <summary>
    /// Fire is -1, which lies outside every Operation code, since those are all positive.
    /// </summary>
    public enum OpsWithoutProduction
    {
        Fire = -1,
    }

    public enum DeviceFireMode
    {
        None = 0,
        Spray = 300,
    }

    public enum CellFireMode
    {
        None = 0,
        SprayWithTempOrSmoke = 1,
        SprayWithTempAndSmoke = 2,
    }

    public enum RgvFireMode
    {
        None = 0,
        CarryWithTempOrSmoke = 1,
        CarryWithTempAndSmoke = 2,
        AvoidWithTempOrSmoke = 3,
        AvoidWithTempAndSmoke = 4,
    }

    public enum RgvTaskAction
    {
        Carry = 1,
        FireCarry = 2,
    }

    public enum PdNoType
    {
        In = 1,
        Out = 2,
        InOut = 3
    }

    public enum PdNoStatus
    {
        Empty = 0,
        Full = 1,
        Lock = 2
    }

    public enum PdNoWorkStatus
    {
        None = 0,
    }

    /// <summary>
    /// Each unit enum numbers its first member 1, and Tools turns the values into unit symbols;
    /// FcCellCaliResult instead starts Succeed at 0.
    /// </summary>
    public enum CapUnit { MAH = 1, AH = 2 }
    public enum CapeUnit { MF = 1, F = 2 }
    public enum VolUnit { MV = 1, V = 2 }
    public enum CurrUnit { MA = 1, A = 2 }
    public enum IrUnit { MO = 1, O = 2 }
    public enum TempUnit { C = 1 }
    public enum FcCellCaliResult { Succeed = 0, Failed = 1 }

}
