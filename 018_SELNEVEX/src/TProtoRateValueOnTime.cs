// Written in the style of the protobuf-csharp-port classes beside it (message TProtoRateValueOnTime of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRateValueOnTime : pb::GeneratedMessage<TProtoRateValueOnTime, TProtoRateValueOnTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with no field set. New builders and Clear start from it, and MergeFrom
    /// matches it by reference to skip merging.
    /// </summary>
    private static readonly TProtoRateValueOnTime defaultInstance = new TProtoRateValueOnTime().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sorted order ("RateTime" before "RateValue") because MergeFrom
    /// looks them up with Array.BinarySearch. This is why WriteTo takes RateValue's name from index
    /// 1.
    /// </summary>
    private static readonly string[] _tProtoRateValueOnTimeFieldNames = new string[] { "RateTime", "RateValue" };
    /// <summary>
    /// These are wire tags matching the sorted names by index, each built as (field number &lt;&lt;
    /// 3) | wire type. RateTime is field 2 as a varint, so 2&lt;&lt;3|0 = 16. RateValue is field 1
    /// as a 32-bit float, so 1&lt;&lt;3|5 = 13.
    /// </summary>
    private static readonly uint[] _tProtoRateValueOnTimeFieldTags = new uint[] { 16, 13 };
    public static TProtoRateValueOnTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRateValueOnTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRateValueOnTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRateValueOnTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRateValueOnTime, TProtoRateValueOnTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRateValueOnTime__FieldAccessorTable; }
    }

    public const int RateValueFieldNumber = 1;
    /// <summary>
    /// This flag separates "never set" from "set to 0". Only fields whose flag is true are written,
    /// sized and merged.
    /// </summary>
    private bool hasRateValue;
    private float rateValue_;
    public bool HasRateValue {
      get { return hasRateValue; }
    }
    public float RateValue {
      get { return rateValue_; }
    }

    public const int RateTimeFieldNumber = 2;
    private bool hasRateTime;
    private uint rateTime_;
    public bool HasRateTime {
      get { return hasRateTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint RateTime {
      get { return rateTime_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized, including an empty one.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache first, then writes the set fields in field-number order, each under its
    /// own tag and sorted-table name, followed by any unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoRateValueOnTimeFieldNames;
      if (hasRateValue) {
        output.WriteFloat(1, field_names[1], RateValue);
      }
      if (hasRateTime) {
        output.WriteUInt32(2, field_names[0], RateTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". A real size is never negative, so any other value is a cached
    /// result.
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
    /// Adds tag bytes plus value bytes for each set field and caches the sum. For example,
    /// RateValue alone costs 1 tag byte + 4 float bytes = 5. RateTime = 300 costs 1 tag byte + 2
    /// varint bytes = 3, so both together with no unknown fields give 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRateValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, RateValue);
      }
      if (hasRateTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RateTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges its input into a fresh builder and finishes with
    /// BuildParsed. The extensionRegistry overloads pass the registry on to MergeFrom.
    /// </summary>
    public static TProtoRateValueOnTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static TProtoRateValueOnTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoRateValueOnTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status is tracked by the builder's resultIsReadOnly
    /// flag, not by the message.
    /// </summary>
    private TProtoRateValueOnTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype until its first change, when PrepareBuilder copies it.
    /// </summary>
    public static Builder CreateBuilder(TProtoRateValueOnTime prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder or from the static default instance.
    /// </summary>
    private TProtoRateValueOnTime() { }
    static TProtoRateValueOnTime() {
      // Reading StepInfo.Descriptor runs StepInfo's static initialization before this type's
      // descriptor and accessor table are used. The comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRateValueOnTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so the first change copies it
      /// instead of altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoRateValueOnTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others: the default instance, a prototype, or a
      /// message already handed out by BuildPartial. In that state result must not be changed in
      /// place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoRateValueOnTime result;

      /// <summary>
      /// This is the copy-on-write step called by every mutator. The flag is cleared before
      /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder; with the flag still
      /// set, the two would recurse without end. Merging from the default instance returns at once,
      /// which leaves a fresh empty message.
      /// </summary>
      private TProtoRateValueOnTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRateValueOnTime original = result;
          result = new TProtoRateValueOnTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRateValueOnTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies it before changing
      /// it. A mutable result is copied through MergeFrom, so the two builders never write to one
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoRateValueOnTime.Descriptor; }
      }

      public override TProtoRateValueOnTime DefaultInstanceForType {
        get { return TProtoRateValueOnTime.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only, so a later setter on this builder copies it first
      /// and the returned message stays as it was. A second call without changes in between returns
      /// the same instance.
      /// </summary>
      public override TProtoRateValueOnTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRateValueOnTime) {
          return MergeFrom((TProtoRateValueOnTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder's values; unset ones leave them alone. For
      /// example, a builder with RateValue = 1.5 merged with an other that has only RateTime = 20
      /// ends with RateValue = 1.5 and RateTime = 20. Unknown fields from other are merged as well.
      /// </summary>
      public override Builder MergeFrom(TProtoRateValueOnTime other) {
        if (other == TProtoRateValueOnTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRateValue) {
          RateValue = other.RateValue;
        }
        if (other.HasRateTime) {
          RateTime = other.RateTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream runs out or an end-group tag closes an enclosing group. Fields
      /// this message does not know are kept as unknown fields rather than dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, so earlier ones survive. It is stored
        // back only if something unknown was actually read.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the stream names a field instead of giving a numeric tag, the name is mapped to
          // its wire tag through the sorted tables. An unrecognised name is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRateValueOnTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRateValueOnTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read inside a group, so parsing returns
              // here and leaves the rest of the stream to the caller.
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
            case 13: {
              // The value ReadFloat returns becomes the has-flag, so the field only counts as
              // present when a value was read.
              result.hasRateValue = input.ReadFloat(ref result.rateValue_);
              break;
            }
            case 16: {
              result.hasRateTime = input.ReadUInt32(ref result.rateTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRateValue {
        get { return result.hasRateValue; }
      }
      public float RateValue {
        get { return result.RateValue; }
        set { SetRateValue(value); }
      }
      /// <summary>
      /// Any value, 0 included, marks the field present, so it will be written. ClearRateValue is
      /// the way to make it absent again.
      /// </summary>
      public Builder SetRateValue(float value) {
        PrepareBuilder();
        result.hasRateValue = true;
        result.rateValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the stored value, so a cleared field is neither written nor
      /// merged, and reading it gives 0.
      /// </summary>
      public Builder ClearRateValue() {
        PrepareBuilder();
        result.hasRateValue = false;
        result.rateValue_ = 0F;
        return this;
      }

      public bool HasRateTime {
        get { return result.hasRateTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint RateTime {
        get { return result.RateTime; }
        set { SetRateTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRateTime(uint value) {
        // Copies a shared result first, so messages already built from this builder keep their old
        // RateTime.
        PrepareBuilder();
        result.hasRateTime = true;
        result.rateTime_ = value;
        return this;
      }
      public Builder ClearRateTime() {
        PrepareBuilder();
        result.hasRateTime = false;
        result.rateTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
