// Written in the style of the protobuf-csharp-port classes beside it (message TStepInfo of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStepInfo : pb::GeneratedMessage<TStepInfo, TStepInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one step record as an immutable Protocol Buffers message with twelve fields: two
    /// unsigned IDs, an enum type, five nested messages, a remark string and three repeated
    /// condition lists. Outside this class, instances come only from DefaultInstance, the static
    /// ParseFrom overloads or the nested Builder, whose private constructor access keeps callers
    /// from building one directly. The Builder starts by sharing a read-only message, copies it on
    /// the first change through PrepareBuilder, and freezes it again in BuildPartial. Parsing flows
    /// from ParseFrom into Builder.MergeFrom(ICodedInputStream), which dispatches on wire tags and
    /// keeps unrecognised data in UnknownFields. Writing first memoizes the size, then WriteTo
    /// emits present fields in field-number order followed by unknown fields.
    /// </summary>
    private static readonly TStepInfo defaultInstance = new TStepInfo().MakeReadOnly();
    /// <summary>
    /// Field names sorted by ordinal string order, because MergeFrom finds a named field with
    /// Array.BinarySearch over this array; an entry out of order would make that search miss or hit
    /// the wrong field.
    /// </summary>
    private static readonly string[] _tStepInfoFieldNames = new string[] { "StepCondition", "StepCut", "StepDbcCondition", "StepID", "StepIndex", "StepProtect", "StepRecord", "StepSet", "StepSmbusCondition", "StepType", "SubStep", "SubStepRemark" };
    /// <summary>
    /// Wire tags parallel to the name array above, each being field number times eight plus wire
    /// type: StepCondition is field 8, length-delimited (type 2), so 8*8+2 = 66, while StepID is
    /// field 1, varint (type 0), giving 8.
    /// </summary>
    private static readonly uint[] _tStepInfoFieldTags = new uint[] { 66, 42, 90, 8, 16, 58, 50, 34, 98, 24, 74, 82 };
    public static TStepInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStepInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStepInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by the StepInfo holder type, and the field accessor table below comes
    /// from the same place, so reflection-based access in the base class depends on both.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TStepInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStepInfo, TStepInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TStepInfo__FieldAccessorTable; }
    }

    public const int StepIDFieldNumber = 1;
    /// <summary>
    /// Each singular field pairs a has-flag with its value; only the flag decides whether WriteTo,
    /// CalcSerializedSize and MergeFrom treat the field as present, so a value of 0 with the flag
    /// set is still written.
    /// </summary>
    private bool hasStepID;
    private uint stepID_;
    public bool HasStepID {
      get { return hasStepID; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepID {
      get { return stepID_; }
    }

    public const int StepIndexFieldNumber = 2;
    private bool hasStepIndex;
    private uint stepIndex_;
    public bool HasStepIndex {
      get { return hasStepIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepIndex {
      get { return stepIndex_; }
    }

    public const int StepTypeFieldNumber = 3;
    private bool hasStepType;
    /// <summary>
    /// Starts at tstUndefine, the same value ClearStepType restores, so an unset and a cleared
    /// message read back the same StepType.
    /// </summary>
    private global::SELNEVEX.TStepType stepType_ = global::SELNEVEX.TStepType.tstUndefine;
    public bool HasStepType {
      get { return hasStepType; }
    }
    public global::SELNEVEX.TStepType StepType {
      get { return stepType_; }
    }

    public const int StepSetFieldNumber = 4;
    private bool hasStepSet;
    private global::SELNEVEX.TProtoStepSet stepSet_;
    public bool HasStepSet {
      get { return hasStepSet; }
    }
    public global::SELNEVEX.TProtoStepSet StepSet {
      // A missing nested message reads as the type's DefaultInstance, never null; HasStepSet is
      // the only way to tell an absent field from an empty one.
      get { return stepSet_ ?? global::SELNEVEX.TProtoStepSet.DefaultInstance; }
    }

    public const int StepCutFieldNumber = 5;
    private bool hasStepCut;
    private global::SELNEVEX.TProtoStepCutoff stepCut_;
    public bool HasStepCut {
      get { return hasStepCut; }
    }
    public global::SELNEVEX.TProtoStepCutoff StepCut {
      get { return stepCut_ ?? global::SELNEVEX.TProtoStepCutoff.DefaultInstance; }
    }

    public const int StepRecordFieldNumber = 6;
    private bool hasStepRecord;
    private global::SELNEVEX.TProtoStepRecord stepRecord_;
    public bool HasStepRecord {
      get { return hasStepRecord; }
    }
    public global::SELNEVEX.TProtoStepRecord StepRecord {
      get { return stepRecord_ ?? global::SELNEVEX.TProtoStepRecord.DefaultInstance; }
    }

    public const int StepProtectFieldNumber = 7;
    private bool hasStepProtect;
    private global::SELNEVEX.TProtoStepProtect stepProtect_;
    public bool HasStepProtect {
      get { return hasStepProtect; }
    }
    public global::SELNEVEX.TProtoStepProtect StepProtect {
      get { return stepProtect_ ?? global::SELNEVEX.TProtoStepProtect.DefaultInstance; }
    }

    public const int StepConditionFieldNumber = 8;
    /// <summary>
    /// Repeated fields are created with each instance and become frozen when MakeReadOnly runs, so
    /// the list returned by StepConditionList on a built message cannot be changed.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoStepCondition> stepCondition_ = new pbc::PopsicleList<global::SELNEVEX.TProtoStepCondition>();
    public scg::IList<global::SELNEVEX.TProtoStepCondition> StepConditionList {
      get { return stepCondition_; }
    }
    public int StepConditionCount {
      get { return stepCondition_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an index outside 0 to StepConditionCount - 1 throws from
    /// the list.
    /// </summary>
    public global::SELNEVEX.TProtoStepCondition GetStepCondition(int index) {
      return stepCondition_[index];
    }

    public const int SubStepFieldNumber = 9;
    private bool hasSubStep;
    private global::SELNEVEX.TPacketStepData subStep_;
    public bool HasSubStep {
      get { return hasSubStep; }
    }
    public global::SELNEVEX.TPacketStepData SubStep {
      get { return subStep_ ?? global::SELNEVEX.TPacketStepData.DefaultInstance; }
    }

    public const int SubStepRemarkFieldNumber = 10;
    private bool hasSubStepRemark;
    /// <summary>
    /// Starts as the empty string, not null, so SubStepRemark can be read safely when
    /// HasSubStepRemark is false.
    /// </summary>
    private string subStepRemark_ = "";
    public bool HasSubStepRemark {
      get { return hasSubStepRemark; }
    }
    public string SubStepRemark {
      get { return subStepRemark_; }
    }

    public const int StepDbcConditionFieldNumber = 11;
    private pbc::PopsicleList<global::SELNEVEX.TProtoStepDbcCondition> stepDbcCondition_ = new pbc::PopsicleList<global::SELNEVEX.TProtoStepDbcCondition>();
    public scg::IList<global::SELNEVEX.TProtoStepDbcCondition> StepDbcConditionList {
      get { return stepDbcCondition_; }
    }
    public int StepDbcConditionCount {
      get { return stepDbcCondition_.Count; }
    }
    public global::SELNEVEX.TProtoStepDbcCondition GetStepDbcCondition(int index) {
      return stepDbcCondition_[index];
    }

    public const int StepSmbusConditionFieldNumber = 12;
    private pbc::PopsicleList<global::SELNEVEX.TProtoStepSmbusCondition> stepSmbusCondition_ = new pbc::PopsicleList<global::SELNEVEX.TProtoStepSmbusCondition>();
    public scg::IList<global::SELNEVEX.TProtoStepSmbusCondition> StepSmbusConditionList {
      get { return stepSmbusCondition_; }
    }
    public int StepSmbusConditionCount {
      get { return stepSmbusCondition_.Count; }
    }
    public global::SELNEVEX.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
      return stepSmbusCondition_[index];
    }

    /// <summary>
    /// Returns true without checking any field or nested message, so Build and BuildParsed never
    /// reject a TStepInfo for missing content.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits fields in ascending field number, each guarded by its has-flag, and repeated fields
    /// only when non-empty; the field_names indexes follow the sorted name array, for example
    /// StepID is entry 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing so that a later SerializedSize read, such as
      // an enclosing message writing this one's length prefix, returns the cached value.
      CalcSerializedSize();
      string[] field_names = _tStepInfoFieldNames;
      if (hasStepID) {
        output.WriteUInt32(1, field_names[3], StepID);
      }
      if (hasStepIndex) {
        output.WriteUInt32(2, field_names[4], StepIndex);
      }
      if (hasStepType) {
        output.WriteEnum(3, field_names[9], (int) StepType, StepType);
      }
      if (hasStepSet) {
        output.WriteMessage(4, field_names[7], StepSet);
      }
      if (hasStepCut) {
        output.WriteMessage(5, field_names[1], StepCut);
      }
      if (hasStepRecord) {
        output.WriteMessage(6, field_names[6], StepRecord);
      }
      if (hasStepProtect) {
        output.WriteMessage(7, field_names[5], StepProtect);
      }
      // Each list element is written as its own tag-66 length-delimited entry, which matches the
      // per-element sizing in CalcSerializedSize.
      if (stepCondition_.Count > 0) {
        output.WriteMessageArray(8, field_names[0], stepCondition_);
      }
      if (hasSubStep) {
        output.WriteMessage(9, field_names[10], SubStep);
      }
      if (hasSubStepRemark) {
        output.WriteString(10, field_names[11], SubStepRemark);
      }
      if (stepDbcCondition_.Count > 0) {
        output.WriteMessageArray(11, field_names[2], stepDbcCondition_);
      }
      if (stepSmbusCondition_.Count > 0) {
        output.WriteMessageArray(12, field_names[8], stepSmbusCondition_);
      }
      // Unknown fields kept from parsing are appended last, so data this type does not recognise
      // survives a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Minus one marks the size as not yet computed; it is cached once and never reset.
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
    /// Adds tag, length and payload sizes of each present field; for example StepID = 300 with its
    /// flag set adds 3 bytes, one for tag 8 and two for the varint 300, which needs nine bits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StepID);
      }
      if (hasStepIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, StepIndex);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) StepType);
      }
      if (hasStepSet) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, StepSet);
      }
      if (hasStepCut) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, StepCut);
      }
      if (hasStepRecord) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, StepRecord);
      }
      if (hasStepProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, StepProtect);
      }
      // Repeated message elements are sized one by one, each with its own tag and length prefix,
      // with no flag check because an empty list adds nothing.
      foreach (global::SELNEVEX.TProtoStepCondition element in StepConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasSubStep) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, SubStep);
      }
      if (hasSubStepRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(10, SubStepRemark);
      }
      foreach (global::SELNEVEX.TProtoStepDbcCondition element in StepDbcConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::SELNEVEX.TProtoStepSmbusCondition element in StepSmbusConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      // Unknown fields are counted because WriteTo writes them too; leaving them out would make
      // the size disagree with the bytes written.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the whole input into it and builds
    /// the result; the extension registry variants pass the registry down to nested message
    /// parsing.
    /// </summary>
    public static TStepInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStepInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStepInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStepInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStepInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix and then only that many bytes, so
    /// several messages can be read one after another from the same stream.
    /// </summary>
    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the three repeated lists; the singular fields have no public setters on the message,
    /// so freezing the lists is what makes a built message unchangeable.
    /// </summary>
    private TStepInfo MakeReadOnly() {
      stepCondition_.MakeReadOnly();
      stepDbcCondition_.MakeReadOnly();
      stepSmbusCondition_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStepInfo prototype) {
      return new Builder(prototype);
    }

    private TStepInfo() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs that type's static initializer, so descriptors are set up
    /// before any TStepInfo member that relies on them is used.
    /// </summary>
    static TStepInfo() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStepInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the read-only default instance, so nothing is allocated until the first
      /// change goes through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message rather than copying it; it is marked read-only so the first
      /// change copies it and the original stays untouched.
      /// </summary>
      internal Builder(TStepInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code, such as the default instance, a prototype
      /// or a message already returned by BuildPartial; any change must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private TStepInfo result;

      /// <summary>
      /// Copy-on-write step called by every mutator: for CreateBuilder(msg).SetStepID(5), the first
      /// call copies msg's fields into a new TStepInfo and only then sets StepID, leaving msg
      /// unchanged.
      /// </summary>
      private TStepInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TStepInfo original = result;
          result = new TStepInfo();
          // The flag is cleared before the merge because MergeFrom calls PrepareBuilder again;
          // with the flag still set, that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so edits made by the base class land in the private copy,
      /// never in a shared message.
      /// </summary>
      protected override TStepInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing the current result, so a message
      /// already returned by BuildPartial is not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can simply be shared by the clone, whereas a private, mutable result is
      /// copied field by field so the two builders don't edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStepInfo.Descriptor; }
      }

      public override TStepInfo DefaultInstanceForType {
        get { return TStepInfo.DefaultInstance; }
      }

      /// <summary>
      /// Performs no validation; it freezes and returns result and marks it shared, so the next
      /// change copies it again. Calling it twice with no change in between returns the same
      /// instance.
      /// </summary>
      public override TStepInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are left to the base class's generic merge, which works through
      /// descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStepInfo) {
          return MergeFrom((TStepInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: scalars and the remark overwrite, nested messages merge recursively, and
      /// repeated lists append, so merging 3 conditions into a builder holding 2 gives 5,
      /// duplicates included.
      /// </summary>
      public override Builder MergeFrom(TStepInfo other) {
        // A reference check: the default instance has nothing set, so skipping it also avoids a
        // needless copy in PrepareBuilder.
        if (other == TStepInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepIndex) {
          StepIndex = other.StepIndex;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasStepSet) {
          MergeStepSet(other.StepSet);
        }
        if (other.HasStepCut) {
          MergeStepCut(other.StepCut);
        }
        if (other.HasStepRecord) {
          MergeStepRecord(other.StepRecord);
        }
        if (other.HasStepProtect) {
          MergeStepProtect(other.StepProtect);
        }
        if (other.stepCondition_.Count != 0) {
          result.stepCondition_.Add(other.stepCondition_);
        }
        if (other.HasSubStep) {
          MergeSubStep(other.SubStep);
        }
        if (other.HasSubStepRemark) {
          SubStepRemark = other.SubStepRemark;
        }
        if (other.stepDbcCondition_.Count != 0) {
          result.stepDbcCondition_.Add(other.stepDbcCondition_);
        }
        if (other.stepSmbusCondition_.Count != 0) {
          result.stepSmbusCondition_.Add(other.stepSmbusCondition_);
        }
        // Unknown fields of the other message are merged in as well, so they are kept when this
        // builder is later written out.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, merging each
      /// recognised field into result and everything else into an unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the current UnknownFields, so unknown data from earlier
        // merges is kept and inputs with no unknown fields allocate nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input streams report a field name with tag 0 instead of a numeric tag; the name
          // is mapped to its tag, for example StepSet gives index 7 and tag 34, and then handled
          // like binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStepInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStepInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the sorted name array is stored as an unknown field under that name,
              // and the loop moves on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Field number 0 is not allowed on the wire, so a zero tag that was not resolved from
            // a name is rejected as invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group inside another
              // message; the pending unknown fields are committed before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not matched by a case below lands here and is kept as an unknown field, so
              // data from newer senders is not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Tag 8 is field 1 as a varint; the read's success result becomes the has-flag.
              result.hasStepID = input.ReadUInt32(ref result.stepID_);
              break;
            }
            case 16: {
              result.hasStepIndex = input.ReadUInt32(ref result.stepIndex_);
              break;
            }
            case 24: {
              object unknown;
              // ReadEnum stores the value and returns true only for a value defined in TStepType;
              // otherwise the number comes back through unknown.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoStepSet.Builder subBuilder = global::SELNEVEX.TProtoStepSet.CreateBuilder();
              // A second occurrence of the same nested message is merged into the first rather
              // than replacing it, which is the protocol's rule for singular message fields; the
              // setter below then sets the has-flag.
              if (result.hasStepSet) {
                subBuilder.MergeFrom(StepSet);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSet = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::SELNEVEX.TProtoStepCutoff.Builder subBuilder = global::SELNEVEX.TProtoStepCutoff.CreateBuilder();
              if (result.hasStepCut) {
                subBuilder.MergeFrom(StepCut);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepCut = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::SELNEVEX.TProtoStepRecord.Builder subBuilder = global::SELNEVEX.TProtoStepRecord.CreateBuilder();
              if (result.hasStepRecord) {
                subBuilder.MergeFrom(StepRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepRecord = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::SELNEVEX.TProtoStepProtect.Builder subBuilder = global::SELNEVEX.TProtoStepProtect.CreateBuilder();
              if (result.hasStepProtect) {
                subBuilder.MergeFrom(StepProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepProtect = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Each tag-66 entry read here becomes one more element at the end of the list, after
              // any elements already present.
              input.ReadMessageArray(tag, field_name, result.stepCondition_, global::SELNEVEX.TProtoStepCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              global::SELNEVEX.TPacketStepData.Builder subBuilder = global::SELNEVEX.TPacketStepData.CreateBuilder();
              if (result.hasSubStep) {
                subBuilder.MergeFrom(SubStep);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SubStep = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              // Tag 82 is field 10, a length-delimited string; as with the scalars, the read's
              // result sets the has-flag.
              result.hasSubStepRemark = input.ReadString(ref result.subStepRemark_);
              break;
            }
            case 90: {
              input.ReadMessageArray(tag, field_name, result.stepDbcCondition_, global::SELNEVEX.TProtoStepDbcCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.stepSmbusCondition_, global::SELNEVEX.TProtoStepSmbusCondition.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Commits unknown fields gathered during the loop; nothing is assigned when none were
        // seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepID(uint value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the flag as well as zeroing the value, so WriteTo and CalcSerializedSize
      /// leave the field out entirely.
      /// </summary>
      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

      public bool HasStepIndex {
        get { return result.hasStepIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepIndex {
        get { return result.StepIndex; }
        set { SetStepIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepIndex(uint value) {
        PrepareBuilder();
        result.hasStepIndex = true;
        result.stepIndex_ = value;
        return this;
      }
      public Builder ClearStepIndex() {
        PrepareBuilder();
        result.hasStepIndex = false;
        result.stepIndex_ = 0;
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

      public bool HasStepSet {
       get { return result.hasStepSet; }
      }
      public global::SELNEVEX.TProtoStepSet StepSet {
        get { return result.StepSet; }
        set { SetStepSet(value); }
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call leaves the builder exactly
      /// as it was, without even copying a shared result.
      /// </summary>
      public Builder SetStepSet(global::SELNEVEX.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from the given builder, not the builder itself, so this field
      /// holds a finished message.
      /// </summary>
      public Builder SetStepSet(global::SELNEVEX.TProtoStepSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing, non-default StepSet through a fresh sub-builder, so fields set in
      /// value override matching fields and the rest of the old StepSet is kept; otherwise value is
      /// stored as it is.
      /// </summary>
      public Builder MergeStepSet(global::SELNEVEX.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSet &&
            result.stepSet_ != global::SELNEVEX.TProtoStepSet.DefaultInstance) {
            result.stepSet_ = global::SELNEVEX.TProtoStepSet.CreateBuilder(result.stepSet_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSet_ = value;
        }
        result.hasStepSet = true;
        return this;
      }
      /// <summary>
      /// Stores null instead of the default instance; the message getter turns null into
      /// TProtoStepSet.DefaultInstance.
      /// </summary>
      public Builder ClearStepSet() {
        PrepareBuilder();
        result.hasStepSet = false;
        result.stepSet_ = null;
        return this;
      }

      public bool HasStepCut {
       get { return result.hasStepCut; }
      }
      public global::SELNEVEX.TProtoStepCutoff StepCut {
        get { return result.StepCut; }
        set { SetStepCut(value); }
      }
      public Builder SetStepCut(global::SELNEVEX.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = value;
        return this;
      }
      public Builder SetStepCut(global::SELNEVEX.TProtoStepCutoff.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeStepSet, applied to StepCut.
      /// </summary>
      public Builder MergeStepCut(global::SELNEVEX.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepCut &&
            result.stepCut_ != global::SELNEVEX.TProtoStepCutoff.DefaultInstance) {
            result.stepCut_ = global::SELNEVEX.TProtoStepCutoff.CreateBuilder(result.stepCut_).MergeFrom(value).BuildPartial();
        } else {
          result.stepCut_ = value;
        }
        result.hasStepCut = true;
        return this;
      }
      public Builder ClearStepCut() {
        PrepareBuilder();
        result.hasStepCut = false;
        result.stepCut_ = null;
        return this;
      }

      public bool HasStepRecord {
       get { return result.hasStepRecord; }
      }
      public global::SELNEVEX.TProtoStepRecord StepRecord {
        get { return result.StepRecord; }
        set { SetStepRecord(value); }
      }
      public Builder SetStepRecord(global::SELNEVEX.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = value;
        return this;
      }
      public Builder SetStepRecord(global::SELNEVEX.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeStepSet, applied to StepRecord.
      /// </summary>
      public Builder MergeStepRecord(global::SELNEVEX.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepRecord &&
            result.stepRecord_ != global::SELNEVEX.TProtoStepRecord.DefaultInstance) {
            result.stepRecord_ = global::SELNEVEX.TProtoStepRecord.CreateBuilder(result.stepRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.stepRecord_ = value;
        }
        result.hasStepRecord = true;
        return this;
      }
      public Builder ClearStepRecord() {
        PrepareBuilder();
        result.hasStepRecord = false;
        result.stepRecord_ = null;
        return this;
      }

      public bool HasStepProtect {
       get { return result.hasStepProtect; }
      }
      public global::SELNEVEX.TProtoStepProtect StepProtect {
        get { return result.StepProtect; }
        set { SetStepProtect(value); }
      }
      public Builder SetStepProtect(global::SELNEVEX.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = value;
        return this;
      }
      public Builder SetStepProtect(global::SELNEVEX.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeStepSet, applied to StepProtect.
      /// </summary>
      public Builder MergeStepProtect(global::SELNEVEX.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepProtect &&
            result.stepProtect_ != global::SELNEVEX.TProtoStepProtect.DefaultInstance) {
            result.stepProtect_ = global::SELNEVEX.TProtoStepProtect.CreateBuilder(result.stepProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.stepProtect_ = value;
        }
        result.hasStepProtect = true;
        return this;
      }
      public Builder ClearStepProtect() {
        PrepareBuilder();
        result.hasStepProtect = false;
        result.stepProtect_ = null;
        return this;
      }

      /// <summary>
      /// PrepareBuilder runs first so the list handed out belongs to this builder's private copy; a
      /// reference kept past BuildPartial points at a frozen list and can no longer be changed.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoStepCondition> StepConditionList {
        get { return PrepareBuilder().stepCondition_; }
      }
      public int StepConditionCount {
        // Reads the current result without PrepareBuilder, so counting or reading never forces a
        // copy.
        get { return result.StepConditionCount; }
      }
      public global::SELNEVEX.TProtoStepCondition GetStepCondition(int index) {
        return result.GetStepCondition(index);
      }
      /// <summary>
      /// Replaces an existing element in place; an index outside the current list throws from the
      /// list rather than growing it.
      /// </summary>
      public Builder SetStepCondition(int index, global::SELNEVEX.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_[index] = value;
        return this;
      }
      public Builder SetStepCondition(int index, global::SELNEVEX.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepCondition(global::SELNEVEX.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_.Add(value);
        return this;
      }
      public Builder AddStepCondition(global::SELNEVEX.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order after the existing ones.
      /// </summary>
      public Builder AddRangeStepCondition(scg::IEnumerable<global::SELNEVEX.TProtoStepCondition> values) {
        PrepareBuilder();
        result.stepCondition_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the builder's private copy; messages already built keep their own conditions.
      /// </summary>
      public Builder ClearStepCondition() {
        PrepareBuilder();
        result.stepCondition_.Clear();
        return this;
      }

      public bool HasSubStep {
       get { return result.hasSubStep; }
      }
      public global::SELNEVEX.TPacketStepData SubStep {
        get { return result.SubStep; }
        set { SetSubStep(value); }
      }
      public Builder SetSubStep(global::SELNEVEX.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = value;
        return this;
      }
      public Builder SetSubStep(global::SELNEVEX.TPacketStepData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeStepSet, applied to SubStep.
      /// </summary>
      public Builder MergeSubStep(global::SELNEVEX.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSubStep &&
            result.subStep_ != global::SELNEVEX.TPacketStepData.DefaultInstance) {
            result.subStep_ = global::SELNEVEX.TPacketStepData.CreateBuilder(result.subStep_).MergeFrom(value).BuildPartial();
        } else {
          result.subStep_ = value;
        }
        result.hasSubStep = true;
        return this;
      }
      public Builder ClearSubStep() {
        PrepareBuilder();
        result.hasSubStep = false;
        result.subStep_ = null;
        return this;
      }

      public bool HasSubStepRemark {
        get { return result.hasSubStepRemark; }
      }
      public string SubStepRemark {
        get { return result.SubStepRemark; }
        set { SetSubStepRemark(value); }
      }
      /// <summary>
      /// Null is rejected; to remove the remark, ClearSubStepRemark resets it to the empty string
      /// and drops the flag so it is not written.
      /// </summary>
      public Builder SetSubStepRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStepRemark = true;
        result.subStepRemark_ = value;
        return this;
      }
      public Builder ClearSubStepRemark() {
        PrepareBuilder();
        result.hasSubStepRemark = false;
        result.subStepRemark_ = "";
        return this;
      }

      /// <summary>
      /// Like StepConditionList, copies a shared result before handing out the list, which is
      /// frozen once BuildPartial runs.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoStepDbcCondition> StepDbcConditionList {
        get { return PrepareBuilder().stepDbcCondition_; }
      }
      public int StepDbcConditionCount {
        get { return result.StepDbcConditionCount; }
      }
      public global::SELNEVEX.TProtoStepDbcCondition GetStepDbcCondition(int index) {
        return result.GetStepDbcCondition(index);
      }
      public Builder SetStepDbcCondition(int index, global::SELNEVEX.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_[index] = value;
        return this;
      }
      public Builder SetStepDbcCondition(int index, global::SELNEVEX.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepDbcCondition(global::SELNEVEX.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_.Add(value);
        return this;
      }
      public Builder AddStepDbcCondition(global::SELNEVEX.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all given DBC conditions after the existing ones, keeping their order.
      /// </summary>
      public Builder AddRangeStepDbcCondition(scg::IEnumerable<global::SELNEVEX.TProtoStepDbcCondition> values) {
        PrepareBuilder();
        result.stepDbcCondition_.Add(values);
        return this;
      }
      public Builder ClearStepDbcCondition() {
        PrepareBuilder();
        result.stepDbcCondition_.Clear();
        return this;
      }

      /// <summary>
      /// Like the other list getters, returns the private copy's list, so edits to it change this
      /// builder's result directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoStepSmbusCondition> StepSmbusConditionList {
        get { return PrepareBuilder().stepSmbusCondition_; }
      }
      public int StepSmbusConditionCount {
        get { return result.StepSmbusConditionCount; }
      }
      public global::SELNEVEX.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
        return result.GetStepSmbusCondition(index);
      }
      public Builder SetStepSmbusCondition(int index, global::SELNEVEX.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = value;
        return this;
      }
      public Builder SetStepSmbusCondition(int index, global::SELNEVEX.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepSmbusCondition(global::SELNEVEX.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(value);
        return this;
      }
      public Builder AddStepSmbusCondition(global::SELNEVEX.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all given SMBus conditions after the existing ones, keeping their order.
      /// </summary>
      public Builder AddRangeStepSmbusCondition(scg::IEnumerable<global::SELNEVEX.TProtoStepSmbusCondition> values) {
        PrepareBuilder();
        result.stepSmbusCondition_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the SMBus condition list on the private copy, so WriteTo then skips field 12
      /// altogether.
      /// </summary>
      public Builder ClearStepSmbusCondition() {
        PrepareBuilder();
        result.stepSmbusCondition_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
