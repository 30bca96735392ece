/*
 * Collects the calibration enums and a few lookups. It covers packet codes for the middle and
 * lower units, board types with their alias names, tool, meter and step settings, and reply
 * results. Many enums give several names to one value; for example Master, Main, Mian,
 * Cail_Profesional and Energe are all 0. A switch can therefore use only one name per value, and
 * ToString may show any alias. A member added without an explicit value takes the previous
 * member's value plus one. The static helpers map meter enums to numbers through index tables and
 * map raw bytes to enum values.
 */
using System;

namespace Common.Cail
{
    /// <summary>
    /// 校准用枚举: 中位机转发的校准包类型、下位机校准包类型(数值即帧中的命令码)、校准板类型及工装参数
    /// </summary>
    public class CailEnum
    {
        /// <summary>中位机校准包类型(中位机校准包第2字节)</summary>
        public enum CaliPacketZWJType
        {
            /// <summary>
            /// Requests sit below 0x80, and each reply code is the request plus 0x80: 0x00 gives
            /// 0x80, 0x01 gives 0x81, and 0x03 gives 0x83.
            /// </summary>
            ZWJMain = 0x00,
            /// <summary>透传下位机消息</summary>
            透传消息 = ZWJMain,
            CaliPartZWJPacketType = ZWJMain,
            工作状态检查 = 0x01,
            校准占用操作 = 0x02,
            校准占用检查 = 0x03,
            /// <summary>透传下位机消息的回应</summary>
            XWJ_PROTOCOL = 0x80,
            QUERY_WORK_ST_PROTO = 0x81,
            OCCUPY_DEV_CHL_PROTO = 0x82,
            QUERY_OCCUPY_PROTO = 0x83,
            INVALID = 0xFF,
        }

        /// <summary>下位机校准包类型(下位机包第2字节): 请求 0x01-0x7F，回应 0x80 起</summary>
        public enum CaliXWJPacketType
        {
            /// <summary>
            /// INVALID is 0 here, unlike CaliPacketZWJType where it is 0xFF, so a zero command byte
            /// from a lower unit reads as INVALID.
            /// </summary>
            XWJMainZero = 0,
            INVALID = XWJMainZero,
            校准链接 = 0x01,
            写入木箱编号 = 0x02,
            获取下位机基本参数 = 0x03,
            XWJ_PART_TYPE_Get_Voltage_Base_Info = 0x04,
            XWJ_PART_TYPE_Set_Voltage_MaxMinLimit = 0x05,
            XWJ_PART_TYPE_Get_ChgCurrent_Base_Info = 0x06,
            XWJ_PART_TYPE_Get_DisChgCurrent_Base_Info = 0x07,
            XWJ_PART_TYPE_Set_ChgCurrent_MaxMinLimit = 0x08,
            XWJ_PART_TYPE_Set_DisChgCurrent_MaxMinLimit = 0x09,
            XWJ_PART_TYPE_Get_CaliSegment = 0x0A,
            XWJ_PART_TYPE_SetCaliSegment = 0x0B,
            XWJ_PART_TYPE_Get_CaliData = 0x0C,
            XWJ_PART_TYPE_Set_CaliData = 0x0D,
            XWJ_PART_TYPE_Set_CaliBaseInfo = 0x0E,
            XWJ_PART_TYPE_Get_CaliBaseInfo = 0x0F,
            XWJ_PART_TYPE_StepCV = 0x10,
            XWJ_PART_TYPE_StepDV = 0x11,
            XWJ_PART_TYPE_StepCC = 0x12,
            XWJ_PART_TYPE_StepDC = 0x13,
            XWJ_PART_TYPE_StepNCV = 0x14,
            XWJ_PART_TYPE_StepNDV = 0x15,
            XWJ_PART_TYPE_Sample_SampleInfo = 0x16,
            XWJ_PART_TYPE_StartZeroPoint_DoneStauts = 0x17,
            XWJ_PART_TYPE_Get_VoltCurr = 0x18,
            XWJ_PART_TYPE_SetChannelShut = 0x19,
            XWJ_PART_TYPE_Get_AuxChannelValue = 0x1A,
            XWJ_PART_TYPE_Get_TemperatureValue = 0x1B,
            XWJ_PART_TYPE_Set_TresistorTable = 0x1C,
            XWJ_PART_TYPE_CheckOperaResult = 0x1D,
            XWJ_PART_TYPE_BeginCali = 0x1E,
            XWJ_PART_TYPE_EndCali = 0x1F,
            XWJ_PART_TYPE_InitEprom = 0x20,
            SetValidRangeNum = 0x21,
            XWJ_PART_TYPE_Set_TempType = 0x22,
            SetDevConfig = 0x24,
            SetDevPsn = 0x25,
            SetEffectiveFunc = 0x26,
            GetFixInfo = 0x27,
            CtrlPower = 0x28,
            PeculiarFunction = 0x29,
            SetToolMode = 0x2A,
            SetToolOutPutVoltage = 0x2B,
            GetMeterValue = 0x2C,
            GetResisValue = 0x2D,
            SetResisValue = 0x2E,
            PresureOrTempSet = 0x2F,
            GetToolRTInfo = 0x30,
            SetResetValue = 0x31,
            CheckDevStatus = 0x32,

            /// <summary>
            /// Most replies are the request plus 0x80, such as 0x03 giving 0x83. All step requests
            /// 0x10–0x15 answer with 0x90, and both 0x1E and 0x1F answer with 0x9E, so a reply code
            /// alone does not show which of those requests it answers.
            /// </summary>
            CALI_XWJ_CONNECT_RESP = 0x81,
            CALI_XWJ_SET_CARTON_NO_RESP = 0x82,
            CALI_XWJ_GET_BASE_INFO_RESP = 0x83,
            CALI_XWJ_GET_VOLT_BASE_INFO_RESP = 0x84,
            CALI_XWJ_SET_VOLTMAXMINLIMIT_RESP = 0x85,
            CALI_XWJ_GET_CHGCURR_BASE_INFO_RESP = 0x86,
            CALI_XWJ_GET_DISCHGCURR_BASE_INFO_RESP = 0x87,
            CALI_XWJ_SET_MAXVALUE_RESP = 0x88,
            CALI_XWJ_SET_MINVALUE_RESP = 0x89,
            CALI_XWJ_GET_CALI_SEGMENT_RESP = 0x8A,
            CALI_XWJ_SET_CALI_SEGMENT_RESP = 0x8B,
            CALI_XWJ_GET_CALIBRAEDDATA_RESP = 0x8C,
            CALI_XWJ_SET_CALIBRAEDDATA_RESP = 0x8D,
            CALI_XWJ_SET_CALIHEAD_RESP = 0x8E,
            CALI_XWJ_GET_CALIHEAD_RESP = 0x8F,
            /// <summary>所有校准工步(CV/DV/CC/DC/NCV/NDV)的回应</summary>
            CALI_XWJ_SET_CALI_STEP_RESP = 0x90,
            CALI_XWJ_GET_SAMPLEINFO_RESP = 0x96,
            CALI_XWJ_GET_ZERO_FORBID_ARO_RESP = 0x97,
            CALI_XWJ_GET_VOLTCURR_RESP = 0x98,
            CALI_XWJ_SET_CHANNEL_SHUT_RESP = 0x99,
            CALI_XWJ_GET_AUCCHANNELVALUE_RESP = 0x9A,
            CALI_XWJ_GET_TEMPERATUREVALUE_RESP = 0x9B,
            CALI_XWJ_SET_TRESISTORTABLEVALUE_RESP = 0x9C,
            CALI_XWJ_CHECK_OPERARESULT_RESP = 0x9D,
            /// <summary>进入/退出校准的回应</summary>
            CALI_XWJ_REPORT_STARTENDCALI_RESP = 0x9E,
            CALI_XWJ_INITEEPROM_RESP = 0xA0,
            CALI_XWJ_SET_VALID_RANGE_NUM_RESP = 0xA1,
            CALI_XWJ_SET_CALI_TEMPTYPE_RESP = 0xA2,
            CALI_XWJ_SET_CALI_XWJ_TEMPTYPE_RESP = 0xA3,
            CALI_XWJ_SET_DEV_CONFIG_RESP = 0xA4,
            CALI_XWJ_SET_DEV_PSN_RESP = 0xA5,
            CALI_XWJ_SET_EFFECTIVE_FUNC_RESP = 0xA6,
            CALI_XWJ_GETFIXINFO_RESP = 0xA7,
            CALI_XWJ_CTRL_POWER_RESP = 0xA8,
            CALI_XWJ_PECULIAR_FUNCTION_RESP = 0xA9,
            CALI_XWJ_SET_TOOL_TYPE_RESP = 0xAA,
            CALI_XWJ_SET_TOOL_OUTPUT_VOLTAGE_RESP = 0xAB,
            CALI_XWJ_GET_METER_VALUE_RESP = 0xAC,
            CALI_XWJ_GET_FRSISTANCE_VALUE_RESP = 0xAD,
            CALI_XWJ_SET_FRSISTANCE_VALUE_RESP = 0xAE,
            CALI_XWJ_SET_TEMPORRESIS_VALUE_RESP = 0xAF,
            CALI_XWJ_GET_TOOL_RTINFO_RESP = 0xB0,
            CALI_XWJ_SET_VALUE_RESET_RESP = 0xB1,
            CALI_XWJ_STATUS_READ_RESP = 0xB2,
            /// <summary>下位机不支持该命令</summary>
            CALI_XWJ_UNSUP_TYPE = 0xFE,
        }

        /// <summary>校准板类型</summary>
        public enum BoxType
        {
            /// <summary>
            /// The values 100 and 101 stand apart from the list that counts from Master = 0. The
            /// list continues RunBox 1, NomalBox 2, MeterBox 3, CailTool 4, ControlBox 5, Aux 6,
            /// AuxDev 7, eDev 8, imp_6465 9 and eCS_XWJ_CALI_CABINET_7_122 10. Aliases take their
            /// target's value and do not advance the count. Inserting a member ahead of any of
            /// these shifts every later number.
            /// </summary>
            工装_精简型 = 100,
            直接连接设备 = 101,
            Master = 0,
            Main = Master,
            Mian = Master,
            RunBox,
            /// <summary>990校准箱: 发送配置用 NomalBox, 读回的配置按 eCS_XWJ_CALI_CABINET_7 存, 是同一种箱</summary>
            NomalBox,
            eCS_XWJ_CALI_CABINET_7 = NomalBox,
            /// <summary>表校准箱: 发送用 MeterBox, 读回的表配置按 eCS_XWJ_CALI_MULTIMETER_7_122 存</summary>
            MeterBox,
            eCS_XWJ_CALI_MULTIMETER_7_122 = MeterBox,
            Meter = MeterBox,
            eMultimeter = MeterBox,
            /// <summary>校准工具盒: 发送用 CailTool(工具通道数), 读回的工具通道数按 eCS_XWJ_CALI_MULTIMETER_7 存</summary>
            CailTool,
            eCS_XWJ_CALI_MULTIMETER_7 = CailTool,
            eCaliTool = CailTool,
            ControlBox,
            Aux,
            AuxDev,
            eDev,
            imp_6465,
            eCS_XWJ_CALI_CABINET_7_122,
            /// <summary>
            /// These take 11 to 24 in the order written, from ACSMU_AUX_V 11 to ZDLB 24.
            /// </summary>
            ACSMU_AUX_V, BXJC_Ax, CA, CAIL, CASA, CURR, DOB, OKIGBT, OTHER, RIGHT, Reserve, VOLT, Watt, ZDLB,
            /// <summary>
            /// 主机板(下位机基本信息的板类型 XwjTypes.Main): 设备调整的标准表箱分支(Cail_Profesional)与精度检查(Energe)
            /// 都走主机板, 同 IGBT/互采的 Main 与 Energe 两路
            /// </summary>
            Cail_Profesional = Master,
            Energe = Master,
        }

        /// <summary>下位机基本信息里的板类型(NewCali.CaliEnum.XwjTypes) 对应的 boxType; 其它板类型不改 boxType, 返回 null</summary>
        public static BoxType? BoardBoxType(byte boardType)
        {
            // Casting an unknown byte to XwjTypes does not throw; it falls to default and gives
            // null, so the caller keeps its boxType. A board reporting the tool type gives
            // eCaliTool, which is 4.
            switch ((Common.NewCali.CaliEnum.XwjTypes)boardType)
            {
                case Common.NewCali.CaliEnum.XwjTypes.Main: return BoxType.Main;
                case Common.NewCali.CaliEnum.XwjTypes.CALIDEV_TYPE_TOOL: return BoxType.eCaliTool;
                case Common.NewCali.CaliEnum.XwjTypes.CALIDEV_TYPE_Multimeter: return BoxType.eMultimeter;
                case Common.NewCali.CaliEnum.XwjTypes.XwjAuxiliaryMeasurementDevice: return BoxType.AuxDev;
                default: return null;
            }
        }

        /// <summary>下位机配置帧中的盒类型(CaliXWJSetDevConfig.Type)</summary>
        public enum XWJCasterTypeEnum
        {
            /// <summary>
            /// These are frame codes and differ from BoxType numbers: BoxType.NomalBox is 2,
            /// CailTool is 4 and MeterBox is 3. Convert between the two enums by name, not by
            /// casting.
            /// </summary>
            NomalBox = 0,   //主机控制盒
            CailTool = 3,   //小工具盒
            MeterBox = 9,   //万用表控制盒
        }

        /// <summary>设置有效期和功能限制的类型(CaliXWJSetEffectiveFunc.setType)</summary>
        public enum eSetToolInfo
        {
            SetTime = 1,
            SetFunc = 2,
            SetBoth = 3,
            BindSn = 4,
            BorrowPerson = 5,
        }

        /// <summary>设置校准箱信息的类型: 切换语言时只设置功能限制</summary>
        public enum XWJSetToolInfoType
        {
            /// <summary>
            /// eLanguage has the value 2 of eSetToolInfo.SetFunc, so a language switch is sent as a
            /// function-limit setting.
            /// </summary>
            eLanguage = eSetToolInfo.SetFunc,
        }

        /// <summary>获取限制信息的类型(CaliXWJGetFixInfo.infoType)</summary>
        public enum eGetFixInfo
        {
            NONE = 0,
            UNIQUE_GUID = 1,
            PSN_FIX_INFO = 2,
            CPN_FIX_INFO = 3,
            BIND_MUTI_METER = 4,
            ADD_ZERO_POINT = 5,
            eZeroPoint = ADD_ZERO_POINT,
            /// <summary>
            /// After ADD_ZERO_POINT (5) and its alias eZeroPoint, the power items count on:
            /// ePowerVoltFixInf 6, ePowerCurrFixInf 7, ePowerPowerFixInf 8, ePowerCurrChlFixInf 9
            /// and ePowerResisChlFixInf 10.
            /// </summary>
            ePowerVoltFixInf,
            ePowerCurrFixInf,
            ePowerPowerFixInf,
            ePowerCurrChlFixInf,
            ePowerResisChlFixInf,
        }

        /// <summary>工装工作模式(CaliXWJSetToolMode.CalMode)</summary>
        public enum MethodList
        {
            MUTI_VOLT_BASE = 0x11,
            MUTI_VOLT_SUB_VALID = 0x12,
            MUTI_VOLT_SUB_BREAK = 0x13,
            MUTI_VOLT_OVER = 0x14,
            MUTI_VOLT_RESIS = 0x15,
            MUTI_CURR_BASE = 0x21,
            MUTI_CURR_OPEN = 0x22,
            MUTI_VOLT_TELCOM = 0x23,
            TOOL_CHL_DISCNT_MODE = 0x31,
            TOOL_CHL_PARL_MODE = 0x32,
            TOOL_CHL_STBY_MODE = 0x33,
            TOOL_POWER_38V_MODE = 0x34,
            MUTI_CURR_IMPEDANCE = 0x35,
            EL_SEC_VOL_MUTI_OUT_MODE = 0x36,
            EL_SEC_VOL_PAREL_OUT_MODE = 0x37,
            EL_SEC_VOL_CURR_OUT_MODE = 0x38,
            EL_SEC_VOL_INTERRUPT_MODE = 0x39,
        }

        /// <summary>压力/温度补偿命令类型</summary>
        public enum GetOrSetPresureOrTemp
        {
            /// <summary>
            /// 温度 (3) selects the auxiliary temperature offsets, the eight values kept in
            /// CailBox.ArrayTempOffet.
            /// </summary>
            OnlyGetPresureInfo = 1,     //只获取传感器信息
            WantSetInfoAndGet = 2,      //设置所有并且获取
            温度 = 3,                   //辅助温度补偿值
        }

        /// <summary>量程零点类型</summary>
        public enum CaliZeroPointType
        {
            ZeroPoint_None,
            ZeroPoint_Original,
            ZeroPoint_New,
        }

        /// <summary>辅助温度传感器类型</summary>
        public enum AuxTempType
        {
            /// <summary>
            /// The sensor type held in CailBox.TempType.
            /// </summary>
            NTC = 0,
            PT100 = 1,
            PT1000 = 2,
            Thermocouple = 3,
        }

        /// <summary>
        /// 校准工步类型: 采样(AD)和输出(DA)，带 Verify 的是复核
        /// </summary>
        public enum StepADType
        {
            // 值即写 KB 命令的校准类型字节, 按 DoWriteKb 写的槽位: CC 0/1, CV 2/3, DC 4/5, DV 6/7,
            // 反接 CV 11/12, 反接 DV 13/14, NCV 15/16, NDV 17/18 (每对为 采样AD/输出DA)
            ChgCurrAD = 0,
            ChgCurrSet = 1,
            ChgVolAD = 2,
            ChgVolSet = 3,
            DisChgCurrAD = 4,
            DisChgCurrSet = 5,
            FileChgVolAD = 6,
            FileChgVolSet = 7,
            /// <summary>
            /// No member has 8 to 10, so casting 8 to StepADType gives an unnamed value whose
            /// ToString, and so Text, is "8".
            /// </summary>
            ChgVolADVerify = 11,
            ChgVolSetVerify = 12,
            FileChgVolADVerify = 13,
            FileChgVolSetVerify = 14,
            NoChgVolAD = 15,
            NoChgVolSet = 16,
            NoChgVolADVerify = 17,
            NoChgVolSetVerify = 18,
            /// <summary>
            /// From here on, members have no explicit value and continue after NoChgVolSetVerify
            /// (18). SampleChgZeroPointVolt is 19, SampleDisChgZeroPointVolt 20,
            /// SampleChgZeroPointCurr 21, SampleDisChgZeroPointCurr 22 and AVUp 23. A member
            /// inserted above shifts all of them.
            /// </summary>
            SampleChgZeroPointVolt,
            SampleDisChgZeroPointVolt,
            SampleChgZeroPointCurr,
            SampleDisChgZeroPointCurr,
            AVUp, AVDown, AVUp_NEGTIVE_VOLT, AVDown_NEGTIVE_VOLT,
            DVUp, DVDown, DVUp_NEGTIVE_VOLT, DVDown_NEGTIVE_VOLT,
            CTUp, CTDown, DTUp, DTDown,
            eTerminalVoltageADa, eTerminalVoltageADa_Neg, eRealVoltageADa, eRealVoltageADa_Neg,
            eReverseRealVoltageADa, eReverseVoltageADa, eChargeCurrentADa, eDisChargeCurrentADa,
        }

        /// <summary>采样率(下位机配置): 0:1K 1:10K 2:100K 3:1M 4:10M 5:100M 6:500M</summary>
        public enum eSampRType
        {
            Rate1K = 0,
            Rate10K = 1,
            Rate100K = 2,
            Rate1M = 3,
            Rate10M = 4,
            Rate100M = 5,
            Rate500M = 6,
        }

        /// <summary>AD类型, 数值同下位机上报</summary>
        public enum eADtype
        {
        }

        /// <summary>DA类型, 数值同下位机上报</summary>
        public enum eDAtype
        {
        }

        /// <summary>工装量程类型, 数值同下位机上报(连接回应)</summary>
        public enum eToolRangeType
        {
            /// <summary>
            /// Values count from 0 in the order written, from Range80V 0 and Range80_4V 1 up to
            /// rdNxjymd_CPT_022 14. They are matched against the number in the connect reply, so
            /// members must not be reordered.
            /// </summary>
            Range80V = 0,
            Range80_4V,
            RangeMix80V,
            EXObox,
            EXOboxToolB,
            EightAuxChl_2And1,
            TwentyAuxChl,
            TwentyMainChl,
            OK_IGBT_200VAH,
            ToolRange10A10VMiniCali,
            ToolRange10A10VMutualCali,
            ToolRange10A10V_20VMutualCali,
            TOOL_RANGE_1_6ACXZ,
            TOOL_RANGE_1_6ACXZDC,
            rdNxjymd_CPT_022,
        }

        /// <summary>采样类型, 数值同下位机上报</summary>
        public enum eSampleType
        {
        }

        /// <summary>是否支持电压放电, 数值同下位机上报</summary>
        public enum eIsAupportVolDischarge
        {
        }

        /// <summary>自动线校准结果 (校准窗口给出)</summary>
        /// <summary>精度测试的类型: 首次测试超差放行 / 重复测试清零(ALDETOR)</summary>
        public enum AutoCaliType
        {
            idle,
            eACTFirstCaliErrPass,
            eACTRepeatClear_ALDETOR,
        }

        /// <summary>万用表测的量: 电压 / 电流 (同值两名)</summary>
        public enum MultType
        {
            DV = 0,
            MULT_VOLT = 0,
            I = 1,
            current = 1,
        }

        /// <summary>万用表直流电压量程</summary>
        public enum MeterVolRange
        {
            /// <summary>
            /// The order must match _volRangeValues entry by entry: MVR_100MV at index 0 gives 0.1
            /// V, and MVR_1000V at index 4 gives 1000 V.
            /// </summary>
            MVR_100MV,
            MVR_1V,
            MVR_10V,
            MVR_100V,
            MVR_1000V,
        }

        /// <summary>万用表直流电流量程</summary>
        public enum MeterCurrRange
        {
            /// <summary>
            /// The order matches _currRangeValues: MCR_100UA gives 0.0001 A, MCR_3A at index 5
            /// gives 3 A, and MCR_10A gives 10 A.
            /// </summary>
            MCR_100UA,
            MCR_1MA,
            MCR_10MA,
            MCR_100MA,
            MCR_1A,
            MCR_3A,
            MCR_10A,
        }

        /// <summary>万用表积分时间(NPLC)</summary>
        public enum MeterPrecision
        {
            /// <summary>
            /// The order matches _nplcValues: NPLC_0_02 gives 0.02 and NPLC_100 gives 100.
            /// </summary>
            NPLC_0_02,
            NPLC_0_2,
            NPLC_1,
            NPLC_10,
            NPLC_100,
        }

        /// <summary>校准数据导出: 工装参数 / 设备系数</summary>
        public enum eExportType
        {
            ToolParam,
            DevCoefficient,
        }

        /// <summary>
        /// Each table is indexed by its enum's integer value, so it must keep one entry per member
        /// in the same order. An enum value cast from outside that range makes the getters below
        /// throw IndexOutOfRangeException.
        /// </summary>
        static readonly double[] _volRangeValues = { 0.1, 1, 10, 100, 1000 };
        static readonly double[] _currRangeValues = { 0.0001, 0.001, 0.01, 0.1, 1, 3, 10 };
        static readonly double[] _nplcValues = { 0.02, 0.2, 1, 10, 100 };

        /// <summary>量程的满度值(V)</summary>
        public static double GetRangeValue(MeterVolRange r) { return _volRangeValues[(int)r]; }
        /// <summary>量程的满度值(A)</summary>
        public static double GetRangeValue(MeterCurrRange r) { return _currRangeValues[(int)r]; }
        /// <summary>命令里的量程/积分时间文本</summary>
        public static double GetValue(MeterVolRange r) { return _volRangeValues[(int)r]; }
        /// <summary>
        /// Returns the same number as GetRangeValue for the same range, since both read one table.
        /// </summary>
        public static double GetValue(MeterCurrRange r) { return _currRangeValues[(int)r]; }
        public static double GetValue(MeterPrecision p) { return _nplcValues[(int)p]; }

        /// <summary>校准命令的答复</summary>
        public enum Reply
        {
            答复格式无误 = 0,
            超时无答复 = 1,
            答复失败 = 2,
            未连接 = 3,
        }

        /// <summary>辅助通道校准方式</summary>
        public enum AuxAutoCali
        {
            NoAdjust,
            AxuEquip,
            MainChl,
            AllAuto,
            AutoCali_Charge,
            AutoCali_Fix,
            CDV,
        }

        /// <summary>精度点来源: 系统 / 自定义</summary>
        public enum SelectType
        {
            System,
            Custom,
        }

        /// <summary>校准时间(CailBox.CaliTime)各字节</summary>
        public enum CailTime
        {
            年份 = 0,
            月份 = 1,
            日 = 2,
            小时 = 3,
            分 = 4,
            秒 = 5,
        }

        /// <summary>校准点的错误码</summary>
        public enum CaliErrorCode
        {
            Flag_0 = 0,
            Flag_1, Flag_2, Flag_3, Flag_4, Flag_5, Flag_6, Flag_7, Flag_8, Flag_9,
        }

        /// <summary>工装单通道校准时的两个通道号</summary>
        public const int ChlID_1 = 1;
        public const int ChlID_2 = 2;

        /// <summary>校准类型的命令值(= 校准类型 byCaliType)</summary>
        public enum CmdType : byte
        {
            /// <summary>
            /// The values 17 to 22 are consecutive, and the byte base type lets a value cast to
            /// byte without loss.
            /// </summary>
            LAKE_CMD_CVVALUE = 17,
            LAKE_CMD_CCVALUE = 18,
            LAKE_CMD_DVVALUE = 19,
            LAKE_CMD_DCVALUE = 20,
            LAKE_CMD_NCVVALUE = 21,
            LAKE_CMD_NDVVALUE = 22,
            LAKE_CMD_AUXDVALUE = 23,
        }

        /// <summary>采样值换算用的 AD/DA 通道</summary>
        public enum DA_ADType
        {
            AD1,
            AD2,
            DA1,
            DA2,
        }

        /// <summary>校准点的位置: 段的低点/高点等</summary>
        public enum PointLoc
        {
            /// <summary>
            /// Low and its aliases are 0, and High and its aliases, including 设备, are 1, so a
            /// printed value may show any of these names.
            /// </summary>
            Low,
            High,
            nLow = Low,
            nHigh = High,
            _0点 = Low,
            _1点 = High,
            /// <summary>写入设备的点: 段的高点, 该段的 KB 由它算出并记在它的一行(EquipAdjust.ExportCaliDate 导出设备系数取它)</summary>
            设备 = High,
        }

        /// <summary>工装的功能模式</summary>
        public enum ToolFunModel : byte
        {
            Normal = 0,
            Cali = 1,
            Precision = 2,
        }

        /// <summary>标定量类型: 电压 / 电流 / 温度</summary>
        public enum CaliStype
        {
            Volt,
            Curr,
            Temp,
        }

        /// <summary>校准类型对应的标定量类型</summary>
        public static CaliStype GetCaliStype(byte byCaliType)
        {
            // Temperature is tested first, by equality with CaliType.CaliTemp. Every other type
            // goes through CaliType.GetMultType, where current gives Curr and any other result
            // gives Volt.
            if (byCaliType == CaliType.CaliTemp)
            {
                return CaliStype.Temp;
            }
            return CaliType.GetMultType(byCaliType) == MultType.current ? CaliStype.Curr : CaliStype.Volt;
        }

        /// <summary>采样/输出类型的文本</summary>
        public static string Text(StepADType type)
        {
            // Returns the enum name. For an aliased value it is whichever name .NET picks, and for
            // an undefined value it is the number as text.
            return type.ToString();
        }

        public enum autolineCaliCode
        {
            Success,
            CaliFailMsg,
        }
    }

    /// <summary>下位机回应结果</summary>
    public enum eXWJReplyRslt
    {
        Success = 0,
        Failed = 1,
        OperatorAuxChl = 2,
        SecondSetOk = 3,
    }

    /// <summary>下位机配置帧的读写类型(CaliXWJSetDevConfig.readOrSet)</summary>
    public enum eSetDevConfigS
    {
        ReadDevConfig = 0,
        SetDevConfig = 1,
        /// <summary>读写数据段: 回应失败也算完成</summary>
        GetOrSetDataSeg = 2,
    }
}
