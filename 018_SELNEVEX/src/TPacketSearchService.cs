// Written in the style of the protobuf-csharp-port classes beside it (message TPacketSearchService of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSearchService : pb::GeneratedMessage<TPacketSearchService, TPacketSearchService.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared default instance. Every new builder and every Clear start from it, and
    /// MergeFrom(TPacketSearchService) returns at once when handed this same reference.
    /// </summary>
    private static readonly TPacketSearchService defaultInstance = new TPacketSearchService().MakeReadOnly();
    /// <summary>
    /// Read with an ordinal BinarySearch when the parser gets tag 0 together with a field name. The
    /// names must stay sorted ordinally and index-aligned with the tag array below.
    /// </summary>
    private static readonly string[] _tPacketSearchServiceFieldNames = new string[] { "ClientGuid" };
    /// <summary>
    /// 10 is (field number 1 &lt;&lt; 3) | wire type 2 (length-delimited), which is the case 10 the
    /// parser switches on.
    /// </summary>
    private static readonly uint[] _tPacketSearchServiceFieldTags = new uint[] { 10 };
    public static TPacketSearchService DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSearchService DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSearchService ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSearchService__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSearchService, TPacketSearchService.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSearchService__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1 is the value written into the tag of ClientGuid, both in WriteTo and in
    /// ComputeBytesSize.
    /// </summary>
    public const int ClientGuidFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value, so an explicitly set empty ByteString is still
    /// written, while an unset field is left out.
    /// </summary>
    private bool hasClientGuid;
    private pb::ByteString clientGuid_ = pb::ByteString.Empty;
    public bool HasClientGuid {
      get { return hasClientGuid; }
    }
    public pb::ByteString ClientGuid {
      get { return clientGuid_; }
    }

    /// <summary>
    /// The message has no required fields, so none can be missing and this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketSearchServiceFieldNames;
      // Only a present field is written. Unknown fields kept from parsing follow it, so data this
      // type does not know is carried through a round trip.
      if (hasClientGuid) {
        output.WriteBytes(1, field_names[0], ClientGuid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is never negative. Nothing here resets the
    /// cache, so it assumes the message does not change after its size is first read.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClientGuid) {
        // ComputeBytesSize counts tag, length varint and data: a 16-byte ClientGuid costs 1 + 1 +
        // 16 = 18 bytes.
        size += pb::CodedOutputStream.ComputeBytesSize(1, ClientGuid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketSearchService ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a fresh builder and builds from it; the
      // overloads that take an extensionRegistry pass it on to the merge.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSearchService ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a varint length prefix first and stop after that many bytes, so
    /// several messages can be read in turn from one stream.
    /// </summary>
    public static TPacketSearchService ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketSearchService ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; whether a message may be changed is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TPacketSearchService MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance, and its first change copies it through PrepareBuilder,
    /// so this message stays as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketSearchService prototype) {
      return new Builder(prototype);
    }

    private TPacketSearchService() { }
    static TPacketSearchService() {
      // The comparison result is discarded; reading DevList.Descriptor makes DevList's static
      // setup run before this type's descriptor members are used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSearchService, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketSearchService cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype, or a message already
      /// handed out), so it must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketSearchService result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom runs, because MergeFrom calls
      /// PrepareBuilder itself and would otherwise copy again.
      /// </summary>
      private TPacketSearchService PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSearchService original = result;
          result = new TPacketSearchService();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketSearchService MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A result still being changed is copied
      /// through MergeFrom, so later sets on one builder never reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketSearchService.Descriptor; }
      }

      public override TPacketSearchService DefaultInstanceForType {
        get { return TPacketSearchService.DefaultInstance; }
      }

      /// <summary>
      /// Setting the flag makes the next setter copy first, instead of changing the message just
      /// returned.
      /// </summary>
      public override TPacketSearchService BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSearchService) {
          return MergeFrom((TPacketSearchService) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketSearchService other) {
        // Reference check: merging the default adds nothing, so no copy is made.
        if (other == TPacketSearchService.DefaultInstance) return this;
        PrepareBuilder();
        // An absent ClientGuid in other leaves this builder's value alone; a present one
        // overwrites it.
        if (other.HasClientGuid) {
          ClientGuid = other.ClientGuid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built only when an unknown field shows up, and seeded with the current unknown fields so
        // earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // A name not in the table gives a negative index, and its field goes to the unknown
            // set.
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSearchServiceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSearchServiceFieldTags[field_ordinal];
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
              // Tag 0 with no name is not a valid tag in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a nested group; whatever
              // is left is for the caller to read.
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
              // ReadBytes fills clientGuid_ by ref and its result sets presence; if field 1
              // appears twice, the later value wins.
              result.hasClientGuid = input.ReadBytes(ref result.clientGuid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasClientGuid {
        get { return result.hasClientGuid; }
      }
      public pb::ByteString ClientGuid {
        get { return result.ClientGuid; }
        set { SetClientGuid(value); }
      }
      public Builder SetClientGuid(pb::ByteString value) {
        // Null is refused here; ClearClientGuid is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientGuid = true;
        result.clientGuid_ = value;
        return this;
      }
      public Builder ClearClientGuid() {
        PrepareBuilder();
        // Resetting presence and value makes WriteTo leave the field out again.
        result.hasClientGuid = false;
        result.clientGuid_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
