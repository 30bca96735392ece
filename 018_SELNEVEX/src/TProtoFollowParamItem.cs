// Written in the style of the protobuf-csharp-port classes beside it (message TProtoFollowParamItem of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFollowParamItem : pb::GeneratedMessage<TProtoFollowParamItem, TProtoFollowParamItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that getters, builders and the merge shortcut compare against or fall
    /// back to; MakeReadOnly only returns the instance, so it is kept unchanged by builders copying
    /// it before any write, not by any frozen state.
    /// </summary>
    private static readonly TProtoFollowParamItem defaultInstance = new TProtoFollowParamItem().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order because the parse loop looks them up with
    /// Array.BinarySearch; a new name must be inserted in sorted position, not appended, or lookups
    /// fail.
    /// </summary>
    private static readonly string[] _tProtoFollowParamItemFieldNames = new string[] { "CutoffValue", "DBCGlobalID", "DiffValue", "InitialValue", "MaxValue", "MinValue", "MsgUnit", "SignalName", "SignalUnit" };
    /// <summary>
    /// Parallel to the name array, each entry is the wire tag for the name at the same index, built
    /// as field number shifted left three bits plus wire type: SignalName at index 7 is field 7,
    /// length-delimited type 2, so 7*8+2 = 58, and DBCGlobalID at index 1 is field 1, varint type
    /// 0, giving 8.
    /// </summary>
    private static readonly uint[] _tProtoFollowParamItemFieldTags = new uint[] { 34, 8, 42, 74, 18, 26, 48, 58, 66 };
    public static TProtoFollowParamItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFollowParamItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFollowParamItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor lives in a static field of StepInfo, which the static constructor below
      // forces to initialise before this class is used.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFollowParamItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFollowParamItem, TProtoFollowParamItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFollowParamItem__FieldAccessorTable; }
    }

    public const int DBCGlobalIDFieldNumber = 1;
    /// <summary>
    /// Each field keeps a separate presence flag beside its value, so an explicit 0 or empty string
    /// can be told apart from a field that was never set; only the flag decides whether the field
    /// is written.
    /// </summary>
    private bool hasDBCGlobalID;
    private uint dBCGlobalID_;
    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MaxValueFieldNumber = 2;
    private bool hasMaxValue;
    private global::google.protobuf.FloatValue maxValue_;
    public bool HasMaxValue {
      get { return hasMaxValue; }
    }
    public global::google.protobuf.FloatValue MaxValue {
      // An unset sub-message reads as the FloatValue default instance, so callers never see null;
      // check HasMaxValue to know whether the field was actually present.
      get { return maxValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int MinValueFieldNumber = 3;
    private bool hasMinValue;
    private global::google.protobuf.FloatValue minValue_;
    public bool HasMinValue {
      get { return hasMinValue; }
    }
    public global::google.protobuf.FloatValue MinValue {
      get { return minValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CutoffValueFieldNumber = 4;
    private bool hasCutoffValue;
    private global::google.protobuf.FloatValue cutoffValue_;
    public bool HasCutoffValue {
      get { return hasCutoffValue; }
    }
    public global::google.protobuf.FloatValue CutoffValue {
      get { return cutoffValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DiffValueFieldNumber = 5;
    private bool hasDiffValue;
    private global::google.protobuf.FloatValue diffValue_;
    public bool HasDiffValue {
      get { return hasDiffValue; }
    }
    public global::google.protobuf.FloatValue DiffValue {
      get { return diffValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int MsgUnitFieldNumber = 6;
    private bool hasMsgUnit;
    private uint msgUnit_;
    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }
    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int SignalNameFieldNumber = 7;
    private bool hasSignalName;
    /// <summary>
    /// Starting at the empty string keeps the getter non-null when the field is unset or cleared.
    /// </summary>
    private string signalName_ = "";
    public bool HasSignalName {
      get { return hasSignalName; }
    }
    public string SignalName {
      get { return signalName_; }
    }

    public const int SignalUnitFieldNumber = 8;
    private bool hasSignalUnit;
    private string signalUnit_ = "";
    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }
    public string SignalUnit {
      get { return signalUnit_; }
    }

    public const int InitialValueFieldNumber = 9;
    private bool hasInitialValue;
    private global::google.protobuf.FloatValue initialValue_;
    public bool HasInitialValue {
      get { return hasInitialValue; }
    }
    public global::google.protobuf.FloatValue InitialValue {
      get { return initialValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// No field here is checked for presence, so every instance, including a partial build, counts
    /// as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's size before any bytes are written, so later
      // SerializedSize reads return the stored value.
      CalcSerializedSize();
      // Indexes into this array follow its sorted order, not field numbers: field 2 uses index 4
      // ("MaxValue") and field 9 uses index 3 ("InitialValue").
      string[] field_names = _tProtoFollowParamItemFieldNames;
      // Fields are written in ascending field number, and only those whose presence flag is set,
      // so a set 0 is still written while an unset one is skipped.
      if (hasDBCGlobalID) {
        output.WriteUInt32(1, field_names[1], DBCGlobalID);
      }
      if (hasMaxValue) {
        output.WriteMessage(2, field_names[4], MaxValue);
      }
      if (hasMinValue) {
        output.WriteMessage(3, field_names[5], MinValue);
      }
      if (hasCutoffValue) {
        output.WriteMessage(4, field_names[0], CutoffValue);
      }
      if (hasDiffValue) {
        output.WriteMessage(5, field_names[2], DiffValue);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(6, field_names[6], MsgUnit);
      }
      if (hasSignalName) {
        output.WriteString(7, field_names[7], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(8, field_names[8], SignalUnit);
      }
      if (hasInitialValue) {
        output.WriteMessage(9, field_names[3], InitialValue);
      }
      // Fields read from input but not recognised are written back after the known ones, so a
      // parse-then-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once a value is stored it is returned unchanged on
    /// every later call.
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
    /// Sums, for each present field, its tag size plus encoded payload, then adds the unknown
    /// fields; for example DBCGlobalID = 300 costs one tag byte plus a two-byte varint, 3 bytes in
    /// all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DBCGlobalID);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, MinValue);
      }
      if (hasCutoffValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CutoffValue);
      }
      if (hasDiffValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DiffValue);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, MsgUnit);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SignalUnit);
      }
      if (hasInitialValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, InitialValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder merges the input into the shared
    /// default's copy, then BuildParsed returns the message.
    /// </summary>
    public static TProtoFollowParamItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFollowParamItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and then parse exactly that many
    /// bytes, so several messages can follow each other on one stream.
    /// </summary>
    public static TProtoFollowParamItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoFollowParamItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; the read-only state is tracked by the builder's flag, not inside
    /// the message.
    /// </summary>
    private TProtoFollowParamItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so ToBuilder
    /// itself allocates no copy of the fields.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFollowParamItem prototype) {
      return new Builder(prototype);
    }

    private TProtoFollowParamItem() { }
    static TProtoFollowParamItem() {
      // Reading StepInfo.Descriptor runs StepInfo's static initialisation, so the descriptor and
      // accessor tables used above exist before any instance is built; the comparison result
      // itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFollowParamItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default and marks it read-only, so nothing is allocated
      /// until the first setter or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFollowParamItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default, a prototype, or a message already handed out by
      /// a build); any write must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoFollowParamItem result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: when result is shared it allocates a
      /// fresh message, clears the flag, and merges the old fields in. The flag is cleared before
      /// MergeFrom so that its own PrepareBuilder call does nothing instead of recursing; merging
      /// the default instance returns at once, leaving the new message empty.
      /// </summary>
      private TProtoFollowParamItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFollowParamItem original = result;
          result = new TProtoFollowParamItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder so the base class always receives a writable message it may
      /// change.
      /// </summary>
      protected override TProtoFollowParamItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default, so earlier field values are dropped without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be reused by the clone as is, but a writable one must be copied
      /// through a merge, otherwise both builders would change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoFollowParamItem.Descriptor; }
      }

      public override TProtoFollowParamItem DefaultInstanceForType {
        get { return TProtoFollowParamItem.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself and marks it shared, so any later change on this builder copies
      /// first instead of altering the message just returned.
      /// </summary>
      public override TProtoFollowParamItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base class's general merge, which works from
      /// the descriptors rather than these typed fields.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFollowParamItem) {
          return MergeFrom((TProtoFollowParamItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the shared default is skipped outright; scalars and strings present in other
      /// overwrite the current values, while FloatValue fields go through the Merge methods, which
      /// combine into an existing value instead of replacing it.
      /// </summary>
      public override Builder MergeFrom(TProtoFollowParamItem other) {
        if (other == TProtoFollowParamItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMaxValue) {
          MergeMaxValue(other.MaxValue);
        }
        if (other.HasMinValue) {
          MergeMinValue(other.MinValue);
        }
        if (other.HasCutoffValue) {
          MergeCutoffValue(other.CutoffValue);
        }
        if (other.HasDiffValue) {
          MergeDiffValue(other.DiffValue);
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        if (other.HasInitialValue) {
          MergeInitialValue(other.InitialValue);
        }
        // Unknown fields from both messages are combined, so none read from either side is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known tags write straight
      /// into result, which PrepareBuilder has just made writable, and anything else is gathered
      /// into an unknown-field builder created on first need from the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that identifies fields by name; the name
          // is mapped to its wire tag through the sorted name array, and an unrecognised name is
          // kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFollowParamItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFollowParamItemFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; collected unknown fields are saved before returning.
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
              // The read's return value becomes the presence flag, and the value is written
              // directly into result's field.
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 18: {
              // When the field appears more than once in the input, a sub-builder seeded with the
              // existing value merges the new bytes into it, rather than the later copy replacing
              // the earlier one.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMaxValue) {
                subBuilder.MergeFrom(MaxValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes via SetMaxValue, which also sets the presence
              // flag.
              MaxValue = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMinValue) {
                subBuilder.MergeFrom(MinValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MinValue = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCutoffValue) {
                subBuilder.MergeFrom(CutoffValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CutoffValue = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDiffValue) {
                subBuilder.MergeFrom(DiffValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DiffValue = subBuilder.BuildPartial();
              break;
            }
            case 48: {
              // Same direct read as DBCGlobalID: flag and value land in result together.
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 58: {
              // Strings are read straight into the field; a repeated occurrence overwrites the
              // earlier value rather than merging.
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 66: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
            case 74: {
              // Same seed-then-merge handling as MaxValue, so repeated InitialValue entries
              // combine.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasInitialValue) {
                subBuilder.MergeFrom(InitialValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              InitialValue = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached at the end of input; unknown fields are stored only if any were collected,
        // otherwise existing ones stay untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      /// <summary>
      /// Resets to 0 and clears the flag, so HasDBCGlobalID becomes false and the field is no
      /// longer serialized.
      /// </summary>
      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMaxValue {
       get { return result.hasMaxValue; }
      }
      public global::google.protobuf.FloatValue MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }
      public Builder SetMaxValue(global::google.protobuf.FloatValue value) {
        // A null value throws before PrepareBuilder, so a rejected call leaves the builder's
        // shared state untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at once, so later changes to that builder do not reach this
      /// field.
      /// </summary>
      public Builder SetMaxValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing value only when the field is present and not the shared default;
      /// otherwise value replaces it as is. For example, if MaxValue was never set, merging simply
      /// stores value and sets HasMaxValue.
      /// </summary>
      public Builder MergeMaxValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaxValue &&
            result.maxValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.maxValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.maxValue_).MergeFrom(value).BuildPartial();
        } else {
          result.maxValue_ = value;
        }
        result.hasMaxValue = true;
        return this;
      }
      /// <summary>
      /// Clearing stores null; the getter then falls back to the FloatValue default instance.
      /// </summary>
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = null;
        return this;
      }

      public bool HasMinValue {
       get { return result.hasMinValue; }
      }
      public global::google.protobuf.FloatValue MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }
      /// <summary>
      /// Same null check, copy-on-write and flag handling as SetMaxValue.
      /// </summary>
      public Builder SetMinValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }
      public Builder SetMinValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge rules match MergeMaxValue: combine with a present, non-default value, otherwise
      /// replace.
      /// </summary>
      public Builder MergeMinValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMinValue &&
            result.minValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.minValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.minValue_).MergeFrom(value).BuildPartial();
        } else {
          result.minValue_ = value;
        }
        result.hasMinValue = true;
        return this;
      }
      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = null;
        return this;
      }

      public bool HasCutoffValue {
       get { return result.hasCutoffValue; }
      }
      public global::google.protobuf.FloatValue CutoffValue {
        get { return result.CutoffValue; }
        set { SetCutoffValue(value); }
      }
      /// <summary>
      /// Same null check, copy-on-write and flag handling as SetMaxValue.
      /// </summary>
      public Builder SetCutoffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = value;
        return this;
      }
      public Builder SetCutoffValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge rules match MergeMaxValue: combine with a present, non-default value, otherwise
      /// replace.
      /// </summary>
      public Builder MergeCutoffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCutoffValue &&
            result.cutoffValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cutoffValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.cutoffValue_).MergeFrom(value).BuildPartial();
        } else {
          result.cutoffValue_ = value;
        }
        result.hasCutoffValue = true;
        return this;
      }
      public Builder ClearCutoffValue() {
        PrepareBuilder();
        result.hasCutoffValue = false;
        result.cutoffValue_ = null;
        return this;
      }

      public bool HasDiffValue {
       get { return result.hasDiffValue; }
      }
      public global::google.protobuf.FloatValue DiffValue {
        get { return result.DiffValue; }
        set { SetDiffValue(value); }
      }
      /// <summary>
      /// Same null check, copy-on-write and flag handling as SetMaxValue.
      /// </summary>
      public Builder SetDiffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = value;
        return this;
      }
      public Builder SetDiffValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge rules match MergeMaxValue: combine with a present, non-default value, otherwise
      /// replace.
      /// </summary>
      public Builder MergeDiffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDiffValue &&
            result.diffValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.diffValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.diffValue_).MergeFrom(value).BuildPartial();
        } else {
          result.diffValue_ = value;
        }
        result.hasDiffValue = true;
        return this;
      }
      public Builder ClearDiffValue() {
        PrepareBuilder();
        result.hasDiffValue = false;
        result.diffValue_ = null;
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
      /// <summary>
      /// Resets to 0 and clears the flag, so the field is omitted from output.
      /// </summary>
      public Builder ClearMsgUnit() {
        PrepareBuilder();
        result.hasMsgUnit = false;
        result.msgUnit_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }
      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }
      public Builder SetSignalName(string value) {
        // Null is rejected; an empty string is allowed and, with the flag set, is still written.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string default and clears the flag, so SignalName reads "" but is not
      /// serialized.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }
      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }
      public Builder SetSignalUnit(string value) {
        // Null is rejected; an empty string is allowed and, with the flag set, is still written.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string default and clears the flag, so SignalUnit reads "" but is not
      /// serialized.
      /// </summary>
      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }

      public bool HasInitialValue {
       get { return result.hasInitialValue; }
      }
      public global::google.protobuf.FloatValue InitialValue {
        get { return result.InitialValue; }
        set { SetInitialValue(value); }
      }
      /// <summary>
      /// Same null check, copy-on-write and flag handling as SetMaxValue.
      /// </summary>
      public Builder SetInitialValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInitialValue = true;
        result.initialValue_ = value;
        return this;
      }
      public Builder SetInitialValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInitialValue = true;
        result.initialValue_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge rules match MergeMaxValue: combine with a present, non-default value, otherwise
      /// replace.
      /// </summary>
      public Builder MergeInitialValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInitialValue &&
            result.initialValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.initialValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.initialValue_).MergeFrom(value).BuildPartial();
        } else {
          result.initialValue_ = value;
        }
        result.hasInitialValue = true;
        return this;
      }
      /// <summary>
      /// Clearing stores null; the getter then returns the FloatValue default instance and
      /// HasInitialValue reads false.
      /// </summary>
      public Builder ClearInitialValue() {
        PrepareBuilder();
        result.hasInitialValue = false;
        result.initialValue_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
