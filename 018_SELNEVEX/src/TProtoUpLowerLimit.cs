// Written in the style of the protobuf-csharp-port classes beside it (message TProtoUpLowerLimit of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoUpLowerLimit : pb::GeneratedMessage<TProtoUpLowerLimit, TProtoUpLowerLimit.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message that builders start from and Clear returns to. Builders copy before
    /// writing, so it stays unchanged.
    /// </summary>
    private static readonly TProtoUpLowerLimit defaultInstance = new TProtoUpLowerLimit().MakeReadOnly();
    /// <summary>
    /// Ordinal sorted for BinarySearch: "LiveTime" comes before "Lower" because 'i' sorts before
    /// 'o', then "Upper". This order differs from the field numbers, which is why WriteTo uses
    /// indices 2, 1, 0.
    /// </summary>
    private static readonly string[] _tProtoUpLowerLimitFieldNames = new string[] { "LiveTime", "Lower", "Upper" };
    /// <summary>
    /// Paired with the names above. 24 = 3&lt;&lt;3|0 is LiveTime as a varint. 21 = 2&lt;&lt;3|5
    /// and 13 = 1&lt;&lt;3|5 are Lower and Upper, with wire type 5 being the fixed 32-bit encoding
    /// used for floats.
    /// </summary>
    private static readonly uint[] _tProtoUpLowerLimitFieldTags = new uint[] { 24, 21, 13 };
    public static TProtoUpLowerLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoUpLowerLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoUpLowerLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoUpLowerLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoUpLowerLimit, TProtoUpLowerLimit.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoUpLowerLimit__FieldAccessorTable; }
    }

    public const int UpperFieldNumber = 1;
    private bool hasUpper;
    /// <summary>
    /// Holds 0F when absent. Only HasUpper tells an unset Upper apart from one set to 0.
    /// </summary>
    private float upper_;
    public bool HasUpper {
      get { return hasUpper; }
    }
    public float Upper {
      get { return upper_; }
    }

    public const int LowerFieldNumber = 2;
    private bool hasLower;
    private float lower_;
    public bool HasLower {
      get { return hasLower; }
    }
    public float Lower {
      get { return lower_; }
    }

    public const int LiveTimeFieldNumber = 3;
    private bool hasLiveTime;
    private uint liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint LiveTime {
      get { return liveTime_; }
    }

    /// <summary>
    /// No field is checked, so any mix of present and absent fields counts as complete. The Upper
    /// and Lower values are also not compared with each other.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Present fields are written in field-number order 1, 2, 3, then any unknown fields. Each name
    /// comes from the sorted array, at the index where that field landed.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoUpLowerLimitFieldNames;
      if (hasUpper) {
        output.WriteFloat(1, field_names[2], Upper);
      }
      if (hasLower) {
        output.WriteFloat(2, field_names[1], Lower);
      }
      if (hasLiveTime) {
        output.WriteUInt32(3, field_names[0], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Later calls return the cached value.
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
    /// Example: Upper and Lower set and LiveTime = 60. Each float costs 1 tag byte plus 4 data
    /// bytes = 5, and LiveTime costs 1 + 1 = 2. The total is 12, plus any unknown field bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Upper);
      }
      if (hasLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Lower);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh empty builder and ends with
    /// BuildParsed.
    /// </summary>
    public static TProtoUpLowerLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then one message of that length, so messages can be read one after
    /// another from a stream.
    /// </summary>
    public static TProtoUpLowerLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoUpLowerLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoUpLowerLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoUpLowerLimit prototype) {
      return new Builder(prototype);
    }

    private TProtoUpLowerLimit() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization before this type's
    /// descriptor and accessor table are used.
    /// </summary>
    static TProtoUpLowerLimit() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoUpLowerLimit, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoUpLowerLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoUpLowerLimit result;

      /// <summary>
      /// Copy-on-write: the first change swaps a shared result for a new message with the same
      /// fields. The nested MergeFrom call does not recurse, because resultIsReadOnly is already
      /// false.
      /// </summary>
      private TProtoUpLowerLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoUpLowerLimit original = result;
          result = new TProtoUpLowerLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoUpLowerLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result with the clone. A writable one is copied so that edits on either
      /// builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoUpLowerLimit.Descriptor; }
      }

      public override TProtoUpLowerLimit DefaultInstanceForType {
        get { return TProtoUpLowerLimit.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only. Further changes on this builder then go to a copy.
      /// </summary>
      public override TProtoUpLowerLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoUpLowerLimit) {
          return MergeFrom((TProtoUpLowerLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the shared empty instance by reference. Otherwise each field present in other
      /// overwrites this builder's value, and absent fields leave it untouched.
      /// </summary>
      public override Builder MergeFrom(TProtoUpLowerLimit other) {
        if (other == TProtoUpLowerLimit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUpper) {
          Upper = other.Upper;
        }
        if (other.HasLower) {
          Lower = other.Lower;
        }
        if (other.HasLiveTime) {
          LiveTime = other.LiveTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag closes this message. Unknown tags
      /// and names are kept in an unknown-field builder, which is stored back on both exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input arrives with tag 0. The name is looked up in the sorted array and replaced
          // by its binary tag, or kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoUpLowerLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoUpLowerLimitFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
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
            // Each read stores straight into the field, and its return value sets the presence
            // flag. A field repeated in the input keeps its last value.
            case 13: {
              result.hasUpper = input.ReadFloat(ref result.upper_);
              break;
            }
            case 21: {
              result.hasLower = input.ReadFloat(ref result.lower_);
              break;
            }
            case 24: {
              result.hasLiveTime = input.ReadUInt32(ref result.liveTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUpper {
        get { return result.hasUpper; }
      }
      public float Upper {
        get { return result.Upper; }
        set { SetUpper(value); }
      }
      /// <summary>
      /// Copies a shared result first, then marks Upper present, even for 0F.
      /// </summary>
      public Builder SetUpper(float value) {
        PrepareBuilder();
        result.hasUpper = true;
        result.upper_ = value;
        return this;
      }
      /// <summary>
      /// Marks Upper absent and resets it to 0F, the same as a field never set.
      /// </summary>
      public Builder ClearUpper() {
        PrepareBuilder();
        result.hasUpper = false;
        result.upper_ = 0F;
        return this;
      }

      public bool HasLower {
        get { return result.hasLower; }
      }
      public float Lower {
        get { return result.Lower; }
        set { SetLower(value); }
      }
      /// <summary>
      /// Copies a shared result first, then marks Lower present with the given value.
      /// </summary>
      public Builder SetLower(float value) {
        PrepareBuilder();
        result.hasLower = true;
        result.lower_ = value;
        return this;
      }
      /// <summary>
      /// Marks Lower absent and resets it to 0F.
      /// </summary>
      public Builder ClearLower() {
        PrepareBuilder();
        result.hasLower = false;
        result.lower_ = 0F;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      /// <summary>
      /// Copies a shared result first, then marks LiveTime present, even when value is 0.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLiveTime(uint value) {
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      /// <summary>
      /// Marks LiveTime absent and resets it to 0, so it is no longer written.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
