// Written in the style of the protobuf-csharp-port classes beside it (message ProtocModify83Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocModify83Resp : pb::GeneratedMessage<ProtocModify83Resp, ProtocModify83Resp.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly ProtocModify83Resp defaultInstance = new ProtocModify83Resp().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal order, as Array.BinarySearch in the stream MergeFrom needs. Entry i
    /// pairs with the tag at index i of _protocModify83RespFieldTags, so both arrays must change
    /// together.
    /// </summary>
    private static readonly string[] _protocModify83RespFieldNames = new string[] { "ChlID", "Guid" };
    /// <summary>
    /// Each tag is the field number times eight plus the wire type: ChlID is 1*8+0 = 8 (varint) and
    /// Guid is 2*8+2 = 18 (length-delimited).
    /// </summary>
    private static readonly uint[] _protocModify83RespFieldTags = new uint[] { 8, 18 };
    public static ProtocModify83Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocModify83Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocModify83Resp ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below come from static fields of Protoc. The static
    /// constructor makes sure Protoc is initialized before they are read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocModify83Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocModify83Resp, ProtocModify83Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;
    /// <summary>
    /// hasChlID tells a ChlID set to 0 apart from one never set; only set fields are written,
    /// counted and merged.
    /// </summary>
    private bool hasChlID;
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }

    public const int GuidFieldNumber = 2;
    private bool hasGuid;
    /// <summary>
    /// Starts as ByteString.Empty, so Guid never returns null even when HasGuid is false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// No field is checked here, so every instance, even an empty one, reports itself initialized,
    /// and BuildParsed never rejects it for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here. Fields are then
      // written in field-number order, each only when its has-flag is set, followed by any unknown
      // fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _protocModify83RespFieldNames;
      if (hasChlID) {
        output.WriteInt32(1, field_names[0], ChlID);
      }
      if (hasGuid) {
        output.WriteBytes(2, field_names[1], Guid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once computed, the size is reused on every later call, so it
    /// assumes the message no longer changes after it has been measured.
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
    /// Sums the encoded size of the set fields plus the unknown fields. Example: ChlID = 5 takes 1
    /// tag byte + 1 varint byte = 2; a 16-byte Guid takes 1 tag + 1 length byte + 16 = 18; together
    /// 20 bytes. A negative ChlID takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ChlID);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges its input into a new builder and returns BuildParsed, so
    /// each call yields a fresh read-only message.
    /// </summary>
    public static ProtocModify83Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocModify83Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first and then only that many bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static ProtocModify83Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocModify83Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The message has no repeated field, so there is nothing to freeze, and the instance is
    /// returned as it is.
    /// </summary>
    private ProtocModify83Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocModify83Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocModify83Resp() { }
    /// <summary>
    /// Reads Protoc.Descriptor only for the side effect of running Protoc's static initialization
    /// before this type's descriptor fields are used; the comparison result is discarded.
    /// </summary>
    static ProtocModify83Resp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocModify83Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares DefaultInstance and copies it only on the first change, through
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying. PrepareBuilder copies before the first write, so
      /// cloneFrom itself is never changed.
      /// </summary>
      internal Builder(ProtocModify83Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocModify83Resp result;

      /// <summary>
      /// Copy-on-write step. While result is shared and read-only, it is replaced with a new
      /// private message and the old values are merged in. Every mutator calls this first. When the
      /// original is DefaultInstance, the merge returns at once.
      /// </summary>
      private ProtocModify83Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocModify83Resp original = result;
          result = new ProtocModify83Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class field accessors reach the message through this property, so they also get the
      /// private copy.
      /// </summary>
      protected override ProtocModify83Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value, unknown fields included, by going back to the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because either one copies before
      /// writing. A private result is copied by merging it into a fresh builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocModify83Resp.Descriptor; }
      }

      public override ProtocModify83Resp DefaultInstanceForType {
        get { return ProtocModify83Resp.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. Any later change through this builder copies
      /// it first, so the returned message stays as built. A second call with no changes in between
      /// returns the same instance.
      /// </summary>
      public override ProtocModify83Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocModify83Resp) {
          return MergeFrom((ProtocModify83Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set fields of other overwrite this builder's values, unset fields leave them alone, and
      /// unknown fields are merged in.
      /// </summary>
      public override Builder MergeFrom(ProtocModify83Resp other) {
        if (other == ProtocModify83Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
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
      /// Reads tags until the stream ends or an end-group tag appears. A tag of 0 with a field name
      /// is looked up by name. An unknown name, or any unrecognized tag, goes into an unknown-field
      /// set, created on first need from the current unknown fields and assigned back when the loop
      /// stops. A tag of 0 without a name throws InvalidProtocolBufferException.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocModify83RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocModify83RespFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside another
              // message; the unknown fields read so far are kept.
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
              // ReadInt32 writes straight into the private result, and its return value becomes
              // the has-flag. A repeated field number simply overwrites, so the last value read
              // wins.
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 18: {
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

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is no longer written or merged.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // A null value throws before PrepareBuilder runs, so the builder is left unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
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
