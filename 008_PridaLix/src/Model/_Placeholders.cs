namespace PridaLix
{
    public partial class StepInfoTS { }
    public partial class StepInfoT { }
    public partial class TestInfo { }
    public partial class ExcuteCodeS { }
    public partial class ITEM_VALUE_SINGLE { }
    public partial struct st_ErrorRcr { }
    public partial class MsgSubPackTAddS { }
    public partial class MsgSubPack { }
    public partial class DBCFilePros { }
    public partial class ParamName { }
    public partial class ConstomVar { }
    public partial class ChlParamUnitVal { }
    public partial class MsgSubPackT { }
    public partial class FunctionDemo { }
    public partial class VirtualDBCSwitchVarS { }
    public partial class StepInfoExcute { }
    public partial class ProfessialProtectParam { }
    public partial class ConstomVarS { }
    public partial class UNIT_INFO { }
    public partial class StepInfoExcuteS { }
    public partial class SetSMBSt { }
    public partial class SIMFile { }
    public partial class RecordDataSt { }
    public partial class RTDataSt { }
    public partial class tsSlaveMap { }
    public partial class VarIDRefRegS { }
    public partial class UnStepInfoTS { }
    public partial class TestAssitData { }
    public partial class StepComAssistData { }
    public partial class SetSMBStS { }
    public partial class SIMDesSt { }
    public partial class SIMBuf { }
    public partial class RestAction { }
    public partial class RecordDataStS { }
    public partial class RTDataStS { }
    public partial class RTDATAS { }
    public partial class PtrVarS { }
    public partial class NGParameterStS { }
    public partial class MsgSubPackTS { }
    public partial class MsgPackS { }
    public partial class InterMediateVarS { }
    public partial class INCBindInfo { }
    public partial class ExcuteCodeSList { }
    public partial class DeviceInfo { }
    public partial class ChlInfo { }
    public partial class ChlBarcode { }
    public partial class Chl { }
    public partial class CertainAssistData { }
    public partial class CYCLE_LAYER_DATA { }
    public partial class CDefPrmPrt { public partial class SPrmPrt { } }
    public partial class AuxBindSt { }
    public partial class VarIDRegID { }
    public partial class ExcuteCode { }
    public partial class WavyS_Excode { }
    public partial class st_PulsePrmExCode { }
    public partial class st_DCRPrm_ExCode { }
    public partial class StopCondParam { }
    public partial class NGParam { }
    public partial class StopCondParamDemo { }
    public partial class st_PulsePrm { }
    public partial class st_DCRPrm { }
    public partial class VirtualDBCSwitch { }
    public partial class RecordDetailStSave { }
    public partial class RecordDetailSetStSaveS { }
    public partial class Var { }
    public partial class StopCondParamS { }
    public partial class RTDATA { }
    public partial class NGParameterSt { }
    public partial class NGParamS { }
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
    public enum EnumChlState : byte { eChlState_Idle, eChlState_Run, eChlState_Pause, eChlState_Stop, eChlState_Finish, eChlState_Protect, eChlState_Offline }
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
