// Written in the style of the protobuf-csharp-port classes beside it (message TProtoFollowParam of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFollowParam : pb::GeneratedMessage<TProtoFollowParam, TProtoFollowParam.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// This shared, empty instance is the starting point of every new Builder. MergeFrom compares
    /// against it by reference so it can skip merges that would change nothing.
    /// </summary>
    private static readonly TProtoFollowParam defaultInstance = new TProtoFollowParam().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally so MergeFrom can binary-search them. "DBCGlobalID" comes before
    /// "DiffValue" because 'B' sorts before 'i', and "CurrFollow" comes before "CutoffValue"
    /// because 'r' sorts before 't'.
    /// </summary>
    private static readonly string[] _tProtoFollowParamFieldNames = new string[] { "CurrFollow", "CutoffValue", "DBCGlobalID", "DiffValue", "FollowType", "MaxValue", "MinValue", "MsgUnit", "PowerFollow", "SignalType", "VoltFollow" };
    /// <summary>
    /// Each tag sits at the same index as its name and equals field number &lt;&lt; 3 plus wire
    /// type: 0 for varints, 5 for floats, 2 for nested messages. CurrFollow, field 9, gives 72+2 =
    /// 74. CutoffValue, field 5, gives 40+5 = 45. DBCGlobalID, field 2, gives 16.
    /// </summary>
    private static readonly uint[] _tProtoFollowParamFieldTags = new uint[] { 74, 45, 16, 53, 8, 29, 37, 56, 82, 64, 90 };
    public static TProtoFollowParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFollowParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFollowParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFollowParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFollowParam, TProtoFollowParam.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFollowParam__FieldAccessorTable; }
    }

    public const int FollowTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a field explicitly set to 0 is still written
    /// while an unset field is skipped.
    /// </summary>
    private bool hasFollowType;
    private uint followType_;
    public bool HasFollowType {
      get { return hasFollowType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FollowType {
      get { return followType_; }
    }

    public const int DBCGlobalIDFieldNumber = 2;
    private bool hasDBCGlobalID;
    private uint dBCGlobalID_;
    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MaxValueFieldNumber = 3;
    private bool hasMaxValue;
    /// <summary>
    /// Float fields follow the same presence rule. A set 0F is written; an unset field is not.
    /// </summary>
    private float maxValue_;
    public bool HasMaxValue {
      get { return hasMaxValue; }
    }
    public float MaxValue {
      get { return maxValue_; }
    }

    public const int MinValueFieldNumber = 4;
    private bool hasMinValue;
    private float minValue_;
    public bool HasMinValue {
      get { return hasMinValue; }
    }
    public float MinValue {
      get { return minValue_; }
    }

    public const int CutoffValueFieldNumber = 5;
    private bool hasCutoffValue;
    private float cutoffValue_;
    public bool HasCutoffValue {
      get { return hasCutoffValue; }
    }
    public float CutoffValue {
      get { return cutoffValue_; }
    }

    public const int DiffValueFieldNumber = 6;
    private bool hasDiffValue;
    private float diffValue_;
    public bool HasDiffValue {
      get { return hasDiffValue; }
    }
    public float DiffValue {
      get { return diffValue_; }
    }

    public const int MsgUnitFieldNumber = 7;
    private bool hasMsgUnit;
    private uint msgUnit_;
    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }
    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int SignalTypeFieldNumber = 8;
    private bool hasSignalType;
    private uint signalType_;
    public bool HasSignalType {
      get { return hasSignalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    public const int CurrFollowFieldNumber = 9;
    private bool hasCurrFollow;
    /// <summary>
    /// Stays null until set. The getter below returns the default item instead, so callers never
    /// get null and must use HasCurrFollow to tell an unset field from an empty item.
    /// </summary>
    private global::SELNEVEX.TProtoFollowParamItem currFollow_;
    public bool HasCurrFollow {
      get { return hasCurrFollow; }
    }
    public global::SELNEVEX.TProtoFollowParamItem CurrFollow {
      get { return currFollow_ ?? global::SELNEVEX.TProtoFollowParamItem.DefaultInstance; }
    }

    public const int PowerFollowFieldNumber = 10;
    private bool hasPowerFollow;
    private global::SELNEVEX.TProtoFollowParamItem powerFollow_;
    public bool HasPowerFollow {
      get { return hasPowerFollow; }
    }
    public global::SELNEVEX.TProtoFollowParamItem PowerFollow {
      get { return powerFollow_ ?? global::SELNEVEX.TProtoFollowParamItem.DefaultInstance; }
    }

    public const int VoltFollowFieldNumber = 11;
    private bool hasVoltFollow;
    private global::SELNEVEX.TProtoFollowParamItem voltFollow_;
    public bool HasVoltFollow {
      get { return hasVoltFollow; }
    }
    public global::SELNEVEX.TProtoFollowParamItem VoltFollow {
      get { return voltFollow_ ?? global::SELNEVEX.TProtoFollowParamItem.DefaultInstance; }
    }

    /// <summary>
    /// The message has no required-field check, so nothing can make it report itself as
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 11, each only when its presence flag is set,
    /// followed by any unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded. The call only fills memoizedSerializedSize, including the
      // sizes of nested items, before anything is written.
      CalcSerializedSize();
      string[] field_names = _tProtoFollowParamFieldNames;
      if (hasFollowType) {
        // field_names is the sorted array, so index 4 is "FollowType". Every index below is found
        // the same way, by name position, not by field number.
        output.WriteUInt32(1, field_names[4], FollowType);
      }
      if (hasDBCGlobalID) {
        output.WriteUInt32(2, field_names[2], DBCGlobalID);
      }
      if (hasMaxValue) {
        output.WriteFloat(3, field_names[5], MaxValue);
      }
      if (hasMinValue) {
        output.WriteFloat(4, field_names[6], MinValue);
      }
      if (hasCutoffValue) {
        output.WriteFloat(5, field_names[1], CutoffValue);
      }
      if (hasDiffValue) {
        output.WriteFloat(6, field_names[3], DiffValue);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(7, field_names[7], MsgUnit);
      }
      if (hasSignalType) {
        output.WriteUInt32(8, field_names[9], SignalType);
      }
      if (hasCurrFollow) {
        // Nested items are written length-delimited: the tag, then the item's size, then its
        // bytes.
        output.WriteMessage(9, field_names[0], CurrFollow);
      }
      if (hasPowerFollow) {
        output.WriteMessage(10, field_names[8], PowerFollow);
      }
      if (hasVoltFollow) {
        output.WriteMessage(11, field_names[10], VoltFollow);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet", because an empty message really has size 0. The cached value is
    /// never reset, so it holds only while the fields stay as they were at the first size request.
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
    /// Each uint field costs one tag byte plus its varint. Each float costs one tag byte plus four
    /// fixed bytes, 5 in all. For example, with only MaxValue and MinValue set and no unknown
    /// fields, the size is 5 + 5 = 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFollowType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FollowType);
      }
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DBCGlobalID);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, MinValue);
      }
      if (hasCutoffValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, CutoffValue);
      }
      if (hasDiffValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, DiffValue);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, MsgUnit);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, SignalType);
      }
      if (hasCurrFollow) {
        // A nested item adds its tag, a varint length prefix and its own SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(9, CurrFollow);
      }
      if (hasPowerFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, PowerFollow);
      }
      if (hasVoltFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, VoltFollow);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the whole input and finishes
    /// with BuildParsed. They differ only in the input type and whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoFollowParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// each other in one stream.
    /// </summary>
    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoFollowParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFollowParam prototype) {
      return new Builder(prototype);
    }

    private TProtoFollowParam() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
    /// accessor table used above exist before this type is used. The comparison result is ignored.
    /// </summary>
    static TProtoFollowParam() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFollowParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance read-only, so nothing is copied until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFollowParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result may be shared elsewhere, such as the default instance, a
      /// prototype, or a message already handed out by BuildPartial. While it is true, result must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoFollowParam result;

      /// <summary>
      /// This copy-on-write step is called first by every mutator. It replaces a shared result with
      /// a new private instance and copies the old values in with MergeFrom. The flag is cleared
      /// before that MergeFrom, so the PrepareBuilder call inside it does not recurse.
      /// </summary>
      private TProtoFollowParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFollowParam original = result;
          result = new TProtoFollowParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFollowParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all eleven values at once by pointing back at the default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result still being edited is copied
      /// instead, so later edits on one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoFollowParam.Descriptor; }
      }

      public override TProtoFollowParam DefaultInstanceForType {
        get { return TProtoFollowParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. Any later setter copies it first, so the
      /// returned message does not change afterwards.
      /// </summary>
      public override TProtoFollowParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFollowParam) {
          return MergeFrom((TProtoFollowParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields present in other overwrite this builder's values. Nested items are merged
      /// field by field through the Merge methods instead of being replaced, and fields absent from
      /// other are left untouched.
      /// </summary>
      public override Builder MergeFrom(TProtoFollowParam other) {
        if (other == TProtoFollowParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFollowType) {
          FollowType = other.FollowType;
        }
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasCutoffValue) {
          CutoffValue = other.CutoffValue;
        }
        if (other.HasDiffValue) {
          DiffValue = other.DiffValue;
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        // For example, if this builder's CurrFollow has one field set and other's CurrFollow has a
        // different field set, both fields end up set after the merge.
        if (other.HasCurrFollow) {
          MergeCurrFollow(other.CurrFollow);
        }
        if (other.HasPowerFollow) {
          MergePowerFollow(other.PowerFollow);
        }
        if (other.HasVoltFollow) {
          MergeVoltFollow(other.VoltFollow);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A scalar field that occurs
      /// twice keeps its last value, while a nested item that occurs twice is merged.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input named the field instead of numbering it. The
          // name is mapped to its tag, or the field is kept as unknown when the name is not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFollowParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFollowParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is created lazily from the existing unknown fields, so
                // a merge keeps them. It is written back only when parsing ends.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 that comes without a name is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stopping at an end-group tag leaves the rest of the input for the enclosing group
              // parse.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is stored as an unknown field, so WriteTo emits it again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Writes straight into result, which PrepareBuilder made private above. The presence
              // flag takes the reader's return value.
              result.hasFollowType = input.ReadUInt32(ref result.followType_);
              break;
            }
            case 16: {
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 29: {
              // Float fields use wire type 5, four fixed bytes. That is why fields 3 to 6 have
              // tags 29, 37, 45 and 53.
              result.hasMaxValue = input.ReadFloat(ref result.maxValue_);
              break;
            }
            case 37: {
              result.hasMinValue = input.ReadFloat(ref result.minValue_);
              break;
            }
            case 45: {
              result.hasCutoffValue = input.ReadFloat(ref result.cutoffValue_);
              break;
            }
            case 53: {
              result.hasDiffValue = input.ReadFloat(ref result.diffValue_);
              break;
            }
            case 56: {
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 64: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 74: {
              // The sub-builder is seeded with the item already held, so a second field 9 in the
              // input merges into the first instead of replacing it.
              global::SELNEVEX.TProtoFollowParamItem.Builder subBuilder = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder();
              if (result.hasCurrFollow) {
                subBuilder.MergeFrom(CurrFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetCurrFollow, which also sets the presence
              // flag.
              CurrFollow = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              // Same seeding as for CurrFollow, so repeated field 10 occurrences merge.
              global::SELNEVEX.TProtoFollowParamItem.Builder subBuilder = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder();
              if (result.hasPowerFollow) {
                subBuilder.MergeFrom(PowerFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerFollow = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              // Same seeding for field 11, so repeated occurrences merge.
              global::SELNEVEX.TProtoFollowParamItem.Builder subBuilder = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder();
              if (result.hasVoltFollow) {
                subBuilder.MergeFrom(VoltFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltFollow = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFollowType {
        get { return result.hasFollowType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FollowType {
        get { return result.FollowType; }
        set { SetFollowType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFollowType(uint value) {
        PrepareBuilder();
        // Presence is marked even for 0, so a set 0 is serialized.
        result.hasFollowType = true;
        result.followType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so FollowType then reads 0 and the field is no longer
      /// written.
      /// </summary>
      public Builder ClearFollowType() {
        PrepareBuilder();
        result.hasFollowType = false;
        result.followType_ = 0;
        return this;
      }

      public bool HasDBCGlobalID {
        get { return result.hasDBCGlobalID; }
      }
      [global::System.CLSCompliant(false)]
      public uint DBCGlobalID {
        get { return result.DBCGlobalID; }
        set { SetDBCGlobalID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDBCGlobalID(uint value) {
        PrepareBuilder();
        result.hasDBCGlobalID = true;
        result.dBCGlobalID_ = value;
        return this;
      }
      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }
      public float MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }
      public Builder SetMaxValue(float value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        // Float fields clear to 0F, which is also what the getter shows while the field is unset.
        result.maxValue_ = 0F;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }
      public float MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }
      public Builder SetMinValue(float value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }
      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0F;
        return this;
      }

      public bool HasCutoffValue {
        get { return result.hasCutoffValue; }
      }
      public float CutoffValue {
        get { return result.CutoffValue; }
        set { SetCutoffValue(value); }
      }
      public Builder SetCutoffValue(float value) {
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = value;
        return this;
      }
      public Builder ClearCutoffValue() {
        PrepareBuilder();
        result.hasCutoffValue = false;
        result.cutoffValue_ = 0F;
        return this;
      }

      public bool HasDiffValue {
        get { return result.hasDiffValue; }
      }
      public float DiffValue {
        get { return result.DiffValue; }
        set { SetDiffValue(value); }
      }
      public Builder SetDiffValue(float value) {
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = value;
        return this;
      }
      public Builder ClearDiffValue() {
        PrepareBuilder();
        result.hasDiffValue = false;
        result.diffValue_ = 0F;
        return this;
      }

      public bool HasMsgUnit {
        get { return result.hasMsgUnit; }
      }
      [global::System.CLSCompliant(false)]
      public uint MsgUnit {
        get { return result.MsgUnit; }
        set { SetMsgUnit(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMsgUnit(uint value) {
        PrepareBuilder();
        result.hasMsgUnit = true;
        result.msgUnit_ = value;
        return this;
      }
      public Builder ClearMsgUnit() {
        PrepareBuilder();
        result.hasMsgUnit = false;
        result.msgUnit_ = 0;
        return this;
      }

      public bool HasSignalType {
        get { return result.hasSignalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }
      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }

      public bool HasCurrFollow {
       get { return result.hasCurrFollow; }
      }
      public global::SELNEVEX.TProtoFollowParamItem CurrFollow {
        get { return result.CurrFollow; }
        set { SetCurrFollow(value); }
      }
      public Builder SetCurrFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        // null is rejected. Clearing the field is done with ClearCurrFollow instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from the builder at the time of the call.
      /// </summary>
      public Builder SetCurrFollow(global::SELNEVEX.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If an item other than the default instance is already held, value is merged into a copy of
      /// it. For example, a held item with one field set merged with a value setting another field
      /// keeps both fields. Otherwise value is stored as it is.
      /// </summary>
      public Builder MergeCurrFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrFollow &&
            result.currFollow_ != global::SELNEVEX.TProtoFollowParamItem.DefaultInstance) {
            result.currFollow_ = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder(result.currFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.currFollow_ = value;
        }
        result.hasCurrFollow = true;
        return this;
      }
      /// <summary>
      /// Stores null. The getter then returns the default item, and HasCurrFollow reads false.
      /// </summary>
      public Builder ClearCurrFollow() {
        PrepareBuilder();
        result.hasCurrFollow = false;
        result.currFollow_ = null;
        return this;
      }

      public bool HasPowerFollow {
       get { return result.hasPowerFollow; }
      }
      public global::SELNEVEX.TProtoFollowParamItem PowerFollow {
        get { return result.PowerFollow; }
        set { SetPowerFollow(value); }
      }
      /// <summary>
      /// Replaces any held PowerFollow outright, unlike MergePowerFollow below.
      /// </summary>
      public Builder SetPowerFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = value;
        return this;
      }
      public Builder SetPowerFollow(global::SELNEVEX.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the held item when there is a non-default one. Otherwise value is stored
      /// directly.
      /// </summary>
      public Builder MergePowerFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerFollow &&
            result.powerFollow_ != global::SELNEVEX.TProtoFollowParamItem.DefaultInstance) {
            result.powerFollow_ = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder(result.powerFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.powerFollow_ = value;
        }
        result.hasPowerFollow = true;
        return this;
      }
      /// <summary>
      /// Stores null. The getter then returns the default item.
      /// </summary>
      public Builder ClearPowerFollow() {
        PrepareBuilder();
        result.hasPowerFollow = false;
        result.powerFollow_ = null;
        return this;
      }

      public bool HasVoltFollow {
       get { return result.hasVoltFollow; }
      }
      public global::SELNEVEX.TProtoFollowParamItem VoltFollow {
        get { return result.VoltFollow; }
        set { SetVoltFollow(value); }
      }
      /// <summary>
      /// Replaces any held VoltFollow outright, unlike MergeVoltFollow below.
      /// </summary>
      public Builder SetVoltFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = value;
        return this;
      }
      public Builder SetVoltFollow(global::SELNEVEX.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the held item when there is a non-default one. Otherwise value is stored
      /// directly.
      /// </summary>
      public Builder MergeVoltFollow(global::SELNEVEX.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltFollow &&
            result.voltFollow_ != global::SELNEVEX.TProtoFollowParamItem.DefaultInstance) {
            result.voltFollow_ = global::SELNEVEX.TProtoFollowParamItem.CreateBuilder(result.voltFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.voltFollow_ = value;
        }
        result.hasVoltFollow = true;
        return this;
      }
      /// <summary>
      /// Stores null and clears presence, so the field is skipped by WriteTo and by the size
      /// calculation.
      /// </summary>
      public Builder ClearVoltFollow() {
        PrepareBuilder();
        result.hasVoltFollow = false;
        result.voltFollow_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
