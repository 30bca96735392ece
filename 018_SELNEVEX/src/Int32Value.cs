// Written in the style of the protobuf-csharp-port classes beside it (message Int32Value of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Int32Value : pb::GeneratedMessage<Int32Value, Int32Value.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start from it, and MergeFrom
    /// returns at once when handed it.
    /// </summary>
    private static readonly Int32Value defaultInstance = new Int32Value().MakeReadOnly();
    /// <summary>
    /// Names and tags form parallel arrays. The parser binary-searches the names with ordinal
    /// comparison, so they must stay ordinally sorted, and the matching index picks the tag. Tag 8
    /// is field number 1 shifted left three bits with wire type 0 (varint).
    /// </summary>
    private static readonly string[] _int32ValueFieldNames = new string[] { "Value" };
    private static readonly uint[] _int32ValueFieldTags = new uint[] { 8 };
    public static Int32Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override Int32Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Int32Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_Int32Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Int32Value, Int32Value.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_SELNEVEX_Int32Value__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Presence flag for field 1, kept apart from value_, so a zero value is still written whenever
    /// the flag is true.
    /// </summary>
    private bool hasValue;
    private int value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public int Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache first, ignoring the returned number. Field 1 is written only when
    /// flagged present, followed by any unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _int32ValueFieldNames;
      if (hasValue) {
        output.WriteInt32(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". Once filled, the cached size is returned without looking at the
    /// fields again.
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
    /// Sums the tag-plus-varint size of field 1 and the size of the unknown fields. For Value 5
    /// with the flag set, one tag byte plus one varint byte gives 2. A negative int32 is
    /// sign-extended to a ten-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input into it and calls
    /// BuildParsed, so malformed input surfaces as an exception from the merge or build step.
    /// </summary>
    public static Int32Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static Int32Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static Int32Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static Int32Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static Int32Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static Int32Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Int32Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static Int32Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message, which lets several messages
    /// follow one another in one stream.
    /// </summary>
    public static Int32Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Int32Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private Int32Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype until its first change, so the prototype itself is never
    /// altered.
    /// </summary>
    public static Builder CreateBuilder(Int32Value prototype) {
      return new Builder(prototype);
    }

    private Int32Value() { }
    /// <summary>
    /// Reading Wrappers.Descriptor makes the runtime initialize that class before this type's
    /// descriptor fields are used; the comparison result is discarded.
    /// </summary>
    static Int32Value() {
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Int32Value, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance. It is marked read-only so the first change copies
      /// it instead of altering the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Int32Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private Int32Value result;

      /// <summary>
      /// Copy-on-write step called by every mutator. When result is shared, it swaps in a new
      /// message and merges the old contents into it. The flag is cleared before the merge, so
      /// MergeFrom's own call here finds it false and does not recurse; merging the default
      /// instance returns immediately.
      /// </summary>
      private Int32Value PrepareBuilder() {
        if (resultIsReadOnly) {
          Int32Value original = result;
          result = new Int32Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Int32Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A writable one is copied through MergeFrom,
      /// so later changes to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return Int32Value.Descriptor; }
      }

      public override Int32Value DefaultInstanceForType {
        get { return Int32Value.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before handing it out, so a later setter copies it rather than
      /// changing the returned message.
      /// </summary>
      public override Int32Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Int32Value) {
          return MergeFrom((Int32Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields whose has-flag is set in other overwrite this builder; unset fields keep their
      /// current values. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(Int32Value other) {
        if (other == Int32Value.DefaultInstance) return this;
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
      /// Reads tags until the stream ends. Named input arriving with tag 0 is mapped to a tag
      /// through the name arrays. Unknown names and unknown tags go into an unknown-field builder
      /// created lazily from the current set, which is replaced only if something unknown was seen.
      /// An end-group tag returns early, and a bare zero tag throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_int32ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _int32ValueFieldTags[field_ordinal];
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
              // ReadInt32 writes into value_ by reference, and its boolean result becomes the
              // presence flag.
              result.hasValue = input.ReadInt32(ref result.value_);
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
      public int Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Marks field 1 present even when value is zero, so WriteTo emits it.
      /// </summary>
      public Builder SetValue(int value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and resets the value to zero, so field 1 is left out of WriteTo and of the
      /// size.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
