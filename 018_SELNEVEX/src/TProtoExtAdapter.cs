// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtAdapter of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtAdapter : pb::GeneratedMessage<TProtoExtAdapter, TProtoExtAdapter.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The empty message with every field unset. Both builder constructors and Clear start from it,
    /// and MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly TProtoExtAdapter defaultInstance = new TProtoExtAdapter().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order, not field-number order, because the stream parser
    /// binary-searches this array. _tProtoExtAdapterFieldTags must stay index-aligned with it, and
    /// WriteTo picks each name by its index here.
    /// </summary>
    private static readonly string[] _tProtoExtAdapterFieldNames = new string[] { "AdapterConfigFileGUID", "AdapterType", "AdapterZwjIP" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, OR'd with the wire type. Field 1
    /// (varint) gives 8, field 2 (length-delimited) gives 18 and field 3 gives 26. They are listed
    /// in the same order as the names above.
    /// </summary>
    private static readonly uint[] _tProtoExtAdapterFieldTags = new uint[] { 26, 8, 18 };
    public static TProtoExtAdapter DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtAdapter DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtAdapter ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoExtAdapter__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtAdapter, TProtoExtAdapter.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoExtAdapter__FieldAccessorTable; }
    }

    public const int AdapterTypeFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so a field set to 0 is still written while
    /// an unset one is skipped.
    /// </summary>
    private bool hasAdapterType;
    private uint adapterType_;
    public bool HasAdapterType {
      get { return hasAdapterType; }
    }
    [global::System.CLSCompliant(false)]
    public uint AdapterType {
      get { return adapterType_; }
    }

    public const int AdapterZwjIPFieldNumber = 2;
    private bool hasAdapterZwjIP;
    /// <summary>
    /// Starts as the empty byte string rather than null, so the getter returns a usable value even
    /// while HasAdapterZwjIP is false.
    /// </summary>
    private pb::ByteString adapterZwjIP_ = pb::ByteString.Empty;
    public bool HasAdapterZwjIP {
      get { return hasAdapterZwjIP; }
    }
    public pb::ByteString AdapterZwjIP {
      get { return adapterZwjIP_; }
    }

    public const int AdapterConfigFileGUIDFieldNumber = 3;
    private bool hasAdapterConfigFileGUID;
    private pb::ByteString adapterConfigFileGUID_ = pb::ByteString.Empty;
    public bool HasAdapterConfigFileGUID {
      get { return hasAdapterConfigFileGUID; }
    }
    public pb::ByteString AdapterConfigFileGUID {
      get { return adapterConfigFileGUID_; }
    }

    /// <summary>
    /// Returns true without looking at any field, so a message with all, some or none of its fields
    /// set counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, and only those whose has-flag is set, then any unknown
    /// fields kept from parsing. CalcSerializedSize runs first so the size is cached before
    /// anything is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtAdapterFieldNames;
      if (hasAdapterType) {
        // field_names[1] is "AdapterType" in the sorted name array; the index follows that array,
        // not the field number.
        output.WriteUInt32(1, field_names[1], AdapterType);
      }
      if (hasAdapterZwjIP) {
        output.WriteBytes(2, field_names[2], AdapterZwjIP);
      }
      if (hasAdapterConfigFileGUID) {
        // Field 3's name sits at index 0 of the sorted array, so the index here differs from the
        // field number.
        output.WriteBytes(3, field_names[0], AdapterConfigFileGUID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a real size is always zero or more.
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
    /// Adds tag-plus-value size for each present field and the unknown fields' size, then caches
    /// the total. The cache is never reset, so it stays right only while no field changes after the
    /// first call. Example: AdapterType = 5 alone costs one tag byte plus one varint byte, giving
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAdapterType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AdapterType);
      }
      if (hasAdapterZwjIP) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, AdapterZwjIP);
      }
      if (hasAdapterConfigFileGUID) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, AdapterConfigFileGUID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and calls BuildParsed, so the
    /// result holds only what the input supplied.
    /// </summary>
    public static TProtoExtAdapter ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtAdapter ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then only that many bytes, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static TProtoExtAdapter ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtAdapter ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields to freeze here, so the instance is returned unchanged.
    /// </summary>
    private TProtoExtAdapter MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtAdapter prototype) {
      return new Builder(prototype);
    }

    private TProtoExtAdapter() { }
    /// <summary>
    /// The comparison's result is discarded. Evaluating DevInfo.Descriptor runs that class's static
    /// setup before this message's descriptor or accessor table is read.
    /// </summary>
    static TProtoExtAdapter() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtAdapter, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance, marked read-only, so no copy is made until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtAdapter cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoExtAdapter result;

      /// <summary>
      /// Copy-on-write step: while the current result is shared, this swaps in a new message and
      /// merges the old one into it. Every mutator calls it first, so a message handed out by
      /// BuildPartial or passed to the constructor is never altered.
      /// </summary>
      private TProtoExtAdapter PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtAdapter original = result;
          result = new TProtoExtAdapter();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtAdapter MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied through MergeFrom, so
      /// the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtAdapter.Descriptor; }
      }

      public override TProtoExtAdapter DefaultInstanceForType {
        get { return TProtoExtAdapter.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result as shared before returning it, so a later change through this builder
      /// copies it instead of altering the returned message.
      /// </summary>
      public override TProtoExtAdapter BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtAdapter) {
          return MergeFrom((TProtoExtAdapter) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtAdapter other) {
        // Reference comparison: merging the empty default adds nothing, so the copy in
        // PrepareBuilder is skipped.
        if (other == TProtoExtAdapter.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite ours; fields absent there leave our values as
        // they are.
        if (other.HasAdapterType) {
          AdapterType = other.AdapterType;
        }
        if (other.HasAdapterZwjIP) {
          AdapterZwjIP = other.AdapterZwjIP;
        }
        if (other.HasAdapterConfigFileGUID) {
          AdapterConfigFileGUID = other.AdapterConfigFileGUID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends, then stores any unknown fields collected. The
      /// unknown-field builder is created lazily from the current UnknownFields, so unknowns
      /// gathered earlier are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input named the field instead of numbering it. The name is
          // mapped to its tag through the sorted array, and unmatched names are kept as unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtAdapterFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtAdapterFieldTags[field_ordinal];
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
              // Zero is never a valid tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group, so reading for this message stops here
              // and control returns to the outer reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag this message does not define is kept as an unknown field, so writing the
              // message again preserves it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes the read call's return value, so it is set only when a value
              // was actually read.
              result.hasAdapterType = input.ReadUInt32(ref result.adapterType_);
              break;
            }
            case 18: {
              result.hasAdapterZwjIP = input.ReadBytes(ref result.adapterZwjIP_);
              break;
            }
            case 26: {
              result.hasAdapterConfigFileGUID = input.ReadBytes(ref result.adapterConfigFileGUID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAdapterType {
        get { return result.hasAdapterType; }
      }
      [global::System.CLSCompliant(false)]
      public uint AdapterType {
        get { return result.AdapterType; }
        set { SetAdapterType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAdapterType(uint value) {
        PrepareBuilder();
        result.hasAdapterType = true;
        result.adapterType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so the getter returns 0 as it does for a field that was never
      /// set.
      /// </summary>
      public Builder ClearAdapterType() {
        PrepareBuilder();
        result.hasAdapterType = false;
        result.adapterType_ = 0;
        return this;
      }

      public bool HasAdapterZwjIP {
        get { return result.hasAdapterZwjIP; }
      }
      public pb::ByteString AdapterZwjIP {
        get { return result.AdapterZwjIP; }
        set { SetAdapterZwjIP(value); }
      }
      public Builder SetAdapterZwjIP(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        // An empty ByteString is accepted and still marks the field present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAdapterZwjIP = true;
        result.adapterZwjIP_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the empty byte string rather than null, matching the message's starting value.
      /// </summary>
      public Builder ClearAdapterZwjIP() {
        PrepareBuilder();
        result.hasAdapterZwjIP = false;
        result.adapterZwjIP_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasAdapterConfigFileGUID {
        get { return result.hasAdapterConfigFileGUID; }
      }
      public pb::ByteString AdapterConfigFileGUID {
        get { return result.AdapterConfigFileGUID; }
        set { SetAdapterConfigFileGUID(value); }
      }
      public Builder SetAdapterConfigFileGUID(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAdapterConfigFileGUID = true;
        result.adapterConfigFileGUID_ = value;
        return this;
      }
      /// <summary>
      /// Like ClearAdapterZwjIP, this leaves the other two fields untouched.
      /// </summary>
      public Builder ClearAdapterConfigFileGUID() {
        PrepareBuilder();
        result.hasAdapterConfigFileGUID = false;
        result.adapterConfigFileGUID_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
