// Written in the style of the protobuf-csharp-port classes beside it (message TRespSearchService of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespSearchService : pb::GeneratedMessage<TRespSearchService, TRespSearchService.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty instance, with all three has-flags clear and an empty LocalIPs list that
    /// MakeReadOnly freezes.
    /// </summary>
    private static readonly TRespSearchService defaultInstance = new TRespSearchService().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal order for the binary search in MergeFrom. "Guid" at index 1
    /// maps to tag 10: field 1 with wire type 2, length-delimited. "Ver" at index 3 maps to tag 40:
    /// field 5 with wire type 0, a varint.
    /// </summary>
    private static readonly string[] _tRespSearchServiceFieldNames = new string[] { "ClientGuid", "Guid", "LocalIPs", "Ver", "VerStr" };
    private static readonly uint[] _tRespSearchServiceFieldTags = new uint[] { 18, 10, 26, 40, 34 };
    public static TRespSearchService DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespSearchService DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespSearchService ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespSearchService__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespSearchService, TRespSearchService.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespSearchService__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    /// <summary>
    /// The default is the empty ByteString, so the getter never returns null even when HasGuid is
    /// false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ClientGuidFieldNumber = 2;
    private bool hasClientGuid;
    private pb::ByteString clientGuid_ = pb::ByteString.Empty;
    public bool HasClientGuid {
      get { return hasClientGuid; }
    }
    public pb::ByteString ClientGuid {
      get { return clientGuid_; }
    }

    public const int LocalIPsFieldNumber = 3;
    /// <summary>
    /// A repeated field carries no has-flag, and an empty list counts as absent. The message hands
    /// the list out only through a read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<string> localIPs_ = new pbc::PopsicleList<string>();
    public scg::IList<string> LocalIPsList {
      get { return pbc::Lists.AsReadOnly(localIPs_); }
    }
    /// <summary>
    /// The count and indexed getter read the list directly. An index outside 0..Count-1 fails at
    /// the list.
    /// </summary>
    public int LocalIPsCount {
      get { return localIPs_.Count; }
    }
    public string GetLocalIPs(int index) {
      return localIPs_[index];
    }

    public const int VerStrFieldNumber = 4;
    private bool hasVerStr;
    /// <summary>
    /// The default is an empty string, so VerStr never returns null. Only HasVerStr tells an absent
    /// value from one set to "".
    /// </summary>
    private string verStr_ = "";
    public bool HasVerStr {
      get { return hasVerStr; }
    }
    public string VerStr {
      get { return verStr_; }
    }

    public const int VerFieldNumber = 5;
    private bool hasVer;
    private uint ver_;
    public bool HasVer {
      get { return hasVer; }
    }
    [global::System.CLSCompliant(false)]
    public uint Ver {
      get { return ver_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order while names come from the sorted table: Guid uses index
    /// 1, ClientGuid index 0, LocalIPs index 2, VerStr index 4 and Ver index 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespSearchServiceFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[1], Guid);
      }
      if (hasClientGuid) {
        output.WriteBytes(2, field_names[0], ClientGuid);
      }
      // An empty list writes nothing. Otherwise each element goes out with its own tag 26 and
      // length prefix, in list order.
      if (localIPs_.Count > 0) {
        output.WriteStringArray(3, field_names[2], localIPs_);
      }
      if (hasVerStr) {
        output.WriteString(4, field_names[4], VerStr);
      }
      if (hasVer) {
        output.WriteUInt32(5, field_names[3], Ver);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Byte fields and the string add a tag byte, a length prefix and their content. Ver adds a tag
    /// byte and a varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasClientGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, ClientGuid);
      }
      {
        // Each element adds its length prefix plus its UTF-8 bytes. One tag byte per element is
        // then added, since tag 26 fits in a single byte. For example, two 8-character ASCII
        // strings give (1 + 8) × 2 + 2 = 20 bytes.
        int dataSize = 0;
        foreach (string element in LocalIPsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * localIPs_.Count;
      }
      if (hasVerStr) {
        size += pb::CodedOutputStream.ComputeStringSize(4, VerStr);
      }
      if (hasVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Ver);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespSearchService ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespSearchService ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespSearchService ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespSearchService ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespSearchService ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespSearchService ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespSearchService ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespSearchService ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespSearchService ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespSearchService ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The list is frozen so that the built message cannot be changed through a builder that still
    /// holds the same list object.
    /// </summary>
    private TRespSearchService MakeReadOnly() {
      localIPs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespSearchService prototype) {
      return new Builder(prototype);
    }

    private TRespSearchService() { }
    /// <summary>
    /// Reading DevList.Descriptor runs that class's static setup, so the descriptor and accessor
    /// table used above exist first.
    /// </summary>
    static TRespSearchService() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespSearchService, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespSearchService cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespSearchService result;

      /// <summary>
      /// The copy is a new message with a fresh list, so merging the original into it leaves the
      /// shared message's list untouched.
      /// </summary>
      private TRespSearchService PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespSearchService original = result;
          result = new TRespSearchService();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespSearchService MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespSearchService.Descriptor; }
      }

      public override TRespSearchService DefaultInstanceForType {
        get { return TRespSearchService.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only freezes LocalIPs. Any later builder change therefore goes
      /// through PrepareBuilder and a fresh copy.
      /// </summary>
      public override TRespSearchService BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespSearchService) {
          return MergeFrom((TRespSearchService) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields set in other overwrite this builder's values, but LocalIPs appends rather
      /// than replaces. For example, a builder holding ["a"] merged with one holding ["b","c"] ends
      /// with ["a","b","c"].
      /// </summary>
      public override Builder MergeFrom(TRespSearchService other) {
        if (other == TRespSearchService.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasClientGuid) {
          ClientGuid = other.ClientGuid;
        }
        if (other.localIPs_.Count != 0) {
          result.localIPs_.Add(other.localIPs_);
        }
        if (other.HasVerStr) {
          VerStr = other.VerStr;
        }
        if (other.HasVer) {
          Ver = other.Ver;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The parsed values go straight into the writable result. Repeated tag 26 entries pile up in
      /// the list, while a repeated scalar tag keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field is mapped to its tag before the switch. For example, "VerStr" at index 4
          // becomes tag 34, field 4, length-delimited.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespSearchServiceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespSearchServiceFieldTags[field_ordinal];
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
              // An end-group tag ends this message inside a group. Unknown fields are saved and
              // control returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // A tag not matched below is kept as an unknown field, so rewriting the message
              // keeps it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadBytes fills the field by reference and reports whether a value was read, which
              // becomes the has-flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              result.hasClientGuid = input.ReadBytes(ref result.clientGuid_);
              break;
            }
            // Each element read under tag 26 is added to the existing list, so entries already
            // present stay in place.
            case 26: {
              input.ReadStringArray(tag, field_name, result.localIPs_);
              break;
            }
            case 34: {
              result.hasVerStr = input.ReadString(ref result.verStr_);
              break;
            }
            case 40: {
              result.hasVer = input.ReadUInt32(ref result.ver_);
              break;
            }
          }
        }

        // The input ran out, so unknown fields gathered during this pass replace the old set.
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
      /// A null value is rejected before PrepareBuilder, so a failed call leaves the builder as it
      /// was.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the empty ByteString and drops the has-flag, so WriteTo leaves the field
      /// out.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasClientGuid = true;
        result.clientGuid_ = value;
        return this;
      }
      public Builder ClearClientGuid() {
        PrepareBuilder();
        result.hasClientGuid = false;
        result.clientGuid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// This hands out the live, writable list of the message being built, after PrepareBuilder
      /// has made it private. Edits through it change the result directly, unlike the read-only
      /// wrapper on the message.
      /// </summary>
      public pbc::IPopsicleList<string> LocalIPsList {
        get { return PrepareBuilder().localIPs_; }
      }
      /// <summary>
      /// Reads go to the result without PrepareBuilder, so asking for the count or an entry never
      /// copies.
      /// </summary>
      public int LocalIPsCount {
        get { return result.LocalIPsCount; }
      }
      public string GetLocalIPs(int index) {
        return result.GetLocalIPs(index);
      }
      /// <summary>
      /// This replaces an existing entry in place. The index must already lie in 0..Count-1, since
      /// nothing is added here.
      /// </summary>
      public Builder SetLocalIPs(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.localIPs_[index] = value;
        return this;
      }
      public Builder AddLocalIPs(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.localIPs_.Add(value);
        return this;
      }
      /// <summary>
      /// All values are appended in order after the entries already present.
      /// </summary>
      public Builder AddRangeLocalIPs(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.localIPs_.Add(values);
        return this;
      }
      /// <summary>
      /// With no has-flag, an empty list means the field is left out of WriteTo and adds nothing to
      /// the size.
      /// </summary>
      public Builder ClearLocalIPs() {
        PrepareBuilder();
        result.localIPs_.Clear();
        return this;
      }

      public bool HasVerStr {
        get { return result.hasVerStr; }
      }
      public string VerStr {
        get { return result.VerStr; }
        set { SetVerStr(value); }
      }
      /// <summary>
      /// A null value is rejected before PrepareBuilder. An empty string is accepted and marks the
      /// field present, so WriteTo emits tag 34 with length 0.
      /// </summary>
      public Builder SetVerStr(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVerStr = true;
        result.verStr_ = value;
        return this;
      }
      public Builder ClearVerStr() {
        PrepareBuilder();
        result.hasVerStr = false;
        result.verStr_ = "";
        return this;
      }

      public bool HasVer {
        get { return result.hasVer; }
      }
      [global::System.CLSCompliant(false)]
      public uint Ver {
        get { return result.Ver; }
        set { SetVer(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVer(uint value) {
        PrepareBuilder();
        result.hasVer = true;
        result.ver_ = value;
        return this;
      }
      public Builder ClearVer() {
        PrepareBuilder();
        result.hasVer = false;
        result.ver_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
