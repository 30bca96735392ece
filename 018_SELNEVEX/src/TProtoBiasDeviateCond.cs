// Written in the style of the protobuf-csharp-port classes beside it (message TProtoBiasDeviateCond of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBiasDeviateCond : pb::GeneratedMessage<TProtoBiasDeviateCond, TProtoBiasDeviateCond.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance with no sub-message set. Its getters return each sub-message type's
    /// own default instance, and builders start from it by reference.
    /// </summary>
    private static readonly TProtoBiasDeviateCond defaultInstance = new TProtoBiasDeviateCond().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the BinarySearch in MergeFrom. Here alphabetical order happens to match
    /// field order, so index n-1 holds the name of field n.
    /// </summary>
    private static readonly string[] _tProtoBiasDeviateCondFieldNames = new string[] { "BiasDeviate", "ErrCount", "LiveTime", "TimeInterval" };
    /// <summary>
    /// Parallel to the names: each entry is the field number shifted left by 3 with wire type 2
    /// (length-delimited). For example, TimeInterval is field 4, so (4 &lt;&lt; 3) | 2 = 34,
    /// matching the switch cases in MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoBiasDeviateCondFieldTags = new uint[] { 10, 18, 26, 34 };
    public static TProtoBiasDeviateCond DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBiasDeviateCond DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBiasDeviateCond ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBiasDeviateCond__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBiasDeviateCond, TProtoBiasDeviateCond.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBiasDeviateCond__FieldAccessorTable; }
    }

    /// <summary>
    /// Holds a nested TProtoBiasDeviate. The reference may be null; the has-flag, not the
    /// reference, decides whether the field is written.
    /// </summary>
    public const int BiasDeviateFieldNumber = 1;
    private bool hasBiasDeviate;
    private global::SELNEVEX.TProtoBiasDeviate biasDeviate_;
    public bool HasBiasDeviate {
      get { return hasBiasDeviate; }
    }
    public global::SELNEVEX.TProtoBiasDeviate BiasDeviate {
      // Never returns null: an unset field reads as TProtoBiasDeviate's default instance, so
      // callers can read into it directly. HasBiasDeviate is the only way to tell an unset field
      // from one set to an empty message.
      get { return biasDeviate_ ?? global::SELNEVEX.TProtoBiasDeviate.DefaultInstance; }
    }

    public const int ErrCountFieldNumber = 2;
    private bool hasErrCount;
    /// <summary>
    /// ErrCount, LiveTime and TimeInterval are each a google.protobuf.UInt32Value message rather
    /// than a plain uint. Each has its own has-flag, so an unset one is distinct from one holding
    /// 0.
    /// </summary>
    private global::google.protobuf.UInt32Value errCount_;
    public bool HasErrCount {
      get { return hasErrCount; }
    }
    public global::google.protobuf.UInt32Value ErrCount {
      get { return errCount_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 3;
    private bool hasLiveTime;
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int TimeIntervalFieldNumber = 4;
    private bool hasTimeInterval;
    private global::google.protobuf.UInt32Value timeInterval_;
    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }
    public global::google.protobuf.UInt32Value TimeInterval {
      get { return timeInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is required and nested messages are not checked here, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the memoized value exists before writing. Each set field is
    /// written as a length-prefixed sub-message in field order 1 to 4, and unknown fields from
    /// parsing follow so they are kept.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoBiasDeviateCondFieldNames;
      if (hasBiasDeviate) {
        output.WriteMessage(1, field_names[0], BiasDeviate);
      }
      if (hasErrCount) {
        output.WriteMessage(2, field_names[1], ErrCount);
      }
      if (hasLiveTime) {
        output.WriteMessage(3, field_names[2], LiveTime);
      }
      if (hasTimeInterval) {
        output.WriteMessage(4, field_names[3], TimeInterval);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed; once set, the value is returned unchanged.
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
    /// Each present field adds its tag byte, a varint length and the sub-message's bytes. For
    /// example, a BiasDeviate holding only ValueLower is 5 bytes, so field 1 costs 1 + 1 + 5 = 7;
    /// an empty sub-message that is set still costs 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBiasDeviate) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, BiasDeviate);
      }
      if (hasErrCount) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ErrCount);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LiveTime);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, TimeInterval);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads create a fresh Builder, merge the whole input into it and return the
    /// instance from BuildParsed.
    /// </summary>
    public static TProtoBiasDeviateCond ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message, so one stream can carry a
    /// sequence of these messages.
    /// </summary>
    public static TProtoBiasDeviateCond ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoBiasDeviateCond ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; immutability after building rests on the Builder's resultIsReadOnly
    /// flag, not on state inside the message.
    /// </summary>
    private TProtoBiasDeviateCond MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoBiasDeviateCond prototype) {
      return new Builder(prototype);
    }

    private TProtoBiasDeviateCond() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces that class's static setup, so Descriptor and
    /// InternalFieldAccessors have their values before first use.
    /// </summary>
    static TProtoBiasDeviateCond() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBiasDeviateCond, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance as read-only; the first change goes through
      /// PrepareBuilder, which makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoBiasDeviateCond cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoBiasDeviateCond result;

      /// <summary>
      /// Every mutator calls this first. A shared result is swapped for a new instance and the old
      /// values are merged in, with the flag cleared beforehand because MergeFrom calls back here.
      /// The merged fields hold the same nested instances as before; this builder never changes
      /// them in place, only replaces them.
      /// </summary>
      private TProtoBiasDeviateCond PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBiasDeviateCond original = result;
          result = new TProtoBiasDeviateCond();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBiasDeviateCond MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be handed to the clone directly; a private one is copied through
      /// MergeFrom so the two builders do not write to one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoBiasDeviateCond.Descriptor; }
      }

      public override TProtoBiasDeviateCond DefaultInstanceForType {
        get { return TProtoBiasDeviateCond.DefaultInstance; }
      }

      /// <summary>
      /// After this the returned instance counts as shared, so later setters on this builder copy
      /// it first instead of changing it.
      /// </summary>
      public override TProtoBiasDeviateCond BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBiasDeviateCond) {
          return MergeFrom((TProtoBiasDeviateCond) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set sub-messages are merged field by field through the MergeX methods rather than
      /// replaced. If this holds BiasDeviate {ValueLower = 1} and other holds {ValueUpper = 2}, the
      /// result holds both. Fields unset in other leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(TProtoBiasDeviateCond other) {
        if (other == TProtoBiasDeviateCond.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBiasDeviate) {
          MergeBiasDeviate(other.BiasDeviate);
        }
        if (other.HasErrCount) {
          MergeErrCount(other.ErrCount);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        if (other.HasTimeInterval) {
          MergeTimeInterval(other.TimeInterval);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream has none left. The unknown-field builder is created lazily
      /// from the fields already held and is written back on both normal exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input arrives as tag 0 plus a field name. A listed name is turned into its
          // binary tag; any other name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBiasDeviateCondFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBiasDeviateCondFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of 0 is never valid and aborts parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group inside another one,
              // so reading stops here after the unknown fields are saved.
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
              // The sub-builder is seeded with the current BiasDeviate when one is set, so a field
              // that appears twice in the input is merged rather than overwritten. ReadMessage
              // consumes the length prefix and the nested fields.
              global::SELNEVEX.TProtoBiasDeviate.Builder subBuilder = global::SELNEVEX.TProtoBiasDeviate.CreateBuilder();
              if (result.hasBiasDeviate) {
                subBuilder.MergeFrom(BiasDeviate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the builder's property goes through SetBiasDeviate, which sets
              // the has-flag. Its PrepareBuilder call does nothing, because result is already
              // private.
              BiasDeviate = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same seed-then-read pattern as BiasDeviate, applied to the ErrCount message; the
              // LiveTime and TimeInterval cases below repeat it.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasErrCount) {
                subBuilder.MergeFrom(ErrCount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrCount = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeInterval) {
                subBuilder.MergeFrom(TimeInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeInterval = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBiasDeviate {
       get { return result.hasBiasDeviate; }
      }
      public global::SELNEVEX.TProtoBiasDeviate BiasDeviate {
        get { return result.BiasDeviate; }
        set { SetBiasDeviate(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected argument is caught before the
      /// builder copies anything. The message is stored by reference.
      /// </summary>
      public Builder SetBiasDeviate(global::SELNEVEX.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build() returns, not the builder itself.
      /// </summary>
      public Builder SetBiasDeviate(global::SELNEVEX.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already held, a new merged instance is built from the two
      /// through a copy-on-write builder, leaving the old instance untouched; otherwise value is
      /// adopted by reference. For example, held {ValueLower = 1} merged with {ValueUpper = 2}
      /// gives a new instance with both.
      /// </summary>
      public Builder MergeBiasDeviate(global::SELNEVEX.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBiasDeviate &&
            result.biasDeviate_ != global::SELNEVEX.TProtoBiasDeviate.DefaultInstance) {
            result.biasDeviate_ = global::SELNEVEX.TProtoBiasDeviate.CreateBuilder(result.biasDeviate_).MergeFrom(value).BuildPartial();
        } else {
          result.biasDeviate_ = value;
        }
        result.hasBiasDeviate = true;
        return this;
      }
      /// <summary>
      /// Nulling the reference makes the getter fall back to the default instance again.
      /// </summary>
      public Builder ClearBiasDeviate() {
        PrepareBuilder();
        result.hasBiasDeviate = false;
        result.biasDeviate_ = null;
        return this;
      }

      public bool HasErrCount {
       get { return result.hasErrCount; }
      }
      public global::google.protobuf.UInt32Value ErrCount {
        get { return result.ErrCount; }
        set { SetErrCount(value); }
      }
      /// <summary>
      /// Same contract as SetBiasDeviate: the null check comes first, then the message is stored by
      /// reference.
      /// </summary>
      public Builder SetErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = value;
        return this;
      }
      public Builder SetErrCount(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeBiasDeviate: a held non-default message is combined with value into a
      /// new instance; otherwise value replaces it.
      /// </summary>
      public Builder MergeErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrCount &&
            result.errCount_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.errCount_ = global::google.protobuf.UInt32Value.CreateBuilder(result.errCount_).MergeFrom(value).BuildPartial();
        } else {
          result.errCount_ = value;
        }
        result.hasErrCount = true;
        return this;
      }
      /// <summary>
      /// Unsets the field; ErrCount then reads as UInt32Value's default instance.
      /// </summary>
      public Builder ClearErrCount() {
        PrepareBuilder();
        result.hasErrCount = false;
        result.errCount_ = null;
        return this;
      }

      public bool HasLiveTime {
       get { return result.hasLiveTime; }
      }
      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other MergeX methods, so repeated LiveTime data is combined rather
      /// than dropped.
      /// </summary>
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }

      public bool HasTimeInterval {
       get { return result.hasTimeInterval; }
      }
      public global::google.protobuf.UInt32Value TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }
      public Builder SetTimeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }
      public Builder SetTimeInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule again: combine with a held non-default value into a fresh instance, or
      /// else adopt value.
      /// </summary>
      public Builder MergeTimeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeInterval &&
            result.timeInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.timeInterval_ = value;
        }
        result.hasTimeInterval = true;
        return this;
      }
      /// <summary>
      /// Unsets the field; TimeInterval then reads as UInt32Value's default instance.
      /// </summary>
      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
