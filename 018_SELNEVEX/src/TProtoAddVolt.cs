// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAddVolt of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAddVolt : pb::GeneratedMessage<TProtoAddVolt, TProtoAddVolt.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoAddVolt defaultInstance = new TProtoAddVolt().MakeReadOnly();
    /// <summary>
    /// Field names kept in ordinal sort order for binary search, so VoltDiffAbs (field 1) sits at
    /// index 1 and LiveTime (field 2) at index 0.
    /// </summary>
    private static readonly string[] _tProtoAddVoltFieldNames = new string[] { "LiveTime", "VoltDiffAbs" };
    /// <summary>
    /// Tags parallel to the names: 18 = 2&lt;&lt;3|2 (length-delimited nested message) and 13 =
    /// 1&lt;&lt;3|5 (fixed 32-bit, used for the float).
    /// </summary>
    private static readonly uint[] _tProtoAddVoltFieldTags = new uint[] { 18, 13 };
    public static TProtoAddVolt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAddVolt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAddVolt ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in StepInfo's static tables, which the static constructor below forces
    /// to initialize.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAddVolt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAddVolt, TProtoAddVolt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAddVolt__FieldAccessorTable; }
    }

    public const int VoltDiffAbsFieldNumber = 1;
    /// <summary>
    /// The presence flag, not the value, decides whether VoltDiffAbs is written, sized or merged,
    /// so an explicit 0 is still sent.
    /// </summary>
    private bool hasVoltDiffAbs;
    private float voltDiffAbs_;
    public bool HasVoltDiffAbs {
      get { return hasVoltDiffAbs; }
    }
    public float VoltDiffAbs {
      get { return voltDiffAbs_; }
    }

    public const int LiveTimeFieldNumber = 2;
    private bool hasLiveTime;
    /// <summary>
    /// Null until set; the getter below substitutes UInt32Value.DefaultInstance, so readers never
    /// see null, even after ClearLiveTime.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so every instance reports itself as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, with names chosen by their sorted index (VoltDiffAbs is
    /// index 1). CalcSerializedSize runs first so the size cache is filled before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoAddVoltFieldNames;
      if (hasVoltDiffAbs) {
        output.WriteFloat(1, field_names[1], VoltDiffAbs);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[0], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed"; only CalcSerializedSize assigns it, so once set it keeps the size
    /// from that moment.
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
    /// Example: VoltDiffAbs alone costs 1 tag byte + 4 fixed bytes = 5; a present LiveTime adds a
    /// tag byte, a length varint and the nested message's own size, plus any preserved unknown
    /// fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVoltDiffAbs) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, VoltDiffAbs);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the whole input into a fresh builder and builds it; the
    /// delimited variants below first read a length prefix.
    /// </summary>
    public static TProtoAddVolt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAddVolt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAddVolt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAddVolt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only behaviour comes only from the Builder's
    /// copy-before-write flag.
    /// </summary>
    private TProtoAddVolt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAddVolt prototype) {
      return new Builder(prototype);
    }

    private TProtoAddVolt() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization before this type's
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static TProtoAddVolt() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAddVolt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance as read-only, so the first write copies it and the
      /// shared default is never changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAddVolt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoAddVolt result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new instance and the old values are merged
      /// in. The flag is cleared first so the nested PrepareBuilder call returns at once. Because
      /// the new instance has no LiveTime yet, MergeLiveTime stores the original's LiveTime
      /// reference as is.
      /// </summary>
      private TProtoAddVolt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAddVolt original = result;
          result = new TProtoAddVolt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAddVolt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well; a private one is copied through
      /// MergeFrom so two builders never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAddVolt.Descriptor; }
      }

      public override TProtoAddVolt DefaultInstanceForType {
        get { return TProtoAddVolt.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so later setters on this builder copy first
      /// and leave the returned message unchanged.
      /// </summary>
      public override TProtoAddVolt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAddVolt) {
          return MergeFrom((TProtoAddVolt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAddVolt other) {
        // Reference comparison skips DefaultInstance. A flagged VoltDiffAbs overwrites the current
        // value, while a flagged LiveTime is merged into any existing LiveTime instead of
        // replacing it.
        if (other == TProtoAddVolt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVoltDiffAbs) {
          VoltDiffAbs = other.VoltDiffAbs;
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Name-keyed input (tag 0 plus a name) is mapped through
      /// the sorted name array, e.g. "LiveTime" gives index 0 and tag 18; unmatched names and
      /// unrecognized tags are kept as unknown fields, which are created lazily and stored once at
      /// the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAddVoltFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAddVoltFieldTags[field_ordinal];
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
              // An end-group tag closes this message when it is read as a group inside another
              // message, so parsing stops here.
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
              // The read call fills the field and returns success, which becomes the presence
              // flag; a later field-1 entry overwrites the earlier one.
              result.hasVoltDiffAbs = input.ReadFloat(ref result.voltDiffAbs_);
              break;
            }
            case 18: {
              // A repeated field-2 entry merges into the earlier LiveTime: the sub-builder is
              // seeded with the current value before the nested bytes are read.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through SetLiveTime, which rejects null and sets hasLiveTime.
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVoltDiffAbs {
        get { return result.hasVoltDiffAbs; }
      }
      public float VoltDiffAbs {
        get { return result.VoltDiffAbs; }
        set { SetVoltDiffAbs(value); }
      }
      public Builder SetVoltDiffAbs(float value) {
        PrepareBuilder();
        result.hasVoltDiffAbs = true;
        result.voltDiffAbs_ = value;
        return this;
      }
      public Builder ClearVoltDiffAbs() {
        PrepareBuilder();
        result.hasVoltDiffAbs = false;
        // Resetting the flag with the value makes WriteTo omit the field.
        result.voltDiffAbs_ = 0F;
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
        // Null is rejected; use ClearLiveTime to unset the field.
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
      /// If a LiveTime other than UInt32Value's default is already present, the set fields of value
      /// are merged into a copy of it; otherwise value is stored by reference. Either way the
      /// presence flag ends up true.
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
        // Storing null lets the LiveTime getter fall back to UInt32Value.DefaultInstance, and the
        // cleared flag keeps the field out of WriteTo.
        result.liveTime_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
