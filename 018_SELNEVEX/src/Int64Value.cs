// Written in the style of the protobuf-csharp-port classes beside it (message Int64Value of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Int64Value : pb::GeneratedMessage<Int64Value, Int64Value.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance. New builders point at it until their first
    /// change, and MergeFrom skips it outright.
    /// </summary>
    private static readonly Int64Value defaultInstance = new Int64Value().MakeReadOnly();
    /// <summary>
    /// Parallel name and tag arrays used when input names fields instead of numbering them. The
    /// name array must stay ordinally sorted for the binary search. Tag 8 encodes field 1 with
    /// varint wire type 0.
    /// </summary>
    private static readonly string[] _int64ValueFieldNames = new string[] { "Value" };
    private static readonly uint[] _int64ValueFieldTags = new uint[] { 8 };
    public static Int64Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override Int64Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Int64Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_Int64Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Int64Value, Int64Value.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_Int64Value__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Presence is tracked separately from value_, so an explicit zero is kept and written, while
    /// an unset field is skipped.
    /// </summary>
    private bool hasValue;
    private long value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public long Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size before writing, ignoring the returned number. Field 1 goes out
    /// only when flagged present, then any unknown fields retained from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _int64ValueFieldNames;
      if (hasValue) {
        output.WriteInt64(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the "not yet computed" marker. After the first computation the stored size is reused
    /// without rechecking the fields.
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
    /// Adds the tag-plus-varint size of field 1 when present, then the unknown fields. For Value
    /// 300, one tag byte plus a two-byte varint gives 3. For long.MaxValue the varint takes nine
    /// bytes, giving 10, and any negative value takes ten, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a new builder, merges the given input and finishes with
    /// BuildParsed, so malformed data raises an exception instead of returning a partial message.
    /// </summary>
    public static Int64Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static Int64Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static Int64Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static Int64Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static Int64Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static Int64Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Int64Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static Int64Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// These overloads expect a length prefix before the message bytes, so consecutive messages in
    /// one stream can be read one at a time.
    /// </summary>
    public static Int64Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Int64Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private Int64Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is only referenced until the builder's first change, at which point its
    /// contents are copied.
    /// </summary>
    public static Builder CreateBuilder(Int64Value prototype) {
      return new Builder(prototype);
    }

    private Int64Value() { }
    /// <summary>
    /// Touching Wrappers.Descriptor makes the runtime initialize that class before this type's
    /// descriptor and accessor fields are read; the comparison result itself is thrown away.
    /// </summary>
    static Int64Value() {
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Int64Value, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance, flagged read-only so the first setter makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Int64Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private Int64Value result;

      /// <summary>
      /// Copy-on-write used by every mutator and by MessageBeingBuilt. A shared result is replaced
      /// with a new message and the old contents are merged in. Clearing the flag first keeps the
      /// nested MergeFrom call from copying again.
      /// </summary>
      private Int64Value PrepareBuilder() {
        if (resultIsReadOnly) {
          Int64Value original = result;
          result = new Int64Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Int64Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is simply shared with the new builder. A writable one is copied via
      /// MergeFrom, so the two builders cannot affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return Int64Value.Descriptor; }
      }

      public override Int64Value DefaultInstanceForType {
        get { return Int64Value.DefaultInstance; }
      }

      /// <summary>
      /// Flags the result read-only before returning it, which forces the next setter to copy it
      /// instead of mutating the message already handed out.
      /// </summary>
      public override Int64Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is left to the base merge logic.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Int64Value) {
          return MergeFrom((Int64Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields present in other; absent ones leave this builder's values
      /// untouched. Unknown fields from other are appended through MergeUnknownFields.
      /// </summary>
      public override Builder MergeFrom(Int64Value other) {
        if (other == Int64Value.DefaultInstance) return this;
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
      /// Loops over tags until the input runs out. A tag of 0 with a field name is translated
      /// through the name and tag arrays; unknown names and unknown tags are stored in a lazily
      /// created unknown-field builder that replaces UnknownFields only when used. An end-group tag
      /// stops the loop early, and a zero tag without a name throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_int64ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _int64ValueFieldTags[field_ordinal];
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
            case 8: {
              // ReadInt64 stores straight into value_ by reference and returns whether a value was
              // read, which becomes the presence flag.
              result.hasValue = input.ReadInt64(ref result.value_);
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
      public long Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Sets presence as well as the value, so even zero is serialized afterward.
      /// </summary>
      public Builder SetValue(long value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0L and clears presence, so WriteTo and the size computation skip field
      /// 1.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0L;
        return this;
      }

    }
  }

}

#endregion Designer generated code
