// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepMinDuration of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepMinDuration : pb::GeneratedMessage<TProtoStepMinDuration, TProtoStepMinDuration.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoStepMinDuration defaultInstance = new TProtoStepMinDuration().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("Time" before "Type") so the BinarySearch in MergeFrom works. Entries
    /// line up with the tags array, so Time maps to 16 and Type to 8.
    /// </summary>
    private static readonly string[] _tProtoStepMinDurationFieldNames = new string[] { "Time", "Type" };
    /// <summary>
    /// Each tag is the field number shifted left by three, with wire type 0 (varint): 1&lt;&lt;3 =
    /// 8 and 2&lt;&lt;3 = 16.
    /// </summary>
    private static readonly uint[] _tProtoStepMinDurationFieldTags = new uint[] { 16, 8 };
    public static TProtoStepMinDuration DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepMinDuration DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepMinDuration ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepMinDuration__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepMinDuration, TProtoStepMinDuration.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepMinDuration__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    private bool hasType;
    private uint type_;
    public bool HasType {
      get { return hasType; }
    }
    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    public const int TimeFieldNumber = 2;
    private bool hasTime;
    private uint time_;
    public bool HasTime {
      get { return hasTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    /// <summary>
    /// There are no required fields, so every instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing. The return value is not needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoStepMinDurationFieldNames;
      if (hasType) {
        // The names are indexed in sorted order, so Type is index 1 and Time is index 0.
        output.WriteUInt32(1, field_names[1], Type);
      }
      if (hasTime) {
        output.WriteUInt32(2, field_names[0], Time);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once a message has been built, its fields no longer change, so
    /// the cached size stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Type);
      }
      if (hasTime) {
        // Each field costs one tag byte plus a varint. For example, Time = 300 takes 1 + 2 = 3
        // bytes, and Type = 5 takes 1 + 1 = 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Time);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoStepMinDuration ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepMinDuration ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepMinDuration ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepMinDuration ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no repeated or nested fields to freeze, so the instance is returned as it is.
    /// </summary>
    private TProtoStepMinDuration MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepMinDuration prototype) {
      return new Builder(prototype);
    }

    private TProtoStepMinDuration() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static setup, so the descriptor and accessor
    /// table exist before this class uses them.
    /// </summary>
    static TProtoStepMinDuration() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepMinDuration, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoStepMinDuration cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoStepMinDuration result;

      /// <summary>
      /// Copy-on-write. While read-only, result may be DefaultInstance or a built message that
      /// others share, so the first change copies it. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder and would otherwise recurse.
      /// </summary>
      private TProtoStepMinDuration PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepMinDuration original = result;
          result = new TProtoStepMinDuration();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepMinDuration MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets to the shared default without allocating. The next setter copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared, but a mutable one has to be copied.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepMinDuration.Descriptor; }
      }

      public override TProtoStepMinDuration DefaultInstanceForType {
        get { return TProtoStepMinDuration.DefaultInstance; }
      }

      public override TProtoStepMinDuration BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Later setters must copy instead of changing the message returned here.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepMinDuration) {
          return MergeFrom((TProtoStepMinDuration) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepMinDuration other) {
        // Merging the default instance would add nothing, so no copy is made.
        if (other == TProtoStepMinDuration.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields that are set overwrite this builder. Unset fields keep their current values.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the existing set, so unknown fields merged earlier are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name comes from name-based input. Known names are turned
          // into their wire tags.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepMinDurationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepMinDurationFieldTags[field_ordinal];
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
              // Tag 0 with no name is never valid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group the caller is reading. The rest of the input is
              // left for that caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized fields are kept and written back out by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // A repeated field overwrites the earlier one, so the last value wins. The read
              // result sets HasType.
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
            case 16: {
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }
      [global::System.CLSCompliant(false)]
      public uint Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        // Copy first, so shared instances are never changed.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // HasType separates an explicit 0 from an unset field.
        result.type_ = 0;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTime(uint value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
