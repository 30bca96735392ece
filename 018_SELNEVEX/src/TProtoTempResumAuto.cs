// Written in the style of the protobuf-csharp-port classes beside it (message TProtoTempResumAuto of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempResumAuto : pb::GeneratedMessage<TProtoTempResumAuto, TProtoTempResumAuto.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message that every Builder starts from and that Clear returns to.
    /// MakeReadOnly only returns the object itself, so this instance stays unchanged only because
    /// builders copy before they write (see PrepareBuilder).
    /// </summary>
    private static readonly TProtoTempResumAuto defaultInstance = new TProtoTempResumAuto().MakeReadOnly();
    /// <summary>
    /// Keep these names in ordinal sorted order, because the parser looks them up with
    /// Array.BinarySearch. The name at index i pairs with the tag at index i of the array below.
    /// </summary>
    private static readonly string[] _tProtoTempResumAutoFieldNames = new string[] { "LowTemp", "UpTemp" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus the wire type. So 10 =
    /// 1&lt;&lt;3|2 and 18 = 2&lt;&lt;3|2. Wire type 2 means length-delimited, which both nested
    /// FloatValue fields use.
    /// </summary>
    private static readonly uint[] _tProtoTempResumAutoFieldTags = new uint[] { 10, 18 };
    public static TProtoTempResumAuto DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempResumAuto DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempResumAuto ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTempResumAuto__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempResumAuto, TProtoTempResumAuto.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTempResumAuto__FieldAccessorTable; }
    }

    public const int LowTempFieldNumber = 1;
    private bool hasLowTemp;
    /// <summary>
    /// Null means the field is absent. ClearLowTemp puts it back to null.
    /// </summary>
    private global::google.protobuf.FloatValue lowTemp_;
    public bool HasLowTemp {
      get { return hasLowTemp; }
    }
    /// <summary>
    /// Never returns null: an absent field reads as FloatValue's default instance. Callers must
    /// check HasLowTemp to tell an unset field from one set to the default.
    /// </summary>
    public global::google.protobuf.FloatValue LowTemp {
      get { return lowTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int UpTempFieldNumber = 2;
    private bool hasUpTemp;
    private global::google.protobuf.FloatValue upTemp_;
    public bool HasUpTemp {
      get { return hasUpTemp; }
    }
    public global::google.protobuf.FloatValue UpTemp {
      get { return upTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so every mix of present and absent fields counts as complete, and
    /// building never fails for that reason.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Absent fields are skipped. Present ones are written in field-number order, followed by any
    /// unknown fields kept from parsing. CalcSerializedSize runs first so the size is cached before
    /// any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoTempResumAutoFieldNames;
      if (hasLowTemp) {
        output.WriteMessage(1, field_names[0], LowTemp);
      }
      if (hasUpTemp) {
        output.WriteMessage(2, field_names[1], UpTemp);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once set, the value is reused for the life of the instance, which
    /// is only correct because a message is no longer changed after a builder hands it out.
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
    /// Example: if only LowTemp is set and it encodes to 5 bytes, ComputeMessageSize counts 1 tag
    /// byte, 1 length byte and the 5 bytes. That gives 7, plus the bytes of any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLowTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, LowTemp);
      }
      if (hasUpTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, UpTemp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input into the empty message,
    /// and finishes with BuildParsed.
    /// </summary>
    public static TProtoTempResumAuto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempResumAuto ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then exactly that many bytes as one message. This lets
    /// several messages follow one another in a single stream.
    /// </summary>
    public static TProtoTempResumAuto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoTempResumAuto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoTempResumAuto MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoTempResumAuto prototype) {
      return new Builder(prototype);
    }

    private TProtoTempResumAuto() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization. That makes the descriptor
    /// and accessor table used above exist before this type needs them. The comparison result is
    /// thrown away.
    /// </summary>
    static TProtoTempResumAuto() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempResumAuto, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts by sharing the empty instance and only makes its own copy at the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoTempResumAuto cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others: the default instance, a message passed to the
      /// constructor, or one already returned by BuildPartial. Any change must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoTempResumAuto result;

      /// <summary>
      /// Copy-on-write: on the first change, swaps in a new message and copies the old fields into
      /// it. MergeFrom calls PrepareBuilder again, but resultIsReadOnly is already false, so the
      /// calls do not loop. Merging from the default instance returns at once and leaves an empty
      /// message.
      /// </summary>
      private TProtoTempResumAuto PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempResumAuto original = result;
          result = new TProtoTempResumAuto();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTempResumAuto MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone, since either builder copies before writing. A
      /// writable result is merged into a new builder, so later edits here do not reach the clone.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoTempResumAuto.Descriptor; }
      }

      public override TProtoTempResumAuto DefaultInstanceForType {
        get { return TProtoTempResumAuto.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only. The next change on this builder copies it first,
      /// so the returned message never sees later edits.
      /// </summary>
      public override TProtoTempResumAuto BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempResumAuto) {
          return MergeFrom((TProtoTempResumAuto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoTempResumAuto other) {
        // This is a reference comparison. Merging the shared empty instance changes nothing, so
        // the method returns before PrepareBuilder makes a copy.
        if (other == TProtoTempResumAuto.DefaultInstance) return this;
        PrepareBuilder();
        // Message fields are merged into the existing value through MergeLowTemp and MergeUpTemp,
        // not replaced.
        if (other.HasLowTemp) {
          MergeLowTemp(other.LowTemp);
        }
        if (other.HasUpTemp) {
          MergeUpTemp(other.UpTemp);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. Unknown fields go
      /// into a builder created on first need and seeded with the fields already held. That builder
      /// is stored back on both exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. A known name
          // is turned into its binary tag; an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempResumAutoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempResumAutoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field, so parsing stops with an exception.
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
            // If LowTemp is already present, its value is loaded into the sub-builder first. That
            // way a field that appears twice in the input is merged, not overwritten. Assigning
            // through the LowTemp property sends the result through SetLowTemp.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLowTemp) {
                subBuilder.MergeFrom(LowTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LowTemp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasUpTemp) {
                subBuilder.MergeFrom(UpTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UpTemp = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLowTemp {
       get { return result.hasLowTemp; }
      }
      /// <summary>
      /// The setter goes through SetLowTemp, so assigning null throws.
      /// </summary>
      public global::google.protobuf.FloatValue LowTemp {
        get { return result.LowTemp; }
        set { SetLowTemp(value); }
      }
      public Builder SetLowTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLowTemp = true;
        result.lowTemp_ = value;
        return this;
      }
      /// <summary>
      /// Stores whatever builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetLowTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLowTemp = true;
        result.lowTemp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If LowTemp already holds something other than FloatValue's default instance, value is
      /// combined with it through FloatValue's own builder merge. Otherwise value simply replaces
      /// it. In both cases the field is then present.
      /// </summary>
      public Builder MergeLowTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLowTemp &&
            result.lowTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.lowTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.lowTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.lowTemp_ = value;
        }
        result.hasLowTemp = true;
        return this;
      }
      /// <summary>
      /// Returns the field to absent. The LowTemp getter then yields FloatValue's default instance
      /// again.
      /// </summary>
      public Builder ClearLowTemp() {
        PrepareBuilder();
        result.hasLowTemp = false;
        result.lowTemp_ = null;
        return this;
      }

      public bool HasUpTemp {
       get { return result.hasUpTemp; }
      }
      public global::google.protobuf.FloatValue UpTemp {
        get { return result.UpTemp; }
        set { SetUpTemp(value); }
      }
      public Builder SetUpTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUpTemp = true;
        result.upTemp_ = value;
        return this;
      }
      public Builder SetUpTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUpTemp = true;
        result.upTemp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rules as MergeLowTemp, applied to UpTemp.
      /// </summary>
      public Builder MergeUpTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUpTemp &&
            result.upTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.upTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.upTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.upTemp_ = value;
        }
        result.hasUpTemp = true;
        return this;
      }
      /// <summary>
      /// Returns UpTemp to absent. Its getter then yields FloatValue's default instance.
      /// </summary>
      public Builder ClearUpTemp() {
        PrepareBuilder();
        result.hasUpTemp = false;
        result.upTemp_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
