// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepSet of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepSet : pb::GeneratedMessage<TProtoStepSet, TProtoStepSet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A message of thirty optional fields: three plain uint numbers, four repeated lists of nested
    /// messages, and twenty-three single nested messages, twelve of them FloatValue or UInt32Value
    /// wrappers, each with a has-flag recording presence. All parsing goes through
    /// Builder.MergeFrom over a coded stream, which maps each wire tag or field name to a field,
    /// merges repeated occurrences of a nested field into one value and appends list elements.
    /// WriteTo and CalcSerializedSize walk the same fields in field-number order and must test the
    /// same conditions. The Builder edits a private copy only after PrepareBuilder detaches it from
    /// the shared instance it started on, and BuildPartial freezes the lists and hands the copy
    /// out.
    /// </summary>
    private static readonly TProtoStepSet defaultInstance = new TProtoStepSet().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order, so uppercase sorts before lowercase and "CRate" precedes
    /// "ChangeCVPre"; Array.BinarySearch in MergeFrom depends on this order. WriteTo picks names by
    /// fixed position, so inserting a name shifts every index used there, such as 8 for "Current".
    /// </summary>
    private static readonly string[] _tProtoStepSetFieldNames = new string[] { "AuxVol", "BmsLimit", "BusCommTime", "CRate", "ChangeCVPre", "CtrlPara", "CurExpCdtCode", "CurRange", "Current", "CycleLoopCnt", "CycleStartNo", "CyclicVoltammetry", "Environment", "FollowParam", "IsSplitCCCVC", "JempStepNo", "PowExpCdtCode", "Power", "PresetReserveTimePause", "Pressure", "Pulse", "Resistance", "SignalLimit", "Sim", "StepMinDuration", "SwitchAuxElectrode", "TempFollow", "VolExpCdtCode", "Voltage", "WaterCooler" };
    /// <summary>
    /// Parallel to the name table: each tag is the field number times 8 plus the wire type, 2 for
    /// length-delimited messages and 0 for varints. "Current" at index 8 gives 1*8+2 = 10 and
    /// "CycleStartNo" at index 10 gives 9*8+0 = 72, matching the case labels in MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoStepSetFieldTags = new uint[] { 98, 194, 242, 210, 258, 146, 138, 42, 10, 80, 72, 266, 218, 186, 154, 88, 226, 26, 162, 58, 114, 34, 234, 122, 250, 170, 202, 130, 18, 178 };
    /// <summary>
    /// The shared empty message: every has-flag false and every list empty and frozen. New builders
    /// start from it, and MergeFrom skips it by reference comparison.
    /// </summary>
    public static TProtoStepSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepSet, TProtoStepSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepSet__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is a nested FloatValue, so its tag is 1*8+2 = 10, one byte on the wire; its name
    /// sits at index 8 of the name table.
    /// </summary>
    public const int CurrentFieldNumber = 1;
    /// <summary>
    /// Presence is tracked here, not by current_ being non-null: SetCurrent and MergeCurrent set
    /// it, ClearCurrent resets it, and writing and sizing test it.
    /// </summary>
    private bool hasCurrent;
    private global::google.protobuf.FloatValue current_;
    public bool HasCurrent {
      get { return hasCurrent; }
    }
    public global::google.protobuf.FloatValue Current {
      // Never returns null: an absent Current reads as FloatValue.DefaultInstance, so callers must
      // check HasCurrent to tell an absent field from an empty one.
      get { return current_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 2*8+2 = 18, name index 28, since "Voltage" sorts near the end of the table.
    /// </summary>
    public const int VoltageFieldNumber = 2;
    private bool hasVoltage;
    private global::google.protobuf.FloatValue voltage_;
    public bool HasVoltage {
      get { return hasVoltage; }
    }
    public global::google.protobuf.FloatValue Voltage {
      get { return voltage_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26, name index 17; read and written the same way as Current.
    /// </summary>
    public const int PowerFieldNumber = 3;
    private bool hasPower;
    private global::google.protobuf.FloatValue power_;
    public bool HasPower {
      get { return hasPower; }
    }
    public global::google.protobuf.FloatValue Power {
      get { return power_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34, name index 21; an absent value reads as the empty FloatValue.
    /// </summary>
    public const int ResistanceFieldNumber = 4;
    private bool hasResistance;
    private global::google.protobuf.FloatValue resistance_;
    public bool HasResistance {
      get { return hasResistance; }
    }
    public global::google.protobuf.FloatValue Resistance {
      get { return resistance_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42, name index 7, which is the tag the name lookup maps "CurRange" to.
    /// </summary>
    public const int CurRangeFieldNumber = 5;
    private bool hasCurRange;
    private global::google.protobuf.FloatValue curRange_;
    public bool HasCurRange {
      get { return hasCurRange; }
    }
    public global::google.protobuf.FloatValue CurRange {
      get { return curRange_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 7*8+2 = 58, name index 19; tags follow field numbers, not the order of members
    /// in the class.
    /// </summary>
    public const int PressureFieldNumber = 7;
    private bool hasPressure;
    private global::google.protobuf.FloatValue pressure_;
    public bool HasPressure {
      get { return hasPressure; }
    }
    public global::google.protobuf.FloatValue Pressure {
      get { return pressure_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 9 is a plain varint (wire type 0), so its tag is 9*8 = 72 and its name index is 10.
    /// The value is stored as uint directly, reading 0 when absent, so only HasCycleStartNo tells
    /// the two apart.
    /// </summary>
    public const int CycleStartNoFieldNumber = 9;
    private bool hasCycleStartNo;
    private uint cycleStartNo_;
    public bool HasCycleStartNo {
      get { return hasCycleStartNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleStartNo {
      get { return cycleStartNo_; }
    }

    /// <summary>
    /// Field 10, varint tag 80, name index 9: "CycleLoopCnt" sorts before "CycleStartNo" because
    /// 'L' precedes 'S'.
    /// </summary>
    public const int CycleLoopCntFieldNumber = 10;
    private bool hasCycleLoopCnt;
    private uint cycleLoopCnt_;
    public bool HasCycleLoopCnt {
      get { return hasCycleLoopCnt; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleLoopCnt {
      get { return cycleLoopCnt_; }
    }

    /// <summary>
    /// Field 11, varint tag 88, name index 15; lookup by name is exact and ordinal, so input must
    /// spell "JempStepNo" exactly as in the table.
    /// </summary>
    public const int JempStepNoFieldNumber = 11;
    private bool hasJempStepNo;
    private uint jempStepNo_;
    public bool HasJempStepNo {
      get { return hasJempStepNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint JempStepNo {
      get { return jempStepNo_; }
    }

    /// <summary>
    /// Field 12, tag 98, name index 0, the first entry of the sorted table.
    /// </summary>
    public const int AuxVolFieldNumber = 12;
    private bool hasAuxVol;
    private global::google.protobuf.FloatValue auxVol_;
    public bool HasAuxVol {
      get { return hasAuxVol; }
    }
    public global::google.protobuf.FloatValue AuxVol {
      get { return auxVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 14 holds a nested TProtoPulseSet; tag 14*8+2 = 114, name index 20.
    /// </summary>
    public const int PulseFieldNumber = 14;
    private bool hasPulse;
    private global::SELNEVEX.TProtoPulseSet pulse_;
    public bool HasPulse {
      get { return hasPulse; }
    }
    public global::SELNEVEX.TProtoPulseSet Pulse {
      get { return pulse_ ?? global::SELNEVEX.TProtoPulseSet.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, tag 122, name index 23; this is the last field whose tag fits in one varint byte,
    /// as tags up to 127 do.
    /// </summary>
    public const int SimFieldNumber = 15;
    private bool hasSim;
    private global::SELNEVEX.TProtoSimSet sim_;
    public bool HasSim {
      get { return hasSim; }
    }
    public global::SELNEVEX.TProtoSimSet Sim {
      get { return sim_ ?? global::SELNEVEX.TProtoSimSet.DefaultInstance; }
    }

    /// <summary>
    /// Field 16, tag 130, name index 27; from here on tags exceed 127 and take two varint bytes,
    /// which ComputeMessageSize includes in the size.
    /// </summary>
    public const int VolExpCdtCodeFieldNumber = 16;
    private bool hasVolExpCdtCode;
    private global::SELNEVEX.TProtoExpressionLimit volExpCdtCode_;
    public bool HasVolExpCdtCode {
      get { return hasVolExpCdtCode; }
    }
    public global::SELNEVEX.TProtoExpressionLimit VolExpCdtCode {
      get { return volExpCdtCode_ ?? global::SELNEVEX.TProtoExpressionLimit.DefaultInstance; }
    }

    /// <summary>
    /// Field 17, tag 138, name index 6. It shares the TProtoExpressionLimit type with VolExpCdtCode
    /// and PowExpCdtCode, but each keeps its own flag and storage.
    /// </summary>
    public const int CurExpCdtCodeFieldNumber = 17;
    private bool hasCurExpCdtCode;
    private global::SELNEVEX.TProtoExpressionLimit curExpCdtCode_;
    public bool HasCurExpCdtCode {
      get { return hasCurExpCdtCode; }
    }
    public global::SELNEVEX.TProtoExpressionLimit CurExpCdtCode {
      get { return curExpCdtCode_ ?? global::SELNEVEX.TProtoExpressionLimit.DefaultInstance; }
    }

    /// <summary>
    /// Field 18, tag 146, name index 5, holding a nested TProtoCtrlStepPara.
    /// </summary>
    public const int CtrlParaFieldNumber = 18;
    private bool hasCtrlPara;
    private global::SELNEVEX.TProtoCtrlStepPara ctrlPara_;
    public bool HasCtrlPara {
      get { return hasCtrlPara; }
    }
    public global::SELNEVEX.TProtoCtrlStepPara CtrlPara {
      get { return ctrlPara_ ?? global::SELNEVEX.TProtoCtrlStepPara.DefaultInstance; }
    }

    /// <summary>
    /// Field 19, tag 154, name index 14. A UInt32Value wrapper rather than a bare uint, so presence
    /// is recorded by hasIsSplitCCCVC even when the wrapped number is 0.
    /// </summary>
    public const int IsSplitCCCVCFieldNumber = 19;
    private bool hasIsSplitCCCVC;
    private global::google.protobuf.UInt32Value isSplitCCCVC_;
    public bool HasIsSplitCCCVC {
      get { return hasIsSplitCCCVC; }
    }
    public global::google.protobuf.UInt32Value IsSplitCCCVC {
      get { return isSplitCCCVC_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 20, tag 162, name index 18, a FloatValue handled like Current.
    /// </summary>
    public const int PresetReserveTimePauseFieldNumber = 20;
    private bool hasPresetReserveTimePause;
    private global::google.protobuf.FloatValue presetReserveTimePause_;
    public bool HasPresetReserveTimePause {
      get { return hasPresetReserveTimePause; }
    }
    public global::google.protobuf.FloatValue PresetReserveTimePause {
      get { return presetReserveTimePause_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 21, tag 170, name index 25, the second UInt32Value wrapper in this message.
    /// </summary>
    public const int SwitchAuxElectrodeFieldNumber = 21;
    private bool hasSwitchAuxElectrode;
    private global::google.protobuf.UInt32Value switchAuxElectrode_;
    public bool HasSwitchAuxElectrode {
      get { return hasSwitchAuxElectrode; }
    }
    public global::google.protobuf.UInt32Value SwitchAuxElectrode {
      get { return switchAuxElectrode_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 22, tag 178, name index 29, the last entry of the name table.
    /// </summary>
    public const int WaterCoolerFieldNumber = 22;
    private bool hasWaterCooler;
    private global::SELNEVEX.TProtoWaterCooler waterCooler_;
    public bool HasWaterCooler {
      get { return hasWaterCooler; }
    }
    public global::SELNEVEX.TProtoWaterCooler WaterCooler {
      get { return waterCooler_ ?? global::SELNEVEX.TProtoWaterCooler.DefaultInstance; }
    }

    /// <summary>
    /// Field 23, tag 186, name index 13, holding a nested TProtoFollowParam.
    /// </summary>
    public const int FollowParamFieldNumber = 23;
    private bool hasFollowParam;
    private global::SELNEVEX.TProtoFollowParam followParam_;
    public bool HasFollowParam {
      get { return hasFollowParam; }
    }
    public global::SELNEVEX.TProtoFollowParam FollowParam {
      get { return followParam_ ?? global::SELNEVEX.TProtoFollowParam.DefaultInstance; }
    }

    /// <summary>
    /// Field 24 is repeated: each element is written with its own tag 194, and the name sits at
    /// index 1. Repeated fields have no has-flag; an empty list means the field is absent.
    /// </summary>
    public const int BmsLimitFieldNumber = 24;
    /// <summary>
    /// Created with each instance, so the list is never null; MakeReadOnly freezes it when the
    /// message is built, and builders fill it only in their private copy.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoBmsLimit> bmsLimit_ = new pbc::PopsicleList<global::SELNEVEX.TProtoBmsLimit>();
    public scg::IList<global::SELNEVEX.TProtoBmsLimit> BmsLimitList {
      get { return bmsLimit_; }
    }
    public int BmsLimitCount {
      get { return bmsLimit_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so index must lie in 0 to BmsLimitCount - 1.
    /// </summary>
    public global::SELNEVEX.TProtoBmsLimit GetBmsLimit(int index) {
      return bmsLimit_[index];
    }

    /// <summary>
    /// Field 25, repeated, tag 202 per element, name index 26; same list rules as BmsLimit.
    /// </summary>
    public const int TempFollowFieldNumber = 25;
    private pbc::PopsicleList<global::SELNEVEX.TProtoTempFollow> tempFollow_ = new pbc::PopsicleList<global::SELNEVEX.TProtoTempFollow>();
    public scg::IList<global::SELNEVEX.TProtoTempFollow> TempFollowList {
      get { return tempFollow_; }
    }
    public int TempFollowCount {
      get { return tempFollow_.Count; }
    }
    public global::SELNEVEX.TProtoTempFollow GetTempFollow(int index) {
      return tempFollow_[index];
    }

    /// <summary>
    /// Field 26, tag 210, name index 3, a FloatValue.
    /// </summary>
    public const int CRateFieldNumber = 26;
    private bool hasCRate;
    private global::google.protobuf.FloatValue cRate_;
    public bool HasCRate {
      get { return hasCRate; }
    }
    public global::google.protobuf.FloatValue CRate {
      get { return cRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 27, tag 218, name index 12, holding a nested TProtoEnvironment.
    /// </summary>
    public const int EnvironmentFieldNumber = 27;
    private bool hasEnvironment;
    private global::SELNEVEX.TProtoEnvironment environment_;
    public bool HasEnvironment {
      get { return hasEnvironment; }
    }
    public global::SELNEVEX.TProtoEnvironment Environment {
      get { return environment_ ?? global::SELNEVEX.TProtoEnvironment.DefaultInstance; }
    }

    /// <summary>
    /// Field 28, tag 226, name index 16, the third TProtoExpressionLimit field.
    /// </summary>
    public const int PowExpCdtCodeFieldNumber = 28;
    private bool hasPowExpCdtCode;
    private global::SELNEVEX.TProtoExpressionLimit powExpCdtCode_;
    public bool HasPowExpCdtCode {
      get { return hasPowExpCdtCode; }
    }
    public global::SELNEVEX.TProtoExpressionLimit PowExpCdtCode {
      get { return powExpCdtCode_ ?? global::SELNEVEX.TProtoExpressionLimit.DefaultInstance; }
    }

    /// <summary>
    /// Field 29, repeated, tag 234 per element, name index 22.
    /// </summary>
    public const int SignalLimitFieldNumber = 29;
    private pbc::PopsicleList<global::SELNEVEX.TProtoBmsChgDchgSignalLimit> signalLimit_ = new pbc::PopsicleList<global::SELNEVEX.TProtoBmsChgDchgSignalLimit>();
    public scg::IList<global::SELNEVEX.TProtoBmsChgDchgSignalLimit> SignalLimitList {
      get { return signalLimit_; }
    }
    public int SignalLimitCount {
      get { return signalLimit_.Count; }
    }
    public global::SELNEVEX.TProtoBmsChgDchgSignalLimit GetSignalLimit(int index) {
      return signalLimit_[index];
    }

    /// <summary>
    /// Field 30, repeated, tag 242 per element, name index 2.
    /// </summary>
    public const int BusCommTimeFieldNumber = 30;
    private pbc::PopsicleList<global::SELNEVEX.TProtoBMSCommTime> busCommTime_ = new pbc::PopsicleList<global::SELNEVEX.TProtoBMSCommTime>();
    public scg::IList<global::SELNEVEX.TProtoBMSCommTime> BusCommTimeList {
      get { return busCommTime_; }
    }
    public int BusCommTimeCount {
      get { return busCommTime_.Count; }
    }
    public global::SELNEVEX.TProtoBMSCommTime GetBusCommTime(int index) {
      return busCommTime_[index];
    }

    /// <summary>
    /// Field 31, tag 250, name index 24, holding a nested TProtoStepMinDuration.
    /// </summary>
    public const int StepMinDurationFieldNumber = 31;
    private bool hasStepMinDuration;
    private global::SELNEVEX.TProtoStepMinDuration stepMinDuration_;
    public bool HasStepMinDuration {
      get { return hasStepMinDuration; }
    }
    public global::SELNEVEX.TProtoStepMinDuration StepMinDuration {
      get { return stepMinDuration_ ?? global::SELNEVEX.TProtoStepMinDuration.DefaultInstance; }
    }

    /// <summary>
    /// Field 32, tag 258, name index 4; the two-byte tag varint is 0x82 0x02.
    /// </summary>
    public const int ChangeCVPreFieldNumber = 32;
    private bool hasChangeCVPre;
    private global::google.protobuf.FloatValue changeCVPre_;
    public bool HasChangeCVPre {
      get { return hasChangeCVPre; }
    }
    public global::google.protobuf.FloatValue ChangeCVPre {
      get { return changeCVPre_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 33, tag 266, name index 11; the highest field number here, so it is written last
    /// before the unknown fields.
    /// </summary>
    public const int CyclicVoltammetryFieldNumber = 33;
    private bool hasCyclicVoltammetry;
    private global::SELNEVEX.TProtoCyclicVoltammetry cyclicVoltammetry_;
    public bool HasCyclicVoltammetry {
      get { return hasCyclicVoltammetry; }
    }
    public global::SELNEVEX.TProtoCyclicVoltammetry CyclicVoltammetry {
      get { return cyclicVoltammetry_ ?? global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance; }
    }

    /// <summary>
    /// Always true: no field is required and nested messages are not checked here, so no
    /// combination of present or absent fields counts as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, which differs from name order, fetching each name by
    /// its fixed index: singular fields only when flagged, lists only when non-empty, then
    /// UnknownFields so unrecognised data survives a round trip. It must test exactly the
    /// conditions CalcSerializedSize tests, or the cached size would disagree with the bytes
    /// written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before output starts; the return value is not needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoStepSetFieldNames;
      if (hasCurrent) {
        // WriteMessage puts out tag 10, the body's length and the body; HasCurrent keeps an absent
        // field from being written as an empty wrapper.
        output.WriteMessage(1, field_names[8], Current);
      }
      if (hasVoltage) {
        output.WriteMessage(2, field_names[28], Voltage);
      }
      if (hasPower) {
        output.WriteMessage(3, field_names[17], Power);
      }
      if (hasResistance) {
        output.WriteMessage(4, field_names[21], Resistance);
      }
      if (hasCurRange) {
        output.WriteMessage(5, field_names[7], CurRange);
      }
      if (hasPressure) {
        output.WriteMessage(7, field_names[19], Pressure);
      }
      if (hasCycleStartNo) {
        // A varint field goes out as its tag and then the number, e.g. CycleStartNo 300 takes 1 +
        // 2 bytes.
        output.WriteUInt32(9, field_names[10], CycleStartNo);
      }
      if (hasCycleLoopCnt) {
        output.WriteUInt32(10, field_names[9], CycleLoopCnt);
      }
      if (hasJempStepNo) {
        output.WriteUInt32(11, field_names[15], JempStepNo);
      }
      if (hasAuxVol) {
        output.WriteMessage(12, field_names[0], AuxVol);
      }
      if (hasPulse) {
        output.WriteMessage(14, field_names[20], Pulse);
      }
      if (hasSim) {
        output.WriteMessage(15, field_names[23], Sim);
      }
      if (hasVolExpCdtCode) {
        output.WriteMessage(16, field_names[27], VolExpCdtCode);
      }
      if (hasCurExpCdtCode) {
        output.WriteMessage(17, field_names[6], CurExpCdtCode);
      }
      if (hasCtrlPara) {
        output.WriteMessage(18, field_names[5], CtrlPara);
      }
      if (hasIsSplitCCCVC) {
        output.WriteMessage(19, field_names[14], IsSplitCCCVC);
      }
      if (hasPresetReserveTimePause) {
        output.WriteMessage(20, field_names[18], PresetReserveTimePause);
      }
      if (hasSwitchAuxElectrode) {
        output.WriteMessage(21, field_names[25], SwitchAuxElectrode);
      }
      if (hasWaterCooler) {
        output.WriteMessage(22, field_names[29], WaterCooler);
      }
      if (hasFollowParam) {
        output.WriteMessage(23, field_names[13], FollowParam);
      }
      if (bmsLimit_.Count > 0) {
        // Each element is written as a separate tag-194 record; the count check skips the call for
        // an empty list.
        output.WriteMessageArray(24, field_names[1], bmsLimit_);
      }
      if (tempFollow_.Count > 0) {
        output.WriteMessageArray(25, field_names[26], tempFollow_);
      }
      if (hasCRate) {
        output.WriteMessage(26, field_names[3], CRate);
      }
      if (hasEnvironment) {
        output.WriteMessage(27, field_names[12], Environment);
      }
      if (hasPowExpCdtCode) {
        output.WriteMessage(28, field_names[16], PowExpCdtCode);
      }
      if (signalLimit_.Count > 0) {
        output.WriteMessageArray(29, field_names[22], signalLimit_);
      }
      if (busCommTime_.Count > 0) {
        output.WriteMessageArray(30, field_names[2], busCommTime_);
      }
      if (hasStepMinDuration) {
        output.WriteMessage(31, field_names[24], StepMinDuration);
      }
      if (hasChangeCVPre) {
        output.WriteMessage(32, field_names[4], ChangeCVPre);
      }
      if (hasCyclicVoltammetry) {
        output.WriteMessage(33, field_names[11], CyclicVoltammetry);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed; once set, SerializedSize returns it without recounting, which relies
    /// on the message not changing afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field, so a field added to one method must be added to the other.
    /// Each nested field costs tag bytes + length varint + body, and each uint costs one tag byte +
    /// the varint bytes of its value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurrent) {
        // Example: a Current whose body is 5 bytes costs 1 tag byte + 1 length byte + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Current);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Voltage);
      }
      if (hasPower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Power);
      }
      if (hasResistance) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Resistance);
      }
      if (hasCurRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, CurRange);
      }
      if (hasPressure) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Pressure);
      }
      if (hasCycleStartNo) {
        // CycleStartNo 3 costs 1 + 1 = 2 bytes, and 300 costs 1 + 2 = 3, since values of 128 or
        // more need a second varint byte.
        size += pb::CodedOutputStream.ComputeUInt32Size(9, CycleStartNo);
      }
      if (hasCycleLoopCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, CycleLoopCnt);
      }
      if (hasJempStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, JempStepNo);
      }
      if (hasAuxVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AuxVol);
      }
      if (hasPulse) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, Pulse);
      }
      if (hasSim) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, Sim);
      }
      if (hasVolExpCdtCode) {
        // Tag 130 needs two bytes, so a 5-byte VolExpCdtCode body costs 2 + 1 + 5 = 8.
        size += pb::CodedOutputStream.ComputeMessageSize(16, VolExpCdtCode);
      }
      if (hasCurExpCdtCode) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, CurExpCdtCode);
      }
      if (hasCtrlPara) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, CtrlPara);
      }
      if (hasIsSplitCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, IsSplitCCCVC);
      }
      if (hasPresetReserveTimePause) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, PresetReserveTimePause);
      }
      if (hasSwitchAuxElectrode) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, SwitchAuxElectrode);
      }
      if (hasWaterCooler) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, WaterCooler);
      }
      if (hasFollowParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, FollowParam);
      }
      // Lists are counted per element with no flag test: an empty list adds 0, and two BmsLimit
      // elements with 4-byte bodies add 2 * (2 + 1 + 4) = 14.
      foreach (global::SELNEVEX.TProtoBmsLimit element in BmsLimitList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      foreach (global::SELNEVEX.TProtoTempFollow element in TempFollowList) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, element);
      }
      if (hasCRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, CRate);
      }
      if (hasEnvironment) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, Environment);
      }
      if (hasPowExpCdtCode) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, PowExpCdtCode);
      }
      foreach (global::SELNEVEX.TProtoBmsChgDchgSignalLimit element in SignalLimitList) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, element);
      }
      foreach (global::SELNEVEX.TProtoBMSCommTime element in BusCommTimeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, element);
      }
      if (hasStepMinDuration) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, StepMinDuration);
      }
      if (hasChangeCVPre) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, ChangeCVPre);
      }
      if (hasCyclicVoltammetry) {
        size += pb::CodedOutputStream.ComputeMessageSize(33, CyclicVoltammetry);
      }
      // Unknown fields are counted too, matching the last step of WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds into a fresh Builder and ends with BuildParsed, so the
    /// result shares no list with a caller's builder.
    /// </summary>
    public static TProtoStepSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can sit
    /// back to back in one stream.
    /// </summary>
    public static TProtoStepSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the four lists; singular fields need no freezing here because the builder only ever
    /// replaces their references.
    /// </summary>
    private TProtoStepSet MakeReadOnly() {
      bmsLimit_.MakeReadOnly();
      tempFollow_.MakeReadOnly();
      signalLimit_.MakeReadOnly();
      busCommTime_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this instance until its first edit, when PrepareBuilder copies
    /// it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepSet prototype) {
      return new Builder(prototype);
    }

    private TProtoStepSet() { }
    /// <summary>
    /// Reads StepInfo.Descriptor and drops the result; the read forces StepInfo's static setup,
    /// which supplies this type's descriptor and accessor table, to run first.
    /// </summary>
    static TProtoStepSet() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared DefaultInstance, read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoStepSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by other code (DefaultInstance, a prototype passed to
      /// CreateBuilder, or a message already returned by BuildPartial); result must not be written
      /// in that state.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepSet result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: a new message replaces result and the old
      /// one's fields are copied in with MergeFrom. The flag is cleared before MergeFrom so that
      /// MergeFrom's own PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private TProtoStepSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepSet original = result;
          result = new TProtoStepSet();
          resultIsReadOnly = false;
          // For a DefaultInstance original this returns immediately; otherwise nested values are
          // taken over by reference and list elements are appended into the new, still unfrozen
          // lists.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Detaches result before returning it, so edits made through this property never reach a
      /// shared message.
      /// </summary>
      protected override TProtoStepSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops everything by pointing back at the shared DefaultInstance; a message returned
      /// earlier by BuildPartial is untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares result when it is read-only; otherwise copies it into a new builder so the two
      /// never edit one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepSet.Descriptor; }
      }

      public override TProtoStepSet DefaultInstanceForType {
        get { return TProtoStepSet.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists through MakeReadOnly, marks result read-only and returns it; a second
      /// call returns the same instance, and later edits land in a fresh copy.
      /// </summary>
      public override TProtoStepSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Takes the typed path for a TProtoStepSet; any other message goes to the base class's
      /// general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepSet) {
          return MergeFrom((TProtoStepSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Combines other into this builder: uint fields other has overwrite, nested fields other has
      /// are merged into the existing value, lists are appended, and unknown fields are combined.
      /// Fields other lacks are left alone.
      /// </summary>
      public override Builder MergeFrom(TProtoStepSet other) {
        // A DefaultInstance argument, compared by reference, holds nothing, so no copy is made for
        // it.
        if (other == TProtoStepSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurrent) {
          MergeCurrent(other.Current);
        }
        if (other.HasVoltage) {
          MergeVoltage(other.Voltage);
        }
        if (other.HasPower) {
          MergePower(other.Power);
        }
        if (other.HasResistance) {
          MergeResistance(other.Resistance);
        }
        if (other.HasCurRange) {
          MergeCurRange(other.CurRange);
        }
        if (other.HasPressure) {
          MergePressure(other.Pressure);
        }
        if (other.HasCycleStartNo) {
          // Assigning through the property runs SetCycleStartNo, which also sets the flag; e.g. 4
          // here merged with other's 9 gives 9.
          CycleStartNo = other.CycleStartNo;
        }
        if (other.HasCycleLoopCnt) {
          CycleLoopCnt = other.CycleLoopCnt;
        }
        if (other.HasJempStepNo) {
          JempStepNo = other.JempStepNo;
        }
        if (other.HasAuxVol) {
          MergeAuxVol(other.AuxVol);
        }
        if (other.HasPulse) {
          MergePulse(other.Pulse);
        }
        if (other.HasSim) {
          MergeSim(other.Sim);
        }
        if (other.HasVolExpCdtCode) {
          MergeVolExpCdtCode(other.VolExpCdtCode);
        }
        if (other.HasCurExpCdtCode) {
          MergeCurExpCdtCode(other.CurExpCdtCode);
        }
        if (other.HasCtrlPara) {
          MergeCtrlPara(other.CtrlPara);
        }
        if (other.HasIsSplitCCCVC) {
          MergeIsSplitCCCVC(other.IsSplitCCCVC);
        }
        if (other.HasPresetReserveTimePause) {
          MergePresetReserveTimePause(other.PresetReserveTimePause);
        }
        if (other.HasSwitchAuxElectrode) {
          MergeSwitchAuxElectrode(other.SwitchAuxElectrode);
        }
        if (other.HasWaterCooler) {
          MergeWaterCooler(other.WaterCooler);
        }
        if (other.HasFollowParam) {
          MergeFollowParam(other.FollowParam);
        }
        if (other.bmsLimit_.Count != 0) {
          // Appends, never replaces: a list of 2 merged with one of 3 gives 5 elements, other's
          // after this one's.
          result.bmsLimit_.Add(other.bmsLimit_);
        }
        if (other.tempFollow_.Count != 0) {
          result.tempFollow_.Add(other.tempFollow_);
        }
        if (other.HasCRate) {
          MergeCRate(other.CRate);
        }
        if (other.HasEnvironment) {
          MergeEnvironment(other.Environment);
        }
        if (other.HasPowExpCdtCode) {
          MergePowExpCdtCode(other.PowExpCdtCode);
        }
        if (other.signalLimit_.Count != 0) {
          result.signalLimit_.Add(other.signalLimit_);
        }
        if (other.busCommTime_.Count != 0) {
          result.busCommTime_.Add(other.busCommTime_);
        }
        if (other.HasStepMinDuration) {
          MergeStepMinDuration(other.StepMinDuration);
        }
        if (other.HasChangeCVPre) {
          MergeChangeCVPre(other.ChangeCVPre);
        }
        if (other.HasCyclicVoltammetry) {
          MergeCyclicVoltammetry(other.CyclicVoltammetry);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears. Each known tag
      /// updates result directly; anything else goes into an UnknownFieldSet builder made only when
      /// first needed and seeded with the current unknown fields, then stored once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Text-style input reports tag 0 plus a field name. The name is searched in the sorted
          // table: "Pressure" is found at index 19 and becomes tag 58; a name not in the table
          // gives a negative index and is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepSetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag 0 with no name names no field, so parsing stops with an InvalidTag exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group this message was read from inside an outer
              // message; the unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags with no case here are kept, not dropped, so WriteTo can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A second occurrence of field 1 merges into the first instead of replacing it: the
              // sub-builder is seeded with the existing Current before the new bytes are read.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurrent) {
                subBuilder.MergeFrom(Current);
              }
              // Reads the length prefix and then that many bytes into the sub-builder.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetCurrent, which also sets hasCurrent.
              Current = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltage) {
                subBuilder.MergeFrom(Voltage);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Voltage = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPower) {
                subBuilder.MergeFrom(Power);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Power = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasResistance) {
                subBuilder.MergeFrom(Resistance);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Resistance = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurRange) {
                subBuilder.MergeFrom(CurRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurRange = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressure) {
                subBuilder.MergeFrom(Pressure);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pressure = subBuilder.BuildPartial();
              break;
            }
            case 72: {
              // Varint fields are read straight into result; a repeat of tag 72 overwrites the
              // earlier value, and ReadUInt32's return becomes the flag.
              result.hasCycleStartNo = input.ReadUInt32(ref result.cycleStartNo_);
              break;
            }
            case 80: {
              result.hasCycleLoopCnt = input.ReadUInt32(ref result.cycleLoopCnt_);
              break;
            }
            case 88: {
              result.hasJempStepNo = input.ReadUInt32(ref result.jempStepNo_);
              break;
            }
            case 98: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVol) {
                subBuilder.MergeFrom(AuxVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVol = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              // Same seed-then-read pattern for the nested TProtoPulseSet, so repeated occurrences
              // of tag 114 combine into one value.
              global::SELNEVEX.TProtoPulseSet.Builder subBuilder = global::SELNEVEX.TProtoPulseSet.CreateBuilder();
              if (result.hasPulse) {
                subBuilder.MergeFrom(Pulse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pulse = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::SELNEVEX.TProtoSimSet.Builder subBuilder = global::SELNEVEX.TProtoSimSet.CreateBuilder();
              if (result.hasSim) {
                subBuilder.MergeFrom(Sim);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Sim = subBuilder.BuildPartial();
              break;
            }
            case 130: {
              global::SELNEVEX.TProtoExpressionLimit.Builder subBuilder = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder();
              if (result.hasVolExpCdtCode) {
                subBuilder.MergeFrom(VolExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            case 138: {
              global::SELNEVEX.TProtoExpressionLimit.Builder subBuilder = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder();
              if (result.hasCurExpCdtCode) {
                subBuilder.MergeFrom(CurExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            case 146: {
              global::SELNEVEX.TProtoCtrlStepPara.Builder subBuilder = global::SELNEVEX.TProtoCtrlStepPara.CreateBuilder();
              if (result.hasCtrlPara) {
                subBuilder.MergeFrom(CtrlPara);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CtrlPara = subBuilder.BuildPartial();
              break;
            }
            case 154: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasIsSplitCCCVC) {
                subBuilder.MergeFrom(IsSplitCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IsSplitCCCVC = subBuilder.BuildPartial();
              break;
            }
            case 162: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPresetReserveTimePause) {
                subBuilder.MergeFrom(PresetReserveTimePause);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PresetReserveTimePause = subBuilder.BuildPartial();
              break;
            }
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSwitchAuxElectrode) {
                subBuilder.MergeFrom(SwitchAuxElectrode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SwitchAuxElectrode = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              global::SELNEVEX.TProtoWaterCooler.Builder subBuilder = global::SELNEVEX.TProtoWaterCooler.CreateBuilder();
              if (result.hasWaterCooler) {
                subBuilder.MergeFrom(WaterCooler);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WaterCooler = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::SELNEVEX.TProtoFollowParam.Builder subBuilder = global::SELNEVEX.TProtoFollowParam.CreateBuilder();
              if (result.hasFollowParam) {
                subBuilder.MergeFrom(FollowParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FollowParam = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              // Appends the elements read under tag 194 to result's list, with
              // TProtoBmsLimit.DefaultInstance as the prototype; elements already there stay.
              input.ReadMessageArray(tag, field_name, result.bmsLimit_, global::SELNEVEX.TProtoBmsLimit.DefaultInstance, extensionRegistry);
              break;
            }
            case 202: {
              input.ReadMessageArray(tag, field_name, result.tempFollow_, global::SELNEVEX.TProtoTempFollow.DefaultInstance, extensionRegistry);
              break;
            }
            case 210: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCRate) {
                subBuilder.MergeFrom(CRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CRate = subBuilder.BuildPartial();
              break;
            }
            case 218: {
              global::SELNEVEX.TProtoEnvironment.Builder subBuilder = global::SELNEVEX.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Environment = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::SELNEVEX.TProtoExpressionLimit.Builder subBuilder = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder();
              if (result.hasPowExpCdtCode) {
                subBuilder.MergeFrom(PowExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              // Same appending read for tag 234; elements from earlier occurrences or merges are
              // kept.
              input.ReadMessageArray(tag, field_name, result.signalLimit_, global::SELNEVEX.TProtoBmsChgDchgSignalLimit.DefaultInstance, extensionRegistry);
              break;
            }
            case 242: {
              input.ReadMessageArray(tag, field_name, result.busCommTime_, global::SELNEVEX.TProtoBMSCommTime.DefaultInstance, extensionRegistry);
              break;
            }
            case 250: {
              global::SELNEVEX.TProtoStepMinDuration.Builder subBuilder = global::SELNEVEX.TProtoStepMinDuration.CreateBuilder();
              if (result.hasStepMinDuration) {
                subBuilder.MergeFrom(StepMinDuration);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepMinDuration = subBuilder.BuildPartial();
              break;
            }
            case 258: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeCVPre) {
                subBuilder.MergeFrom(ChangeCVPre);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeCVPre = subBuilder.BuildPartial();
              break;
            }
            case 266: {
              global::SELNEVEX.TProtoCyclicVoltammetry.Builder subBuilder = global::SELNEVEX.TProtoCyclicVoltammetry.CreateBuilder();
              if (result.hasCyclicVoltammetry) {
                subBuilder.MergeFrom(CyclicVoltammetry);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CyclicVoltammetry = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown fields collected in the loop replace UnknownFields in one step.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so checking presence never triggers a copy.
      /// </summary>
      public bool HasCurrent {
       get { return result.hasCurrent; }
      }
      public global::google.protobuf.FloatValue Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }
      /// <summary>
      /// Rejects null, detaches result, then stores the given message by reference and sets the
      /// flag; any earlier Current is discarded, not merged.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder and stores what it returns.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into Current and sets hasCurrent. MergeFrom calls this for field 1, so
      /// merging two messages that both carry Current combines the two wrappers rather than keeping
      /// just one.
      /// </summary>
      public Builder MergeCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only a flagged, non-default Current is worth combining; merging into the shared empty
        // instance would just reproduce value, so that case assigns value directly.
        if (result.hasCurrent &&
            result.current_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.current_ = global::google.protobuf.FloatValue.CreateBuilder(result.current_).MergeFrom(value).BuildPartial();
        } else {
          result.current_ = value;
        }
        result.hasCurrent = true;
        return this;
      }
      /// <summary>
      /// Sets current_ to null and drops the flag; the getter then returns
      /// FloatValue.DefaultInstance and the field is skipped when writing.
      /// </summary>
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = null;
        return this;
      }

      public bool HasVoltage {
       get { return result.hasVoltage; }
      }
      public global::google.protobuf.FloatValue Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }
      /// <summary>
      /// Overwrites Voltage outright; MergeVoltage is the call that combines with an existing
      /// value.
      /// </summary>
      public Builder SetVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }
      public Builder SetVoltage(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 2; with no Voltage yet, value is stored as given.
      /// </summary>
      public Builder MergeVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltage &&
            result.voltage_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltage_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltage_).MergeFrom(value).BuildPartial();
        } else {
          result.voltage_ = value;
        }
        result.hasVoltage = true;
        return this;
      }
      /// <summary>
      /// After this, HasVoltage is false and WriteTo leaves tag 18 out.
      /// </summary>
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = null;
        return this;
      }

      public bool HasPower {
       get { return result.hasPower; }
      }
      public global::google.protobuf.FloatValue Power {
        get { return result.Power; }
        set { SetPower(value); }
      }
      /// <summary>
      /// Null is refused before PrepareBuilder, so a failed call leaves result shared and
      /// unchanged.
      /// </summary>
      public Builder SetPower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPower = true;
        result.power_ = value;
        return this;
      }
      public Builder SetPower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPower = true;
        result.power_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Result depends on prior state: with no Power, value is stored by reference; with a
      /// non-default Power, a new combined message replaces it.
      /// </summary>
      public Builder MergePower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPower &&
            result.power_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.power_ = global::google.protobuf.FloatValue.CreateBuilder(result.power_).MergeFrom(value).BuildPartial();
        } else {
          result.power_ = value;
        }
        result.hasPower = true;
        return this;
      }
      /// <summary>
      /// Detaches first, so a message already returned by BuildPartial keeps its Power.
      /// </summary>
      public Builder ClearPower() {
        PrepareBuilder();
        result.hasPower = false;
        result.power_ = null;
        return this;
      }

      public bool HasResistance {
       get { return result.hasResistance; }
      }
      public global::google.protobuf.FloatValue Resistance {
        get { return result.Resistance; }
        set { SetResistance(value); }
      }
      public Builder SetResistance(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResistance = true;
        result.resistance_ = value;
        return this;
      }
      public Builder SetResistance(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResistance = true;
        result.resistance_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Returns this, so calls chain: MergeResistance(a).MergeResistance(b) combines a first and
      /// then b.
      /// </summary>
      public Builder MergeResistance(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResistance &&
            result.resistance_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.resistance_ = global::google.protobuf.FloatValue.CreateBuilder(result.resistance_).MergeFrom(value).BuildPartial();
        } else {
          result.resistance_ = value;
        }
        result.hasResistance = true;
        return this;
      }
      /// <summary>
      /// Nulls the stored reference rather than assigning the default instance, so HasResistance,
      /// not the reference, decides writing.
      /// </summary>
      public Builder ClearResistance() {
        PrepareBuilder();
        result.hasResistance = false;
        result.resistance_ = null;
        return this;
      }

      public bool HasCurRange {
       get { return result.hasCurRange; }
      }
      public global::google.protobuf.FloatValue CurRange {
        get { return result.CurRange; }
        set { SetCurRange(value); }
      }
      /// <summary>
      /// The builder overload below stores the result of Build instead; both set hasCurRange.
      /// </summary>
      public Builder SetCurRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = value;
        return this;
      }
      public Builder SetCurRange(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges through a FloatValue builder seeded with the current value, following FloatValue's
      /// own merge rules.
      /// </summary>
      public Builder MergeCurRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurRange &&
            result.curRange_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curRange_ = global::google.protobuf.FloatValue.CreateBuilder(result.curRange_).MergeFrom(value).BuildPartial();
        } else {
          result.curRange_ = value;
        }
        result.hasCurRange = true;
        return this;
      }
      public Builder ClearCurRange() {
        PrepareBuilder();
        result.hasCurRange = false;
        result.curRange_ = null;
        return this;
      }

      public bool HasPressure {
       get { return result.hasPressure; }
      }
      public global::google.protobuf.FloatValue Pressure {
        get { return result.Pressure; }
        set { SetPressure(value); }
      }
      /// <summary>
      /// Replaces any Pressure read earlier from the stream or set by an earlier call.
      /// </summary>
      public Builder SetPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressure = true;
        result.pressure_ = value;
        return this;
      }
      public Builder SetPressure(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressure = true;
        result.pressure_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Also reached from MergeFrom for field 7; the flag ends true whichever branch runs.
      /// </summary>
      public Builder MergePressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressure &&
            result.pressure_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressure_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressure_).MergeFrom(value).BuildPartial();
        } else {
          result.pressure_ = value;
        }
        result.hasPressure = true;
        return this;
      }
      /// <summary>
      /// Afterwards Pressure reads as the empty FloatValue and tag 58 is not written.
      /// </summary>
      public Builder ClearPressure() {
        PrepareBuilder();
        result.hasPressure = false;
        result.pressure_ = null;
        return this;
      }

      public bool HasCycleStartNo {
        get { return result.hasCycleStartNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleStartNo {
        get { return result.CycleStartNo; }
        set { SetCycleStartNo(value); }
      }
      /// <summary>
      /// Stores value and sets the flag; there is no null check for a uint, and 0 is a real value
      /// that WriteTo still emits as tag 72 plus one zero byte.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCycleStartNo(uint value) {
        PrepareBuilder();
        result.hasCycleStartNo = true;
        result.cycleStartNo_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and drops the flag, so the field reads 0 but is no longer written.
      /// </summary>
      public Builder ClearCycleStartNo() {
        PrepareBuilder();
        result.hasCycleStartNo = false;
        result.cycleStartNo_ = 0;
        return this;
      }

      public bool HasCycleLoopCnt {
        get { return result.hasCycleLoopCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleLoopCnt {
        get { return result.CycleLoopCnt; }
        set { SetCycleLoopCnt(value); }
      }
      /// <summary>
      /// Any uint is accepted; e.g. 200 is written as tag 80 plus two varint bytes.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCycleLoopCnt(uint value) {
        PrepareBuilder();
        result.hasCycleLoopCnt = true;
        result.cycleLoopCnt_ = value;
        return this;
      }
      /// <summary>
      /// Like the other uint clears, value 0 and flag false together mark the field absent.
      /// </summary>
      public Builder ClearCycleLoopCnt() {
        PrepareBuilder();
        result.hasCycleLoopCnt = false;
        result.cycleLoopCnt_ = 0;
        return this;
      }

      public bool HasJempStepNo {
        get { return result.hasJempStepNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint JempStepNo {
        get { return result.JempStepNo; }
        set { SetJempStepNo(value); }
      }
      /// <summary>
      /// MergeFrom copies another message's JempStepNo through this setter, so the last merged
      /// value wins.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetJempStepNo(uint value) {
        PrepareBuilder();
        result.hasJempStepNo = true;
        result.jempStepNo_ = value;
        return this;
      }
      /// <summary>
      /// Clears only this builder's copy; messages already built keep their JempStepNo.
      /// </summary>
      public Builder ClearJempStepNo() {
        PrepareBuilder();
        result.hasJempStepNo = false;
        result.jempStepNo_ = 0;
        return this;
      }

      public bool HasAuxVol {
       get { return result.hasAuxVol; }
      }
      public global::google.protobuf.FloatValue AuxVol {
        get { return result.AuxVol; }
        set { SetAuxVol(value); }
      }
      /// <summary>
      /// Stores AuxVol by reference; null throws before result is detached.
      /// </summary>
      public Builder SetAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = value;
        return this;
      }
      public Builder SetAuxVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 12; combining happens only when a non-default AuxVol is
      /// already flagged.
      /// </summary>
      public Builder MergeAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVol &&
            result.auxVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVol_ = value;
        }
        result.hasAuxVol = true;
        return this;
      }
      public Builder ClearAuxVol() {
        PrepareBuilder();
        result.hasAuxVol = false;
        result.auxVol_ = null;
        return this;
      }

      public bool HasPulse {
       get { return result.hasPulse; }
      }
      public global::SELNEVEX.TProtoPulseSet Pulse {
        get { return result.Pulse; }
        set { SetPulse(value); }
      }
      /// <summary>
      /// Sets field 14 to the given TProtoPulseSet, replacing any earlier one.
      /// </summary>
      public Builder SetPulse(global::SELNEVEX.TProtoPulseSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPulse = true;
        result.pulse_ = value;
        return this;
      }
      public Builder SetPulse(global::SELNEVEX.TProtoPulseSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPulse = true;
        result.pulse_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing Pulse through TProtoPulseSet's builder, so the nested type's own
      /// merge rules decide which sub-fields win.
      /// </summary>
      public Builder MergePulse(global::SELNEVEX.TProtoPulseSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPulse &&
            result.pulse_ != global::SELNEVEX.TProtoPulseSet.DefaultInstance) {
            result.pulse_ = global::SELNEVEX.TProtoPulseSet.CreateBuilder(result.pulse_).MergeFrom(value).BuildPartial();
        } else {
          result.pulse_ = value;
        }
        result.hasPulse = true;
        return this;
      }
      /// <summary>
      /// Pulse then reads as TProtoPulseSet.DefaultInstance until set again.
      /// </summary>
      public Builder ClearPulse() {
        PrepareBuilder();
        result.hasPulse = false;
        result.pulse_ = null;
        return this;
      }

      public bool HasSim {
       get { return result.hasSim; }
      }
      public global::SELNEVEX.TProtoSimSet Sim {
        get { return result.Sim; }
        set { SetSim(value); }
      }
      /// <summary>
      /// Stores the given TProtoSimSet by reference and sets hasSim.
      /// </summary>
      public Builder SetSim(global::SELNEVEX.TProtoSimSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSim = true;
        result.sim_ = value;
        return this;
      }
      public Builder SetSim(global::SELNEVEX.TProtoSimSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSim = true;
        result.sim_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// With Sim absent or equal to the shared default, value is adopted as is; otherwise a
      /// combined message replaces the stored one.
      /// </summary>
      public Builder MergeSim(global::SELNEVEX.TProtoSimSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSim &&
            result.sim_ != global::SELNEVEX.TProtoSimSet.DefaultInstance) {
            result.sim_ = global::SELNEVEX.TProtoSimSet.CreateBuilder(result.sim_).MergeFrom(value).BuildPartial();
        } else {
          result.sim_ = value;
        }
        result.hasSim = true;
        return this;
      }
      public Builder ClearSim() {
        PrepareBuilder();
        result.hasSim = false;
        result.sim_ = null;
        return this;
      }

      public bool HasVolExpCdtCode {
       get { return result.hasVolExpCdtCode; }
      }
      public global::SELNEVEX.TProtoExpressionLimit VolExpCdtCode {
        get { return result.VolExpCdtCode; }
        set { SetVolExpCdtCode(value); }
      }
      /// <summary>
      /// Overwrites VolExpCdtCode only; CurExpCdtCode and PowExpCdtCode share the type but are
      /// separate fields.
      /// </summary>
      public Builder SetVolExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolExpCdtCode = true;
        result.volExpCdtCode_ = value;
        return this;
      }
      public Builder SetVolExpCdtCode(global::SELNEVEX.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolExpCdtCode = true;
        result.volExpCdtCode_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 16 alone; the other two TProtoExpressionLimit fields are not touched.
      /// </summary>
      public Builder MergeVolExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolExpCdtCode &&
            result.volExpCdtCode_ != global::SELNEVEX.TProtoExpressionLimit.DefaultInstance) {
            result.volExpCdtCode_ = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder(result.volExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.volExpCdtCode_ = value;
        }
        result.hasVolExpCdtCode = true;
        return this;
      }
      /// <summary>
      /// Clears field 16, so tag 130 is no longer written.
      /// </summary>
      public Builder ClearVolExpCdtCode() {
        PrepareBuilder();
        result.hasVolExpCdtCode = false;
        result.volExpCdtCode_ = null;
        return this;
      }

      public bool HasCurExpCdtCode {
       get { return result.hasCurExpCdtCode; }
      }
      public global::SELNEVEX.TProtoExpressionLimit CurExpCdtCode {
        get { return result.CurExpCdtCode; }
        set { SetCurExpCdtCode(value); }
      }
      /// <summary>
      /// Stores the given TProtoExpressionLimit as field 17.
      /// </summary>
      public Builder SetCurExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurExpCdtCode = true;
        result.curExpCdtCode_ = value;
        return this;
      }
      public Builder SetCurExpCdtCode(global::SELNEVEX.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurExpCdtCode = true;
        result.curExpCdtCode_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same combine-or-adopt rule as MergeVolExpCdtCode, applied to field 17.
      /// </summary>
      public Builder MergeCurExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurExpCdtCode &&
            result.curExpCdtCode_ != global::SELNEVEX.TProtoExpressionLimit.DefaultInstance) {
            result.curExpCdtCode_ = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder(result.curExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.curExpCdtCode_ = value;
        }
        result.hasCurExpCdtCode = true;
        return this;
      }
      public Builder ClearCurExpCdtCode() {
        PrepareBuilder();
        result.hasCurExpCdtCode = false;
        result.curExpCdtCode_ = null;
        return this;
      }

      public bool HasCtrlPara {
       get { return result.hasCtrlPara; }
      }
      public global::SELNEVEX.TProtoCtrlStepPara CtrlPara {
        get { return result.CtrlPara; }
        set { SetCtrlPara(value); }
      }
      /// <summary>
      /// Replaces CtrlPara outright; the earlier value, if any, is dropped.
      /// </summary>
      public Builder SetCtrlPara(global::SELNEVEX.TProtoCtrlStepPara value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCtrlPara = true;
        result.ctrlPara_ = value;
        return this;
      }
      public Builder SetCtrlPara(global::SELNEVEX.TProtoCtrlStepPara.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCtrlPara = true;
        result.ctrlPara_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// MergeFrom routes field 18 here, so two messages' CtrlPara values are combined by
      /// TProtoCtrlStepPara's builder.
      /// </summary>
      public Builder MergeCtrlPara(global::SELNEVEX.TProtoCtrlStepPara value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCtrlPara &&
            result.ctrlPara_ != global::SELNEVEX.TProtoCtrlStepPara.DefaultInstance) {
            result.ctrlPara_ = global::SELNEVEX.TProtoCtrlStepPara.CreateBuilder(result.ctrlPara_).MergeFrom(value).BuildPartial();
        } else {
          result.ctrlPara_ = value;
        }
        result.hasCtrlPara = true;
        return this;
      }
      /// <summary>
      /// Drops field 18; CtrlPara then reads as TProtoCtrlStepPara.DefaultInstance.
      /// </summary>
      public Builder ClearCtrlPara() {
        PrepareBuilder();
        result.hasCtrlPara = false;
        result.ctrlPara_ = null;
        return this;
      }

      public bool HasIsSplitCCCVC {
       get { return result.hasIsSplitCCCVC; }
      }
      public global::google.protobuf.UInt32Value IsSplitCCCVC {
        get { return result.IsSplitCCCVC; }
        set { SetIsSplitCCCVC(value); }
      }
      /// <summary>
      /// Takes a whole UInt32Value wrapper, not a bare uint, so a wrapper holding 0 still marks the
      /// field present.
      /// </summary>
      public Builder SetIsSplitCCCVC(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIsSplitCCCVC = true;
        result.isSplitCCCVC_ = value;
        return this;
      }
      public Builder SetIsSplitCCCVC(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIsSplitCCCVC = true;
        result.isSplitCCCVC_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines two UInt32Value wrappers through their builder when one is already flagged and
      /// non-default.
      /// </summary>
      public Builder MergeIsSplitCCCVC(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIsSplitCCCVC &&
            result.isSplitCCCVC_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.isSplitCCCVC_ = global::google.protobuf.UInt32Value.CreateBuilder(result.isSplitCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.isSplitCCCVC_ = value;
        }
        result.hasIsSplitCCCVC = true;
        return this;
      }
      /// <summary>
      /// Afterwards HasIsSplitCCCVC is false regardless of what the wrapper held.
      /// </summary>
      public Builder ClearIsSplitCCCVC() {
        PrepareBuilder();
        result.hasIsSplitCCCVC = false;
        result.isSplitCCCVC_ = null;
        return this;
      }

      public bool HasPresetReserveTimePause {
       get { return result.hasPresetReserveTimePause; }
      }
      public global::google.protobuf.FloatValue PresetReserveTimePause {
        get { return result.PresetReserveTimePause; }
        set { SetPresetReserveTimePause(value); }
      }
      /// <summary>
      /// Stores a FloatValue for field 20 and sets its flag.
      /// </summary>
      public Builder SetPresetReserveTimePause(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPresetReserveTimePause = true;
        result.presetReserveTimePause_ = value;
        return this;
      }
      public Builder SetPresetReserveTimePause(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPresetReserveTimePause = true;
        result.presetReserveTimePause_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 20; combine-or-adopt as for the other FloatValue fields.
      /// </summary>
      public Builder MergePresetReserveTimePause(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPresetReserveTimePause &&
            result.presetReserveTimePause_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.presetReserveTimePause_ = global::google.protobuf.FloatValue.CreateBuilder(result.presetReserveTimePause_).MergeFrom(value).BuildPartial();
        } else {
          result.presetReserveTimePause_ = value;
        }
        result.hasPresetReserveTimePause = true;
        return this;
      }
      /// <summary>
      /// Removes field 20 so tag 162 is left out of WriteTo.
      /// </summary>
      public Builder ClearPresetReserveTimePause() {
        PrepareBuilder();
        result.hasPresetReserveTimePause = false;
        result.presetReserveTimePause_ = null;
        return this;
      }

      public bool HasSwitchAuxElectrode {
       get { return result.hasSwitchAuxElectrode; }
      }
      public global::google.protobuf.UInt32Value SwitchAuxElectrode {
        get { return result.SwitchAuxElectrode; }
        set { SetSwitchAuxElectrode(value); }
      }
      /// <summary>
      /// Stores the UInt32Value for field 21, replacing any earlier wrapper.
      /// </summary>
      public Builder SetSwitchAuxElectrode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSwitchAuxElectrode = true;
        result.switchAuxElectrode_ = value;
        return this;
      }
      public Builder SetSwitchAuxElectrode(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSwitchAuxElectrode = true;
        result.switchAuxElectrode_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merging an absent field just adopts value, so the stored reference is the caller's
      /// wrapper.
      /// </summary>
      public Builder MergeSwitchAuxElectrode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSwitchAuxElectrode &&
            result.switchAuxElectrode_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.switchAuxElectrode_ = global::google.protobuf.UInt32Value.CreateBuilder(result.switchAuxElectrode_).MergeFrom(value).BuildPartial();
        } else {
          result.switchAuxElectrode_ = value;
        }
        result.hasSwitchAuxElectrode = true;
        return this;
      }
      /// <summary>
      /// Clears field 21 in this builder's copy only.
      /// </summary>
      public Builder ClearSwitchAuxElectrode() {
        PrepareBuilder();
        result.hasSwitchAuxElectrode = false;
        result.switchAuxElectrode_ = null;
        return this;
      }

      public bool HasWaterCooler {
       get { return result.hasWaterCooler; }
      }
      public global::SELNEVEX.TProtoWaterCooler WaterCooler {
        get { return result.WaterCooler; }
        set { SetWaterCooler(value); }
      }
      /// <summary>
      /// Stores the TProtoWaterCooler for field 22 and sets the flag.
      /// </summary>
      public Builder SetWaterCooler(global::SELNEVEX.TProtoWaterCooler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWaterCooler = true;
        result.waterCooler_ = value;
        return this;
      }
      public Builder SetWaterCooler(global::SELNEVEX.TProtoWaterCooler.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWaterCooler = true;
        result.waterCooler_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default WaterCooler through its builder; otherwise adopts
      /// value.
      /// </summary>
      public Builder MergeWaterCooler(global::SELNEVEX.TProtoWaterCooler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWaterCooler &&
            result.waterCooler_ != global::SELNEVEX.TProtoWaterCooler.DefaultInstance) {
            result.waterCooler_ = global::SELNEVEX.TProtoWaterCooler.CreateBuilder(result.waterCooler_).MergeFrom(value).BuildPartial();
        } else {
          result.waterCooler_ = value;
        }
        result.hasWaterCooler = true;
        return this;
      }
      /// <summary>
      /// WaterCooler reads as the empty default after this.
      /// </summary>
      public Builder ClearWaterCooler() {
        PrepareBuilder();
        result.hasWaterCooler = false;
        result.waterCooler_ = null;
        return this;
      }

      public bool HasFollowParam {
       get { return result.hasFollowParam; }
      }
      public global::SELNEVEX.TProtoFollowParam FollowParam {
        get { return result.FollowParam; }
        set { SetFollowParam(value); }
      }
      /// <summary>
      /// Stores the TProtoFollowParam for field 23 and sets the flag.
      /// </summary>
      public Builder SetFollowParam(global::SELNEVEX.TProtoFollowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFollowParam = true;
        result.followParam_ = value;
        return this;
      }
      public Builder SetFollowParam(global::SELNEVEX.TProtoFollowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFollowParam = true;
        result.followParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 23; same combine-or-adopt rule.
      /// </summary>
      public Builder MergeFollowParam(global::SELNEVEX.TProtoFollowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFollowParam &&
            result.followParam_ != global::SELNEVEX.TProtoFollowParam.DefaultInstance) {
            result.followParam_ = global::SELNEVEX.TProtoFollowParam.CreateBuilder(result.followParam_).MergeFrom(value).BuildPartial();
        } else {
          result.followParam_ = value;
        }
        result.hasFollowParam = true;
        return this;
      }
      /// <summary>
      /// Removes field 23 from this builder's copy.
      /// </summary>
      public Builder ClearFollowParam() {
        PrepareBuilder();
        result.hasFollowParam = false;
        result.followParam_ = null;
        return this;
      }

      /// <summary>
      /// Detaches result first and returns its live list, so items added through it go into this
      /// builder's copy; even a read through this property allocates that copy.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoBmsLimit> BmsLimitList {
        get { return PrepareBuilder().bmsLimit_; }
      }
      public int BmsLimitCount {
        // Reads result directly, so counting never copies.
        get { return result.BmsLimitCount; }
      }
      public global::SELNEVEX.TProtoBmsLimit GetBmsLimit(int index) {
        return result.GetBmsLimit(index);
      }
      /// <summary>
      /// Replaces the element at index, which must already exist; AddBmsLimit is the way to grow
      /// the list.
      /// </summary>
      public Builder SetBmsLimit(int index, global::SELNEVEX.TProtoBmsLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsLimit_[index] = value;
        return this;
      }
      public Builder SetBmsLimit(int index, global::SELNEVEX.TProtoBmsLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsLimit_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends to the end; null is refused before any copy is made.
      /// </summary>
      public Builder AddBmsLimit(global::SELNEVEX.TProtoBmsLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsLimit_.Add(value);
        return this;
      }
      public Builder AddBmsLimit(global::SELNEVEX.TProtoBmsLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsLimit_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order; an empty sequence adds nothing.
      /// </summary>
      public Builder AddRangeBmsLimit(scg::IEnumerable<global::SELNEVEX.TProtoBmsLimit> values) {
        PrepareBuilder();
        result.bmsLimit_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; messages already built keep their frozen lists.
      /// </summary>
      public Builder ClearBmsLimit() {
        PrepareBuilder();
        result.bmsLimit_.Clear();
        return this;
      }

      /// <summary>
      /// Same live-list access as BmsLimitList, for field 25.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoTempFollow> TempFollowList {
        get { return PrepareBuilder().tempFollow_; }
      }
      public int TempFollowCount {
        get { return result.TempFollowCount; }
      }
      public global::SELNEVEX.TProtoTempFollow GetTempFollow(int index) {
        return result.GetTempFollow(index);
      }
      /// <summary>
      /// Index must refer to an existing TempFollow element; the list does not grow here.
      /// </summary>
      public Builder SetTempFollow(int index, global::SELNEVEX.TProtoTempFollow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempFollow_[index] = value;
        return this;
      }
      public Builder SetTempFollow(int index, global::SELNEVEX.TProtoTempFollow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempFollow_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Each added element is written later with its own tag 202.
      /// </summary>
      public Builder AddTempFollow(global::SELNEVEX.TProtoTempFollow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempFollow_.Add(value);
        return this;
      }
      public Builder AddTempFollow(global::SELNEVEX.TProtoTempFollow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempFollow_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values after the existing elements, keeping their order.
      /// </summary>
      public Builder AddRangeTempFollow(scg::IEnumerable<global::SELNEVEX.TProtoTempFollow> values) {
        PrepareBuilder();
        result.tempFollow_.Add(values);
        return this;
      }
      /// <summary>
      /// After this, TempFollowCount is 0 and tag 202 is not written.
      /// </summary>
      public Builder ClearTempFollow() {
        PrepareBuilder();
        result.tempFollow_.Clear();
        return this;
      }

      public bool HasCRate {
       get { return result.hasCRate; }
      }
      public global::google.protobuf.FloatValue CRate {
        get { return result.CRate; }
        set { SetCRate(value); }
      }
      /// <summary>
      /// Overwrites CRate for field 26 and sets the flag.
      /// </summary>
      public Builder SetCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCRate = true;
        result.cRate_ = value;
        return this;
      }
      public Builder SetCRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCRate = true;
        result.cRate_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 26; combine-or-adopt as for the other FloatValue fields.
      /// </summary>
      public Builder MergeCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCRate &&
            result.cRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.cRate_).MergeFrom(value).BuildPartial();
        } else {
          result.cRate_ = value;
        }
        result.hasCRate = true;
        return this;
      }
      /// <summary>
      /// CRate reads as the empty FloatValue after this.
      /// </summary>
      public Builder ClearCRate() {
        PrepareBuilder();
        result.hasCRate = false;
        result.cRate_ = null;
        return this;
      }

      public bool HasEnvironment {
       get { return result.hasEnvironment; }
      }
      public global::SELNEVEX.TProtoEnvironment Environment {
        get { return result.Environment; }
        set { SetEnvironment(value); }
      }
      /// <summary>
      /// Stores the TProtoEnvironment for field 27 and sets the flag.
      /// </summary>
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a flagged, non-default Environment through its builder; otherwise adopts
      /// value.
      /// </summary>
      public Builder MergeEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnvironment &&
            result.environment_ != global::SELNEVEX.TProtoEnvironment.DefaultInstance) {
            result.environment_ = global::SELNEVEX.TProtoEnvironment.CreateBuilder(result.environment_).MergeFrom(value).BuildPartial();
        } else {
          result.environment_ = value;
        }
        result.hasEnvironment = true;
        return this;
      }
      /// <summary>
      /// Removes field 27 so tag 218 is left out.
      /// </summary>
      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      public bool HasPowExpCdtCode {
       get { return result.hasPowExpCdtCode; }
      }
      public global::SELNEVEX.TProtoExpressionLimit PowExpCdtCode {
        get { return result.PowExpCdtCode; }
        set { SetPowExpCdtCode(value); }
      }
      /// <summary>
      /// Stores field 28, the third separate TProtoExpressionLimit field.
      /// </summary>
      public Builder SetPowExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowExpCdtCode = true;
        result.powExpCdtCode_ = value;
        return this;
      }
      public Builder SetPowExpCdtCode(global::SELNEVEX.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowExpCdtCode = true;
        result.powExpCdtCode_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into PowExpCdtCode only; the voltage and current counterparts are untouched.
      /// </summary>
      public Builder MergePowExpCdtCode(global::SELNEVEX.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowExpCdtCode &&
            result.powExpCdtCode_ != global::SELNEVEX.TProtoExpressionLimit.DefaultInstance) {
            result.powExpCdtCode_ = global::SELNEVEX.TProtoExpressionLimit.CreateBuilder(result.powExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.powExpCdtCode_ = value;
        }
        result.hasPowExpCdtCode = true;
        return this;
      }
      /// <summary>
      /// Clears field 28 in this builder's copy.
      /// </summary>
      public Builder ClearPowExpCdtCode() {
        PrepareBuilder();
        result.hasPowExpCdtCode = false;
        result.powExpCdtCode_ = null;
        return this;
      }

      /// <summary>
      /// Live list for field 29, reached after PrepareBuilder detaches result.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoBmsChgDchgSignalLimit> SignalLimitList {
        get { return PrepareBuilder().signalLimit_; }
      }
      public int SignalLimitCount {
        get { return result.SignalLimitCount; }
      }
      public global::SELNEVEX.TProtoBmsChgDchgSignalLimit GetSignalLimit(int index) {
        return result.GetSignalLimit(index);
      }
      /// <summary>
      /// Index must refer to an existing SignalLimit element.
      /// </summary>
      public Builder SetSignalLimit(int index, global::SELNEVEX.TProtoBmsChgDchgSignalLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.signalLimit_[index] = value;
        return this;
      }
      public Builder SetSignalLimit(int index, global::SELNEVEX.TProtoBmsChgDchgSignalLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.signalLimit_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Each added element is written later with its own tag 234.
      /// </summary>
      public Builder AddSignalLimit(global::SELNEVEX.TProtoBmsChgDchgSignalLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.signalLimit_.Add(value);
        return this;
      }
      public Builder AddSignalLimit(global::SELNEVEX.TProtoBmsChgDchgSignalLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.signalLimit_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values in order after the existing elements.
      /// </summary>
      public Builder AddRangeSignalLimit(scg::IEnumerable<global::SELNEVEX.TProtoBmsChgDchgSignalLimit> values) {
        PrepareBuilder();
        result.signalLimit_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties field 29 in this builder's copy only.
      /// </summary>
      public Builder ClearSignalLimit() {
        PrepareBuilder();
        result.signalLimit_.Clear();
        return this;
      }

      /// <summary>
      /// Live list for field 30, reached after PrepareBuilder detaches result.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoBMSCommTime> BusCommTimeList {
        get { return PrepareBuilder().busCommTime_; }
      }
      public int BusCommTimeCount {
        get { return result.BusCommTimeCount; }
      }
      public global::SELNEVEX.TProtoBMSCommTime GetBusCommTime(int index) {
        return result.GetBusCommTime(index);
      }
      /// <summary>
      /// Index must refer to an existing BusCommTime element.
      /// </summary>
      public Builder SetBusCommTime(int index, global::SELNEVEX.TProtoBMSCommTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.busCommTime_[index] = value;
        return this;
      }
      public Builder SetBusCommTime(int index, global::SELNEVEX.TProtoBMSCommTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.busCommTime_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Each added element is written later with its own tag 242.
      /// </summary>
      public Builder AddBusCommTime(global::SELNEVEX.TProtoBMSCommTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.busCommTime_.Add(value);
        return this;
      }
      public Builder AddBusCommTime(global::SELNEVEX.TProtoBMSCommTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.busCommTime_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values in order; an empty sequence leaves the list as it was.
      /// </summary>
      public Builder AddRangeBusCommTime(scg::IEnumerable<global::SELNEVEX.TProtoBMSCommTime> values) {
        PrepareBuilder();
        result.busCommTime_.Add(values);
        return this;
      }
      /// <summary>
      /// After this, BusCommTimeCount is 0 and tag 242 is not written.
      /// </summary>
      public Builder ClearBusCommTime() {
        PrepareBuilder();
        result.busCommTime_.Clear();
        return this;
      }

      public bool HasStepMinDuration {
       get { return result.hasStepMinDuration; }
      }
      public global::SELNEVEX.TProtoStepMinDuration StepMinDuration {
        get { return result.StepMinDuration; }
        set { SetStepMinDuration(value); }
      }
      /// <summary>
      /// Stores the TProtoStepMinDuration for field 31 and sets the flag.
      /// </summary>
      public Builder SetStepMinDuration(global::SELNEVEX.TProtoStepMinDuration value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepMinDuration = true;
        result.stepMinDuration_ = value;
        return this;
      }
      public Builder SetStepMinDuration(global::SELNEVEX.TProtoStepMinDuration.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepMinDuration = true;
        result.stepMinDuration_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 31; same combine-or-adopt rule as the other nested fields.
      /// </summary>
      public Builder MergeStepMinDuration(global::SELNEVEX.TProtoStepMinDuration value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepMinDuration &&
            result.stepMinDuration_ != global::SELNEVEX.TProtoStepMinDuration.DefaultInstance) {
            result.stepMinDuration_ = global::SELNEVEX.TProtoStepMinDuration.CreateBuilder(result.stepMinDuration_).MergeFrom(value).BuildPartial();
        } else {
          result.stepMinDuration_ = value;
        }
        result.hasStepMinDuration = true;
        return this;
      }
      /// <summary>
      /// StepMinDuration reads as its empty default after this.
      /// </summary>
      public Builder ClearStepMinDuration() {
        PrepareBuilder();
        result.hasStepMinDuration = false;
        result.stepMinDuration_ = null;
        return this;
      }

      public bool HasChangeCVPre {
       get { return result.hasChangeCVPre; }
      }
      public global::google.protobuf.FloatValue ChangeCVPre {
        get { return result.ChangeCVPre; }
        set { SetChangeCVPre(value); }
      }
      /// <summary>
      /// Overwrites ChangeCVPre for field 32 and sets the flag.
      /// </summary>
      public Builder SetChangeCVPre(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeCVPre = true;
        result.changeCVPre_ = value;
        return this;
      }
      public Builder SetChangeCVPre(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeCVPre = true;
        result.changeCVPre_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines two FloatValue wrappers when one is already flagged and non-default; otherwise
      /// adopts value.
      /// </summary>
      public Builder MergeChangeCVPre(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeCVPre &&
            result.changeCVPre_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeCVPre_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeCVPre_).MergeFrom(value).BuildPartial();
        } else {
          result.changeCVPre_ = value;
        }
        result.hasChangeCVPre = true;
        return this;
      }
      /// <summary>
      /// Removes field 32 so its two-byte tag 258 is left out.
      /// </summary>
      public Builder ClearChangeCVPre() {
        PrepareBuilder();
        result.hasChangeCVPre = false;
        result.changeCVPre_ = null;
        return this;
      }

      public bool HasCyclicVoltammetry {
       get { return result.hasCyclicVoltammetry; }
      }
      public global::SELNEVEX.TProtoCyclicVoltammetry CyclicVoltammetry {
        get { return result.CyclicVoltammetry; }
        set { SetCyclicVoltammetry(value); }
      }
      /// <summary>
      /// Stores the TProtoCyclicVoltammetry for field 33 and sets the flag.
      /// </summary>
      public Builder SetCyclicVoltammetry(global::SELNEVEX.TProtoCyclicVoltammetry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCyclicVoltammetry = true;
        result.cyclicVoltammetry_ = value;
        return this;
      }
      public Builder SetCyclicVoltammetry(global::SELNEVEX.TProtoCyclicVoltammetry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCyclicVoltammetry = true;
        result.cyclicVoltammetry_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Called by MergeFrom for field 33, the last field it handles before the unknown fields.
      /// </summary>
      public Builder MergeCyclicVoltammetry(global::SELNEVEX.TProtoCyclicVoltammetry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCyclicVoltammetry &&
            result.cyclicVoltammetry_ != global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance) {
            result.cyclicVoltammetry_ = global::SELNEVEX.TProtoCyclicVoltammetry.CreateBuilder(result.cyclicVoltammetry_).MergeFrom(value).BuildPartial();
        } else {
          result.cyclicVoltammetry_ = value;
        }
        result.hasCyclicVoltammetry = true;
        return this;
      }
      /// <summary>
      /// Clears field 33; like every Clear method, it detaches first, so built messages keep their
      /// value.
      /// </summary>
      public Builder ClearCyclicVoltammetry() {
        PrepareBuilder();
        result.hasCyclicVoltammetry = false;
        result.cyclicVoltammetry_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
