// Written in the style of the protobuf-csharp-port classes beside it (message DoubleValue of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DoubleValue : pb::GeneratedMessage<DoubleValue, DoubleValue.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// One shared, unset instance. Builders start from it and copy it only when first written, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly DoubleValue defaultInstance = new DoubleValue().MakeReadOnly();
    /// <summary>
    /// The names must stay sorted ordinal, because MergeFrom looks a field name up with
    /// Array.BinarySearch and uses the found index into the tag array.
    /// </summary>
    private static readonly string[] _doubleValueFieldNames = new string[] { "Value" };
    /// <summary>
    /// Tag 9 is field 1 shifted left by three, giving 8, plus wire type 1 for a fixed 64-bit value.
    /// </summary>
    private static readonly uint[] _doubleValueFieldTags = new uint[] { 9 };
    public static DoubleValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override DoubleValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DoubleValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_DoubleValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DoubleValue, DoubleValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_DoubleValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Kept apart from value_ so that an explicit 0.0 can be told from an unset field. Only a set
    /// field is written out.
    /// </summary>
    private bool hasValue;
    private double value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public double Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size is cached before writing. It then writes field 1
    /// only if it is set, and re-emits any unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _doubleValueFieldNames;
      if (hasValue) {
        output.WriteDouble(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once a size is computed it is cached for the life of the
    /// instance.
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
    /// Example: with Value set, the size is one tag byte plus eight bytes for the double, so 9,
    /// plus the bytes of any unknown fields. With nothing set and no unknown fields it is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes with
    /// BuildParsed, so each call returns a new message.
    /// </summary>
    public static DoubleValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DoubleValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DoubleValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DoubleValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DoubleValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DoubleValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DoubleValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DoubleValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// MergeDelimitedFrom first reads a varint length prefix and then merges only that many bytes,
    /// which lets several messages share one stream.
    /// </summary>
    public static DoubleValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DoubleValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. With a single scalar field there is nothing to freeze.
    /// </summary>
    private DoubleValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DoubleValue prototype) {
      return new Builder(prototype);
    }

    private DoubleValue() { }
    /// <summary>
    /// Touching Wrappers.Descriptor forces the Wrappers static setup to run, so the descriptor and
    /// accessor table read by Descriptor and InternalFieldAccessors are filled in before use.
    /// </summary>
    static DoubleValue() {
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DoubleValue, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance, marked read-only, so no message is allocated until
      /// a setter or merge needs one.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying it. The first write copies it through PrepareBuilder,
      /// so the prototype itself is never changed.
      /// </summary>
      internal Builder(DoubleValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private DoubleValue result;

      /// <summary>
      /// Copy-on-write step. resultIsReadOnly is cleared before MergeFrom because MergeFrom and the
      /// Value setter call PrepareBuilder again. If the flag were still set, each call would start
      /// another copy and recurse without end.
      /// </summary>
      private DoubleValue PrepareBuilder() {
        if (resultIsReadOnly) {
          DoubleValue original = result;
          result = new DoubleValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DoubleValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default instead of resetting fields, so a message already
      /// returned by BuildPartial is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied through MergeFrom,
      /// so the two builders do not write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return DoubleValue.Descriptor; }
      }

      public override DoubleValue DefaultInstanceForType {
        get { return DoubleValue.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so later setters on this builder copy it
      /// instead of changing the message just handed out. Building twice without changes returns
      /// the same instance.
      /// </summary>
      public override DoubleValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DoubleValue) {
          return MergeFrom((DoubleValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only a set Value overwrites the builder's value. An unset one leaves the existing value
      /// alone, and unknown fields from other are appended.
      /// </summary>
      public override Builder MergeFrom(DoubleValue other) {
        if (other == DoubleValue.DefaultInstance) return this;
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
      /// ReadTag yields either a numeric tag or, with tag 0, a field name that is mapped through
      /// the sorted name array. A tag of 0 without a name is rejected. An end-group tag ends the
      /// merge early when this message is read as a group. Unrecognised input is kept in an
      /// unknown-field builder, created on first need and seeded with the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_doubleValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _doubleValueFieldTags[field_ordinal];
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
            // ReadDouble's return value becomes the has-flag. The same field number arriving with
            // another wire type, such as tag 8, does not match and is kept as an unknown field.
            case 9: {
              result.hasValue = input.ReadDouble(ref result.value_);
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
      public double Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// PrepareBuilder must run first so the write lands in the builder's own copy and not in a
      /// shared instance.
      /// </summary>
      public Builder SetValue(double value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Resetting both the flag and the value makes the field drop out of SerializedSize and
      /// WriteTo.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0D;
        return this;
      }

    }
  }

}

#endregion Designer generated code
