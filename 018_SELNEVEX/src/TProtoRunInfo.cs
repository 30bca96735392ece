// Written in the style of the protobuf-csharp-port classes beside it (message TProtoRunInfo of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRunInfo : pb::GeneratedMessage<TProtoRunInfo, TProtoRunInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message. MakeReadOnly freezes its empty StepNo list, and MergeFrom compares
    /// against it by reference to skip an empty source.
    /// </summary>
    private static readonly TProtoRunInfo defaultInstance = new TProtoRunInfo().MakeReadOnly();
    /// <summary>
    /// Field names are in ordinal sort order for the binary search in MergeFrom. Index i pairs with
    /// tag i of the next array, so both arrays must change together and stay sorted by name.
    /// </summary>
    private static readonly string[] _tProtoRunInfoFieldNames = new string[] { "AllRunTime", "CycleNo", "RealTime", "RunStepCnt", "StepNo", "StepRunTime", "StepSwitchNum", "StepType" };
    /// <summary>
    /// Each tag is the field number times eight plus wire type 0 (varint); AllRunTime is field 7,
    /// so 7 × 8 = 56. StepNo is listed as 16, its unpacked form, and MergeFrom also accepts 18, the
    /// packed form.
    /// </summary>
    private static readonly uint[] _tProtoRunInfoFieldTags = new uint[] { 56, 24, 64, 32, 16, 48, 40, 8 };
    public static TProtoRunInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRunInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRunInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoRunInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRunInfo, TProtoRunInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoRunInfo__FieldAccessorTable; }
    }

    public const int StepTypeFieldNumber = 1;
    private bool hasStepType;
    /// <summary>
    /// Starts at tstUndefine, which is also what ClearStepType restores. HasStepType, not this
    /// value, tells whether the field was set.
    /// </summary>
    private global::SELNEVEX.TStepType stepType_ = global::SELNEVEX.TStepType.tstUndefine;
    public bool HasStepType {
      get { return hasStepType; }
    }
    public global::SELNEVEX.TStepType StepType {
      get { return stepType_; }
    }

    public const int StepNoFieldNumber = 2;
    /// <summary>
    /// A repeated field has no presence flag: an empty list means absent. The list is frozen once
    /// the message is made read-only.
    /// </summary>
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      // Returns a read-only view, so callers cannot change a built message's list through it.
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }
    public int StepNoCount {
      get { return stepNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }

    public const int CycleNoFieldNumber = 3;
    private bool hasCycleNo;
    /// <summary>
    /// An unset scalar field reads as 0 here and below; the matching Has property separates unset
    /// from an explicit 0.
    /// </summary>
    private uint cycleNo_;
    public bool HasCycleNo {
      get { return hasCycleNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    public const int RunStepCntFieldNumber = 4;
    private bool hasRunStepCnt;
    private uint runStepCnt_;
    public bool HasRunStepCnt {
      get { return hasRunStepCnt; }
    }
    [global::System.CLSCompliant(false)]
    public uint RunStepCnt {
      get { return runStepCnt_; }
    }

    public const int StepSwitchNumFieldNumber = 5;
    private bool hasStepSwitchNum;
    private uint stepSwitchNum_;
    public bool HasStepSwitchNum {
      get { return hasStepSwitchNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepSwitchNum {
      get { return stepSwitchNum_; }
    }

    public const int StepRunTimeFieldNumber = 6;
    private bool hasStepRunTime;
    /// <summary>
    /// StepRunTime and AllRunTime are 64-bit while the other counters are 32-bit. Each is written
    /// as a varint whose length grows with the value.
    /// </summary>
    private ulong stepRunTime_;
    public bool HasStepRunTime {
      get { return hasStepRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong StepRunTime {
      get { return stepRunTime_; }
    }

    public const int AllRunTimeFieldNumber = 7;
    private bool hasAllRunTime;
    private ulong allRunTime_;
    public bool HasAllRunTime {
      get { return hasAllRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong AllRunTime {
      get { return allRunTime_; }
    }

    public const int RealTimeFieldNumber = 8;
    private bool hasRealTime;
    private uint realTime_;
    public bool HasRealTime {
      get { return hasRealTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint RealTime {
      get { return realTime_; }
    }

    /// <summary>
    /// No field is checked, so nothing here can make this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order, then the unknown fields kept from parsing.
    /// Unrecognized data, including StepType numbers that are not TStepType members, therefore
    /// survives a parse and re-write.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The result is discarded; the call only fills memoizedSerializedSize so that SerializedSize
      // later returns the cached value.
      CalcSerializedSize();
      string[] field_names = _tProtoRunInfoFieldNames;
      if (hasStepType) {
        // The enum is written as its int value. field_names[7] is "StepType" in the sorted name
        // array.
        output.WriteEnum(1, field_names[7], (int) StepType, StepType);
      }
      if (stepNo_.Count > 0) {
        // Written unpacked, with one tag per element, which matches the one-byte-per-element tag
        // count in CalcSerializedSize.
        output.WriteUInt32Array(2, field_names[4], stepNo_);
      }
      if (hasCycleNo) {
        output.WriteUInt32(3, field_names[1], CycleNo);
      }
      if (hasRunStepCnt) {
        output.WriteUInt32(4, field_names[3], RunStepCnt);
      }
      if (hasStepSwitchNum) {
        output.WriteUInt32(5, field_names[6], StepSwitchNum);
      }
      if (hasStepRunTime) {
        output.WriteUInt64(6, field_names[5], StepRunTime);
      }
      if (hasAllRunTime) {
        output.WriteUInt64(7, field_names[0], AllRunTime);
      }
      if (hasRealTime) {
        output.WriteUInt32(8, field_names[2], RealTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Nothing here resets the cache, so it relies on a message not
    /// changing after its size is taken. PrepareBuilder copies a message before editing one that
    /// has been handed out.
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
    /// Adds the tagged size of each present field, the StepNo elements with one tag byte each, and
    /// the unknown fields, then caches the sum.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) StepType);
      }
      {
        // Example: StepNo {5, 300} costs 1 + 2 = 3 varint bytes plus 2 tag bytes, 5 in all. An
        // empty list adds 0.
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element, because tag 16 fits in a single varint byte.
        size += 1 * stepNo_.Count;
      }
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CycleNo);
      }
      if (hasRunStepCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, RunStepCnt);
      }
      if (hasStepSwitchNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, StepSwitchNum);
      }
      if (hasStepRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, StepRunTime);
      }
      if (hasAllRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(7, AllRunTime);
      }
      if (hasRealTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, RealTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and returns
    /// BuildParsed. The registry overloads pass the registry on to the reader.
    /// </summary>
    public static TProtoRunInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRunInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and parse only that many bytes, so
    /// messages can be read back to back from one stream.
    /// </summary>
    public static TProtoRunInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoRunInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the StepNo list so the built message cannot be changed through it, then returns
    /// itself for BuildPartial.
    /// </summary>
    private TProtoRunInfo MakeReadOnly() {
      stepNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// No copy is made now. The builder shares this message read-only and copies it on its first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoRunInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoRunInfo() { }
    /// <summary>
    /// Reading DevList.Descriptor runs that class's static initialization, so the descriptor and
    /// accessor table read above exist before they are used.
    /// </summary>
    static TProtoRunInfo() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRunInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; resultIsReadOnly makes the first change copy it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoRunInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must not be edited in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoRunInfo result;

      /// <summary>
      /// Copy-on-write step that each field mutator calls first: it replaces a shared result with a
      /// new message and merges the old contents in. The nested MergeFrom calls this again, but the
      /// flag is already false, so it does not recurse. The new message's StepNo list is not
      /// frozen, so the merge can append to it.
      /// </summary>
      private TProtoRunInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRunInfo original = result;
          result = new TProtoRunInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRunInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all changes by returning to the shared default instance without copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An editable one is copied by merging,
      /// so later edits on either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoRunInfo.Descriptor; }
      }

      public override TProtoRunInfo DefaultInstanceForType {
        get { return TProtoRunInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and freezes its list, so later builder changes copy first and never
      /// touch the returned message.
      /// </summary>
      public override TProtoRunInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRunInfo) {
          return MergeFrom((TProtoRunInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// StepType and scalar fields present in other overwrite this builder's values. StepNo
      /// elements are appended, so {1, 2} merged with {3} gives {1, 2, 3}, and unknown fields are
      /// merged too. An empty source (the default instance, checked by reference) is skipped.
      /// </summary>
      public override Builder MergeFrom(TProtoRunInfo other) {
        if (other == TProtoRunInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        if (other.HasRunStepCnt) {
          RunStepCnt = other.RunStepCnt;
        }
        if (other.HasStepSwitchNum) {
          StepSwitchNum = other.StepSwitchNum;
        }
        if (other.HasStepRunTime) {
          StepRunTime = other.StepRunTime;
        }
        if (other.HasAllRunTime) {
          AllRunTime = other.AllRunTime;
        }
        if (other.HasRealTime) {
          RealTime = other.RealTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known field is stored
      /// straight into result; anything else goes into a lazily created unknown-field set that is
      /// written back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from streams that identify fields by name. The name maps
          // to its tag (for example "CycleNo" at index 1 gives 24), and unknown names are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRunInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRunInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the unknown fields
              // gathered so far are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for a number that is not a TStepType member. That number
              // then goes into unknown fields as varint field 1, leaving StepType and its flag
              // unchanged, so the value is not lost on re-serialization.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16:
            // Tag 16 carries one unpacked element and tag 18 a packed run. ReadUInt32Array handles
            // both and appends, so repeated occurrences add up rather than replace each other.
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
            case 24: {
              // The Has flag takes the read's return value, so the field counts as present only
              // when a value was actually read. A later occurrence overwrites an earlier one.
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            case 32: {
              result.hasRunStepCnt = input.ReadUInt32(ref result.runStepCnt_);
              break;
            }
            case 40: {
              result.hasStepSwitchNum = input.ReadUInt32(ref result.stepSwitchNum_);
              break;
            }
            case 48: {
              result.hasStepRunTime = input.ReadUInt64(ref result.stepRunTime_);
              break;
            }
            case 56: {
              result.hasAllRunTime = input.ReadUInt64(ref result.allRunTime_);
              break;
            }
            case 64: {
              result.hasRealTime = input.ReadUInt32(ref result.realTime_);
              break;
            }
          }
        }

        // Reached at end of stream; the gathered unknown fields are stored the same way.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }
      public global::SELNEVEX.TStepType StepType {
        // Getters read result directly, so reading never triggers a copy.
        get { return result.StepType; }
        set { SetStepType(value); }
      }
      /// <summary>
      /// An enum needs no null check, and the value is stored even if it is not a named member.
      /// </summary>
      public Builder SetStepType(global::SELNEVEX.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }
      /// <summary>
      /// Restores both the flag and the tstUndefine default, so a cleared field reads the same as
      /// one never set.
      /// </summary>
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::SELNEVEX.TStepType.tstUndefine;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        // Calls PrepareBuilder first so the caller gets the builder's own editable list. Changes
        // made through it go straight into result.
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
      /// Empties the list; with no elements, WriteTo skips the field.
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
      /// <summary>
      /// Resets the value to 0 as well as clearing the flag; the other Clear methods below do the
      /// same for their fields.
      /// </summary>
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }

      public bool HasRunStepCnt {
        get { return result.hasRunStepCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint RunStepCnt {
        get { return result.RunStepCnt; }
        set { SetRunStepCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRunStepCnt(uint value) {
        PrepareBuilder();
        result.hasRunStepCnt = true;
        result.runStepCnt_ = value;
        return this;
      }
      public Builder ClearRunStepCnt() {
        PrepareBuilder();
        result.hasRunStepCnt = false;
        result.runStepCnt_ = 0;
        return this;
      }

      public bool HasStepSwitchNum {
        get { return result.hasStepSwitchNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepSwitchNum {
        get { return result.StepSwitchNum; }
        set { SetStepSwitchNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepSwitchNum(uint value) {
        PrepareBuilder();
        result.hasStepSwitchNum = true;
        result.stepSwitchNum_ = value;
        return this;
      }
      public Builder ClearStepSwitchNum() {
        PrepareBuilder();
        result.hasStepSwitchNum = false;
        result.stepSwitchNum_ = 0;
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
        result.stepRunTime_ = 0UL;
        return this;
      }

      public bool HasAllRunTime {
        get { return result.hasAllRunTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong AllRunTime {
        get { return result.AllRunTime; }
        set { SetAllRunTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAllRunTime(ulong value) {
        PrepareBuilder();
        result.hasAllRunTime = true;
        result.allRunTime_ = value;
        return this;
      }
      public Builder ClearAllRunTime() {
        PrepareBuilder();
        result.hasAllRunTime = false;
        result.allRunTime_ = 0UL;
        return this;
      }

      public bool HasRealTime {
        get { return result.hasRealTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint RealTime {
        get { return result.RealTime; }
        set { SetRealTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRealTime(uint value) {
        PrepareBuilder();
        result.hasRealTime = true;
        result.realTime_ = value;
        return this;
      }
      public Builder ClearRealTime() {
        PrepareBuilder();
        result.hasRealTime = false;
        result.realTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
