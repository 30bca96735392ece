// Written in the style of the protobuf-csharp-port classes beside it (message TPacketStepData of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStepData : pb::GeneratedMessage<TPacketStepData, TPacketStepData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Carries two byte strings (Guid, StepGuid), a repeated TStepInfo list, two uint values
    /// (StartStepID, RateMode) and five nested messages (GlobalRecord, GlobalProtect, GlobalParam
    /// and the FloatValue wrappers MultCap and NominalCap), and converts them to and from protocol
    /// buffer wire format through Google.ProtocolBuffers. A built message is read-only; the nested
    /// Builder shares it until the first edit and then copies it through PrepareBuilder and
    /// MergeFrom. Parsing runs ParseFrom, then the Builder's tag loop, then BuildParsed. WriteTo
    /// and CalcSerializedSize visit the same ten fields in field-number order and have to stay in
    /// step with each other.
    /// </summary>
    private static readonly TPacketStepData defaultInstance = new TPacketStepData().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal comparison so that Array.BinarySearch in the parser works. The tag array
    /// is parallel to it, and WriteTo indexes names by this sorted position, for example Guid at
    /// index 3 and StepInfo at index 9. A new field has to go in at its sorted position in both
    /// arrays.
    /// </summary>
    private static readonly string[] _tPacketStepDataFieldNames = new string[] { "GlobalParam", "GlobalProtect", "GlobalRecord", "Guid", "MultCap", "NominalCap", "RateMode", "StartStepID", "StepGuid", "StepInfo" };
    /// <summary>
    /// Tag = (field number &lt;&lt; 3) | wire type. Message, bytes and list fields use wire type 2,
    /// so GlobalParam is (11 &lt;&lt; 3) | 2 = 90 and StepGuid is (4 &lt;&lt; 3) | 2 = 34. The two
    /// uint32 fields use varint type 0, so StartStepID is 5 &lt;&lt; 3 = 40 and RateMode is 8
    /// &lt;&lt; 3 = 64. These are the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _tPacketStepDataFieldTags = new uint[] { 90, 58, 50, 10, 74, 82, 64, 40, 34, 18 };
    public static TPacketStepData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStepData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStepData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TPacketStepData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStepData, TPacketStepData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TPacketStepData__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepInfoFieldNumber = 2;
    private pbc::PopsicleList<global::SELNEVEX.TStepInfo> stepInfo_ = new pbc::PopsicleList<global::SELNEVEX.TStepInfo>();
    public scg::IList<global::SELNEVEX.TStepInfo> StepInfoList {
      get { return stepInfo_; }
    }
    public int StepInfoCount {
      get { return stepInfo_.Count; }
    }
    public global::SELNEVEX.TStepInfo GetStepInfo(int index) {
      return stepInfo_[index];
    }

    public const int StepGuidFieldNumber = 4;
    private bool hasStepGuid;
    private pb::ByteString stepGuid_ = pb::ByteString.Empty;
    public bool HasStepGuid {
      get { return hasStepGuid; }
    }
    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public const int StartStepIDFieldNumber = 5;
    /// <summary>
    /// Presence has its own flag, so a StartStepID explicitly set to 0 is still written, while an
    /// unset one is omitted even though both read as 0.
    /// </summary>
    private bool hasStartStepID;
    private uint startStepID_;
    public bool HasStartStepID {
      get { return hasStartStepID; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartStepID {
      get { return startStepID_; }
    }

    public const int GlobalRecordFieldNumber = 6;
    private bool hasGlobalRecord;
    /// <summary>
    /// Stays null until it is set or parsed, and the getter returns
    /// TProtoStepRecord.DefaultInstance in that case, so callers never see null. HasGlobalRecord is
    /// the only way to tell an unset field from an empty one. GlobalProtect, MultCap, NominalCap
    /// and GlobalParam follow the same rule.
    /// </summary>
    private global::SELNEVEX.TProtoStepRecord globalRecord_;
    public bool HasGlobalRecord {
      get { return hasGlobalRecord; }
    }
    public global::SELNEVEX.TProtoStepRecord GlobalRecord {
      get { return globalRecord_ ?? global::SELNEVEX.TProtoStepRecord.DefaultInstance; }
    }

    public const int GlobalProtectFieldNumber = 7;
    private bool hasGlobalProtect;
    private global::SELNEVEX.TProtoStepProtect globalProtect_;
    public bool HasGlobalProtect {
      get { return hasGlobalProtect; }
    }
    public global::SELNEVEX.TProtoStepProtect GlobalProtect {
      get { return globalProtect_ ?? global::SELNEVEX.TProtoStepProtect.DefaultInstance; }
    }

    public const int RateModeFieldNumber = 8;
    private bool hasRateMode;
    private uint rateMode_;
    public bool HasRateMode {
      get { return hasRateMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint RateMode {
      get { return rateMode_; }
    }

    public const int MultCapFieldNumber = 9;
    private bool hasMultCap;
    /// <summary>
    /// FloatValue is the google.protobuf wrapper message, so the float travels as a nested message
    /// with its own tag and length rather than as a bare float field.
    /// </summary>
    private global::google.protobuf.FloatValue multCap_;
    public bool HasMultCap {
      get { return hasMultCap; }
    }
    public global::google.protobuf.FloatValue MultCap {
      get { return multCap_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int NominalCapFieldNumber = 10;
    private bool hasNominalCap;
    private global::google.protobuf.FloatValue nominalCap_;
    public bool HasNominalCap {
      get { return hasNominalCap; }
    }
    public global::google.protobuf.FloatValue NominalCap {
      get { return nominalCap_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int GlobalParamFieldNumber = 11;
    private bool hasGlobalParam;
    private global::SELNEVEX.TProtoStepGlobalProtect globalParam_;
    public bool HasGlobalParam {
      get { return hasGlobalParam; }
    }
    public global::SELNEVEX.TProtoStepGlobalProtect GlobalParam {
      get { return globalParam_ ?? global::SELNEVEX.TProtoStepGlobalProtect.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the cached size first. It then writes fields in ascending field-number order, each one
    /// only when its flag is set or, for StepInfo, when the list is non-empty, and appends unknown
    /// fields last. Nested messages go out through WriteMessage as length-prefixed entries.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketStepDataFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[3], Guid);
      }
      if (stepInfo_.Count > 0) {
        output.WriteMessageArray(2, field_names[9], stepInfo_);
      }
      if (hasStepGuid) {
        output.WriteBytes(4, field_names[8], StepGuid);
      }
      if (hasStartStepID) {
        output.WriteUInt32(5, field_names[7], StartStepID);
      }
      if (hasGlobalRecord) {
        output.WriteMessage(6, field_names[2], GlobalRecord);
      }
      if (hasGlobalProtect) {
        output.WriteMessage(7, field_names[1], GlobalProtect);
      }
      if (hasRateMode) {
        output.WriteUInt32(8, field_names[6], RateMode);
      }
      if (hasMultCap) {
        output.WriteMessage(9, field_names[4], MultCap);
      }
      if (hasNominalCap) {
        output.WriteMessage(10, field_names[5], NominalCap);
      }
      if (hasGlobalParam) {
        output.WriteMessage(11, field_names[0], GlobalParam);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; any other value is returned unchanged by SerializedSize
    /// and CalcSerializedSize.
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
    /// Adds up the tag, length and payload bytes of every present field and caches the sum.
    /// Example: StartStepID 300 costs 1 tag byte + 2 varint bytes = 3, RateMode 1 costs 2, and a
    /// nested GlobalRecord adds 1 tag byte, a length varint and its own SerializedSize. Unset
    /// fields add nothing, so an empty message with no unknown fields has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      foreach (global::SELNEVEX.TStepInfo element in StepInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, StepGuid);
      }
      if (hasStartStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, StartStepID);
      }
      if (hasGlobalRecord) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, GlobalRecord);
      }
      if (hasGlobalProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, GlobalProtect);
      }
      if (hasRateMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, RateMode);
      }
      if (hasMultCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, MultCap);
      }
      if (hasNominalCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, NominalCap);
      }
      if (hasGlobalParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, GlobalParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a new Builder, merges the whole input and finishes with
    /// BuildParsed; the registry overloads pass extensionRegistry down to nested messages.
    /// </summary>
    public static TPacketStepData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStepData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStepData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStepData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStepData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message, so one stream can hold several messages in a
    /// row.
    /// </summary>
    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// StepInfo is the only container field; the other fields change only through Builder
    /// assignments to result.
    /// </summary>
    private TPacketStepData MakeReadOnly() {
      stepInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStepData prototype) {
      return new Builder(prototype);
    }

    private TPacketStepData() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs that class's static setup first, which provides the
    /// descriptor and accessor table returned above; the comparison result is unused.
    /// </summary>
    static TPacketStepData() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStepData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance; no copy is made until an edit calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStepData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketStepData result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a new instance, and the old one's fields are
      /// merged in. resultIsReadOnly has to be cleared before MergeFrom, since MergeFrom and the
      /// setters it calls invoke PrepareBuilder again and would loop without end otherwise. Nested
      /// messages come across through the Merge methods, which take the incoming instance unchanged
      /// because the new copy has none set yet.
      /// </summary>
      private TPacketStepData PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStepData original = result;
          result = new TPacketStepData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStepData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at DefaultInstance instead of clearing fields in place, so a message already
      /// returned by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a mutable one is copied through MergeFrom so that the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketStepData.Descriptor; }
      }

      public override TPacketStepData DefaultInstanceForType {
        get { return TPacketStepData.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and shares the result; later edits copy it first, so this builder never changes
      /// the returned message.
      /// </summary>
      public override TPacketStepData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStepData) {
          return MergeFrom((TPacketStepData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips DefaultInstance by reference. For each field that other has, byte strings and uint
      /// values overwrite the current ones, StepInfo entries are appended after the current ones,
      /// and each nested message is merged through its Merge method rather than replaced. Example:
      /// a current RateMode of 2 and other's 5 give 5, while a current StepInfo of 2 entries and
      /// other's 3 give 5 entries. Fields that other lacks stay as they are.
      /// </summary>
      public override Builder MergeFrom(TPacketStepData other) {
        if (other == TPacketStepData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.stepInfo_.Count != 0) {
          result.stepInfo_.Add(other.stepInfo_);
        }
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        if (other.HasStartStepID) {
          StartStepID = other.StartStepID;
        }
        if (other.HasGlobalRecord) {
          MergeGlobalRecord(other.GlobalRecord);
        }
        if (other.HasGlobalProtect) {
          MergeGlobalProtect(other.GlobalProtect);
        }
        if (other.HasRateMode) {
          RateMode = other.RateMode;
        }
        if (other.HasMultCap) {
          MergeMultCap(other.MultCap);
        }
        if (other.HasNominalCap) {
          MergeNominalCap(other.NominalCap);
        }
        if (other.HasGlobalParam) {
          MergeGlobalParam(other.GlobalParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. The
      /// UnknownFieldSet builder is created on the first unknown tag or name only, seeded with the
      /// existing unknown fields, and stored back on both exits, so unknown data from earlier
      /// merges is kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that identifies fields by name gives tag 0 plus the name. BinarySearch on the
          // sorted names turns it into the real tag, so "RateMode" at index 6 becomes 64, and an
          // unrecognised name goes to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStepDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStepDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A bare zero tag names no field, so parsing stops with InvalidTag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Any other tag, including field numbers this message does not define, is read into
            // the unknown fields rather than dropped, so WriteTo can emit it again.
            default: {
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
            case 10: {
              // ReadBytes fills the field through ref, and its return value becomes the presence
              // flag; case 34 does the same for StepGuid.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.stepInfo_, global::SELNEVEX.TStepInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
            case 40: {
              // uint32 fields arrive as varints; each read overwrites startStepID_, so the last
              // occurrence wins.
              result.hasStartStepID = input.ReadUInt32(ref result.startStepID_);
              break;
            }
            case 50: {
              // When field 6 has already been set by an earlier occurrence or merge, the existing
              // GlobalRecord is loaded into the sub-builder first, so the new bytes merge into it
              // instead of replacing it. The result is then stored through the setter. Cases 58,
              // 74, 82 and 90 repeat this for GlobalProtect, MultCap, NominalCap and GlobalParam.
              global::SELNEVEX.TProtoStepRecord.Builder subBuilder = global::SELNEVEX.TProtoStepRecord.CreateBuilder();
              if (result.hasGlobalRecord) {
                subBuilder.MergeFrom(GlobalRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalRecord = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::SELNEVEX.TProtoStepProtect.Builder subBuilder = global::SELNEVEX.TProtoStepProtect.CreateBuilder();
              if (result.hasGlobalProtect) {
                subBuilder.MergeFrom(GlobalProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalProtect = subBuilder.BuildPartial();
              break;
            }
            case 64: {
              result.hasRateMode = input.ReadUInt32(ref result.rateMode_);
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMultCap) {
                subBuilder.MergeFrom(MultCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultCap = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasNominalCap) {
                subBuilder.MergeFrom(NominalCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NominalCap = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::SELNEVEX.TProtoStepGlobalProtect.Builder subBuilder = global::SELNEVEX.TProtoStepGlobalProtect.CreateBuilder();
              if (result.hasGlobalParam) {
                subBuilder.MergeFrom(GlobalParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Calling this getter copies the result through PrepareBuilder because the returned list can
      /// be edited directly; StepInfoCount and GetStepInfo read result without copying.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TStepInfo> StepInfoList {
        get { return PrepareBuilder().stepInfo_; }
      }
      public int StepInfoCount {
        get { return result.StepInfoCount; }
      }
      public global::SELNEVEX.TStepInfo GetStepInfo(int index) {
        return result.GetStepInfo(index);
      }
      /// <summary>
      /// Replaces the entry at index, which must be below StepInfoCount; the builder overload
      /// stores the message built at the time of the call.
      /// </summary>
      public Builder SetStepInfo(int index, global::SELNEVEX.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_[index] = value;
        return this;
      }
      public Builder SetStepInfo(int index, global::SELNEVEX.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepInfo(global::SELNEVEX.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_.Add(value);
        return this;
      }
      public Builder AddStepInfo(global::SELNEVEX.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in enumeration order after the existing entries.
      /// </summary>
      public Builder AddRangeStepInfo(scg::IEnumerable<global::SELNEVEX.TStepInfo> values) {
        PrepareBuilder();
        result.stepInfo_.Add(values);
        return this;
      }
      public Builder ClearStepInfo() {
        PrepareBuilder();
        result.stepInfo_.Clear();
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }
      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }
      public Builder SetStepGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }
      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStartStepID {
        get { return result.hasStartStepID; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartStepID {
        get { return result.StartStepID; }
        set { SetStartStepID(value); }
      }
      /// <summary>
      /// No null check is needed because uint is a value type; any value, including 0, marks the
      /// field present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStartStepID(uint value) {
        PrepareBuilder();
        result.hasStartStepID = true;
        result.startStepID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing sets the flag to false and the value back to 0, so StartStepID reads 0 and
      /// WriteTo skips field 5.
      /// </summary>
      public Builder ClearStartStepID() {
        PrepareBuilder();
        result.hasStartStepID = false;
        result.startStepID_ = 0;
        return this;
      }

      public bool HasGlobalRecord {
       get { return result.hasGlobalRecord; }
      }
      public global::SELNEVEX.TProtoStepRecord GlobalRecord {
        get { return result.GlobalRecord; }
        set { SetGlobalRecord(value); }
      }
      public Builder SetGlobalRecord(global::SELNEVEX.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = value;
        return this;
      }
      public Builder SetGlobalRecord(global::SELNEVEX.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into the current GlobalRecord only when one is set and it is not the shared
      /// DefaultInstance; in that case a copy of the current record is built with value's fields
      /// merged over it. Otherwise value is stored as given, which also covers a cleared or
      /// never-set field. In both cases the field ends up present. MergeGlobalProtect,
      /// MergeMultCap, MergeNominalCap and MergeGlobalParam apply the same rule.
      /// </summary>
      public Builder MergeGlobalRecord(global::SELNEVEX.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalRecord &&
            result.globalRecord_ != global::SELNEVEX.TProtoStepRecord.DefaultInstance) {
            result.globalRecord_ = global::SELNEVEX.TProtoStepRecord.CreateBuilder(result.globalRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.globalRecord_ = value;
        }
        result.hasGlobalRecord = true;
        return this;
      }
      /// <summary>
      /// Setting the reference back to null makes the getter return
      /// TProtoStepRecord.DefaultInstance and keeps field 6 out of WriteTo.
      /// </summary>
      public Builder ClearGlobalRecord() {
        PrepareBuilder();
        result.hasGlobalRecord = false;
        result.globalRecord_ = null;
        return this;
      }

      public bool HasGlobalProtect {
       get { return result.hasGlobalProtect; }
      }
      public global::SELNEVEX.TProtoStepProtect GlobalProtect {
        get { return result.GlobalProtect; }
        set { SetGlobalProtect(value); }
      }
      public Builder SetGlobalProtect(global::SELNEVEX.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = value;
        return this;
      }
      public Builder SetGlobalProtect(global::SELNEVEX.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalProtect(global::SELNEVEX.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalProtect &&
            result.globalProtect_ != global::SELNEVEX.TProtoStepProtect.DefaultInstance) {
            result.globalProtect_ = global::SELNEVEX.TProtoStepProtect.CreateBuilder(result.globalProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.globalProtect_ = value;
        }
        result.hasGlobalProtect = true;
        return this;
      }
      public Builder ClearGlobalProtect() {
        PrepareBuilder();
        result.hasGlobalProtect = false;
        result.globalProtect_ = null;
        return this;
      }

      public bool HasRateMode {
        get { return result.hasRateMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint RateMode {
        get { return result.RateMode; }
        set { SetRateMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRateMode(uint value) {
        PrepareBuilder();
        result.hasRateMode = true;
        result.rateMode_ = value;
        return this;
      }
      public Builder ClearRateMode() {
        PrepareBuilder();
        result.hasRateMode = false;
        result.rateMode_ = 0;
        return this;
      }

      public bool HasMultCap {
       get { return result.hasMultCap; }
      }
      public global::google.protobuf.FloatValue MultCap {
        get { return result.MultCap; }
        set { SetMultCap(value); }
      }
      public Builder SetMultCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = value;
        return this;
      }
      public Builder SetMultCap(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMultCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultCap &&
            result.multCap_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.multCap_ = global::google.protobuf.FloatValue.CreateBuilder(result.multCap_).MergeFrom(value).BuildPartial();
        } else {
          result.multCap_ = value;
        }
        result.hasMultCap = true;
        return this;
      }
      public Builder ClearMultCap() {
        PrepareBuilder();
        result.hasMultCap = false;
        result.multCap_ = null;
        return this;
      }

      public bool HasNominalCap {
       get { return result.hasNominalCap; }
      }
      public global::google.protobuf.FloatValue NominalCap {
        get { return result.NominalCap; }
        set { SetNominalCap(value); }
      }
      public Builder SetNominalCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = value;
        return this;
      }
      public Builder SetNominalCap(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeNominalCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNominalCap &&
            result.nominalCap_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.nominalCap_ = global::google.protobuf.FloatValue.CreateBuilder(result.nominalCap_).MergeFrom(value).BuildPartial();
        } else {
          result.nominalCap_ = value;
        }
        result.hasNominalCap = true;
        return this;
      }
      /// <summary>
      /// Null plus a false flag makes NominalCap read as FloatValue.DefaultInstance and keeps field
      /// 10 out of the output.
      /// </summary>
      public Builder ClearNominalCap() {
        PrepareBuilder();
        result.hasNominalCap = false;
        result.nominalCap_ = null;
        return this;
      }

      public bool HasGlobalParam {
       get { return result.hasGlobalParam; }
      }
      public global::SELNEVEX.TProtoStepGlobalProtect GlobalParam {
        get { return result.GlobalParam; }
        set { SetGlobalParam(value); }
      }
      public Builder SetGlobalParam(global::SELNEVEX.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = value;
        return this;
      }
      public Builder SetGlobalParam(global::SELNEVEX.TProtoStepGlobalProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same merge rule as MergeGlobalRecord. GlobalParam holds a
      /// TProtoStepGlobalProtect under field 11, while GlobalProtect holds a TProtoStepProtect
      /// under field 7, so merging one never touches the other.
      /// </summary>
      public Builder MergeGlobalParam(global::SELNEVEX.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalParam &&
            result.globalParam_ != global::SELNEVEX.TProtoStepGlobalProtect.DefaultInstance) {
            result.globalParam_ = global::SELNEVEX.TProtoStepGlobalProtect.CreateBuilder(result.globalParam_).MergeFrom(value).BuildPartial();
        } else {
          result.globalParam_ = value;
        }
        result.hasGlobalParam = true;
        return this;
      }
      /// <summary>
      /// Resets only this field's flag and reference; the other fields and the unknown fields keep
      /// their values.
      /// </summary>
      public Builder ClearGlobalParam() {
        PrepareBuilder();
        result.hasGlobalParam = false;
        result.globalParam_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
