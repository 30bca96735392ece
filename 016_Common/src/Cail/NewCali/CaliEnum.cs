/*
 * Collects the enums of the new calibration screen: packet types for the middle unit and the lower
 * unit, the queue key, and the board, step, tool, sample, rate, temperature element and info-set
 * types. Packet type members take their numbers from Common.Cail.CailEnum, so a command code read
 * from a frame can be cast to either enum and means the same packet. Several other enums give
 * explicit numbers because their values come from reply bytes. The static helpers cast such bytes
 * to these enums and test tool types.
 */
using System;
using Common.Cail;

namespace Common.NewCali
{
    /// <summary>
    /// 新校准界面用的枚举; 下位机/中位机包类型与 Common.Cail.CailEnum 的数值相同(即帧中的命令码)
    /// </summary>
    public class CaliEnum
    {
        /// <summary>中位机校准包类型</summary>
        public enum CaliZwjPacketTypes
        {
            /// <summary>
            /// Each member here is defined by a CailEnum member, so renumbering that CailEnum
            /// member changes this one with it.
            /// </summary>
            XwjComm = CailEnum.CaliPacketZWJType.透传消息,
            WorkQuery = CailEnum.CaliPacketZWJType.工作状态检查,
            Occupy = CailEnum.CaliPacketZWJType.校准占用操作,
            QueryOccupy = CailEnum.CaliPacketZWJType.校准占用检查,
            XwjCommResp = CailEnum.CaliPacketZWJType.XWJ_PROTOCOL,
            ZwjCheckWorkResp = CailEnum.CaliPacketZWJType.QUERY_WORK_ST_PROTO,
            ZwjOccupyResp = CailEnum.CaliPacketZWJType.OCCUPY_DEV_CHL_PROTO,
            ZwjQueryOccupyResp = CailEnum.CaliPacketZWJType.QUERY_OCCUPY_PROTO,
            /// <summary>
            /// Unkown maps to INVALID and is the default of CaliCmdReplyMsg.ZwjPacketType, so an
            /// unset message reads as invalid.
            /// </summary>
            Unkown = CailEnum.CaliPacketZWJType.INVALID,
        }

        /// <summary>下位机校准包类型</summary>
        public enum CaliXwjPacketTypes
        {
            /// <summary>
            /// Unkown maps to XWJMainZero and is the default of CaliCmdReplyMsg.XwjPacketType.
            /// </summary>
            Unkown = CailEnum.CaliXWJPacketType.XWJMainZero,
            Connect = CailEnum.CaliXWJPacketType.校准链接,
            CartonNoSet = CailEnum.CaliXWJPacketType.写入木箱编号,
            FirmwareInfo = CailEnum.CaliXWJPacketType.获取下位机基本参数,
            VoltBaseInfo = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_Voltage_Base_Info,
            VoltMaxLimitSet = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_Voltage_MaxMinLimit,
            ChgCurrBaseInfo = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_ChgCurrent_Base_Info,
            DisChgCurrBaseInfo = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_DisChgCurrent_Base_Info,
            ChgCurrMaxLimitSet = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_ChgCurrent_MaxMinLimit,
            DisChgCurrMaxLimitSet = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_DisChgCurrent_MaxMinLimit,
            GetCaliSegment = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliSegment,
            /// <summary>
            /// The NW_XWJPACKET_TYPE_ names and the short names sit side by side. Only the CailEnum
            /// member each one maps to sets its value.
            /// </summary>
            NW_XWJPACKET_TYPE_CALI_SEGMENT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetCaliSegment,
            NW_XWJPACKET_TYPE_GET_CALIDATA = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliData,
            SetCaliData = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliData,
            SetCaliBaseInfo = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_CaliBaseInfo,
            GetCaliBaseInfo = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_CaliBaseInfo,
            SetStepCV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCV,
            SetStepDV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDV,
            NW_XWJPACKET_TYPE_SETSTEP_CC = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepCC,
            NW_XWJPACKET_TYPE_SETSTEP_DC = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StepDC,
            NW_XWJPACKET_TYPE_GET_SAMPLE_INFO = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Sample_SampleInfo,
            NW_XWJPACKET_TYPE_START_ZEROPOINT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_StartZeroPoint_DoneStauts,
            NW_XWJPACKET_TYPE_DOCALI_GETSAMPLE_CV = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_VoltCurr,
            NW_XWJPACKET_TYPE_SETCHANNEL_SHUT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_SetChannelShut,
            NW_XWJPACKET_TYPE_GET_AUC_CHANNEL_VALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_AuxChannelValue,
            NW_XWJPACKET_TYPE_GET_TEMPERATEURE_VALUE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Get_TemperatureValue,
            NW_XWJPACKET_TYPE_RTD_TABLE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TresistorTable,
            NW_XWJPACKET_TYPE_CHECK_OPERA_RESULT = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_CheckOperaResult,
            NW_XWJPACKET_TYPE_PLAT_ENTER_CALI = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_BeginCali,
            NW_XWJPACKET_TYPE_PLAT_QUIT_CALI = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_EndCali,
            NW_XWJPACKET_TYPE_INIT_EEPROM = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_InitEprom,
            NW_XWJPACKET_TYPE_SET_RANGENUM = CailEnum.CaliXWJPacketType.SetValidRangeNum,
            NW_XWJPACKET_TYPE_SET_TEMP_TYPE = CailEnum.CaliXWJPacketType.XWJ_PART_TYPE_Set_TempType,
            NW_XWJPACKET_TYPE_SET_DEV_CONFIG = CailEnum.CaliXWJPacketType.SetDevConfig,
            NW_XWJPACKET_TYPE_EFFECTIVE_FUNC = CailEnum.CaliXWJPacketType.SetEffectiveFunc,
            NW_XWJPACKET_TYPE_GET_FIX_INFO = CailEnum.CaliXWJPacketType.GetFixInfo,
            NW_XWJPACKET_TYPE_WAVECTRLPOWER = CailEnum.CaliXWJPacketType.CtrlPower,
            NW_XWJPACKET_TYPE_GET_PECULIAR_FUNC = CailEnum.CaliXWJPacketType.PeculiarFunction,
            NW_XWJPACKET_TYPE_SET_TOOL_MODE = CailEnum.CaliXWJPacketType.SetToolMode,
            NW_XWJPACKET_TYPE_SET_TOOL_OUTPUT_VOLTAGE = CailEnum.CaliXWJPacketType.SetToolOutPutVoltage,
            NW_XWJPACKET_TYPE_GET_METER_VALUE = CailEnum.CaliXWJPacketType.GetMeterValue,
            NW_XWJPACKET_TYPE_GET_RESIS_VALUE = CailEnum.CaliXWJPacketType.GetResisValue,
            NW_XWJPACKET_TYPE_SET_RESIS_VALUE = CailEnum.CaliXWJPacketType.SetResisValue,
            NW_XWJPACKET_TYPE_PRESSURECALI_INFO_SET = CailEnum.CaliXWJPacketType.PresureOrTempSet,
            NW_XWJPACKET_TYPE_GET_TOOL_INFO = CailEnum.CaliXWJPacketType.GetToolRTInfo,
            SetResetValue = CailEnum.CaliXWJPacketType.SetResetValue,
            CheckDevStatus = CailEnum.CaliXWJPacketType.CheckDevStatus,

            /// <summary>
            /// From here on the members map to CailEnum codes whose names end in RESP, apart from
            /// the four literals and the unsupported-type code.
            /// </summary>
            ConnectResp = CailEnum.CaliXWJPacketType.CALI_XWJ_CONNECT_RESP,
            SetCartonNoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CARTON_NO_RESP,
            GetBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_BASE_INFO_RESP,
            GetVoltBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLT_BASE_INFO_RESP,
            SetVoltAmpMaxMinLimitResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP,
            GetChgCurrBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP,
            GetDischgCurrBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP,
            SetChgAmpMaxMinLimitResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MAXVALUE_RESP,
            SetDischgAmpMaxMinLimitResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_MINVALUE_RESP,
            GetCaliSegmentResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALI_SEGMENT_RESP,
            SetCaliSegmentResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_SEGMENT_RESP,
            GetCaliDataResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIBRAEDDATA_RESP,
            SetCaliDataResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIBRAEDDATA_RESP,
            SetCaliBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALIHEAD_RESP,
            GetCaliBaseInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_CALIHEAD_RESP,
            SetStepResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_STEP_RESP,
            /// <summary>
            /// These three and EndCaliResp are plain literals, not taken from CailEnum. C# lets an
            /// enum hold a literal equal to another member's value, which would make the two names
            /// one value, so check CailEnum before adding or changing such a literal.
            /// </summary>
            SetStepExResp = 0x91,
            SetStepParamResp = 0x92,
            SetStepProtectResp = 0x93,
            GetSampleInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_SAMPLEINFO_RESP,
            GetStartZeroPointResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_ZERO_FORBID_ARO_RESP,
            GetValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_VOLTCURR_RESP,
            SetChannelShutResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CHANNEL_SHUT_RESP,
            GetCellValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_AUCCHANNELVALUE_RESP,
            GetTempValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TEMPERATUREVALUE_RESP,
            CaliXWJSetTresistorTableResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP,
            CheckOperaResultResp = CailEnum.CaliXWJPacketType.CALI_XWJ_CHECK_OPERARESULT_RESP,
            /// <summary>
            /// StartCaliResp maps to a CailEnum code named for both start and end, while
            /// EndCaliResp below has its own literal.
            /// </summary>
            StartCaliResp = CailEnum.CaliXWJPacketType.CALI_XWJ_REPORT_STARTENDCALI_RESP,
            EndCaliResp = 0x9F,
            InitEEPROMResp = CailEnum.CaliXWJPacketType.CALI_XWJ_INITEEPROM_RESP,
            SetValidRangeNumResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALID_RANGE_NUM_RESP,
            /// <summary>
            /// SetCaliTempType, PeculiarFunction, SetToolMode and SetToolOutPutVoltage in this
            /// block map to reply codes despite lacking a Resp suffix. Their request counterparts
            /// sit above under NW_ names.
            /// </summary>
            SetCaliTempType = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_CALI_TEMPTYPE_RESP,
            SetDevConfigResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_CONFIG_RESP,
            CaliXWJSetDevPsnResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_DEV_PSN_RESP,
            GetFixInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GETFIXINFO_RESP,
            CtrlPowerResp = CailEnum.CaliXWJPacketType.CALI_XWJ_CTRL_POWER_RESP,
            PeculiarFunction = CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION_RESP,
            SetToolMode = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_TYPE_RESP,
            SetToolOutPutVoltage = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP,
            GetMeterValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_METER_VALUE_RESP,
            GetResisValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_FRSISTANCE_VALUE_RESP,
            SetResisValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_FRSISTANCE_VALUE_RESP,
            SetGetPresureOrTempResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP,
            GetToolRTInfoResp = CailEnum.CaliXWJPacketType.CALI_XWJ_GET_TOOL_RTINFO_RESP,
            SetResetValueResp = CailEnum.CaliXWJPacketType.CALI_XWJ_SET_VALUE_RESET_RESP,
            CheckDevStatusResp = CailEnum.CaliXWJPacketType.CALI_XWJ_STATUS_READ_RESP,
            CaliXWJUnSupResp = CailEnum.CaliXWJPacketType.CALI_XWJ_UNSUP_TYPE,
        }

        /// <summary>校准命令队列的键: 中位机命令存在 CykKey 下, 下位机命令存在下位机号下</summary>
        public enum SendCaliCmdKey
        {
            /// <summary>
            /// Lower-unit numbers start at 1 (CaliCmdReplyMsg.XwjID), so key 0 stays free for
            /// middle-unit commands.
            /// </summary>
            CykKey = 0,
        }

        /// <summary>下位机类型(连接回应的客户端类型、基本信息回应的板类型)</summary>
        public enum XwjTypes
        {
            /// <summary>
            /// Explicit numbers fix the client and board type codes. No member has 8, so a reply of
            /// 8 casts to an unnamed value.
            /// </summary>
            Main = 0,
            DataCollector = 1,
            XieBianQi = 2,
            CALIDEV_TYPE_TOOL = 3,
            XXWJ24 = 4,
            XWJS500 = 5,
            XwjAuxiliaryMeasurementDevice = 6,
            XwjDigitalMultimeter = 7,
            CALIDEV_TYPE_Multimeter = 9,
            核心板 = 10,
        }

        /// <summary>校准工步类型</summary>
        public enum StepADTypes
        {
            /// <summary>
            /// Values are implicit, 0 to 11 in order, so inserting or moving a member renumbers the
            /// ones after it.
            /// </summary>
            ChargeStep,
            DischargeStep,
            CheckCurrCharge,
            CheckCurrDischarge,
            ChargeVoltStep,
            DischargeVoltStep,
            CheckVoltCharge,
            CheckVoltDischarge,
            JiaoYanDianYa,
            JiaoYanDianLiu,
            YouDianYaGen,
            YouDianYaGao,
        }

        /// <summary>
        /// Both have no members, so any value cast to them is unnamed.
        /// </summary>
        public enum ADTypes { }
        public enum DATypes { }

        /// <summary>工装/量程类型(连接回应)</summary>
        public enum ToolOrRangeTypes
        {
            /// <summary>
            /// Reply bytes reach this enum through ConvertToolOrRangeTypes.
            /// </summary>
            Normal = 0,
            CheckTool = 1,
            MultRangeTool = 2,
        }

        /// <summary>采样类型(连接回应)</summary>
        public enum SampleTypes
        {
            A5 = 0,
            A5_1 = 1,
        }

        /// <summary>采样率: 0:1K 1:10K 2:100K 3:1M 4:10M 5:100M 6:500M</summary>
        public enum SampRateTypes
        {
            /// <summary>
            /// No helper converts to this enum, and a plain cast of a byte above 6 gives an unnamed
            /// value.
            /// </summary>
            Rate1K = 0,
            Rate10K = 1,
            Rate100K = 2,
            Rate1M = 3,
            Rate10M = 4,
            Rate100M = 5,
            Rate500M = 6,
        }

        /// <summary>辅助温度元件类型</summary>
        public enum TempComponentTypes
        {
            /// <summary>
            /// Explicit 0 to 3 keeps the numbers fixed if members are reordered.
            /// </summary>
            NTC = 0,
            PT100 = 1,
            PT1000 = 2,
            Thermocouple = 3,
        }

        /// <summary>校准箱信息设置类型(CaliXWJSetEffectiveFunc.setType)</summary>
        public enum XwjInfoSetTypes
        {
            /// <summary>
            /// SetBoth's 3 is SetTime's 1 plus SetFunc's 2 in number. BindSn and BorrowPerson
            /// continue at 4 and 5.
            /// </summary>
            SetTime = 1,
            SetFunc = 2,
            SetBoth = 3,
            BindSn = 4,
            BorrowPerson = 5,
        }

        /// <summary>读取限制信息类型(CaliXWJGetFixInfo.infoType)</summary>
        public enum GetXwjFixInfoTypes
        {
            /// <summary>
            /// Starts at 1 like XwjInfoSetTypes, so zero has no member.
            /// </summary>
            GuidInfo = 1,
            PSNInfo = 2,
            CpnInfo = 3,
            BalanceInfo = 4,
            BorrowInfo = 5,
        }

        /// <summary>压力/温度补偿命令类型</summary>
        public enum CaliXwjPressTempCmdTypes
        {
            /// <summary>
            /// Values come from CailEnum.GetOrSetPresureOrTemp, so both enums agree on the code.
            /// </summary>
            OnlyGet = CailEnum.GetOrSetPresureOrTemp.OnlyGetPresureInfo,
            SetAndGet = CailEnum.GetOrSetPresureOrTemp.WantSetInfoAndGet,
        }

        /// <summary>工装校准模式</summary>
        public enum ToolCaliModes
        {
            /// <summary>
            /// Zero is the no-wave mode, so a default ToolCaliModes value selects it.
            /// </summary>
            CALI_TOOL_MODE_NO_WAVE = 0,
            CALI_TOOL_MODE_WAVE_TIMING_MODE = 1,
            CALI_TOOL_MODE_WAVE_TRIGER_MODE = 2,
        }

        public static ToolOrRangeTypes ConvertToolOrRangeTypes(byte btType)
        {
            // Casts without checking: byte 5 gives an unnamed ToolOrRangeTypes for which
            // IsCheckTool and IsMultRangeTool both return false, the same as for Normal.
            return (ToolOrRangeTypes)btType;
        }

        public static SampleTypes ConvertSampleTypes(byte btType)
        {
            // The same unchecked cast: any byte above 1 yields an unnamed SampleTypes value.
            return (SampleTypes)btType;
        }

        /// <summary>检定工装: 每个量程一个分流电阻</summary>
        public static bool IsCheckTool(ToolOrRangeTypes type)
        {
            // Compares only against CheckTool, so an unnamed value returns false.
            return type == ToolOrRangeTypes.CheckTool;
        }

        /// <summary>多量程工装: 每个通道每个量程一个分流电阻</summary>
        public static bool IsMultRangeTool(ToolOrRangeTypes type)
        {
            // Normal and CheckTool both return false here.
            return type == ToolOrRangeTypes.MultRangeTool;
        }
    }
}
