// Written in the style of the protobuf-csharp-port classes beside it (message TProtoMainRt of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMainRt : pb::GeneratedMessage<TProtoMainRt, TProtoMainRt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one record of the TProtoMainRt message as an immutable object. Each optional scalar
    /// pairs a value with a has-flag, and two repeated lists hold StepNo (uint) and LogValue
    /// (float). Every ParseFrom overload creates a Builder, lets it read tags into its private
    /// result, and freezes that result with BuildParsed. WriteTo and CalcSerializedSize both walk
    /// the fields in field-number order and emit only those whose has-flag is set or whose list is
    /// non-empty. The nested Builder shares a read-only instance until its first change, then edits
    /// its own copy. This field is the frozen empty message that new builders and Clear fall back
    /// to.
    /// </summary>
    private static readonly TProtoMainRt defaultInstance = new TProtoMainRt().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order, since the parse loop looks names up here with
    /// Array.BinarySearch and StringComparer.Ordinal. Adding a name out of order would make lookups
    /// miss, and those fields would fall through to unknown-field handling. WriteTo picks entries
    /// by index, so changing the order also means changing those indexes.
    /// </summary>
    private static readonly string[] _tProtoMainRtFieldNames = new string[] { "CapRetentionRate", "ChStatus", "ChgCap", "ChgEnergy", "CurRange", "Current", "CycleNo", "DchgCap", "DchgEEnergy", "ForbidResume", "IsCali", "LogInfo", "LogValue", "ReserveCycle", "ReserveStepNo", "ReserveTime", "ReserveTimeOut", "ReserveType", "StepNo", "StepRunTime", "StepType", "TotalCap", "TotalEng", "TotolRunTime", "VoiceLightState", "Voltage" };
    /// <summary>
    /// Wire tags parallel to the name array, computed as field number shifted left three bits plus
    /// the wire type. For example, "Voltage" sits at index 25 and maps to 61 = 7&lt;&lt;3 | 5
    /// (32-bit float). "ChStatus" sits at index 1 and maps to 8 = 1&lt;&lt;3 | 0 (varint).
    /// </summary>
    private static readonly uint[] _tProtoMainRtFieldTags = new uint[] { 213, 8, 77, 93, 104, 69, 32, 85, 101, 176, 184, 112, 125, 136, 128, 153, 160, 144, 24, 40, 16, 197, 205, 48, 168, 61 };
    /// <summary>
    /// Returns the shared frozen empty instance. Builders compare against this reference to skip
    /// merging an empty message.
    /// </summary>
    public static TProtoMainRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMainRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMainRt ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reflection descriptor held by RtData; the static constructor below makes sure RtData is set
    /// up before this is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoMainRt__Descriptor; }
    }

    /// <summary>
    /// Accessor table that the base class uses for reflection-style field access by descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoMainRt, TProtoMainRt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoMainRt__FieldAccessorTable; }
    }

    public const int ChStatusFieldNumber = 1;
    /// <summary>
    /// Each optional scalar keeps a has-flag beside its value, so an explicit zero can be told
    /// apart from an unset field. Only the flag decides whether the value is written.
    /// </summary>
    private bool hasChStatus;
    private uint chStatus_;
    public bool HasChStatus {
      get { return hasChStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChStatus {
      get { return chStatus_; }
    }

    public const int StepTypeFieldNumber = 2;
    private bool hasStepType;
    /// <summary>
    /// Unset StepType reads as tstUndefine, and ClearStepType restores that same value.
    /// </summary>
    private global::SELNEVEX.TStepType stepType_ = global::SELNEVEX.TStepType.tstUndefine;
    public bool HasStepType {
      get { return hasStepType; }
    }
    public global::SELNEVEX.TStepType StepType {
      get { return stepType_; }
    }

    public const int StepNoFieldNumber = 3;
    /// <summary>
    /// Repeated field with no has-flag; an empty list means absent. MakeReadOnly freezes it when
    /// the message is built, and the Builder appends to it while reading.
    /// </summary>
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      // Callers get a read-only view, so a built message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }
    public int StepNoCount {
      get { return stepNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }

    public const int CycleNoFieldNumber = 4;
    private bool hasCycleNo;
    private uint cycleNo_;
    public bool HasCycleNo {
      get { return hasCycleNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    public const int StepRunTimeFieldNumber = 5;
    private bool hasStepRunTime;
    private ulong stepRunTime_;
    public bool HasStepRunTime {
      get { return hasStepRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong StepRunTime {
      get { return stepRunTime_; }
    }

    public const int TotolRunTimeFieldNumber = 6;
    private bool hasTotolRunTime;
    private ulong totolRunTime_;
    public bool HasTotolRunTime {
      get { return hasTotolRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong TotolRunTime {
      get { return totolRunTime_; }
    }

    public const int VoltageFieldNumber = 7;
    private bool hasVoltage;
    private float voltage_;
    public bool HasVoltage {
      get { return hasVoltage; }
    }
    public float Voltage {
      get { return voltage_; }
    }

    public const int CurrentFieldNumber = 8;
    private bool hasCurrent;
    private float current_;
    public bool HasCurrent {
      get { return hasCurrent; }
    }
    public float Current {
      get { return current_; }
    }

    public const int ChgCapFieldNumber = 9;
    private bool hasChgCap;
    private float chgCap_;
    public bool HasChgCap {
      get { return hasChgCap; }
    }
    public float ChgCap {
      get { return chgCap_; }
    }

    public const int DchgCapFieldNumber = 10;
    private bool hasDchgCap;
    private float dchgCap_;
    public bool HasDchgCap {
      get { return hasDchgCap; }
    }
    public float DchgCap {
      get { return dchgCap_; }
    }

    public const int ChgEnergyFieldNumber = 11;
    private bool hasChgEnergy;
    private float chgEnergy_;
    public bool HasChgEnergy {
      get { return hasChgEnergy; }
    }
    public float ChgEnergy {
      get { return chgEnergy_; }
    }

    public const int DchgEEnergyFieldNumber = 12;
    private bool hasDchgEEnergy;
    private float dchgEEnergy_;
    public bool HasDchgEEnergy {
      get { return hasDchgEEnergy; }
    }
    public float DchgEEnergy {
      get { return dchgEEnergy_; }
    }

    public const int CurRangeFieldNumber = 13;
    private bool hasCurRange;
    private uint curRange_;
    public bool HasCurRange {
      get { return hasCurRange; }
    }
    [global::System.CLSCompliant(false)]
    public uint CurRange {
      get { return curRange_; }
    }

    public const int LogInfoFieldNumber = 14;
    private bool hasLogInfo;
    private uint logInfo_;
    public bool HasLogInfo {
      get { return hasLogInfo; }
    }
    [global::System.CLSCompliant(false)]
    public uint LogInfo {
      get { return logInfo_; }
    }

    public const int LogValueFieldNumber = 15;
    /// <summary>
    /// Second repeated field; it is sized at a fixed four bytes per element in CalcSerializedSize.
    /// </summary>
    private pbc::PopsicleList<float> logValue_ = new pbc::PopsicleList<float>();
    public scg::IList<float> LogValueList {
      get { return pbc::Lists.AsReadOnly(logValue_); }
    }
    public int LogValueCount {
      get { return logValue_.Count; }
    }
    public float GetLogValue(int index) {
      return logValue_[index];
    }

    public const int ReserveStepNoFieldNumber = 16;
    private bool hasReserveStepNo;
    /// <summary>
    /// Signed int32: on the wire a negative value is sign-extended into a ten-byte varint, which
    /// ComputeInt32Size accounts for.
    /// </summary>
    private int reserveStepNo_;
    public bool HasReserveStepNo {
      get { return hasReserveStepNo; }
    }
    public int ReserveStepNo {
      get { return reserveStepNo_; }
    }

    public const int ReserveCycleFieldNumber = 17;
    private bool hasReserveCycle;
    private uint reserveCycle_;
    public bool HasReserveCycle {
      get { return hasReserveCycle; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveCycle {
      get { return reserveCycle_; }
    }

    public const int ReserveTypeFieldNumber = 18;
    private bool hasReserveType;
    private int reserveType_;
    public bool HasReserveType {
      get { return hasReserveType; }
    }
    public int ReserveType {
      get { return reserveType_; }
    }

    public const int ReserveTimeFieldNumber = 19;
    private bool hasReserveTime;
    /// <summary>
    /// Double field, carried as a fixed 64-bit value under tag 153 = 19&lt;&lt;3 | 1.
    /// </summary>
    private double reserveTime_;
    public bool HasReserveTime {
      get { return hasReserveTime; }
    }
    public double ReserveTime {
      get { return reserveTime_; }
    }

    public const int ReserveTimeOutFieldNumber = 20;
    private bool hasReserveTimeOut;
    private int reserveTimeOut_;
    public bool HasReserveTimeOut {
      get { return hasReserveTimeOut; }
    }
    public int ReserveTimeOut {
      get { return reserveTimeOut_; }
    }

    public const int VoiceLightStateFieldNumber = 21;
    private bool hasVoiceLightState;
    private int voiceLightState_;
    public bool HasVoiceLightState {
      get { return hasVoiceLightState; }
    }
    public int VoiceLightState {
      get { return voiceLightState_; }
    }

    public const int ForbidResumeFieldNumber = 22;
    private bool hasForbidResume;
    private uint forbidResume_;
    public bool HasForbidResume {
      get { return hasForbidResume; }
    }
    [global::System.CLSCompliant(false)]
    public uint ForbidResume {
      get { return forbidResume_; }
    }

    public const int IsCaliFieldNumber = 23;
    private bool hasIsCali;
    private uint isCali_;
    public bool HasIsCali {
      get { return hasIsCali; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsCali {
      get { return isCali_; }
    }

    public const int TotalCapFieldNumber = 24;
    private bool hasTotalCap;
    private float totalCap_;
    public bool HasTotalCap {
      get { return hasTotalCap; }
    }
    public float TotalCap {
      get { return totalCap_; }
    }

    public const int TotalEngFieldNumber = 25;
    private bool hasTotalEng;
    private float totalEng_;
    public bool HasTotalEng {
      get { return hasTotalEng; }
    }
    public float TotalEng {
      get { return totalEng_; }
    }

    public const int CapRetentionRateFieldNumber = 26;
    private bool hasCapRetentionRate;
    private float capRetentionRate_;
    public bool HasCapRetentionRate {
      get { return hasCapRetentionRate; }
    }
    public float CapRetentionRate {
      get { return capRetentionRate_; }
    }

    /// <summary>
    /// Returns true unconditionally, so no initialization check ever rejects a message of this
    /// type, whether it was parsed or built.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in ascending field number, then any unknown fields carried over from
    /// parsing. The string passed with each field is its name, taken from the sorted name array by
    /// index.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written, so later reads of SerializedSize
      // return the stored value instead of recomputing it.
      CalcSerializedSize();
      string[] field_names = _tProtoMainRtFieldNames;
      if (hasChStatus) {
        output.WriteUInt32(1, field_names[1], ChStatus);
      }
      if (hasStepType) {
        // The enum is passed both as its int and as the enum value, and the stream decides which
        // form to emit.
        output.WriteEnum(2, field_names[20], (int) StepType, StepType);
      }
      // An empty list writes nothing; the size calculation counts one tag byte per element, which
      // matches an encoding where each element carries its own tag.
      if (stepNo_.Count > 0) {
        output.WriteUInt32Array(3, field_names[18], stepNo_);
      }
      if (hasCycleNo) {
        output.WriteUInt32(4, field_names[6], CycleNo);
      }
      if (hasStepRunTime) {
        output.WriteUInt64(5, field_names[19], StepRunTime);
      }
      if (hasTotolRunTime) {
        output.WriteUInt64(6, field_names[23], TotolRunTime);
      }
      if (hasVoltage) {
        output.WriteFloat(7, field_names[25], Voltage);
      }
      if (hasCurrent) {
        output.WriteFloat(8, field_names[5], Current);
      }
      if (hasChgCap) {
        output.WriteFloat(9, field_names[2], ChgCap);
      }
      if (hasDchgCap) {
        output.WriteFloat(10, field_names[7], DchgCap);
      }
      if (hasChgEnergy) {
        output.WriteFloat(11, field_names[3], ChgEnergy);
      }
      if (hasDchgEEnergy) {
        output.WriteFloat(12, field_names[8], DchgEEnergy);
      }
      if (hasCurRange) {
        output.WriteUInt32(13, field_names[4], CurRange);
      }
      if (hasLogInfo) {
        output.WriteUInt32(14, field_names[11], LogInfo);
      }
      // Same rule as StepNo: empty means absent. Each element costs a one-byte tag plus four data
      // bytes.
      if (logValue_.Count > 0) {
        output.WriteFloatArray(15, field_names[12], logValue_);
      }
      if (hasReserveStepNo) {
        output.WriteInt32(16, field_names[14], ReserveStepNo);
      }
      if (hasReserveCycle) {
        output.WriteUInt32(17, field_names[13], ReserveCycle);
      }
      if (hasReserveType) {
        output.WriteInt32(18, field_names[17], ReserveType);
      }
      if (hasReserveTime) {
        output.WriteDouble(19, field_names[15], ReserveTime);
      }
      if (hasReserveTimeOut) {
        output.WriteInt32(20, field_names[16], ReserveTimeOut);
      }
      if (hasVoiceLightState) {
        output.WriteInt32(21, field_names[24], VoiceLightState);
      }
      if (hasForbidResume) {
        output.WriteUInt32(22, field_names[9], ForbidResume);
      }
      if (hasIsCali) {
        output.WriteUInt32(23, field_names[10], IsCali);
      }
      if (hasTotalCap) {
        output.WriteFloat(24, field_names[21], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteFloat(25, field_names[22], TotalEng);
      }
      if (hasCapRetentionRate) {
        output.WriteFloat(26, field_names[0], CapRetentionRate);
      }
      // Unknown fields kept by the Builder during parsing are written back last, so a
      // parse-and-rewrite round trip keeps data this type does not name.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present, otherwise computes and caches it through
    /// CalcSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up tag plus payload bytes for every present field, in the same order and under the same
    /// conditions WriteTo uses, then stores the total. Example: ChStatus = 300 costs 1 tag byte
    /// plus a 2-byte varint, 3 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // The cache check above returned early if a size was stored, so this starts a fresh count.
      size = 0;
      if (hasChStatus) {
        // Tag 8 fits in one byte; fields 16 and above have tags of 128 or more and need two bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChStatus);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) StepType);
      }
      {
        // Sums the varint length of each StepNo element, without tags. Example: elements 1 and 200
        // give 1 + 2 = 3 data bytes.
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since tag 24 fits in a single byte. For the two elements
        // above, the total becomes 3 + 2 = 5.
        size += 1 * stepNo_.Count;
      }
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, CycleNo);
      }
      if (hasStepRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, StepRunTime);
      }
      if (hasTotolRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, TotolRunTime);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, Voltage);
      }
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, Current);
      }
      if (hasChgCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, ChgCap);
      }
      if (hasDchgCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, DchgCap);
      }
      if (hasChgEnergy) {
        size += pb::CodedOutputStream.ComputeFloatSize(11, ChgEnergy);
      }
      if (hasDchgEEnergy) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, DchgEEnergy);
      }
      if (hasCurRange) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, CurRange);
      }
      if (hasLogInfo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, LogInfo);
      }
      {
        int dataSize = 0;
        // Floats are always four bytes, so no per-element loop is needed. Example: three values
        // give 12 data bytes.
        dataSize = 4 * logValue_.Count;
        size += dataSize;
        // One tag byte for each float, which brings the three-value example to 12 + 3 = 15.
        size += 1 * logValue_.Count;
      }
      if (hasReserveStepNo) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, ReserveStepNo);
      }
      if (hasReserveCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, ReserveCycle);
      }
      if (hasReserveType) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, ReserveType);
      }
      if (hasReserveTime) {
        size += pb::CodedOutputStream.ComputeDoubleSize(19, ReserveTime);
      }
      if (hasReserveTimeOut) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, ReserveTimeOut);
      }
      if (hasVoiceLightState) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, VoiceLightState);
      }
      if (hasForbidResume) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, ForbidResume);
      }
      if (hasIsCali) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, IsCali);
      }
      if (hasTotalCap) {
        // Tag 197 is above 127 and takes two bytes, so each present float from field 24 onward
        // adds 2 + 4 = 6 bytes.
        size += pb::CodedOutputStream.ComputeFloatSize(24, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(25, TotalEng);
      }
      if (hasCapRetentionRate) {
        size += pb::CodedOutputStream.ComputeFloatSize(26, CapRetentionRate);
      }
      // Unknown fields kept from parsing count toward the size because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      // Caches the total. Reads after this return it without walking the fields again.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same route: a fresh Builder merges the input, then
    /// BuildParsed freezes the result and returns it.
    /// </summary>
    public static TProtoMainRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is handed to the stream-reading MergeFrom, which passes it on to
    /// ParseUnknownField for tags this message does not name.
    /// </summary>
    public static TProtoMainRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads the stream to its end as a single message, unlike the delimited overloads below.
    /// </summary>
    public static TProtoMainRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes as one message. This
    /// allows several messages to follow one another in a stream.
    /// </summary>
    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both repeated lists in place and returns the same object. Builder.BuildPartial calls
    /// this before handing its result out.
    /// </summary>
    private TProtoMainRt MakeReadOnly() {
      stepNo_.MakeReadOnly();
      logValue_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new builder starts out sharing DefaultInstance and copies nothing until it is first
    /// changed.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance read-only, so ToBuilder costs nothing until a setter runs.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoMainRt prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private constructor: outside code obtains instances only through DefaultInstance, parsing,
    /// or a Builder.
    /// </summary>
    private TProtoMainRt() { }
    /// <summary>
    /// Reading RtData.Descriptor forces that type's static set-up to run before this message is
    /// used; the comparison result itself is thrown away.
    /// </summary>
    static TProtoMainRt() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMainRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts read-only on the shared empty instance; PrepareBuilder makes a private copy at the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying. This is safe to mutate only because
      /// resultIsReadOnly makes the first change copy it first.
      /// </summary>
      internal Builder(TProtoMainRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or other builders. Every mutating path checks
      /// it through PrepareBuilder before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoMainRt result;

      /// <summary>
      /// Copy-on-write step. If result is shared, it allocates a new message, clears the flag, and
      /// merges the old content into it. The flag has to be cleared before MergeFrom, because
      /// MergeFrom itself calls PrepareBuilder and would otherwise copy again. When the original is
      /// DefaultInstance, MergeFrom returns at once and the new message stays empty.
      /// </summary>
      private TProtoMainRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMainRt original = result;
          result = new TProtoMainRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, so any base-class access also
      /// triggers the copy.
      /// </summary>
      protected override TProtoMainRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared empty instance, with no
      /// allocation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone as well. A result still being edited is
      /// copied into a new builder, so the two builders never alias mutable lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoMainRt.Descriptor; }
      }

      public override TProtoMainRt DefaultInstanceForType {
        get { return TProtoMainRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result, then marks it read-only. The next setter call on this builder
      /// copies, so the returned message never changes afterwards. A second call with no changes in
      /// between returns the same object.
      /// </summary>
      public override TProtoMainRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Merges fields directly when the other message is a TProtoMainRt, and hands any other
      /// message type to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMainRt) {
          return MergeFrom((TProtoMainRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite the ones here, while repeated lists are appended.
      /// Example: StepNo [1,2] merged with [3] gives [1,2,3]. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(TProtoMainRt other) {
        // Reference check only; merging the shared empty instance changes nothing and returns
        // before any copy is made.
        if (other == TProtoMainRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChStatus) {
          ChStatus = other.ChStatus;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        // Appends rather than replaces, following the rule that repeated fields concatenate on
        // merge.
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        if (other.HasStepRunTime) {
          StepRunTime = other.StepRunTime;
        }
        if (other.HasTotolRunTime) {
          TotolRunTime = other.TotolRunTime;
        }
        if (other.HasVoltage) {
          Voltage = other.Voltage;
        }
        if (other.HasCurrent) {
          Current = other.Current;
        }
        if (other.HasChgCap) {
          ChgCap = other.ChgCap;
        }
        if (other.HasDchgCap) {
          DchgCap = other.DchgCap;
        }
        if (other.HasChgEnergy) {
          ChgEnergy = other.ChgEnergy;
        }
        if (other.HasDchgEEnergy) {
          DchgEEnergy = other.DchgEEnergy;
        }
        if (other.HasCurRange) {
          CurRange = other.CurRange;
        }
        if (other.HasLogInfo) {
          LogInfo = other.LogInfo;
        }
        if (other.logValue_.Count != 0) {
          result.logValue_.Add(other.logValue_);
        }
        if (other.HasReserveStepNo) {
          ReserveStepNo = other.ReserveStepNo;
        }
        if (other.HasReserveCycle) {
          ReserveCycle = other.ReserveCycle;
        }
        if (other.HasReserveType) {
          ReserveType = other.ReserveType;
        }
        if (other.HasReserveTime) {
          ReserveTime = other.ReserveTime;
        }
        if (other.HasReserveTimeOut) {
          ReserveTimeOut = other.ReserveTimeOut;
        }
        if (other.HasVoiceLightState) {
          VoiceLightState = other.VoiceLightState;
        }
        if (other.HasForbidResume) {
          ForbidResume = other.ForbidResume;
        }
        if (other.HasIsCali) {
          IsCali = other.IsCali;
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
        // Carries over fields that the other message kept from parsing but this type does not
        // name.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing each known field
      /// straight into result. Any other tag is collected into an unknown-field set, which replaces
      /// UnknownFields at the end. A field seen twice keeps its last value, while list entries
      /// accumulate.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized tag arrives, seeded from the existing unknown
        // fields so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a field name comes from inputs that identify fields by name.
          // The name is turned into its wire tag through the sorted name array.
          if(tag == 0 && field_name != null) {
            // Example: "CycleNo" is found at index 6 and mapped to tag 32. A name that is not
            // found yields a negative index and is stored as unknown.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMainRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMainRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tags are matched as whole values including the wire type, so the same field number
          // sent with a different wire type ends up in default and is kept as unknown.
          switch (tag) {
            case 0: {
              // Zero is never a valid tag, so it fails the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer one.
              // It returns to the caller, keeping the unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Stores the unrecognized field so WriteTo can emit it again later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read method returns whether a value was read, and that result becomes the
              // has-flag directly.
              result.hasChStatus = input.ReadUInt32(ref result.chStatus_);
              break;
            }
            case 16: {
              object unknown;
              // A number that matches no TStepType member leaves the field unset and comes back in
              // unknown as an int.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Keeps the unmatched enum number as a varint under field 2, so rewriting the
                // message does not lose it.
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            // Tag 24 is one value with its own tag; 26 = 3<<3 | 2 is a length-delimited run. Both
            // are appended to the same list.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
            case 32: {
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            case 40: {
              result.hasStepRunTime = input.ReadUInt64(ref result.stepRunTime_);
              break;
            }
            case 48: {
              result.hasTotolRunTime = input.ReadUInt64(ref result.totolRunTime_);
              break;
            }
            case 61: {
              // Tag 61 = 7<<3 | 5; the float is read as four fixed bytes.
              result.hasVoltage = input.ReadFloat(ref result.voltage_);
              break;
            }
            case 69: {
              result.hasCurrent = input.ReadFloat(ref result.current_);
              break;
            }
            case 77: {
              result.hasChgCap = input.ReadFloat(ref result.chgCap_);
              break;
            }
            case 85: {
              result.hasDchgCap = input.ReadFloat(ref result.dchgCap_);
              break;
            }
            case 93: {
              result.hasChgEnergy = input.ReadFloat(ref result.chgEnergy_);
              break;
            }
            case 101: {
              result.hasDchgEEnergy = input.ReadFloat(ref result.dchgEEnergy_);
              break;
            }
            case 104: {
              result.hasCurRange = input.ReadUInt32(ref result.curRange_);
              break;
            }
            case 112: {
              result.hasLogInfo = input.ReadUInt32(ref result.logInfo_);
              break;
            }
            // 125 = 15<<3 | 5 is one float per tag and 122 = 15<<3 | 2 is a length-delimited run.
            // Both forms append to LogValue.
            case 125:
            case 122: {
              input.ReadFloatArray(tag, field_name, result.logValue_);
              break;
            }
            case 128: {
              result.hasReserveStepNo = input.ReadInt32(ref result.reserveStepNo_);
              break;
            }
            case 136: {
              result.hasReserveCycle = input.ReadUInt32(ref result.reserveCycle_);
              break;
            }
            case 144: {
              result.hasReserveType = input.ReadInt32(ref result.reserveType_);
              break;
            }
            case 153: {
              // Tag 153 carries the double as eight fixed bytes.
              result.hasReserveTime = input.ReadDouble(ref result.reserveTime_);
              break;
            }
            case 160: {
              result.hasReserveTimeOut = input.ReadInt32(ref result.reserveTimeOut_);
              break;
            }
            case 168: {
              result.hasVoiceLightState = input.ReadInt32(ref result.voiceLightState_);
              break;
            }
            case 176: {
              result.hasForbidResume = input.ReadUInt32(ref result.forbidResume_);
              break;
            }
            case 184: {
              result.hasIsCali = input.ReadUInt32(ref result.isCali_);
              break;
            }
            case 197: {
              // Fields 24 to 26 use two-byte tags 197, 205 and 213, each followed by four float
              // bytes.
              result.hasTotalCap = input.ReadFloat(ref result.totalCap_);
              break;
            }
            case 205: {
              result.hasTotalEng = input.ReadFloat(ref result.totalEng_);
              break;
            }
            case 213: {
              result.hasCapRetentionRate = input.ReadFloat(ref result.capRetentionRate_);
              break;
            }
          }
        }

        // Writes back the unknown set only if one was created, so a clean parse leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the shared result directly; reads never trigger the copy-on-write step.
      /// </summary>
      public bool HasChStatus {
        get { return result.hasChStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChStatus {
        get { return result.ChStatus; }
        // The setter routes through SetChStatus, so property assignment and the fluent call share
        // the same copy-on-write and has-flag logic.
        set { SetChStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChStatus(uint value) {
        PrepareBuilder();
        result.hasChStatus = true;
        result.chStatus_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is neither written nor counted in the
      /// size.
      /// </summary>
      public Builder ClearChStatus() {
        PrepareBuilder();
        result.hasChStatus = false;
        result.chStatus_ = 0;
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }
      public global::SELNEVEX.TStepType StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }
      public Builder SetStepType(global::SELNEVEX.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::SELNEVEX.TStepType.tstUndefine;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        // Calls PrepareBuilder, so the list returned is this builder's own mutable copy; changes
        // made through it go straight into the next built message.
        get { return PrepareBuilder().stepNo_; }
      }
      public int StepNoCount {
        get { return result.StepNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetStepNo(int index) {
        return result.GetStepNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(int index, uint value) {
        PrepareBuilder();
        result.stepNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddStepNo(uint value) {
        PrepareBuilder();
        result.stepNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeStepNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.stepNo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, so the field is no longer written at all.
      /// </summary>
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.stepNo_.Clear();
        return this;
      }

      public bool HasCycleNo {
        get { return result.hasCycleNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleNo {
        get { return result.CycleNo; }
        set { SetCycleNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycleNo(uint value) {
        PrepareBuilder();
        result.hasCycleNo = true;
        result.cycleNo_ = value;
        return this;
      }
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }

      public bool HasStepRunTime {
        get { return result.hasStepRunTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong StepRunTime {
        get { return result.StepRunTime; }
        set { SetStepRunTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepRunTime(ulong value) {
        PrepareBuilder();
        result.hasStepRunTime = true;
        result.stepRunTime_ = value;
        return this;
      }
      public Builder ClearStepRunTime() {
        PrepareBuilder();
        result.hasStepRunTime = false;
        // Restores the unset default of zero alongside clearing the flag.
        result.stepRunTime_ = 0UL;
        return this;
      }

      public bool HasTotolRunTime {
        get { return result.hasTotolRunTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong TotolRunTime {
        get { return result.TotolRunTime; }
        set { SetTotolRunTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotolRunTime(ulong value) {
        PrepareBuilder();
        result.hasTotolRunTime = true;
        result.totolRunTime_ = value;
        return this;
      }
      public Builder ClearTotolRunTime() {
        PrepareBuilder();
        result.hasTotolRunTime = false;
        result.totolRunTime_ = 0UL;
        return this;
      }

      public bool HasVoltage {
        get { return result.hasVoltage; }
      }
      public float Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }
      public Builder SetVoltage(float value) {
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        // Unset floats read back as zero; HasVoltage is what tells an unset value from a stored
        // zero.
        result.voltage_ = 0F;
        return this;
      }

      public bool HasCurrent {
        get { return result.hasCurrent; }
      }
      public float Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }
      public Builder SetCurrent(float value) {
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = 0F;
        return this;
      }

      public bool HasChgCap {
        get { return result.hasChgCap; }
      }
      public float ChgCap {
        get { return result.ChgCap; }
        set { SetChgCap(value); }
      }
      public Builder SetChgCap(float value) {
        PrepareBuilder();
        result.hasChgCap = true;
        result.chgCap_ = value;
        return this;
      }
      public Builder ClearChgCap() {
        PrepareBuilder();
        result.hasChgCap = false;
        result.chgCap_ = 0F;
        return this;
      }

      public bool HasDchgCap {
        get { return result.hasDchgCap; }
      }
      public float DchgCap {
        get { return result.DchgCap; }
        set { SetDchgCap(value); }
      }
      public Builder SetDchgCap(float value) {
        PrepareBuilder();
        result.hasDchgCap = true;
        result.dchgCap_ = value;
        return this;
      }
      public Builder ClearDchgCap() {
        PrepareBuilder();
        result.hasDchgCap = false;
        result.dchgCap_ = 0F;
        return this;
      }

      public bool HasChgEnergy {
        get { return result.hasChgEnergy; }
      }
      public float ChgEnergy {
        get { return result.ChgEnergy; }
        set { SetChgEnergy(value); }
      }
      public Builder SetChgEnergy(float value) {
        PrepareBuilder();
        result.hasChgEnergy = true;
        result.chgEnergy_ = value;
        return this;
      }
      public Builder ClearChgEnergy() {
        PrepareBuilder();
        result.hasChgEnergy = false;
        result.chgEnergy_ = 0F;
        return this;
      }

      public bool HasDchgEEnergy {
        get { return result.hasDchgEEnergy; }
      }
      public float DchgEEnergy {
        get { return result.DchgEEnergy; }
        set { SetDchgEEnergy(value); }
      }
      public Builder SetDchgEEnergy(float value) {
        PrepareBuilder();
        result.hasDchgEEnergy = true;
        result.dchgEEnergy_ = value;
        return this;
      }
      public Builder ClearDchgEEnergy() {
        PrepareBuilder();
        result.hasDchgEEnergy = false;
        result.dchgEEnergy_ = 0F;
        return this;
      }

      public bool HasCurRange {
        get { return result.hasCurRange; }
      }
      [global::System.CLSCompliant(false)]
      public uint CurRange {
        get { return result.CurRange; }
        set { SetCurRange(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCurRange(uint value) {
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = value;
        return this;
      }
      public Builder ClearCurRange() {
        PrepareBuilder();
        result.hasCurRange = false;
        result.curRange_ = 0;
        return this;
      }

      public bool HasLogInfo {
        get { return result.hasLogInfo; }
      }
      [global::System.CLSCompliant(false)]
      public uint LogInfo {
        get { return result.LogInfo; }
        set { SetLogInfo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLogInfo(uint value) {
        PrepareBuilder();
        result.hasLogInfo = true;
        result.logInfo_ = value;
        return this;
      }
      public Builder ClearLogInfo() {
        PrepareBuilder();
        result.hasLogInfo = false;
        result.logInfo_ = 0;
        return this;
      }

      public pbc::IPopsicleList<float> LogValueList {
        // Like StepNoList, returns the builder's own mutable list after making sure it is no
        // longer shared.
        get { return PrepareBuilder().logValue_; }
      }
      public int LogValueCount {
        get { return result.LogValueCount; }
      }
      public float GetLogValue(int index) {
        return result.GetLogValue(index);
      }
      /// <summary>
      /// Overwrites an existing position; an index outside the list is not added.
      /// </summary>
      public Builder SetLogValue(int index, float value) {
        PrepareBuilder();
        result.logValue_[index] = value;
        return this;
      }
      public Builder AddLogValue(float value) {
        PrepareBuilder();
        result.logValue_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the whole sequence after the current LogValue entries.
      /// </summary>
      public Builder AddRangeLogValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.logValue_.Add(values);
        return this;
      }
      /// <summary>
      /// An empty LogValue list adds nothing to the size and writes nothing.
      /// </summary>
      public Builder ClearLogValue() {
        PrepareBuilder();
        result.logValue_.Clear();
        return this;
      }

      public bool HasReserveStepNo {
        get { return result.hasReserveStepNo; }
      }
      public int ReserveStepNo {
        get { return result.ReserveStepNo; }
        set { SetReserveStepNo(value); }
      }
      public Builder SetReserveStepNo(int value) {
        PrepareBuilder();
        result.hasReserveStepNo = true;
        result.reserveStepNo_ = value;
        return this;
      }
      public Builder ClearReserveStepNo() {
        PrepareBuilder();
        result.hasReserveStepNo = false;
        result.reserveStepNo_ = 0;
        return this;
      }

      public bool HasReserveCycle {
        get { return result.hasReserveCycle; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveCycle {
        get { return result.ReserveCycle; }
        set { SetReserveCycle(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveCycle(uint value) {
        PrepareBuilder();
        result.hasReserveCycle = true;
        result.reserveCycle_ = value;
        return this;
      }
      public Builder ClearReserveCycle() {
        PrepareBuilder();
        result.hasReserveCycle = false;
        result.reserveCycle_ = 0;
        return this;
      }

      public bool HasReserveType {
        get { return result.hasReserveType; }
      }
      public int ReserveType {
        get { return result.ReserveType; }
        set { SetReserveType(value); }
      }
      public Builder SetReserveType(int value) {
        PrepareBuilder();
        result.hasReserveType = true;
        result.reserveType_ = value;
        return this;
      }
      public Builder ClearReserveType() {
        PrepareBuilder();
        result.hasReserveType = false;
        result.reserveType_ = 0;
        return this;
      }

      public bool HasReserveTime {
        get { return result.hasReserveTime; }
      }
      public double ReserveTime {
        get { return result.ReserveTime; }
        set { SetReserveTime(value); }
      }
      /// <summary>
      /// Any double is accepted and stored as given, including zero, which the has-flag still marks
      /// as present.
      /// </summary>
      public Builder SetReserveTime(double value) {
        PrepareBuilder();
        result.hasReserveTime = true;
        result.reserveTime_ = value;
        return this;
      }
      public Builder ClearReserveTime() {
        PrepareBuilder();
        result.hasReserveTime = false;
        result.reserveTime_ = 0D;
        return this;
      }

      public bool HasReserveTimeOut {
        get { return result.hasReserveTimeOut; }
      }
      public int ReserveTimeOut {
        get { return result.ReserveTimeOut; }
        set { SetReserveTimeOut(value); }
      }
      /// <summary>
      /// Negative values are allowed; each costs ten varint bytes plus a two-byte tag when written.
      /// </summary>
      public Builder SetReserveTimeOut(int value) {
        PrepareBuilder();
        result.hasReserveTimeOut = true;
        result.reserveTimeOut_ = value;
        return this;
      }
      public Builder ClearReserveTimeOut() {
        PrepareBuilder();
        result.hasReserveTimeOut = false;
        result.reserveTimeOut_ = 0;
        return this;
      }

      public bool HasVoiceLightState {
        get { return result.hasVoiceLightState; }
      }
      public int VoiceLightState {
        get { return result.VoiceLightState; }
        set { SetVoiceLightState(value); }
      }
      public Builder SetVoiceLightState(int value) {
        PrepareBuilder();
        result.hasVoiceLightState = true;
        result.voiceLightState_ = value;
        return this;
      }
      public Builder ClearVoiceLightState() {
        PrepareBuilder();
        result.hasVoiceLightState = false;
        result.voiceLightState_ = 0;
        return this;
      }

      public bool HasForbidResume {
        get { return result.hasForbidResume; }
      }
      [global::System.CLSCompliant(false)]
      public uint ForbidResume {
        get { return result.ForbidResume; }
        set { SetForbidResume(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetForbidResume(uint value) {
        PrepareBuilder();
        result.hasForbidResume = true;
        result.forbidResume_ = value;
        return this;
      }
      public Builder ClearForbidResume() {
        PrepareBuilder();
        result.hasForbidResume = false;
        result.forbidResume_ = 0;
        return this;
      }

      public bool HasIsCali {
        get { return result.hasIsCali; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsCali {
        get { return result.IsCali; }
        set { SetIsCali(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIsCali(uint value) {
        PrepareBuilder();
        result.hasIsCali = true;
        result.isCali_ = value;
        return this;
      }
      public Builder ClearIsCali() {
        PrepareBuilder();
        result.hasIsCali = false;
        result.isCali_ = 0;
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
      public Builder SetCapRetentionRate(float value) {
        PrepareBuilder();
        result.hasCapRetentionRate = true;
        result.capRetentionRate_ = value;
        return this;
      }
      /// <summary>
      /// Last clear method; like the others it copies a shared result before resetting the flag and
      /// value.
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
