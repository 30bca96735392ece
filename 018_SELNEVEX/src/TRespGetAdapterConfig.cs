// Written in the style of the protobuf-csharp-port classes beside it (message TRespGetAdapterConfig of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetAdapterConfig : pb::GeneratedMessage<TRespGetAdapterConfig, TRespGetAdapterConfig.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Represents a protocol buffer message with one optional bytes field, Guid, plus any unknown
    /// fields met while parsing. A built message is not meant to change: the nested Builder keeps a
    /// result that starts as the shared empty instance, replaces it with a private copy on the
    /// first change and marks it read-only again when building. Parsing enters through the static
    /// ParseFrom overloads, which feed the input to the builder's tag loop. Writing emits Guid only
    /// when it was set, then the unknown fields, and the encoded size is cached after its first
    /// computation.
    /// </summary>
    private static readonly TRespGetAdapterConfig defaultInstance = new TRespGetAdapterConfig().MakeReadOnly();
    /// <summary>
    /// The two arrays are parallel and the names are kept in ordinal order for Array.BinarySearch.
    /// "Guid" maps to tag 10, which is field number 1 shifted left by three plus wire type 2
    /// (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly string[] _tRespGetAdapterConfigFieldNames = new string[] { "Guid" };
    private static readonly uint[] _tRespGetAdapterConfigFieldTags = new uint[] { 10 };
    public static TRespGetAdapterConfig DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetAdapterConfig DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetAdapterConfig ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetAdapterConfig__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetAdapterConfig, TRespGetAdapterConfig.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetAdapterConfig__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// hasGuid separates an unset Guid from one set to an empty byte string; Guid returns
    /// ByteString.Empty in both cases, but only a set value is written.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Guid is written only when hasGuid is true, so a value set to empty is still emitted while an
    /// unset one is left out; unknown fields follow the known field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetAdapterConfigFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the value is never reset, so it stays correct only while the
    /// message is not changed after building.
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
    /// Example: a 16-byte Guid costs one tag byte, one length byte and 16 data bytes, 18 in all,
    /// plus the unknown fields' size; the sum is then cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input (optionally with an extension
    /// registry) and returns the result of BuildParsed.
    /// </summary>
    public static TRespGetAdapterConfig ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so messages can be read back to
    /// back from one stream.
    /// </summary>
    public static TRespGetAdapterConfig ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGetAdapterConfig ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No repeated fields exist to freeze, so this just returns the same instance for BuildPartial.
    /// </summary>
    private TRespGetAdapterConfig MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetAdapterConfig prototype) {
      return new Builder(prototype);
    }

    private TRespGetAdapterConfig() { }
    /// <summary>
    /// Reading DevList.Descriptor runs that class's static initialization first, so the descriptor
    /// and accessor tables used above are ready; the result is discarded.
    /// </summary>
    static TRespGetAdapterConfig() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetAdapterConfig, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetAdapterConfig cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespGetAdapterConfig result;

      /// <summary>
      /// Copy-on-write before every change: a shared, read-only result is replaced by a fresh
      /// instance with the old content merged in, so a message handed out earlier never changes.
      /// The flag is cleared before the merge, so MergeFrom's own PrepareBuilder call does nothing.
      /// </summary>
      private TRespGetAdapterConfig PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetAdapterConfig original = result;
          result = new TRespGetAdapterConfig();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGetAdapterConfig MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared; a mutable one is copied by merging, so the two builders
      /// never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGetAdapterConfig.Descriptor; }
      }

      public override TRespGetAdapterConfig DefaultInstanceForType {
        get { return TRespGetAdapterConfig.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only makes the next setter call copy it instead of changing the
      /// message just returned.
      /// </summary>
      public override TRespGetAdapterConfig BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetAdapterConfig) {
          return MergeFrom((TRespGetAdapterConfig) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns early for the default instance so no copy is made. Otherwise a set Guid in other
      /// overwrites this builder's Guid through the setter, and an unset one leaves the current
      /// value alone.
      /// </summary>
      public override Builder MergeFrom(TRespGetAdapterConfig other) {
        if (other == TRespGetAdapterConfig.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends. Unknown fields collect in a builder made lazily from
      /// the existing set, so earlier ones are kept, and it is stored back once at the end or on an
      /// end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them gives tag 0 and a name; "Guid" is
          // turned into tag 10, and any other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetAdapterConfigFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetAdapterConfigFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group, so control goes
              // back to the enclosing reader.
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
            // ReadBytes fills guid_ and its return value becomes hasGuid; each further occurrence
            // assigns guid_ again, so the last one read stays.
            case 10: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected value leaves the builder as it
      /// was; an empty ByteString is accepted and still counts as set.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// Restores the unset state, hasGuid false and the empty default, so Guid is no longer
      /// written.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
