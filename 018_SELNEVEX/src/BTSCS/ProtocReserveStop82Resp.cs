// Written in the style of the protobuf-csharp-port classes beside it (message ProtocReserveStop82Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocReserveStop82Resp : pb::GeneratedMessage<ProtocReserveStop82Resp, ProtocReserveStop82Resp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A shared empty instance. New builders start from it, and MergeFrom compares against it by
    /// reference so that merging it does nothing.
    /// </summary>
    private static readonly ProtocReserveStop82Resp defaultInstance = new ProtocReserveStop82Resp().MakeReadOnly();
    /// <summary>
    /// Empty because the message declares no fields. With no names to search, Array.BinarySearch in
    /// the builder's parse loop returns a negative index for any name, so every named field read
    /// from input goes to the unknown-field set.
    /// </summary>
    private static readonly string[] _protocReserveStop82RespFieldNames = new string[] {  };
    /// <summary>
    /// Holds the wire tag for each name at the same index. It is empty for the same reason as the
    /// names array.
    /// </summary>
    private static readonly uint[] _protocReserveStop82RespFieldTags = new uint[] {  };
    public static ProtocReserveStop82Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocReserveStop82Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocReserveStop82Resp ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Taken from Protoc's static tables, so every reference to this message's descriptor returns
    /// the same object.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocReserveStop82Resp, ProtocReserveStop82Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable; }
    }

    /// <summary>
    /// Always true, because there are no required fields to check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// With no declared fields, the output is only the unknown fields kept from earlier parsing or
    /// merging. The size is computed first so that the cached value is filled before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocReserveStop82RespFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. A real size is never negative, so -1 cannot be
    /// confused with a real result.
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
    /// Sums the size once and stores it in memoizedSerializedSize. For this message the total is
    /// just the size of the unknown fields, so an instance that holds nothing gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input into it and builds the
    /// message. The ExtensionRegistry overloads pass the registry on to unknown-field parsing.
    /// </summary>
    public static ProtocReserveStop82Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a varint length prefix before the message, so several messages can
    /// be read one after another from the same stream.
    /// </summary>
    public static ProtocReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no collection fields to freeze, so the instance is returned as is. Whether it may
    /// be changed is tracked by the builder's resultIsReadOnly flag instead.
    /// </summary>
    private ProtocReserveStop82Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocReserveStop82Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocReserveStop82Resp() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces Protoc's static initialization before this type's
    /// descriptor and accessor table are used. The comparison's result is discarded.
    /// </summary>
    static ProtocReserveStop82Resp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocReserveStop82Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance. PrepareBuilder copies it before the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocReserveStop82Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocReserveStop82Resp result;

      /// <summary>
      /// Copy-on-write: while result is shared, a new instance is made and the old contents are
      /// merged into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again and would otherwise come back into this branch without end.
      /// </summary>
      private ProtocReserveStop82Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocReserveStop82Resp original = result;
          result = new ProtocReserveStop82Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocReserveStop82Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance without allocating. A message built earlier keeps
      /// its contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because each copies it before its first
      /// change. A writable result is copied, so the two builders never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocReserveStop82Resp.Descriptor; }
      }

      public override ProtocReserveStop82Resp DefaultInstanceForType {
        get { return ProtocReserveStop82Resp.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared, so later changes on this builder copy it first instead of altering
      /// the message just returned.
      /// </summary>
      public override ProtocReserveStop82Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types are passed to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocReserveStop82Resp) {
          return MergeFrom((ProtocReserveStop82Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance returns before PrepareBuilder, so no copy is made. For any
      /// other instance, only its unknown fields can carry data here.
      /// </summary>
      public override Builder MergeFrom(ProtocReserveStop82Resp other) {
        if (other == ProtocReserveStop82Resp.DefaultInstance) return this;
        PrepareBuilder();
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input, or until an end-group tag closes an
      /// enclosing group. The unknown-field builder is created only when needed, seeded with the
      /// fields already held, and stored back on both exits, so earlier unknown fields are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that names its fields. The name is mapped
          // to a wire tag through the parallel arrays, and names that are not found are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocReserveStop82RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocReserveStop82RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field number, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag returns at once, leaving the rest of the input to the caller that
              // opened the group.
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
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

    }
  }

}

#endregion Designer generated code
