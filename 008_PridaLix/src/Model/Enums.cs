/*
 * Defines the codes the step editor stores and shows: step kinds, compare operators, condition
 * actions, bus types, show and edit modes, file versions, value kinds and the grid-cell mask. Misc
 * turns several of them into display text, such as step names, operator signs and action names.
 * NbtCodec writes an enum field as its underlying type. A byte-backed enum therefore takes one
 * byte in a record, and an int- or uint-backed one takes four. The static classes hold constants
 * rather than enum values, so a field meant for them is declared and written as a plain byte or
 * int.
 */
namespace PridaLix
{
    /// <summary>
    /// Step kinds, by the byte a step holds. EnumStepTypeToStr names 1..25 and shows 0 or any other
    /// number as "Undefined". IsChgStep and IsDChgStep decide between charge and discharge, and
    /// they count stPCCCV, stLCCV and stLCCCCV as charge.
    /// </summary>
    public enum EnumStepType : byte
    {
        stUndefined = 0,
        stRest = 1,
        stChgCurr = 2,
        stDChgCurr = 3,
        stChgVolt = 4,
        stDChgVolt = 5,
        stChgCurrVolt = 6,
        stDChgCurrVolt = 7,
        stChgPower = 8,
        stDChgPower = 9,
        stChgPowerVolt = 10,
        stDChgPowerVolt = 11,
        stChgRes = 12,
        stDChgRes = 13,
        stPulse = 14,
        stSim = 15,
        stCycle = 16,
        stCondition = 17,
        stConditionAdd = 18,
        stConstom = 19,
        stMeasureRes = 20,
        stPause = 21,
        stStop = 22,
        stPCCCV = 23,
        stLCCV = 24,
        stLCCCCV = 25,
    }

    /// <summary>
    /// EnumCndStepOpToStr shows these as &gt;, &gt;=, &lt;, &lt;= and ==. CMP_Invld and any number
    /// past 5 show as empty text.
    /// </summary>
    public enum EnumCndStep_Operator : byte
    {
        CMP_Invld = 0,
        CMP_LARGE = 1,
        CMP_LARGE_EQUEL = 2,
        CMP_LESS = 3,
        CMP_LESS_EQUEL = 4,
        CMP_EQUEL = 5,
    }

    /// <summary>
    /// EnumCndStepJumpTypeToStr shows these as words; ENUM_COND_ACT_SUSPEND appears as "Pause", and
    /// any number past 7 shows as empty text.
    /// </summary>
    public enum TagCondActType : byte
    {
        ENUM_COND_ACT_NEXT_STEP = 0,
        ENUM_COND_ACT_JUMP = 1,
        ENUM_COND_ACT_STOP = 2,
        ENUM_COND_ACT_SUSPEND = 3,
        ENUM_COND_ACT_PROTECT = 4,
        ENUM_COND_ACT_COMPLETE = 5,
        ENUM_COND_ACT_GET_CAP = 6,
        ENUM_COND_ACT_AND = 7,
    }

    public enum TagBusType : byte
    {
        eModeInvalid = 0,
        eModeCanBus = 1,
        eModeSMBus = 2,
        eModeI2C = 3,
        eModeHDQ = 4,
        eModeRS485 = 5,
        eModeEthernet = 6,
        eTagBusType_ModbusTCP = 7,
    }

    public enum EnumShowMode : int
    {
        eShowMode_Normal = 0,
        eShowMode_BuildTest = 1,
        eShowMode_Client = 2,
        eShowMode_BTSDA = 3,
        eShowMode_Client_BTS75 = 4,
    }

    public enum eMIDDLETYPE : int
    {
        eDevTypeUnknown = 0,
        eDevTypeBts9 = 1,
    }

    /// <summary>
    /// These are byte constants, not an enum, so no enum type checks the values. A field meant for
    /// them is an ordinary byte and takes one byte in a record.
    /// </summary>
    public static class EnumConstomType
    {
        public const byte eConstomType_Certain = 0;
        public const byte eConstomType_ConstomerVar = 1;
        public const byte eConstomType_ConstomerFun = 2;
        public const byte eConstomType_ConstomerResetDel = 3;
        public const byte eConstomType_ConstomerTransVir = 4;
    }

    /// <summary>
    /// operator IDs of the build (0x07000001..0x0700000F); the compares 0x07000006..0x0700000B
    /// as GetOptCodeByID names them: 06 greater, 07 less or equal, 08 greater or equal, 09 less
    /// </summary>
    public enum EnumOperatorID : uint
    {
        /// <summary>
        /// Every ID shares the high byte 0x07, and the low byte counts up by one from 0x01 to 0x0F.
        /// Past the compares named above come four bitwise operators, from 0x0C to 0x0F.
        /// </summary>
        eOPID_Add = 0x07000001,
        eOPID_Sub = 0x07000002,
        eOPID_Ride = 0x07000003,
        eOPID_Divi = 0x07000004,
        eOPID_Eq = 0x07000005,
        eOPID_Gre = 0x07000006,
        eOPID_Less_Eq = 0x07000007,
        eOPID_Gre_Eq = 0x07000008,
        eOPID_Less = 0x07000009,
        eOPID_EqEq = 0x0700000A,
        eOPID_Neq = 0x0700000B,
        eOPID_AndBw = 0x0700000C,
        eOPID_OrBw = 0x0700000D,
        eOPID_XORBw = 0x0700000E,
        eOPID_NotBw = 0x0700000F,
    }

    public enum EnumExcuteCodeType : byte
    {
        eExcu_Assign = 0,
        eExcu_OneAssign = 1,
        eExcu_BinaryAssign = 2,
        eExcu_Function = 3,
    }

    public static class EnumVarDefineType
    {
        public const byte eVarDefineStatus_NotSet = 0;
        public const byte eVarDefineStatus_HasDefine = 1;
    }

    public enum EnumStepControlParam : int
    {
        CTRL_PRM_CURR = 0,
        CTRL_PRM_VOLT = 1,
        CTRL_PRM_POWER = 2,
        CTRL_PRM_RATE = 3,
        CTRL_PRM_DYNCRATE = 4,
        CTRL_PRM_CYCLE = 5,
    }

    public enum EnumVarUpdateTime : byte
    {
        eVarUpdateTime_Auto = 0,
        eVarUpdateTime_Call = 1,
    }

    /// <summary>file versions (FileProsAndIndex.dwVersion); the build writes 14, 9.2.0, which has the NG section</summary>
    public enum EnumVerSWJ : int
    {
        /// <summary>
        /// The numbers are not contiguous (0, 1, 2, 10, 12, 14), so these values cannot index an
        /// array or serve as a count of versions.
        /// </summary>
        eVerSWJ_9_0_1 = 0,
        eVerSWJ_9_1_3_3 = 1,
        eVerSWJ_9_1_4_1 = 2,
        eVerSWJ_8_0_4 = 10,
        eVerSWJ_9_1_5_2 = 12,
        eVerSWJ_9_2_0 = 14,
    }

    public enum DBCValueType : byte
    {
        eDBCValType_UnSigned = 0,
        eDBCValType_Signed = 1,
        eDBCValType_Float = 2,
        eDBCValType_Double = 3,
        eDBCValType_FixPoint = 4,
        eDBCValType_Binary = 5,
    }

    /// <summary>m_mode as the client passes it (argument 8); 0, the standalone start, edits freely</summary>
    public enum EnumEditMode : int
    {
        eEditMode_BuildUp = 0,
        eEditMode_UP = 1,
        eEditMode_Insert = 2,
        eEditMode_ViewState = 3,
        eEditMode_Reset = 4,
    }

    public enum EnumWriteDataSrc : byte
    {
        stDataUserVar = 0,
        stDataBusVar = 1,
    }

    public enum EnumCtrlParamBit : int
    {
        ctrlparam_pulse = 0,
        ctrlparam_dcr = 1,
    }

    public enum EnumBarcode : byte
    {
        eBarcode_MainChl = 0,
        eBarcode_Tray = 1,
    }

    /// <summary>stop conditions the build treats on their own; the numbers are EnumUnitType's (1 voltage, 3 time)</summary>
    public enum ProtectCond : int
    {
        CHK_VOLT = 1,
        CHK_TIME = 3,
        CHK_CMD_TIME = 0x40,
    }

    public enum EnumReadOrWrite : byte
    {
        stRead = 0,
        stWrite = 1,
        stReadWrite = 2,
    }

    public enum EnumEditHelper : int
    {
        add = 0,
        dec = 1,
    }

    public enum EnumCtrlPrmIdx : int
    {
        eCtrlPrm_StepRateStaticEnable = 0,
        eCtrlPrm_StepRateDynamicEnable = 1,
    }

    public enum DC_VAR_INDEX : int
    {
        DC_CDAQ_VOLT = 0,
        DC_CDAQ_CURR = 1,
    }

    public static class TestType
    {
        public const int TT_NORMAL = 0;
        public const int TT_PULSE = 1;
    }

    /// <summary>which cells of a grid row are in use: bit n is grid column n (a rest row is 0x1E6: number, name, stop condition, operator, value, delay)</summary>
    [System.Flags]
    public enum bts_single_new : int
    {
        /// <summary>
        /// No named flag covers bit 0, because the masks start at 1 &lt;&lt; 1. Traced for the rest
        /// row: 0x1E6 = 2 + 4 + 32 + 64 + 128 + 256. That is pos_stepNo, pos_stepName, pos_endCond,
        /// pos_endCondOp, pos_endCondValue and pos_endTime; no mode parameter and no jump step.
        /// Flags lets the members combine with | and print as a list.
        /// </summary>
        pos_stepNo = 1 << 1,
        pos_stepName = 1 << 2,
        pos_modePara = 1 << 3,
        pos_modeParaValue = 1 << 4,
        pos_endCond = 1 << 5,
        pos_endCondOp = 1 << 6,
        pos_endCondValue = 1 << 7,
        pos_endTime = 1 << 8,
        pos_jumpStepNo = 1 << 9,
        pos_setSMB = 1 << 10,
        pos_initStep = 1 << 11,
        pos_endingStep = 1 << 12,
        pos_endCondIDVal = 1 << 13,
    }

}
