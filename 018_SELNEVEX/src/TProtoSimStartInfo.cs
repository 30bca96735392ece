// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSimStartInfo of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimStartInfo : pb::GeneratedMessage<TProtoSimStartInfo, TProtoSimStartInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; builders start out pointing at it, and
    /// MergeFrom treats a reference to it as having nothing to copy.
    /// </summary>
    private static readonly TProtoSimStartInfo defaultInstance = new TProtoSimStartInfo().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order, as the BinarySearch in Builder.MergeFrom
    /// requires; each entry lines up with the tag at the same index in
    /// _tProtoSimStartInfoFieldTags.
    /// </summary>
    private static readonly string[] _tProtoSimStartInfoFieldNames = new string[] { "TimeMode", "TimeRealUnit", "ValueRealUnit" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 0 (varint): field 1
    /// gives 8, field 2 gives 16 and field 3 gives 24, matching the case labels in
    /// Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoSimStartInfoFieldTags = new uint[] { 8, 16, 24 };
    public static TProtoSimStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below are read from fields of the StartInfo class,
      // which the static constructor initialises before either getter runs.
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoSimStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimStartInfo, TProtoSimStartInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoSimStartInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// hasTimeMode records whether the field was set or parsed separately from its value, so a
    /// TimeMode of 0 that was set on purpose is still written out.
    /// </summary>
    public const int TimeModeFieldNumber = 1;
    private bool hasTimeMode;
    private uint timeMode_;
    public bool HasTimeMode {
      get { return hasTimeMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeMode {
      get { return timeMode_; }
    }

    public const int TimeRealUnitFieldNumber = 2;
    private bool hasTimeRealUnit;
    private uint timeRealUnit_;
    public bool HasTimeRealUnit {
      get { return hasTimeRealUnit; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeRealUnit {
      get { return timeRealUnit_; }
    }

    public const int ValueRealUnitFieldNumber = 3;
    private bool hasValueRealUnit;
    private uint valueRealUnit_;
    public bool HasValueRealUnit {
      get { return hasValueRealUnit; }
    }
    [global::System.CLSCompliant(false)]
    public uint ValueRealUnit {
      get { return valueRealUnit_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized and BuildParsed does not
    /// reject it for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order and only when their has flag is true; unknown
    /// fields kept from parsing are appended last, so they survive a read-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any field is written; the returned size is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoSimStartInfoFieldNames;
      if (hasTimeMode) {
        output.WriteUInt32(1, field_names[0], TimeMode);
      }
      if (hasTimeRealUnit) {
        output.WriteUInt32(2, field_names[1], TimeRealUnit);
      }
      if (hasValueRealUnit) {
        output.WriteUInt32(3, field_names[2], ValueRealUnit);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a computed size is never negative, so it cannot be
    /// mistaken for the marker.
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
    /// Each set field costs one tag byte plus its varint: TimeMode 300 needs two varint bytes, so 3
    /// bytes in all, while TimeMode 5 needs 2. The sum, plus the unknown fields, is cached so later
    /// calls return it without recomputing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTimeMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TimeMode);
      }
      if (hasTimeRealUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeRealUnit);
      }
      if (hasValueRealUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ValueRealUnit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload parses into a fresh builder and finishes with BuildParsed; the
    /// extensionRegistry overloads pass the registry on to the builder's MergeFrom.
    /// </summary>
    public static TProtoSimStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix, so several messages can be read one
    /// after another from the same stream.
    /// </summary>
    public static TProtoSimStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSimStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; whether a message may still be changed is tracked by the
    /// builder's resultIsReadOnly flag rather than here.
    /// </summary>
    private TProtoSimStartInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies the
    /// set fields into a new message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSimStartInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoSimStartInfo() { }
    /// <summary>
    /// Reading StartInfo.Descriptor runs that class's static initialisation, which assigns the
    /// fields the Descriptor and InternalFieldAccessors getters return; the comparison result
    /// itself is discarded.
    /// </summary>
    static TProtoSimStartInfo() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimStartInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance marked read-only, so no message is allocated until a
      /// value is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSimStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoSimStartInfo result;

      /// <summary>
      /// Copy-on-write step that setters, Clear field methods and merges call first.
      /// resultIsReadOnly is cleared before MergeFrom(original), so that MergeFrom's own
      /// PrepareBuilder call returns at once instead of copying again; when original is the default
      /// instance, MergeFrom returns without copying anything.
      /// </summary>
      private TProtoSimStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimStartInfo original = result;
          result = new TProtoSimStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default; a message already returned by
      /// BuildPartial is not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a result still being edited is copied field
      /// by field, so the two builders do not write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSimStartInfo.Descriptor; }
      }

      public override TProtoSimStartInfo DefaultInstanceForType {
        get { return TProtoSimStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// Setting resultIsReadOnly makes the next setter copy into a new message first, so later
      /// builder changes leave the returned message as it was built.
      /// </summary>
      public override TProtoSimStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimStartInfo) {
          return MergeFrom((TProtoSimStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields whose has flag is set in other are copied, so unset fields keep this builder's
      /// values: merging {TimeRealUnit=7} into {TimeMode=2, TimeRealUnit=1} gives {TimeMode=2,
      /// TimeRealUnit=7}.
      /// </summary>
      public override Builder MergeFrom(TProtoSimStartInfo other) {
        if (other == TProtoSimStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTimeMode) {
          TimeMode = other.TimeMode;
        }
        if (other.HasTimeRealUnit) {
          TimeRealUnit = other.TimeRealUnit;
        }
        if (other.HasValueRealUnit) {
          ValueRealUnit = other.ValueRealUnit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, filling result directly;
      /// unknown fields go into a builder created on first need from the current UnknownFields and
      /// are stored only once, at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is from name-keyed input; the name is mapped to its
          // wire tag through the sorted name array, and an unrecognised name is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimStartInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid protobuf and stops parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // unknown fields gathered so far are stored before returning.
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
            // A field arriving with a different wire type, such as field 1 as fixed64 (tag 9),
            // matches none of these cases and is kept as an unknown field instead.
            case 8: {
              // ReadUInt32 writes the value through ref, and its return value becomes the has
              // flag.
              result.hasTimeMode = input.ReadUInt32(ref result.timeMode_);
              break;
            }
            case 16: {
              result.hasTimeRealUnit = input.ReadUInt32(ref result.timeRealUnit_);
              break;
            }
            case 24: {
              result.hasValueRealUnit = input.ReadUInt32(ref result.valueRealUnit_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never forces a
      /// copy.
      /// </summary>
      public bool HasTimeMode {
        get { return result.hasTimeMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeMode {
        get { return result.TimeMode; }
        set { SetTimeMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeMode(uint value) {
        PrepareBuilder();
        result.hasTimeMode = true;
        result.timeMode_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so the field is no longer written and TimeMode reads
      /// 0.
      /// </summary>
      public Builder ClearTimeMode() {
        PrepareBuilder();
        result.hasTimeMode = false;
        result.timeMode_ = 0;
        return this;
      }

      public bool HasTimeRealUnit {
        get { return result.hasTimeRealUnit; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeRealUnit {
        get { return result.TimeRealUnit; }
        set { SetTimeRealUnit(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeRealUnit(uint value) {
        PrepareBuilder();
        result.hasTimeRealUnit = true;
        result.timeRealUnit_ = value;
        return this;
      }
      public Builder ClearTimeRealUnit() {
        PrepareBuilder();
        result.hasTimeRealUnit = false;
        result.timeRealUnit_ = 0;
        return this;
      }

      public bool HasValueRealUnit {
        get { return result.hasValueRealUnit; }
      }
      [global::System.CLSCompliant(false)]
      public uint ValueRealUnit {
        get { return result.ValueRealUnit; }
        set { SetValueRealUnit(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetValueRealUnit(uint value) {
        PrepareBuilder();
        result.hasValueRealUnit = true;
        result.valueRealUnit_ = value;
        return this;
      }
      public Builder ClearValueRealUnit() {
        PrepareBuilder();
        result.hasValueRealUnit = false;
        result.valueRealUnit_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
