// Written in the style of the protobuf-csharp-port classes beside it (message RTData83 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RTData83 : pb::GeneratedMessage<RTData83, RTData83.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one record of 28 optional scalar values (int32, int64 and float fields numbered 1 to
    /// 28) as an immutable protocol buffer message, set through the nested Builder. Each field
    /// pairs a value with a has flag, and only flagged fields are written, counted in the size and
    /// copied by merges. Reading goes through the static ParseFrom methods, which fill a Builder
    /// from bytes, a stream or a coded input and then build. Writing goes through WriteTo, which
    /// emits flagged fields in field-number order and then the unknown fields. The Builder keeps
    /// its message copy-on-write, so later setter calls do not change messages it has already
    /// built.
    /// </summary>
    private static readonly RTData83 defaultInstance = new RTData83().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, so MergeFrom can binary-search a name read from the
    /// input; _rTData83FieldTags holds the wire tag for each name at the same index. Adding a field
    /// means inserting its name in sorted position, putting its tag at the same index, and updating
    /// the field_names indexes used in WriteTo.
    /// </summary>
    private static readonly string[] _rTData83FieldNames = new string[] { "AuxChlID", "CCap", "CEng", "CapRetentionRate", "ChlID", "CurStepRange", "Curr", "Cycle", "DCCap", "DCEng", "DataFlag", "DfSeqIDCurr", "IR", "PrtCode", "ReserveStopCycle", "ReserveStopStep", "ReserveStopType", "SeqID", "StepID", "StepType", "Temp", "TestID", "TestTime", "TotalCap", "TotalEng", "TotalTime", "Volt", "WorkType" };
    /// <summary>
    /// Each tag is the field number times 8 plus the protobuf wire type: 0 for the varint int32 and
    /// int64 fields, 5 for 32-bit floats. AuxChlID is field 2 as a varint, so 2*8+0 = 16; CCap is
    /// field 14 as a float, so 14*8+5 = 117.
    /// </summary>
    private static readonly uint[] _rTData83FieldTags = new uint[] { 16, 117, 133, 229, 8, 176, 109, 48, 125, 141, 168, 40, 157, 160, 200, 192, 184, 32, 56, 64, 149, 24, 80, 213, 221, 88, 101, 72 };
    /// <summary>
    /// Shared empty message with every has flag false and every value zero. Builders start from it,
    /// and MergeFrom returns early when handed it.
    /// </summary>
    public static RTData83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override RTData83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the base message class work with the concrete type without casts.
    /// </summary>
    protected override RTData83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table are held by the BTSCS.Protoc class, and the static
    /// constructor below touches that class first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_RTData83__Descriptor; }
    }

    /// <summary>
    /// Used by the base class for descriptor-based access to fields.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RTData83, RTData83.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_RTData83__FieldAccessorTable; }
    }

    /// <summary>
    /// Every field follows this pattern: a public field number constant, a private has flag and a
    /// private value. The value keeps its zero default when unset, so callers check HasChlID to
    /// tell a sent zero from an absent field.
    /// </summary>
    public const int ChlIDFieldNumber = 1;
    private bool hasChlID;
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    /// <summary>
    /// Reads the stored value without checking the flag, so an unset ChlID reads as 0.
    /// </summary>
    public int ChlID {
      get { return chlID_; }
    }

    public const int AuxChlIDFieldNumber = 2;
    private bool hasAuxChlID;
    private int auxChlID_;
    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }
    public int AuxChlID {
      get { return auxChlID_; }
    }

    public const int TestIDFieldNumber = 3;
    private bool hasTestID;
    private int testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    public int TestID {
      get { return testID_; }
    }

    public const int SeqIDFieldNumber = 4;
    private bool hasSeqID;
    /// <summary>
    /// SeqID, DfSeqIDCurr, TestTime and TotalTime are 64-bit and go through the Int64 write, read
    /// and size calls; the other integer fields are 32-bit.
    /// </summary>
    private long seqID_;
    public bool HasSeqID {
      get { return hasSeqID; }
    }
    public long SeqID {
      get { return seqID_; }
    }

    public const int DfSeqIDCurrFieldNumber = 5;
    private bool hasDfSeqIDCurr;
    private long dfSeqIDCurr_;
    public bool HasDfSeqIDCurr {
      get { return hasDfSeqIDCurr; }
    }
    public long DfSeqIDCurr {
      get { return dfSeqIDCurr_; }
    }

    public const int CycleFieldNumber = 6;
    private bool hasCycle;
    private int cycle_;
    public bool HasCycle {
      get { return hasCycle; }
    }
    public int Cycle {
      get { return cycle_; }
    }

    public const int StepIDFieldNumber = 7;
    private bool hasStepID;
    private int stepID_;
    public bool HasStepID {
      get { return hasStepID; }
    }
    public int StepID {
      get { return stepID_; }
    }

    public const int StepTypeFieldNumber = 8;
    private bool hasStepType;
    private int stepType_;
    public bool HasStepType {
      get { return hasStepType; }
    }
    public int StepType {
      get { return stepType_; }
    }

    public const int WorkTypeFieldNumber = 9;
    private bool hasWorkType;
    private int workType_;
    public bool HasWorkType {
      get { return hasWorkType; }
    }
    public int WorkType {
      get { return workType_; }
    }

    /// <summary>
    /// A negative 64-bit value is a 10-byte varint, so a negative TestTime costs 1 tag byte (tag 80
    /// is below 128) plus 10, 11 bytes in all.
    /// </summary>
    public const int TestTimeFieldNumber = 10;
    private bool hasTestTime;
    private long testTime_;
    public bool HasTestTime {
      get { return hasTestTime; }
    }
    public long TestTime {
      get { return testTime_; }
    }

    public const int TotalTimeFieldNumber = 11;
    private bool hasTotalTime;
    private long totalTime_;
    public bool HasTotalTime {
      get { return hasTotalTime; }
    }
    public long TotalTime {
      get { return totalTime_; }
    }

    public const int VoltFieldNumber = 12;
    private bool hasVolt;
    /// <summary>
    /// Volt and the other float fields are fixed 32-bit on the wire, so each costs 4 bytes plus its
    /// tag whatever the value.
    /// </summary>
    private float volt_;
    public bool HasVolt {
      get { return hasVolt; }
    }
    public float Volt {
      get { return volt_; }
    }

    public const int CurrFieldNumber = 13;
    private bool hasCurr;
    private float curr_;
    public bool HasCurr {
      get { return hasCurr; }
    }
    public float Curr {
      get { return curr_; }
    }

    public const int CCapFieldNumber = 14;
    private bool hasCCap;
    private float cCap_;
    public bool HasCCap {
      get { return hasCCap; }
    }
    public float CCap {
      get { return cCap_; }
    }

    public const int DCCapFieldNumber = 15;
    private bool hasDCCap;
    private float dCCap_;
    public bool HasDCCap {
      get { return hasDCCap; }
    }
    public float DCCap {
      get { return dCCap_; }
    }

    public const int CEngFieldNumber = 16;
    private bool hasCEng;
    private float cEng_;
    public bool HasCEng {
      get { return hasCEng; }
    }
    public float CEng {
      get { return cEng_; }
    }

    public const int DCEngFieldNumber = 17;
    private bool hasDCEng;
    private float dCEng_;
    public bool HasDCEng {
      get { return hasDCEng; }
    }
    public float DCEng {
      get { return dCEng_; }
    }

    public const int TempFieldNumber = 18;
    private bool hasTemp;
    private float temp_;
    public bool HasTemp {
      get { return hasTemp; }
    }
    public float Temp {
      get { return temp_; }
    }

    public const int IRFieldNumber = 19;
    private bool hasIR;
    private float iR_;
    public bool HasIR {
      get { return hasIR; }
    }
    public float IR {
      get { return iR_; }
    }

    /// <summary>
    /// From field 16 on, tags are 128 or more and need two varint bytes, so PrtCode with tag 160
    /// costs 3 bytes for values 0 to 127.
    /// </summary>
    public const int PrtCodeFieldNumber = 20;
    private bool hasPrtCode;
    private int prtCode_;
    public bool HasPrtCode {
      get { return hasPrtCode; }
    }
    public int PrtCode {
      get { return prtCode_; }
    }

    public const int DataFlagFieldNumber = 21;
    private bool hasDataFlag;
    private int dataFlag_;
    public bool HasDataFlag {
      get { return hasDataFlag; }
    }
    public int DataFlag {
      get { return dataFlag_; }
    }

    public const int CurStepRangeFieldNumber = 22;
    private bool hasCurStepRange;
    private int curStepRange_;
    public bool HasCurStepRange {
      get { return hasCurStepRange; }
    }
    public int CurStepRange {
      get { return curStepRange_; }
    }

    public const int ReserveStopTypeFieldNumber = 23;
    private bool hasReserveStopType;
    private int reserveStopType_;
    public bool HasReserveStopType {
      get { return hasReserveStopType; }
    }
    public int ReserveStopType {
      get { return reserveStopType_; }
    }

    public const int ReserveStopStepFieldNumber = 24;
    private bool hasReserveStopStep;
    private int reserveStopStep_;
    public bool HasReserveStopStep {
      get { return hasReserveStopStep; }
    }
    public int ReserveStopStep {
      get { return reserveStopStep_; }
    }

    public const int ReserveStopCycleFieldNumber = 25;
    private bool hasReserveStopCycle;
    private int reserveStopCycle_;
    public bool HasReserveStopCycle {
      get { return hasReserveStopCycle; }
    }
    public int ReserveStopCycle {
      get { return reserveStopCycle_; }
    }

    /// <summary>
    /// TotalCap, TotalEng and CapRetentionRate are floats with tags 213, 221 and 229, each costing
    /// 2 + 4 = 6 bytes when set.
    /// </summary>
    public const int TotalCapFieldNumber = 26;
    private bool hasTotalCap;
    private float totalCap_;
    public bool HasTotalCap {
      get { return hasTotalCap; }
    }
    public float TotalCap {
      get { return totalCap_; }
    }

    public const int TotalEngFieldNumber = 27;
    private bool hasTotalEng;
    private float totalEng_;
    public bool HasTotalEng {
      get { return hasTotalEng; }
    }
    public float TotalEng {
      get { return totalEng_; }
    }

    /// <summary>
    /// Last field; field numbers run from 1 to 28 without gaps.
    /// </summary>
    public const int CapRetentionRateFieldNumber = 28;
    private bool hasCapRetentionRate;
    private float capRetentionRate_;
    public bool HasCapRetentionRate {
      get { return hasCapRetentionRate; }
    }
    public float CapRetentionRate {
      get { return capRetentionRate_; }
    }

    /// <summary>
    /// Always true, because no field is required: a message with any subset of fields set,
    /// including none, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each flagged field with its number, its name from the sorted name array and its
    /// value, in field-number order, then the unknown fields. Unset fields write nothing, so an
    /// empty message writes only its unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written.
      CalcSerializedSize();
      // field_names is indexed by position in the sorted name array, not by field number: ChlID,
      // field 1, sits at index 4, and Volt, field 12, at index 26.
      string[] field_names = _rTData83FieldNames;
      if (hasChlID) {
        output.WriteInt32(1, field_names[4], ChlID);
      }
      if (hasAuxChlID) {
        output.WriteInt32(2, field_names[0], AuxChlID);
      }
      if (hasTestID) {
        output.WriteInt32(3, field_names[21], TestID);
      }
      if (hasSeqID) {
        output.WriteInt64(4, field_names[17], SeqID);
      }
      if (hasDfSeqIDCurr) {
        output.WriteInt64(5, field_names[11], DfSeqIDCurr);
      }
      if (hasCycle) {
        output.WriteInt32(6, field_names[7], Cycle);
      }
      if (hasStepID) {
        output.WriteInt32(7, field_names[18], StepID);
      }
      if (hasStepType) {
        output.WriteInt32(8, field_names[19], StepType);
      }
      if (hasWorkType) {
        output.WriteInt32(9, field_names[27], WorkType);
      }
      if (hasTestTime) {
        output.WriteInt64(10, field_names[22], TestTime);
      }
      if (hasTotalTime) {
        output.WriteInt64(11, field_names[25], TotalTime);
      }
      if (hasVolt) {
        output.WriteFloat(12, field_names[26], Volt);
      }
      if (hasCurr) {
        output.WriteFloat(13, field_names[6], Curr);
      }
      if (hasCCap) {
        output.WriteFloat(14, field_names[1], CCap);
      }
      if (hasDCCap) {
        output.WriteFloat(15, field_names[8], DCCap);
      }
      if (hasCEng) {
        output.WriteFloat(16, field_names[2], CEng);
      }
      if (hasDCEng) {
        output.WriteFloat(17, field_names[9], DCEng);
      }
      if (hasTemp) {
        output.WriteFloat(18, field_names[20], Temp);
      }
      if (hasIR) {
        output.WriteFloat(19, field_names[12], IR);
      }
      if (hasPrtCode) {
        output.WriteInt32(20, field_names[13], PrtCode);
      }
      if (hasDataFlag) {
        output.WriteInt32(21, field_names[10], DataFlag);
      }
      if (hasCurStepRange) {
        output.WriteInt32(22, field_names[5], CurStepRange);
      }
      if (hasReserveStopType) {
        output.WriteInt32(23, field_names[16], ReserveStopType);
      }
      if (hasReserveStopStep) {
        output.WriteInt32(24, field_names[15], ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        output.WriteInt32(25, field_names[14], ReserveStopCycle);
      }
      if (hasTotalCap) {
        output.WriteFloat(26, field_names[23], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteFloat(27, field_names[24], TotalEng);
      }
      if (hasCapRetentionRate) {
        output.WriteFloat(28, field_names[3], CapRetentionRate);
      }
      // Unknown fields kept from parsing or merging are written last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; CalcSerializedSize stores the total here, and
    /// later calls return it without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when there is one and computes it otherwise.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of each flagged field plus the unknown fields. Example: ChlID = 5
    /// takes 1 tag byte and 1 varint byte, 2 in total; Volt takes 1 tag byte (tag 101 is below 128)
    /// and 4 data bytes, 5 in total; a message with only those two fields has size 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        // A negative int32 is sign-extended to 64 bits in the varint encoding, so a negative ChlID
        // costs 1 + 10 = 11 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, ChlID);
      }
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, AuxChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TestID);
      }
      if (hasSeqID) {
        size += pb::CodedOutputStream.ComputeInt64Size(4, SeqID);
      }
      if (hasDfSeqIDCurr) {
        size += pb::CodedOutputStream.ComputeInt64Size(5, DfSeqIDCurr);
      }
      if (hasCycle) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Cycle);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, StepID);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, StepType);
      }
      if (hasWorkType) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, WorkType);
      }
      if (hasTestTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(10, TestTime);
      }
      if (hasTotalTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(11, TotalTime);
      }
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, Volt);
      }
      if (hasCurr) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, Curr);
      }
      if (hasCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, CCap);
      }
      if (hasDCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, DCCap);
      }
      // From field 16 the tag passes 127 (16*8+5 = 133) and takes two varint bytes, so CEng costs
      // 2 + 4 = 6 bytes.
      if (hasCEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(16, CEng);
      }
      if (hasDCEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(17, DCEng);
      }
      if (hasTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(18, Temp);
      }
      if (hasIR) {
        size += pb::CodedOutputStream.ComputeFloatSize(19, IR);
      }
      if (hasPrtCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, PrtCode);
      }
      if (hasDataFlag) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, DataFlag);
      }
      if (hasCurStepRange) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, CurStepRange);
      }
      if (hasReserveStopType) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, ReserveStopType);
      }
      if (hasReserveStopStep) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, ReserveStopCycle);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(26, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(27, TotalEng);
      }
      if (hasCapRetentionRate) {
        size += pb::CodedOutputStream.ComputeFloatSize(28, CapRetentionRate);
      }
      // Unknown fields are counted as well, to match what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input into it and builds the
    /// message; the overloads that take an ExtensionRegistry pass it on to the merge.
    /// </summary>
    public static RTData83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RTData83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RTData83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RTData83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RTData83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RTData83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static RTData83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RTData83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static RTData83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static RTData83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only status is tracked by the Builder's resultIsReadOnly
    /// flag, not on the message.
    /// </summary>
    private RTData83 MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder() starts from the default instance, while CreateBuilder(prototype) and
    /// ToBuilder start from an existing message and copy it only when a setter first runs.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    /// <summary>
    /// Always returns an empty builder, whatever this message holds; ToBuilder is the method that
    /// carries the values over.
    /// </summary>
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RTData83 prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances are created only by this class and its Builder.
    /// </summary>
    private RTData83() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs the Protoc class's static initialization, which sets up the
    /// descriptor and accessor table returned above; the comparison result itself is discarded.
    /// </summary>
    static RTData83() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RTData83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only, so nothing is
      /// allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying; PrepareBuilder copies it before the first write,
      /// so the prototype keeps its values.
      /// </summary>
      internal Builder(RTData83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result must not be changed: it is the default instance, a prototype, or a
      /// message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private RTData83 result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. When result is read-only it is
      /// replaced by a new empty message, and the old message's flagged fields and unknown fields
      /// are merged in. The read-only flag is cleared before MergeFrom runs, so MergeFrom's own
      /// PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private RTData83 PrepareBuilder() {
        if (resultIsReadOnly) {
          RTData83 original = result;
          result = new RTData83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder works on the message through this property, which copies a read-only
      /// result first.
      /// </summary>
      protected override RTData83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values, unknown fields included, by pointing back at the default instance; the
      /// message held before is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies it before its first
      /// write. A writable one is copied through MergeFrom, so the two builders do not change each
      /// other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return RTData83.Descriptor; }
      }

      public override RTData83 DefaultInstanceForType {
        get { return RTData83.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current message and marks it read-only, so a later setter works on a fresh
      /// copy and the returned message keeps its values. Two calls with no change in between return
      /// the same instance.
      /// </summary>
      public override RTData83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base builder's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is RTData83) {
          return MergeFrom((RTData83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields flagged in other, overwriting the same fields here and leaving the
      /// rest. Example: with Volt = 3.2 here and other holding Curr = 1.5 but no Volt, the result
      /// has Volt 3.2 and Curr 1.5.
      /// </summary>
      public override Builder MergeFrom(RTData83 other) {
        // Merging the default instance would change nothing, so it returns before any copy is
        // made.
        if (other == RTData83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasSeqID) {
          SeqID = other.SeqID;
        }
        if (other.HasDfSeqIDCurr) {
          DfSeqIDCurr = other.DfSeqIDCurr;
        }
        if (other.HasCycle) {
          Cycle = other.Cycle;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasWorkType) {
          WorkType = other.WorkType;
        }
        if (other.HasTestTime) {
          TestTime = other.TestTime;
        }
        if (other.HasTotalTime) {
          TotalTime = other.TotalTime;
        }
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        if (other.HasCurr) {
          Curr = other.Curr;
        }
        if (other.HasCCap) {
          CCap = other.CCap;
        }
        if (other.HasDCCap) {
          DCCap = other.DCCap;
        }
        if (other.HasCEng) {
          CEng = other.CEng;
        }
        if (other.HasDCEng) {
          DCEng = other.DCEng;
        }
        if (other.HasTemp) {
          Temp = other.Temp;
        }
        if (other.HasIR) {
          IR = other.IR;
        }
        if (other.HasPrtCode) {
          PrtCode = other.PrtCode;
        }
        if (other.HasDataFlag) {
          DataFlag = other.DataFlag;
        }
        if (other.HasCurStepRange) {
          CurStepRange = other.CurStepRange;
        }
        if (other.HasReserveStopType) {
          ReserveStopType = other.ReserveStopType;
        }
        if (other.HasReserveStopStep) {
          ReserveStopStep = other.ReserveStopStep;
        }
        if (other.HasReserveStopCycle) {
          ReserveStopCycle = other.ReserveStopCycle;
        }
        if (other.HasTotalCap) {
          TotalCap = other.TotalCap;
        }
        if (other.HasTotalEng) {
          TotalEng = other.TotalEng;
        }
        if (other.HasCapRetentionRate) {
          CapRetentionRate = other.CapRetentionRate;
        }
        // Unknown fields of other are added to those already held by this builder.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, storing known fields
      /// straight into result and collecting everything else as unknown fields. A field that
      /// appears more than once keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // result must be writable before fields are stored into it directly below.
        PrepareBuilder();
        // Created lazily from the existing unknown fields, so earlier unknown fields are kept and
        // nothing is allocated when every tag is known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based input. The name is binary-searched in the
          // sorted name array and swapped for its tag: "Volt" is at index 26 and maps to tag 101.
          // A name not in the array goes to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_rTData83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _rTData83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that reaches this point had no name to map, and the input is rejected as
            // invalid.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // one; the unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not matched below is kept as an unknown field and not rejected. This
              // includes a known field number sent with a different wire type.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Each case matches the full tag, field number and wire type together. It sets the has
            // flag from the bool that the read call returns alongside the value.
            case 8: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasAuxChlID = input.ReadInt32(ref result.auxChlID_);
              break;
            }
            case 24: {
              result.hasTestID = input.ReadInt32(ref result.testID_);
              break;
            }
            case 32: {
              result.hasSeqID = input.ReadInt64(ref result.seqID_);
              break;
            }
            case 40: {
              result.hasDfSeqIDCurr = input.ReadInt64(ref result.dfSeqIDCurr_);
              break;
            }
            case 48: {
              result.hasCycle = input.ReadInt32(ref result.cycle_);
              break;
            }
            case 56: {
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
            case 64: {
              result.hasStepType = input.ReadInt32(ref result.stepType_);
              break;
            }
            case 72: {
              result.hasWorkType = input.ReadInt32(ref result.workType_);
              break;
            }
            case 80: {
              result.hasTestTime = input.ReadInt64(ref result.testTime_);
              break;
            }
            case 88: {
              result.hasTotalTime = input.ReadInt64(ref result.totalTime_);
              break;
            }
            // Float tags end in wire type 5: 12*8+5 = 101.
            case 101: {
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 109: {
              result.hasCurr = input.ReadFloat(ref result.curr_);
              break;
            }
            case 117: {
              result.hasCCap = input.ReadFloat(ref result.cCap_);
              break;
            }
            case 125: {
              result.hasDCCap = input.ReadFloat(ref result.dCCap_);
              break;
            }
            case 133: {
              result.hasCEng = input.ReadFloat(ref result.cEng_);
              break;
            }
            case 141: {
              result.hasDCEng = input.ReadFloat(ref result.dCEng_);
              break;
            }
            case 149: {
              result.hasTemp = input.ReadFloat(ref result.temp_);
              break;
            }
            case 157: {
              result.hasIR = input.ReadFloat(ref result.iR_);
              break;
            }
            case 160: {
              result.hasPrtCode = input.ReadInt32(ref result.prtCode_);
              break;
            }
            case 168: {
              result.hasDataFlag = input.ReadInt32(ref result.dataFlag_);
              break;
            }
            case 176: {
              result.hasCurStepRange = input.ReadInt32(ref result.curStepRange_);
              break;
            }
            case 184: {
              result.hasReserveStopType = input.ReadInt32(ref result.reserveStopType_);
              break;
            }
            case 192: {
              result.hasReserveStopStep = input.ReadInt32(ref result.reserveStopStep_);
              break;
            }
            case 200: {
              result.hasReserveStopCycle = input.ReadInt32(ref result.reserveStopCycle_);
              break;
            }
            case 213: {
              result.hasTotalCap = input.ReadFloat(ref result.totalCap_);
              break;
            }
            case 221: {
              result.hasTotalEng = input.ReadFloat(ref result.totalEng_);
              break;
            }
            case 229: {
              result.hasCapRetentionRate = input.ReadFloat(ref result.capRetentionRate_);
              break;
            }
          }
        }

        // Reached when the input runs out without an end-group tag; the collected unknown fields
        // replace the builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly and do not copy; only setters and clearers go through
      /// PrepareBuilder.
      /// </summary>
      public bool HasChlID {
        get { return result.hasChlID; }
      }
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      /// <summary>
      /// Sets the has flag even for 0, so an explicit zero is written and merged, unlike a cleared
      /// field.
      /// </summary>
      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and drops the flag, so WriteTo, the size count and MergeFrom all
      /// skip the field.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }
      public int AuxChlID {
        get { return result.AuxChlID; }
        set { SetAuxChlID(value); }
      }
      public Builder SetAuxChlID(int value) {
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }
      public Builder ClearAuxChlID() {
        PrepareBuilder();
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }
      public int TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      public Builder SetTestID(int value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

      public bool HasSeqID {
        get { return result.hasSeqID; }
      }
      public long SeqID {
        get { return result.SeqID; }
        set { SetSeqID(value); }
      }
      public Builder SetSeqID(long value) {
        PrepareBuilder();
        result.hasSeqID = true;
        result.seqID_ = value;
        return this;
      }
      public Builder ClearSeqID() {
        PrepareBuilder();
        result.hasSeqID = false;
        result.seqID_ = 0L;
        return this;
      }

      public bool HasDfSeqIDCurr {
        get { return result.hasDfSeqIDCurr; }
      }
      public long DfSeqIDCurr {
        get { return result.DfSeqIDCurr; }
        set { SetDfSeqIDCurr(value); }
      }
      public Builder SetDfSeqIDCurr(long value) {
        PrepareBuilder();
        result.hasDfSeqIDCurr = true;
        result.dfSeqIDCurr_ = value;
        return this;
      }
      public Builder ClearDfSeqIDCurr() {
        PrepareBuilder();
        result.hasDfSeqIDCurr = false;
        result.dfSeqIDCurr_ = 0L;
        return this;
      }

      public bool HasCycle {
        get { return result.hasCycle; }
      }
      public int Cycle {
        get { return result.Cycle; }
        set { SetCycle(value); }
      }
      public Builder SetCycle(int value) {
        PrepareBuilder();
        result.hasCycle = true;
        result.cycle_ = value;
        return this;
      }
      public Builder ClearCycle() {
        PrepareBuilder();
        result.hasCycle = false;
        result.cycle_ = 0;
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }
      public int StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }
      public Builder SetStepID(int value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }
      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }
      public int StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }
      public Builder SetStepType(int value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = 0;
        return this;
      }

      public bool HasWorkType {
        get { return result.hasWorkType; }
      }
      public int WorkType {
        get { return result.WorkType; }
        set { SetWorkType(value); }
      }
      public Builder SetWorkType(int value) {
        PrepareBuilder();
        result.hasWorkType = true;
        result.workType_ = value;
        return this;
      }
      public Builder ClearWorkType() {
        PrepareBuilder();
        result.hasWorkType = false;
        result.workType_ = 0;
        return this;
      }

      public bool HasTestTime {
        get { return result.hasTestTime; }
      }
      public long TestTime {
        get { return result.TestTime; }
        set { SetTestTime(value); }
      }
      public Builder SetTestTime(long value) {
        PrepareBuilder();
        result.hasTestTime = true;
        result.testTime_ = value;
        return this;
      }
      public Builder ClearTestTime() {
        PrepareBuilder();
        result.hasTestTime = false;
        result.testTime_ = 0L;
        return this;
      }

      public bool HasTotalTime {
        get { return result.hasTotalTime; }
      }
      public long TotalTime {
        get { return result.TotalTime; }
        set { SetTotalTime(value); }
      }
      public Builder SetTotalTime(long value) {
        PrepareBuilder();
        result.hasTotalTime = true;
        result.totalTime_ = value;
        return this;
      }
      public Builder ClearTotalTime() {
        PrepareBuilder();
        result.hasTotalTime = false;
        result.totalTime_ = 0L;
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }
      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }
      /// <summary>
      /// Any float is stored as given, and its encoded size is the same 5 bytes whatever the value.
      /// </summary>
      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }
      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }

      public bool HasCurr {
        get { return result.hasCurr; }
      }
      public float Curr {
        get { return result.Curr; }
        set { SetCurr(value); }
      }
      public Builder SetCurr(float value) {
        PrepareBuilder();
        result.hasCurr = true;
        result.curr_ = value;
        return this;
      }
      public Builder ClearCurr() {
        PrepareBuilder();
        result.hasCurr = false;
        result.curr_ = 0F;
        return this;
      }

      public bool HasCCap {
        get { return result.hasCCap; }
      }
      public float CCap {
        get { return result.CCap; }
        set { SetCCap(value); }
      }
      public Builder SetCCap(float value) {
        PrepareBuilder();
        result.hasCCap = true;
        result.cCap_ = value;
        return this;
      }
      public Builder ClearCCap() {
        PrepareBuilder();
        result.hasCCap = false;
        result.cCap_ = 0F;
        return this;
      }

      public bool HasDCCap {
        get { return result.hasDCCap; }
      }
      public float DCCap {
        get { return result.DCCap; }
        set { SetDCCap(value); }
      }
      public Builder SetDCCap(float value) {
        PrepareBuilder();
        result.hasDCCap = true;
        result.dCCap_ = value;
        return this;
      }
      public Builder ClearDCCap() {
        PrepareBuilder();
        result.hasDCCap = false;
        result.dCCap_ = 0F;
        return this;
      }

      public bool HasCEng {
        get { return result.hasCEng; }
      }
      public float CEng {
        get { return result.CEng; }
        set { SetCEng(value); }
      }
      public Builder SetCEng(float value) {
        PrepareBuilder();
        result.hasCEng = true;
        result.cEng_ = value;
        return this;
      }
      public Builder ClearCEng() {
        PrepareBuilder();
        result.hasCEng = false;
        result.cEng_ = 0F;
        return this;
      }

      public bool HasDCEng {
        get { return result.hasDCEng; }
      }
      public float DCEng {
        get { return result.DCEng; }
        set { SetDCEng(value); }
      }
      public Builder SetDCEng(float value) {
        PrepareBuilder();
        result.hasDCEng = true;
        result.dCEng_ = value;
        return this;
      }
      public Builder ClearDCEng() {
        PrepareBuilder();
        result.hasDCEng = false;
        result.dCEng_ = 0F;
        return this;
      }

      public bool HasTemp {
        get { return result.hasTemp; }
      }
      public float Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }
      public Builder SetTemp(float value) {
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = 0F;
        return this;
      }

      public bool HasIR {
        get { return result.hasIR; }
      }
      public float IR {
        get { return result.IR; }
        set { SetIR(value); }
      }
      public Builder SetIR(float value) {
        PrepareBuilder();
        result.hasIR = true;
        result.iR_ = value;
        return this;
      }
      public Builder ClearIR() {
        PrepareBuilder();
        result.hasIR = false;
        result.iR_ = 0F;
        return this;
      }

      public bool HasPrtCode {
        get { return result.hasPrtCode; }
      }
      public int PrtCode {
        get { return result.PrtCode; }
        set { SetPrtCode(value); }
      }
      public Builder SetPrtCode(int value) {
        PrepareBuilder();
        result.hasPrtCode = true;
        result.prtCode_ = value;
        return this;
      }
      public Builder ClearPrtCode() {
        PrepareBuilder();
        result.hasPrtCode = false;
        result.prtCode_ = 0;
        return this;
      }

      public bool HasDataFlag {
        get { return result.hasDataFlag; }
      }
      public int DataFlag {
        get { return result.DataFlag; }
        set { SetDataFlag(value); }
      }
      public Builder SetDataFlag(int value) {
        PrepareBuilder();
        result.hasDataFlag = true;
        result.dataFlag_ = value;
        return this;
      }
      public Builder ClearDataFlag() {
        PrepareBuilder();
        result.hasDataFlag = false;
        result.dataFlag_ = 0;
        return this;
      }

      public bool HasCurStepRange {
        get { return result.hasCurStepRange; }
      }
      public int CurStepRange {
        get { return result.CurStepRange; }
        set { SetCurStepRange(value); }
      }
      public Builder SetCurStepRange(int value) {
        PrepareBuilder();
        result.hasCurStepRange = true;
        result.curStepRange_ = value;
        return this;
      }
      public Builder ClearCurStepRange() {
        PrepareBuilder();
        result.hasCurStepRange = false;
        result.curStepRange_ = 0;
        return this;
      }

      public bool HasReserveStopType {
        get { return result.hasReserveStopType; }
      }
      public int ReserveStopType {
        get { return result.ReserveStopType; }
        set { SetReserveStopType(value); }
      }
      public Builder SetReserveStopType(int value) {
        PrepareBuilder();
        result.hasReserveStopType = true;
        result.reserveStopType_ = value;
        return this;
      }
      public Builder ClearReserveStopType() {
        PrepareBuilder();
        result.hasReserveStopType = false;
        result.reserveStopType_ = 0;
        return this;
      }

      public bool HasReserveStopStep {
        get { return result.hasReserveStopStep; }
      }
      public int ReserveStopStep {
        get { return result.ReserveStopStep; }
        set { SetReserveStopStep(value); }
      }
      public Builder SetReserveStopStep(int value) {
        PrepareBuilder();
        result.hasReserveStopStep = true;
        result.reserveStopStep_ = value;
        return this;
      }
      public Builder ClearReserveStopStep() {
        PrepareBuilder();
        result.hasReserveStopStep = false;
        result.reserveStopStep_ = 0;
        return this;
      }

      public bool HasReserveStopCycle {
        get { return result.hasReserveStopCycle; }
      }
      public int ReserveStopCycle {
        get { return result.ReserveStopCycle; }
        set { SetReserveStopCycle(value); }
      }
      public Builder SetReserveStopCycle(int value) {
        PrepareBuilder();
        result.hasReserveStopCycle = true;
        result.reserveStopCycle_ = value;
        return this;
      }
      public Builder ClearReserveStopCycle() {
        PrepareBuilder();
        result.hasReserveStopCycle = false;
        result.reserveStopCycle_ = 0;
        return this;
      }

      public bool HasTotalCap {
        get { return result.hasTotalCap; }
      }
      public float TotalCap {
        get { return result.TotalCap; }
        set { SetTotalCap(value); }
      }
      public Builder SetTotalCap(float value) {
        PrepareBuilder();
        result.hasTotalCap = true;
        result.totalCap_ = value;
        return this;
      }
      public Builder ClearTotalCap() {
        PrepareBuilder();
        result.hasTotalCap = false;
        result.totalCap_ = 0F;
        return this;
      }

      public bool HasTotalEng {
        get { return result.hasTotalEng; }
      }
      public float TotalEng {
        get { return result.TotalEng; }
        set { SetTotalEng(value); }
      }
      public Builder SetTotalEng(float value) {
        PrepareBuilder();
        result.hasTotalEng = true;
        result.totalEng_ = value;
        return this;
      }
      public Builder ClearTotalEng() {
        PrepareBuilder();
        result.hasTotalEng = false;
        result.totalEng_ = 0F;
        return this;
      }

      public bool HasCapRetentionRate {
        get { return result.hasCapRetentionRate; }
      }
      public float CapRetentionRate {
        get { return result.CapRetentionRate; }
        set { SetCapRetentionRate(value); }
      }
      /// <summary>
      /// Like the other setters it returns the builder so calls can be chained, for example
      /// CreateBuilder().SetChlID(1).SetVolt(3.6f).
      /// </summary>
      public Builder SetCapRetentionRate(float value) {
        PrepareBuilder();
        result.hasCapRetentionRate = true;
        result.capRetentionRate_ = value;
        return this;
      }
      /// <summary>
      /// Like every clearer it copies a read-only result first, so clearing a field on a builder
      /// made from a message leaves that message unchanged.
      /// </summary>
      public Builder ClearCapRetentionRate() {
        PrepareBuilder();
        result.hasCapRetentionRate = false;
        result.capRetentionRate_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
