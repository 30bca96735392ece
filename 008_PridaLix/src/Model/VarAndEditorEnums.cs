using System;

namespace PridaLix
{
    /// <summary>value type of a variable; a var ID carries it in bits 20..23 (ID &amp; 0x00F00000) &gt;&gt; 20</summary>
    public enum TagValueType : byte
    {
        // GetOptCodeByID computes codes 0, 2, 4, 6 as signed, 1 and 3 as unsigned and 7, 8 as
        // floating point; 5 is the seconds/nanoseconds pair of the step times and their constants
        eValue_I = 0,
        eValue_u16 = 1,
        eValue_s16 = 2,
        eValue_u32 = 3,
        eValue_s32 = 4,
        eValue_u32u32 = 5,
        eValue_u64 = 6,
        eValue_float = 7,
        eValue_double = 8,
        eValue_u8 = 9,
        eValue_U = 10,
        eValue_D = 11,
        eValue_f32 = 12,
        eValue_sz16 = 13,
        eValue_sz32 = 14,
        eValue_sz64 = 15,
        // the same 4-bit codes under the names of the function-call parameter table
        eTagI1 = eValue_I,
        eTagU2 = eValue_u16,
        eTagI2 = eValue_s16,
        eTagU4 = eValue_u32,
        eTagI4 = eValue_s32,
        eTagI8 = eValue_u64,
        eTagFloat = eValue_float,
        eTagDouble = eValue_double,
        eTagB1 = eValue_u8,
    }

    /// <summary>
    /// units and stop conditions; the numbers the code tests itself: 0 no condition, 1 voltage,
    /// 2 current, 3 time, 11/12 rates (checked against the current range), 0x30 a variable,
    /// 0x32 the cycle count of the loop layer; 0xFF no unit (a variable's unit code 255)
    /// </summary>
    public enum EnumUnitType : uint
    {
        eUnit_Invld = 0,
        eUnit_Volt = 1,
        eUnit_Curr = 2,
        eUnit_Time = 3,
        eUnit_Cap = 4,
        eUnit_Eng = 5,
        eUnit_Power = 6,
        eUnit_IR = 7,
        eUnit_Tempture = 8,
        eUnit_RSOC = 9,
        eUnit_ASOC = 10,
        eUnit_RateStatic = 11,
        eUnit_RateDynamic = 12,
        eUnit_Fading = 13,
        eUnit_VoltC = 14,
        eUnit_CellVolt = 15,
        eUnit_TemperatureC = 16,
        eUnit_Resistance = 17,
        eUnit_Time_HMSMillS = 18,
        eUnit_Time_MicrS = 19,
        eUnit_PassTimeSec = 20,
        eUnit_PassTimeMsec = 21,
        eUnit_Cap_mAh = 22,
        eUnit_Ampere_Hour = 23,
        eUnit_Ampere = 24,
        eUnit_WH = 25,
        eUnit_AH = 26,
        eUnit_Other = 27,
        eUnit_UNKNOWN = 28,
        eUnit_OtherVar = 0x30,
        eUnit_CycleID = 0x31,
        eUnit_CycleEnd = 0x32,
        eUnit_None = 0xff,
    }

    /// <summary>
    /// IDs of the built-in (certain) variables: 0x01 in bits 24..31, the value type in bits
    /// 20..23 and the variable's word address below, in the order of InitSysCertainVar (a time
    /// pair takes two words). So the IDs the code names itself fall on their variables: 0x01400006
    /// step ID, 0x01500010/12/14 step, test and clock time, 0x01700023 current, 0x01700024 voltage,
    /// 0x01700025 power, 0x01700026 DCIR, 0x0170002F capacity, 0x01700032 energy, 0x01400035 cycle
    /// count, 0x01400037.. the cycle stack. The aux-channel IDs follow from 0x01700048 in threes;
    /// SOC, rate and fading sit at the IDs gGetStepStopArgSysID names (0x0170034F..).
    /// </summary>
    public enum TagID_Certain : uint
    {
        eID_Certain_nAlias = 0x01400000,
        eID_Certain_nUnitID = 0x01400001,
        eID_Certain_nChlID = 0x01400002,
        eID_Certain_nType = 0x01400003,
        eID_Certain_nSlaveCnt = 0x01400004,
        eID_Certain_nStepCnt = 0x01400005,
        eID_Certain_nStepID = 0x01400006,
        eID_Certain_nStepType = 0x01400007,
        eID_Certain_nWorkStatus = 0x01400008,
        eID_Certain_nTestID = 0x01400009,
        eID_Certain_nDataSerial = 0x0140000A,
        eID_Certain_nProtectCode = 0x0140000B,
        eID_Certain_nWarningCode = 0x0140000C,
        eID_Certain_nPulseCnt = 0x0140000D,
        eID_Certain_sBreakPoint = 0x0150000E,
        eID_Certain_sRunTimer = 0x01500010,
        eID_Certain_sFlowTimer = 0x01500012,
        eID_Certain_sRtcTimer = 0x01500014,
        eID_Certain_fVoltRange1 = 0x01700016,
        eID_Certain_fVoltRange2 = 0x01700017,
        eID_Certain_fVoltRange3 = 0x01700018,
        eID_Certain_fVoltRange4 = 0x01700019,
        eID_Certain_fCurrRange1 = 0x0170001A,
        eID_Certain_fCurrRange2 = 0x0170001B,
        eID_Certain_fCurrRange3 = 0x0170001C,
        eID_Certain_fCurrRange4 = 0x0170001D,
        eID_Certain_fCondCurr = 0x0170001E,
        eID_Certain_fCondVolt = 0x0170001F,
        eID_Certain_fCondPower = 0x01700020,
        eID_Certain_fCondRes = 0x01700021,
        eID_Certain_fCondTemp = 0x01700022,
        eID_Certain_fCurrent = 0x01700023,
        eID_Certain_fVoltage = 0x01700024,
        eID_Certain_fPower = 0x01700025,
        eID_Certain_fDCIR = 0x01700026,
        eID_Certain_fACIR = 0x01700027,
        eID_Certain_fTemperature = 0x01700028,
        eID_Certain_fVoltTotal = 0x01700029,
        eID_Certain_fCapSpec = 0x0170002A,
        eID_Certain_fCapSpecCC = 0x0170002B,
        eID_Certain_fCapSpecDC = 0x0170002C,
        eID_Certain_fCapLastCC = 0x0170002D,
        eID_Certain_fCapLastDC = 0x0170002E,
        eID_Certain_fCapacitance = 0x0170002F,
        eID_Certain_fCapCC = 0x01700030,
        eID_Certain_fCapDC = 0x01700031,
        eID_Certain_fEnergy = 0x01700032,
        eID_Certain_fEnergyCC = 0x01700033,
        eID_Certain_fEnergyDC = 0x01700034,
        eID_Certain_nCycleCnt = 0x01400035,
        eID_Certain_nCycleGrade = 0x01400036,
        eID_Certain_anCycleStack = 0x01400037,
        eID_Certain_anCycleStack2 = 0x01400038,
        eID_Certain_anCycleStack3 = 0x01400039,
        eID_Certain_anCycleStack4 = 0x0140003A,
        eID_Certain_asPlatTime = 0x0150003B,
        eID_Certain_asPlatTime2 = 0x0150003D,
        eID_Certain_asPlatTime3 = 0x0150003F,
        eID_Certain_asPlatTime4 = 0x01500041,
        eID_Certain_fPlatCapacity = 0x01700043,
        eID_Certain_fPlatCapacity2 = 0x01700044,
        eID_Certain_fPlatCapacity3 = 0x01700045,
        eID_Certain_fPlatCapacity4 = 0x01700046,
        eID_Certain_fRunTimer = 0x0170034B,
        eID_Certain_fFlowTimer = 0x0170034C,
        eID_Certain_fASoc = 0x0170034F,
        eID_Certain_fRSoc = 0x01700350,
        eID_Certain_fARate = 0x01700351,
        eID_Certain_fRRate = 0x01700352,
        eID_Certain_fFading = 0x01700353,
    }

    /// <summary>kind of an extended value reference (ID &amp; 0xFFF00000); the build writes 0x20 in bits 24..31 and the kind in bits 20..23</summary>
    public enum EnumIDRefValueIDEx_DemoCode : uint
    {
        eIDRefValueIDExStopCondParamS = 0x20000000,
        eIDRefValueIDExPulse = 0x20100000,
        eIDRefValueIDExDCR = 0x20200000,
        eIDRefValueIDExRecordStSave = 0x20300000,
        eIDRefValueIDExWavyS = 0x20400000,
        eIDRefValueIDExSMBWavyS = 0x20500000,
        eIDRefValueIDExInt32 = 0x20F00000,
        eIDRefValueIDExSimFile = 0x20700000,
    }

    /// <summary>kind of a plain value reference (ID &amp; 0xFF000000); the step parameters use 0x06</summary>
    public enum EnumIDRefValueID_DemoCode : uint
    {
        eIDRefValueIDInt32 = 0x05000000,
        eIDRefValueID = 0x06000000,
    }

    /// <summary>user functions; the function ID of the build is 0x0A000000 | value (1 is IF)</summary>
    public enum EnumConstomFun : byte
    {
        eFun_Invld = 0,
        eFun_Max = 2, eFun_Min, eFun_Avg, eFun_Abs, eFun_Ptr, eFun_Ceil, eFun_Cos, eFun_Cotan, eFun_Exp, eFun_Floor,
        eFun_Frac, eFun_Ln, eFun_Log, eFun_Notbw, eFun_Random, eFun_Rnd, eFun_Sin, eFun_Sinh, eFun_Sqr, eFun_Sqrt,
        eFun_Tan, eFun_Trunc, eFun_Andbw, eFun_Intpow, eFun_Logn, eFun_Mod, eFun_Orbw, eFun_Pow,
    }

    public enum EnumFormMode { EFMWorkAdd, EFMWorkEdit, EFMWorkEdit2Continue, EFMWorkStepJump, EFMDetailed, EFMOnlyRecord }
    /// <summary>section numbers of the step image (the index slot is the number less one)</summary>
    public enum EnumBlockT { BlockVarRuleTable = 5, Block1553Table = 8, BlockNGParameterTable = 9 }
    public enum ENUMPARAMUNIT { PARAM_CURUNIT_A, PARAM_CURUNIT_MA, PARAM_POWERUNIT_KWORL }
    /// <summary>function IDs that get their own instructions</summary>
    public enum PostFlagEnum : uint { eFunIF = 0x0A000001, eFunMAX = 0x0A000002, eFunMIN = 0x0A000003, eFunPtr = 0x0A000006 }
    public static class EnumInitStepModeArg
    {
        /// <summary>no init-step argument chosen</summary>
        public const EnumUnitType INITSTEP_NULL = EnumUnitType.eUnit_Invld;
    }
    /// <summary>wParam of the "Communication" window message between the client and this editor</summary>
    public enum EnumMessageBuild { msgLangReload = 1, msgReStart, msgReJump, msgReChlInfo, msgReLoadNjob, msgReChlType, msgReResetStepID, msgRTData, msgCVWork }
    public static class StepColType
    {
        public const int COLTYPE_CONTROL_VALUE = 0;
        public const int COLTYPE_STOP_COND = 1;
        public const int COLTYPE_STOP_VALUE = 2;
        public const int COLTYPE_STOP_JUMP_NO = 3;
    }
    /// <summary>columns of the signal grid of winFormManageDBC</summary>
    public enum MsgList { MsgTx = 7, FlashRate = 9, Endian = 10, DataType = 11, ShowType = 12, BitLen = 16 }

    public static class DllAddress
    {
        public const string strFldDllSignAddress = "$";
        public const string sFldAddrDllSignAddress = "&";
        public const string sFldOp_SingleCell_Head = "[";
        public const string sFldVarMsgHead = "M:";
        public const string sFldVarSignalHead = "S:";
    }

    public static class RegularClass
    {
        public const string UnknownFunNameHead = "<";
        public const string UnknownFunNameTail = ">";
        public const string Op_DIV_Head = " ";
        public const string Op_DIV_Tail = " ";
    }

    public static class SMBUS
    {
        public enum SMBUSType : byte { SMBUS_DEVTYPE_85A = 0, SMBUS_DEVTYPE_85C = 1 }
    }

    public static class WinApi
    {
        public enum ScrollBarDirection { SB_HORZ = 0, SB_VERT = 1, SB_CTL = 2, SB_BOTH = 3 }
    }

    public static class BramedorDataTableDefine
    {
        public static class TagCondActType
        {
            public const PridaLix.TagCondActType ENUM_COND_ACT_NEXT_STEP = PridaLix.TagCondActType.ENUM_COND_ACT_NEXT_STEP;
        }
    }

    public static class autoVersion
    {
        public const string Build_Version_BT = "9.2.0";
    }

    public static class btsDefines
    {
        public const string eCnst_strBTSCnfgFileName = "BTSConfig.ini";
        public const string eCnst_strBTSLangFileName = "BTSLang_En.ini";
    }

    public static class NBTDefines
    {
        /// <summary>first Int32 of a .njob whose test-info header is present</summary>
        public const int STEP_STRUCT_TYTE90 = 0x5A5A0090;
        public const int MAX_LINE_COUNTS_ADV_INIT = 22;
    }
    /// <summary>the 64 intermediate variables of the expression compiler</summary>
    public enum EnumeInterMediateVarType
    {
        eInterMediateVar00,
        eInterMediateVar01,
        eInterMediateVar02,
        eInterMediateVar03,
        eInterMediateVar04,
        eInterMediateVar05,
        eInterMediateVar06,
        eInterMediateVar07,
        eInterMediateVar08,
        eInterMediateVar09,
        eInterMediateVar10,
        eInterMediateVar11,
        eInterMediateVar12,
        eInterMediateVar13,
        eInterMediateVar14,
        eInterMediateVar15,
        eInterMediateVar16,
        eInterMediateVar17,
        eInterMediateVar18,
        eInterMediateVar19,
        eInterMediateVar20,
        eInterMediateVar21,
        eInterMediateVar22,
        eInterMediateVar23,
        eInterMediateVar24,
        eInterMediateVar25,
        eInterMediateVar26,
        eInterMediateVar27,
        eInterMediateVar28,
        eInterMediateVar29,
        eInterMediateVar30,
        eInterMediateVar31,
        eInterMediateVar32,
        eInterMediateVar33,
        eInterMediateVar34,
        eInterMediateVar35,
        eInterMediateVar36,
        eInterMediateVar37,
        eInterMediateVar38,
        eInterMediateVar39,
        eInterMediateVar40,
        eInterMediateVar41,
        eInterMediateVar42,
        eInterMediateVar43,
        eInterMediateVar44,
        eInterMediateVar45,
        eInterMediateVar46,
        eInterMediateVar47,
        eInterMediateVar48,
        eInterMediateVar49,
        eInterMediateVar50,
        eInterMediateVar51,
        eInterMediateVar52,
        eInterMediateVar53,
        eInterMediateVar54,
        eInterMediateVar55,
        eInterMediateVar56,
        eInterMediateVar57,
        eInterMediateVar58,
        eInterMediateVar59,
        eInterMediateVar60,
        eInterMediateVar61,
        eInterMediateVar62,
        eInterMediateVar63,
    }
    /// <summary>channel states of the client's live data</summary>
    public enum EnumChlState : byte { eChlState_Idle, eChlState_Run, eChlState_Pause, eChlState_Stop, eChlState_Finish, eChlState_Protect, eChlState_Offline }
    /// <summary>intermediate variables: float values without memory (class 0x03, type 7)</summary>
    public enum EnumeInterMediateBaseID : uint { eeeGlobalIDNoMemInBase = 0x03700000 }
    public partial class TimeSt { }
    public partial class RangeInfo { }
    public partial class MsgPack { }
    public partial class WorkStatus { }
    public partial class Wavy { }
    public partial class TestInfoExpand { }
    public partial class StopCondParamDemoS { }
    public partial class RecordDetailSetStS { }
    public partial class IDRefValueIDS { }
    public partial class FunParam { }
    public partial class ExcuteCodeSDemoS { }
    public partial class DBCPros { }
    public partial class AssignDemo { }
    public partial class PulseProfile { }
    public partial class RecordDetailSetSt { }
}
