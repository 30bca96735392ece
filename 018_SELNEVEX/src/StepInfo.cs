#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class StepInfo {
    #region Static variables
    /// <summary>
    /// Every message type gets the same two declarations in sequence: first its descriptor, then
    /// its accessor table, with both names built from the one full message name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketStepData__Descriptor;
    /// <summary>
    /// A FieldAccessorTable is the protobuf library's link from the fields listed in a descriptor
    /// to the generated properties of the message and its builder. The library uses it when a field
    /// is reached through its descriptor instead of a named property. Being internal, it can be
    /// read anywhere in this assembly, not only inside StepInfo.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStepData, global::SELNEVEX.TPacketStepData.Builder> internal__static_SELNEVEX_TPacketStepData__FieldAccessorTable;
    /// <summary>
    /// Each descriptor field is declared as the plain MessageDescriptor type, so the compiler
    /// accepts any message's descriptor stored in any of these fields. Only the field name ties a
    /// descriptor to its message, and keeping the two matched is left to whoever edits this list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStepData__Descriptor;
    /// <summary>
    /// The global:: prefix makes the compiler look up SELNEVEX from the root namespace. Because of
    /// that, a type or member named SELNEVEX declared inside this namespace cannot capture the
    /// reference to the message class or its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStepData, global::SELNEVEX.TRespStepData.Builder> internal__static_SELNEVEX_TRespStepData__FieldAccessorTable;
    /// <summary>
    /// A MessageDescriptor describes one message type: its fields with their names, numbers and
    /// types. The accessor table beside it is meant to serve that same message.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStepInfo__Descriptor;
    /// <summary>
    /// The second type argument is the Builder type nested in the message class. Both type
    /// arguments name the same message, as every table declaration in this class does, so one table
    /// cannot serve two message types.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStepInfo, global::SELNEVEX.TStepInfo.Builder> internal__static_SELNEVEX_TStepInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepSet, global::SELNEVEX.TProtoStepSet.Builder> internal__static_SELNEVEX_TProtoStepSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepCutoff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepCutoff, global::SELNEVEX.TProtoStepCutoff.Builder> internal__static_SELNEVEX_TProtoStepCutoff__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepRecord, global::SELNEVEX.TProtoStepRecord.Builder> internal__static_SELNEVEX_TProtoStepRecord__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSegRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSegRecord, global::SELNEVEX.TProtoSegRecord.Builder> internal__static_SELNEVEX_TProtoSegRecord__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepProtect, global::SELNEVEX.TProtoStepProtect.Builder> internal__static_SELNEVEX_TProtoStepProtect__FieldAccessorTable;
    /// <summary>
    /// CurrErrCount drops the TProto prefix that its neighbours use. Its field names still follow
    /// the same rule: internal__static_, then the full name SELNEVEX.CurrErrCount with the dot
    /// written as an underscore, then __Descriptor or __FieldAccessorTable. The pattern only holds
    /// if a renamed message type has both fields renamed with it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_CurrErrCount__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.CurrErrCount, global::SELNEVEX.CurrErrCount.Builder> internal__static_SELNEVEX_CurrErrCount__FieldAccessorTable;
    /// <summary>
    /// These fields are not readonly, so any code in the assembly may assign them. A new value
    /// replaces the old one for every later reader in the application domain, because each field
    /// exists once per class and not once per message instance.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoLoopResi__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLoopResi, global::SELNEVEX.TProtoLoopResi.Builder> internal__static_SELNEVEX_TProtoLoopResi__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoLoopResiCurrSection__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLoopResiCurrSection, global::SELNEVEX.TProtoLoopResiCurrSection.Builder> internal__static_SELNEVEX_TProtoLoopResiCurrSection__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTailBattery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTailBattery, global::SELNEVEX.TProtoTailBattery.Builder> internal__static_SELNEVEX_TProtoTailBattery__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPulseSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPulseSet, global::SELNEVEX.TProtoPulseSet.Builder> internal__static_SELNEVEX_TProtoPulseSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPulseCont__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPulseCont, global::SELNEVEX.TProtoPulseCont.Builder> internal__static_SELNEVEX_TProtoPulseCont__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCyclicVoltammetry__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCyclicVoltammetry, global::SELNEVEX.TProtoCyclicVoltammetry.Builder> internal__static_SELNEVEX_TProtoCyclicVoltammetry__FieldAccessorTable;
    /// <summary>
    /// Every message type here is a top-level type in namespace SELNEVEX, as the
    /// global::SELNEVEX.Name type arguments show. So related names such as TProtoCyclicVoltammetry
    /// and TProtoCVParam are separate types with separate pairs, not one type holding the other's
    /// metadata.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCVParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCVParam, global::SELNEVEX.TProtoCVParam.Builder> internal__static_SELNEVEX_TProtoCVParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoWaterCooler__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoWaterCooler, global::SELNEVEX.TProtoWaterCooler.Builder> internal__static_SELNEVEX_TProtoWaterCooler__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSimSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSimSet, global::SELNEVEX.TProtoSimSet.Builder> internal__static_SELNEVEX_TProtoSimSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSpeedSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSpeedSetting, global::SELNEVEX.TProtoSpeedSetting.Builder> internal__static_SELNEVEX_TProtoSpeedSetting__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBiasDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBiasDeviate, global::SELNEVEX.TProtoBiasDeviate.Builder> internal__static_SELNEVEX_TProtoBiasDeviate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSecondParaType__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSecondParaType, global::SELNEVEX.TProtoSecondParaType.Builder> internal__static_SELNEVEX_TProtoSecondParaType__FieldAccessorTable;
    /// <summary>
    /// Static reference fields start out null, and nothing in these declarations gives them a
    /// value. Dereferencing one of them before it is assigned, for example to read a descriptor's
    /// fields, throws a NullReferenceException.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepCondition, global::SELNEVEX.TProtoStepCondition.Builder> internal__static_SELNEVEX_TProtoStepCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAutoPlcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAutoPlcCondition, global::SELNEVEX.TProtoAutoPlcCondition.Builder> internal__static_SELNEVEX_TProtoAutoPlcCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCondition, global::SELNEVEX.TProtoExtDevCondition.Builder> internal__static_SELNEVEX_TProtoExtDevCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBmsTriggerSendSignal__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBmsTriggerSendSignal, global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder> internal__static_SELNEVEX_TProtoBmsTriggerSendSignal__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepDbcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepDbcCondition, global::SELNEVEX.TProtoStepDbcCondition.Builder> internal__static_SELNEVEX_TProtoStepDbcCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepSmbusCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepSmbusCondition, global::SELNEVEX.TProtoStepSmbusCondition.Builder> internal__static_SELNEVEX_TProtoStepSmbusCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExpressionLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExpressionLimit, global::SELNEVEX.TProtoExpressionLimit.Builder> internal__static_SELNEVEX_TProtoExpressionLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCtrlStepPara__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCtrlStepPara, global::SELNEVEX.TProtoCtrlStepPara.Builder> internal__static_SELNEVEX_TProtoCtrlStepPara__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlData, global::SELNEVEX.TProtoExtDevCtrlData.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlBlock__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlBlock, global::SELNEVEX.TProtoExtDevCtrlBlock.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlBlock__FieldAccessorTable;
    /// <summary>
    /// TProtoExtDevCtrlBlockItem and the three types after it that extend its name, ending in Pack,
    /// Custom and Special, are four distinct types. Each has its own descriptor and its own table,
    /// and a shared name prefix does not make them share either one.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlBlockItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlBlockItem, global::SELNEVEX.TProtoExtDevCtrlBlockItem.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlBlockItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemPack__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack, global::SELNEVEX.TProtoExtDevCtrlBlockItemPack.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemCustom__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom, global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemSpecial__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial, global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlDataLevelInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo, global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlDataCustomPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo, global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo, global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo.Builder> internal__static_SELNEVEX_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoEnvironment__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoEnvironment, global::SELNEVEX.TProtoEnvironment.Builder> internal__static_SELNEVEX_TProtoEnvironment__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoMultTemp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMultTemp, global::SELNEVEX.TProtoMultTemp.Builder> internal__static_SELNEVEX_TProtoMultTemp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSecTempUnion__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSecTempUnion, global::SELNEVEX.TProtoSecTempUnion.Builder> internal__static_SELNEVEX_TProtoSecTempUnion__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPrtVoltDrop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPrtVoltDrop, global::SELNEVEX.TProtoPrtVoltDrop.Builder> internal__static_SELNEVEX_TProtoPrtVoltDrop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoContinuous__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoContinuous, global::SELNEVEX.TProtoContinuous.Builder> internal__static_SELNEVEX_TProtoContinuous__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSuddenChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSuddenChange, global::SELNEVEX.TProtoSuddenChange.Builder> internal__static_SELNEVEX_TProtoSuddenChange__FieldAccessorTable;
    /// <summary>
    /// TProtoSuddenChangeUint has its own pair apart from TProtoSuddenChange just above. Changing
    /// one of the two messages leaves the other's descriptor and table as they are.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSuddenChangeUint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSuddenChangeUint, global::SELNEVEX.TProtoSuddenChangeUint.Builder> internal__static_SELNEVEX_TProtoSuddenChangeUint__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBiasDeviateCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBiasDeviateCond, global::SELNEVEX.TProtoBiasDeviateCond.Builder> internal__static_SELNEVEX_TProtoBiasDeviateCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoRestVolSuddenly__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoRestVolSuddenly, global::SELNEVEX.TProtoRestVolSuddenly.Builder> internal__static_SELNEVEX_TProtoRestVolSuddenly__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSuperDiff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSuperDiff, global::SELNEVEX.TProtoSuperDiff.Builder> internal__static_SELNEVEX_TProtoSuperDiff__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoN2UserDefinedCombination__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoN2UserDefinedCombination, global::SELNEVEX.TProtoN2UserDefinedCombination.Builder> internal__static_SELNEVEX_TProtoN2UserDefinedCombination__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTempResumAuto__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempResumAuto, global::SELNEVEX.TProtoTempResumAuto.Builder> internal__static_SELNEVEX_TProtoTempResumAuto__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoUpLowerLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoUpLowerLimit, global::SELNEVEX.TProtoUpLowerLimit.Builder> internal__static_SELNEVEX_TProtoUpLowerLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPPMCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPPMCond, global::SELNEVEX.TProtoPPMCond.Builder> internal__static_SELNEVEX_TProtoPPMCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPPMUserDefinedCombination__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPPMUserDefinedCombination, global::SELNEVEX.TProtoPPMUserDefinedCombination.Builder> internal__static_SELNEVEX_TProtoPPMUserDefinedCombination__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoVoltBiasByTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVoltBiasByTime, global::SELNEVEX.TProtoVoltBiasByTime.Builder> internal__static_SELNEVEX_TProtoVoltBiasByTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoDTdtSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDTdtSetting, global::SELNEVEX.TProtoDTdtSetting.Builder> internal__static_SELNEVEX_TProtoDTdtSetting__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoVoltIntervalDeviation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVoltIntervalDeviation, global::SELNEVEX.TProtoVoltIntervalDeviation.Builder> internal__static_SELNEVEX_TProtoVoltIntervalDeviation__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoChgDchgStartVoltRate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChgDchgStartVoltRate, global::SELNEVEX.TProtoChgDchgStartVoltRate.Builder> internal__static_SELNEVEX_TProtoChgDchgStartVoltRate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCycleCap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCycleCap, global::SELNEVEX.TProtoCycleCap.Builder> internal__static_SELNEVEX_TProtoCycleCap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoFollowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFollowParam, global::SELNEVEX.TProtoFollowParam.Builder> internal__static_SELNEVEX_TProtoFollowParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoFollowParamItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFollowParamItem, global::SELNEVEX.TProtoFollowParamItem.Builder> internal__static_SELNEVEX_TProtoFollowParamItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBmsLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBmsLimit, global::SELNEVEX.TProtoBmsLimit.Builder> internal__static_SELNEVEX_TProtoBmsLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTempFollow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempFollow, global::SELNEVEX.TProtoTempFollow.Builder> internal__static_SELNEVEX_TProtoTempFollow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBmsChgDchgSignalLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBmsChgDchgSignalLimit, global::SELNEVEX.TProtoBmsChgDchgSignalLimit.Builder> internal__static_SELNEVEX_TProtoBmsChgDchgSignalLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepGlobalProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepGlobalProtect, global::SELNEVEX.TProtoStepGlobalProtect.Builder> internal__static_SELNEVEX_TProtoStepGlobalProtect__FieldAccessorTable;
    /// <summary>
    /// The order of these declarations has no effect on behaviour. In C#, the textual order of
    /// static fields matters only for running their initializers, and none of these fields has one.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TCycleStatistics__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TCycleStatistics, global::SELNEVEX.TCycleStatistics.Builder> internal__static_SELNEVEX_TCycleStatistics__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStepThrowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStepThrowParam, global::SELNEVEX.TStepThrowParam.Builder> internal__static_SELNEVEX_TStepThrowParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoIntervalVolDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoIntervalVolDeviate, global::SELNEVEX.TProtoIntervalVolDeviate.Builder> internal__static_SELNEVEX_TProtoIntervalVolDeviate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoBMSCommTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoBMSCommTime, global::SELNEVEX.TProtoBMSCommTime.Builder> internal__static_SELNEVEX_TProtoBMSCommTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoFreeCurr__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFreeCurr, global::SELNEVEX.TProtoFreeCurr.Builder> internal__static_SELNEVEX_TProtoFreeCurr__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAddVolt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAddVolt, global::SELNEVEX.TProtoAddVolt.Builder> internal__static_SELNEVEX_TProtoAddVolt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoGlobalVoltUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoGlobalVoltUpLow, global::SELNEVEX.TProtoGlobalVoltUpLow.Builder> internal__static_SELNEVEX_TProtoGlobalVoltUpLow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoVoltOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVoltOnTime, global::SELNEVEX.TProtoVoltOnTime.Builder> internal__static_SELNEVEX_TProtoVoltOnTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoVoltRiseSpeed__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVoltRiseSpeed, global::SELNEVEX.TProtoVoltRiseSpeed.Builder> internal__static_SELNEVEX_TProtoVoltRiseSpeed__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAbsEndTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAbsEndTime, global::SELNEVEX.TProtoAbsEndTime.Builder> internal__static_SELNEVEX_TProtoAbsEndTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoDTVdtSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDTVdtSetting, global::SELNEVEX.TProtoDTVdtSetting.Builder> internal__static_SELNEVEX_TProtoDTVdtSetting__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoGlobalPowUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoGlobalPowUpLow, global::SELNEVEX.TProtoGlobalPowUpLow.Builder> internal__static_SELNEVEX_TProtoGlobalPowUpLow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCapEngBaseValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCapEngBaseValue, global::SELNEVEX.TProtoCapEngBaseValue.Builder> internal__static_SELNEVEX_TProtoCapEngBaseValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepMinDuration__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepMinDuration, global::SELNEVEX.TProtoStepMinDuration.Builder> internal__static_SELNEVEX_TProtoStepMinDuration__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoRateValueOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoRateValueOnTime, global::SELNEVEX.TProtoRateValueOnTime.Builder> internal__static_SELNEVEX_TProtoRateValueOnTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCondCmp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCondCmp, global::SELNEVEX.TProtoExtDevCondCmp.Builder> internal__static_SELNEVEX_TProtoExtDevCondCmp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevCondSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevCondSet, global::SELNEVEX.TProtoExtDevCondSet.Builder> internal__static_SELNEVEX_TProtoExtDevCondSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAdapterCtrlCutomBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo, global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.Builder> internal__static_SELNEVEX_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCtrlWriteFunBlockBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo, global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.Builder> internal__static_SELNEVEX_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoCtrlBtsInfoItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoCtrlBtsInfoItem, global::SELNEVEX.TProtoCtrlBtsInfoItem.Builder> internal__static_SELNEVEX_TProtoCtrlBtsInfoItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAirPressRangeProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAirPressRangeProtect, global::SELNEVEX.TProtoAirPressRangeProtect.Builder> internal__static_SELNEVEX_TProtoAirPressRangeProtect__FieldAccessorTable;
    /// <summary>
    /// A further message type takes two more declarations of the same shape. The table's type
    /// arguments must name that new type and its Builder, and both field names must carry its full
    /// name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoRejudgmentConditions__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoRejudgmentConditions, global::SELNEVEX.TProtoRejudgmentConditions.Builder> internal__static_SELNEVEX_TProtoRejudgmentConditions__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The FileDescriptor is private, so only code inside StepInfo, in any of its partial parts,
    /// can read it. In the protobuf library a FileDescriptor describes a whole schema file and
    /// lists the MessageDescriptors of the messages defined in it, the same kind of object the
    /// internal fields above hold.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
  }
}

#endregion Designer generated code
