// Written in the style of the protobuf-csharp-port classes beside it (message BytesValue of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BytesValue : pb::GeneratedMessage<BytesValue, BytesValue.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from; Builder.MergeFrom
    /// compares against it by reference to skip merging an empty message.
    /// </summary>
    private static readonly BytesValue defaultInstance = new BytesValue().MakeReadOnly();
    /// <summary>
    /// Names and tags are parallel arrays: the parser binary-searches the names with ordinal
    /// comparison and takes the tag at the same index, so names must stay in ordinal order with
    /// each tag beside its name.
    /// </summary>
    private static readonly string[] _bytesValueFieldNames = new string[] { "Value" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits (8) plus wire type 2 for length-delimited
    /// bytes, 8 + 2 = 10; it must match the case 10 in the parser.
    /// </summary>
    private static readonly uint[] _bytesValueFieldTags = new uint[] { 10 };
    public static BytesValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override BytesValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BytesValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_BytesValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BytesValue, BytesValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_BytesValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the bytes: HasValue can be true while Value is empty, and
    /// only hasValue decides whether field 1 is written.
    /// </summary>
    private bool hasValue;
    private pb::ByteString value_ = pb::ByteString.Empty;
    public bool HasValue {
      get { return hasValue; }
    }
    public pb::ByteString Value {
      get { return value_; }
    }

    /// <summary>
    /// No field is required, so this check always passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Caches the size before writing; field 1 is emitted only when present, then any unknown
    /// fields kept from parsing, so they round-trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _bytesValueFieldNames;
      if (hasValue) {
        output.WriteBytes(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the size is reused and never recomputed by this class.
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
    /// For a present 3-byte value, ComputeBytesSize gives 1 tag byte + 1 length byte + 3 data bytes
    /// = 5, to which the unknown fields' size is added before caching.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input and calls BuildParsed, so
    /// parsing never alters an existing message.
    /// </summary>
    public static BytesValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BytesValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BytesValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BytesValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BytesValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BytesValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static BytesValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BytesValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static BytesValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BytesValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing anything; read-only state lives only in the
    /// Builder's resultIsReadOnly flag.
    /// </summary>
    private BytesValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BytesValue prototype) {
      return new Builder(prototype);
    }

    private BytesValue() { }
    /// <summary>
    /// Reading Wrappers.Descriptor forces that class's static initialization, which fills the
    /// fields Descriptor and InternalFieldAccessors return; the comparison result is discarded.
    /// </summary>
    static BytesValue() {
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BytesValue, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance marked read-only, so the first change copies it instead of altering
      /// the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BytesValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private BytesValue result;

      /// <summary>
      /// Copy-on-write step each mutator runs first: a shared result is replaced by a new instance
      /// and the old contents merged in; the inner MergeFrom calls this again, but the flag is
      /// already false, and merging DefaultInstance returns at once, leaving an empty copy.
      /// </summary>
      private BytesValue PrepareBuilder() {
        if (resultIsReadOnly) {
          BytesValue original = result;
          result = new BytesValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BytesValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a writable one is copied through MergeFrom
      /// so the two builders never alias it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return BytesValue.Descriptor; }
      }

      public override BytesValue DefaultInstanceForType {
        get { return BytesValue.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only before returning it makes later setters copy first instead of
      /// changing the message already handed out.
      /// </summary>
      public override BytesValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BytesValue) {
          return MergeFrom((BytesValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Value is copied only when the source has it, so an absent field never clears a value
      /// already set here.
      /// </summary>
      public override Builder MergeFrom(BytesValue other) {
        if (other == BytesValue.DefaultInstance) return this;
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
      /// Reads until input ends or an end-group tag; a tag of 0 with a name is mapped through the
      /// name table, unknown names and tags go to an unknown-field builder seeded lazily from the
      /// existing UnknownFields so earlier ones survive, and a bare tag 0 throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bytesValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bytesValueFieldTags[field_ordinal];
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
            case 10: {
              // Writing straight into result.value_ is valid because PrepareBuilder made result
              // private to this builder; ReadBytes' return becomes the presence flag.
              result.hasValue = input.ReadBytes(ref result.value_);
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
      public pb::ByteString Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Null is rejected before any copy is made; any non-null value, even empty, sets HasValue.
      /// </summary>
      public Builder SetValue(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Resets presence and bytes together so the field is omitted from the next serialization.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
