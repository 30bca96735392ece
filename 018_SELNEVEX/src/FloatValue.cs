// Written in the style of the protobuf-csharp-port classes beside it (message FloatValue of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FloatValue : pb::GeneratedMessage<FloatValue, FloatValue.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared unset instance. Builders reference it until first written, and MergeFrom returns at
    /// once when handed it.
    /// </summary>
    private static readonly FloatValue defaultInstance = new FloatValue().MakeReadOnly();
    /// <summary>
    /// Must remain ordinal-sorted, because a parsed field name is located by binary search and its
    /// index picks the tag from the next array.
    /// </summary>
    private static readonly string[] _floatValueFieldNames = new string[] { "Value" };
    /// <summary>
    /// Tag 13 is field 1 shifted left by three, giving 8, plus wire type 5 for a fixed 32-bit
    /// value.
    /// </summary>
    private static readonly uint[] _floatValueFieldTags = new uint[] { 13 };
    public static FloatValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override FloatValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FloatValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_FloatValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FloatValue, FloatValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_FloatValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Separates "never set" from an explicit 0F. Only when it is true is field 1 serialised.
    /// </summary>
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache before writing. It then emits field 1 if set, followed by any unknown
    /// fields retained from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _floatValueFieldNames;
      if (hasValue) {
        output.WriteFloat(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Any other value is returned as is from then on.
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
    /// Example: a set Value costs one tag byte plus four bytes for the float, so 5, plus the
    /// unknown fields' size. An empty message with no unknown fields gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload builds from a new builder, merges the input and returns the result of
    /// BuildParsed.
    /// </summary>
    public static FloatValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static FloatValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FloatValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static FloatValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FloatValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static FloatValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static FloatValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static FloatValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and merges just that many bytes, so consecutive messages can be
    /// read from one stream.
    /// </summary>
    public static FloatValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FloatValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged, because a single float field needs no freezing.
    /// </summary>
    private FloatValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FloatValue prototype) {
      return new Builder(prototype);
    }

    private FloatValue() { }
    /// <summary>
    /// Referencing Wrappers.Descriptor runs the Wrappers static setup, which fills the descriptor
    /// and accessor table this class reads.
    /// </summary>
    static FloatValue() {
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FloatValue, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default marked read-only, so nothing is allocated until a write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to the prototype. PrepareBuilder copies it before the first change, so
      /// the prototype stays as it was.
      /// </summary>
      internal Builder(FloatValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private FloatValue result;

      /// <summary>
      /// Replaces a shared result with a private copy before any write. The flag is cleared before
      /// MergeFrom because MergeFrom and the Value setter call back into PrepareBuilder, which
      /// would otherwise copy again without end.
      /// </summary>
      private FloatValue PrepareBuilder() {
        if (resultIsReadOnly) {
          FloatValue original = result;
          result = new FloatValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FloatValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, leaving any previously built message unchanged.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While the result is read-only the clone may share it. Otherwise it is copied, so the
      /// builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return FloatValue.Descriptor; }
      }

      public override FloatValue DefaultInstanceForType {
        get { return FloatValue.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only makes later setters copy first, so the returned message
      /// cannot change afterwards. Repeated calls with no edits return the same object.
      /// </summary>
      public override FloatValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types are merged by the base class using descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FloatValue) {
          return MergeFrom((FloatValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies Value only when other has it set, overwriting this builder's value, and appends
      /// other's unknown fields.
      /// </summary>
      public override Builder MergeFrom(FloatValue other) {
        if (other == FloatValue.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Field names read with tag 0 are turned into tags through the name and tag arrays. Tag 0
      /// without a name throws. An end-group tag stops the merge when the message is nested as a
      /// group. Anything else unknown is kept in an unknown-field builder, created lazily from the
      /// current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_floatValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _floatValueFieldTags[field_ordinal];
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
            // ReadFloat's result sets the has-flag. Field 1 sent with another wire type, for
            // example tag 9, falls through to the unknown fields.
            case 13: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Calls PrepareBuilder first so the builder writes only into its own copy.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Clearing both the flag and the value removes field 1 from the size and the output.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
