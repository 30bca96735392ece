// Written in the style of the protobuf-csharp-port classes beside it (message DevInfo83 of DevInfo83.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DevInfo83 : pb::GeneratedMessage<DevInfo83, DevInfo83.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly DevInfo83 defaultInstance = new DevInfo83().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in the parsing MergeFrom
    /// depends on, so reordering them breaks lookup by name. WriteTo reads this array by position;
    /// for example, GuidNo is entry 3 and ZwjFunc is entry 8.
    /// </summary>
    private static readonly string[] _devInfo83FieldNames = new string[] { "ChlMap", "ChlMode", "ExtAdapter", "GuidNo", "ParalInfo", "SoftVersion", "TempBox", "XwjInfo", "ZwjFunc" };
    /// <summary>
    /// Wire tags in the same order as the names above, each equal to the field number shifted left
    /// three bits plus the wire type. GuidNo is (1 &lt;&lt; 3) | 2 = 10 as a length-delimited
    /// field, and ZwjFunc is (3 &lt;&lt; 3) | 0 = 24 as a varint. The entry at index i must belong
    /// to the name at index i.
    /// </summary>
    private static readonly uint[] _devInfo83FieldTags = new uint[] { 42, 74, 66, 10, 58, 18, 50, 34, 24 };
    public static DevInfo83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override DevInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DevInfo83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Read from the static holder class for this message; the static constructor below makes
      // sure that class is initialized before any instance is used.
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_DevInfo83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DevInfo83, DevInfo83.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_DevInfo83__FieldAccessorTable; }
    }

    public const int GuidNoFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value. A GuidNo explicitly set to an empty
    /// ByteString is still written, while an unset one is left out, even though both read back as
    /// ByteString.Empty.
    /// </summary>
    private bool hasGuidNo;
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int SoftVersionFieldNumber = 2;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }
    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    public const int ZwjFuncFieldNumber = 3;
    /// <summary>
    /// Repeated fields are PopsicleLists. They stay changeable while a builder owns the message and
    /// are frozen by MakeReadOnly once the builder hands the message out.
    /// </summary>
    private pbc::PopsicleList<uint> zwjFunc_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ZwjFuncList {
      // Unlike the message-typed lists below, this getter wraps the list in a read-only view
      // instead of returning the backing list itself.
      get { return pbc::Lists.AsReadOnly(zwjFunc_); }
    }
    public int ZwjFuncCount {
      get { return zwjFunc_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetZwjFunc(int index) {
      // Indexes the backing list directly, so an index outside 0..ZwjFuncCount-1 fails in the list
      // indexer.
      return zwjFunc_[index];
    }

    public const int XwjInfoFieldNumber = 4;
    private pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo83> xwjInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo83>();
    public scg::IList<global::SELNEVEX.TProtoXwjInfo83> XwjInfoList {
      // Returns the backing list itself. On a built message MakeReadOnly has frozen it, so changes
      // made through this reference are refused by the list.
      get { return xwjInfo_; }
    }
    public int XwjInfoCount {
      get { return xwjInfo_.Count; }
    }
    public global::SELNEVEX.TProtoXwjInfo83 GetXwjInfo(int index) {
      return xwjInfo_[index];
    }

    public const int ChlMapFieldNumber = 5;
    private pbc::PopsicleList<global::SELNEVEX.TProtoChlMap83> chlMap_ = new pbc::PopsicleList<global::SELNEVEX.TProtoChlMap83>();
    public scg::IList<global::SELNEVEX.TProtoChlMap83> ChlMapList {
      get { return chlMap_; }
    }
    public int ChlMapCount {
      get { return chlMap_.Count; }
    }
    public global::SELNEVEX.TProtoChlMap83 GetChlMap(int index) {
      return chlMap_[index];
    }

    public const int TempBoxFieldNumber = 6;
    private pbc::PopsicleList<global::SELNEVEX.TProtoTempBox83> tempBox_ = new pbc::PopsicleList<global::SELNEVEX.TProtoTempBox83>();
    public scg::IList<global::SELNEVEX.TProtoTempBox83> TempBoxList {
      get { return tempBox_; }
    }
    public int TempBoxCount {
      get { return tempBox_.Count; }
    }
    public global::SELNEVEX.TProtoTempBox83 GetTempBox(int index) {
      return tempBox_[index];
    }

    public const int ParalInfoFieldNumber = 7;
    private pbc::PopsicleList<global::SELNEVEX.TProtoParal83> paralInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoParal83>();
    public scg::IList<global::SELNEVEX.TProtoParal83> ParalInfoList {
      get { return paralInfo_; }
    }
    public int ParalInfoCount {
      get { return paralInfo_.Count; }
    }
    public global::SELNEVEX.TProtoParal83 GetParalInfo(int index) {
      return paralInfo_[index];
    }

    public const int ExtAdapterFieldNumber = 8;
    private bool hasExtAdapter;
    private pb::ByteString extAdapter_ = pb::ByteString.Empty;
    public bool HasExtAdapter {
      get { return hasExtAdapter; }
    }
    public pb::ByteString ExtAdapter {
      get { return extAdapter_; }
    }

    public const int ChlModeFieldNumber = 9;
    private pbc::PopsicleList<global::SELNEVEX.TChlModeInfo> chlMode_ = new pbc::PopsicleList<global::SELNEVEX.TChlModeInfo>();
    public scg::IList<global::SELNEVEX.TChlModeInfo> ChlModeList {
      get { return chlMode_; }
    }
    public int ChlModeCount {
      get { return chlMode_.Count; }
    }
    public global::SELNEVEX.TChlModeInfo GetChlMode(int index) {
      return chlMode_[index];
    }

    /// <summary>
    /// Returns true in every case. No field here is required and nested elements are not inspected,
    /// so any combination of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size, including the sizes of nested elements, before any
      // bytes are written.
      CalcSerializedSize();
      string[] field_names = _devInfo83FieldNames;
      // Fields go out in field-number order, 1 through 9, each only when present. Bytes fields
      // need their has-flag set and repeated fields must be non-empty. Unknown fields kept from
      // parsing are written back last.
      if (hasGuidNo) {
        output.WriteBytes(1, field_names[3], GuidNo);
      }
      if (hasSoftVersion) {
        output.WriteBytes(2, field_names[5], SoftVersion);
      }
      if (zwjFunc_.Count > 0) {
        // Writes each value behind its own tag 24 rather than as one packed block. This matches
        // the one byte of tag per element that CalcSerializedSize counts.
        output.WriteUInt32Array(3, field_names[8], zwjFunc_);
      }
      if (xwjInfo_.Count > 0) {
        output.WriteMessageArray(4, field_names[7], xwjInfo_);
      }
      if (chlMap_.Count > 0) {
        output.WriteMessageArray(5, field_names[0], chlMap_);
      }
      if (tempBox_.Count > 0) {
        output.WriteMessageArray(6, field_names[6], tempBox_);
      }
      if (paralInfo_.Count > 0) {
        output.WriteMessageArray(7, field_names[4], paralInfo_);
      }
      if (hasExtAdapter) {
        output.WriteBytes(8, field_names[2], ExtAdapter);
      }
      if (chlMode_.Count > 0) {
        output.WriteMessageArray(9, field_names[1], chlMode_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet; any other value is returned as it
    /// stands by SerializedSize and CalcSerializedSize. Nothing in this class resets it once it is
    /// set.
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

      // Each present bytes field costs its tag, a varint length prefix and the bytes themselves. A
      // 16-byte GuidNo, for example, adds 1 + 1 + 16 = 18.
      size = 0;
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, GuidNo);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, SoftVersion);
      }
      {
        // Each unpacked uint32 value costs its varint length plus one byte for tag 24. For the
        // values 5 and 300, the varints take 1 and 2 bytes, so dataSize is 3; adding 2 tag bytes
        // gives 5 in total.
        int dataSize = 0;
        foreach (uint element in ZwjFuncList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * zwjFunc_.Count;
      }
      // ComputeMessageSize adds each element's tag, its length prefix and its own SerializedSize.
      foreach (global::SELNEVEX.TProtoXwjInfo83 element in XwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::SELNEVEX.TProtoChlMap83 element in ChlMapList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::SELNEVEX.TProtoTempBox83 element in TempBoxList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      foreach (global::SELNEVEX.TProtoParal83 element in ParalInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      if (hasExtAdapter) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, ExtAdapter);
      }
      foreach (global::SELNEVEX.TChlModeInfo element in ChlModeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      // Unknown fields kept from parsing are counted as well, because WriteTo writes them back.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static DevInfo83 ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts a fresh builder, merges the input into it and finishes with
      // BuildParsed. The overloads differ only in where the bytes come from and whether an
      // extension registry is given.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DevInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DevInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DevInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DevInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DevInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DevInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DevInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DevInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length first and then only that many bytes, so several
      // messages can be read one after another from the same stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DevInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private DevInfo83 MakeReadOnly() {
      // Freezes every repeated list. The ByteString fields need no step here, since a ByteString
      // cannot be modified.
      zwjFunc_.MakeReadOnly();
      xwjInfo_.MakeReadOnly();
      chlMap_.MakeReadOnly();
      tempBox_.MakeReadOnly();
      paralInfo_.MakeReadOnly();
      chlMode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DevInfo83 prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, from a Builder or from the parse
    /// methods.
    /// </summary>
    private DevInfo83() { }
    static DevInfo83() {
      // Reading the descriptor forces the holder class through its static initialization, so the
      // descriptor and the accessor table exist before this type is used. The result of the
      // comparison is thrown away.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo83.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DevInfo83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Both constructors start in shared mode. Result points at an existing message, and
        // nothing is copied until the first change goes through PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DevInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others: the default instance, a prototype passed in,
      /// or a message already handed out by BuildPartial. Every mutator must call PrepareBuilder
      /// before touching result.
      /// </summary>
      private bool resultIsReadOnly;
      private DevInfo83 result;

      /// <summary>
      /// This is the copy-on-write step. When result is shared, it swaps in a new private instance
      /// and copies the old content into it with MergeFrom. The flag has to be cleared before that
      /// MergeFrom call, because MergeFrom calls PrepareBuilder itself and would otherwise recurse
      /// without end.
      /// </summary>
      private DevInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          DevInfo83 original = result;
          result = new DevInfo83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to result without calling PrepareBuilder, so asking does not trigger a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so anything that reaches the message through this property
      /// gets the private, changeable instance.
      /// </summary>
      protected override DevInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instance instead of clearing lists, so a message this
        // builder handed out earlier is left untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can safely be shared by both builders. A private one is copied into a
        // new builder by merging, so the two builders never change the same lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return DevInfo83.Descriptor; }
      }

      public override DevInfo83 DefaultInstanceForType {
        get { return DevInfo83.DefaultInstance; }
      }

      public override DevInfo83 BuildPartial() {
        // A builder that was never changed returns the shared instance; new
        // Builder().BuildPartial(), for example, yields DefaultInstance itself. Otherwise result
        // is frozen and the builder is marked shared again, so a later change copies first instead
        // of altering the returned message.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type are handed to the base class merge.
        if (other is DevInfo83) {
          return MergeFrom((DevInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(DevInfo83 other) {
        // Reference check. Merging the shared empty message does nothing and also avoids the copy
        // PrepareBuilder would make.
        if (other == DevInfo83.DefaultInstance) return this;
        PrepareBuilder();
        // Bytes fields are overwritten only when set in other; repeated fields are appended after
        // the existing entries. For example, ZwjFunc [1] merged with other's [2, 3] becomes [1, 2,
        // 3], while an unset GuidNo in other leaves this one's value in place.
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.zwjFunc_.Count != 0) {
          result.zwjFunc_.Add(other.zwjFunc_);
        }
        if (other.xwjInfo_.Count != 0) {
          result.xwjInfo_.Add(other.xwjInfo_);
        }
        if (other.chlMap_.Count != 0) {
          result.chlMap_.Add(other.chlMap_);
        }
        if (other.tempBox_.Count != 0) {
          result.tempBox_.Add(other.tempBox_);
        }
        if (other.paralInfo_.Count != 0) {
          result.paralInfo_.Add(other.paralInfo_);
        }
        if (other.HasExtAdapter) {
          ExtAdapter = other.ExtAdapter;
        }
        if (other.chlMode_.Count != 0) {
          result.chlMode_.Add(other.chlMode_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with an empty extension registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields when the first unrecognized field
        // arrives, and stored back into UnknownFields when parsing stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is produced by readers that identify fields by
          // name. The name is mapped to its binary tag through the sorted name table, and an
          // unrecognized name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_devInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _devInfo83FieldTags[field_ordinal];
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
              // A zero tag without a name cannot stand for any field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer
              // message. Any collected unknown fields are saved and control returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unrecognized tag is kept in unknownFields, so it survives a later
              // WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 74: {
              input.ReadMessageArray(tag, field_name, result.chlMode_, global::SELNEVEX.TChlModeInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 10: {
              // ReadBytes fills the field, and its return value becomes the has-flag. If the field
              // appears twice in the input, the later value replaces the earlier one.
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 18: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            // ZwjFunc accepts two tags. Tag 24 carries one varint per tag, and tag 26 (wire type
            // 2) carries a packed block of varints behind a single length. Both forms append to
            // the list.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.zwjFunc_);
              break;
            }
            case 34: {
              // Each parsed element is appended after any existing entries, with the element
              // type's default instance serving as the template for parsing.
              input.ReadMessageArray(tag, field_name, result.xwjInfo_, global::SELNEVEX.TProtoXwjInfo83.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.chlMap_, global::SELNEVEX.TProtoChlMap83.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.tempBox_, global::SELNEVEX.TProtoTempBox83.DefaultInstance, extensionRegistry);
              break;
            }
            case 58: {
              input.ReadMessageArray(tag, field_name, result.paralInfo_, global::SELNEVEX.TProtoParal83.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              result.hasExtAdapter = input.ReadBytes(ref result.extAdapter_);
              break;
            }
          }
        }

        // Reached when ReadTag reports the end of the input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      public Builder SetGuidNo(pb::ByteString value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged and triggers no copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out of WriteTo and of the size.
      /// </summary>
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }
      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }
      /// <summary>
      /// Same pattern as SetGuidNo: reject null, copy if shared, then set the value together with
      /// its flag.
      /// </summary>
      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }
      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ZwjFuncList {
        // Even reading this list calls PrepareBuilder, because the caller may change the returned
        // list directly and it must be this builder's own copy. The Count and Get members below
        // read result without copying.
        get { return PrepareBuilder().zwjFunc_; }
      }
      public int ZwjFuncCount {
        get { return result.ZwjFuncCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetZwjFunc(int index) {
        return result.GetZwjFunc(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetZwjFunc(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing entry only; the index must lie in 0..ZwjFuncCount-1. Use AddZwjFunc
        // to grow the list.
        result.zwjFunc_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddZwjFunc(uint value) {
        PrepareBuilder();
        result.zwjFunc_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeZwjFunc(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values in their order after the current entries.
        result.zwjFunc_.Add(values);
        return this;
      }
      public Builder ClearZwjFunc() {
        PrepareBuilder();
        result.zwjFunc_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoXwjInfo83> XwjInfoList {
        // Same copy-on-read rule as ZwjFuncList: the list returned is this builder's private,
        // changeable list.
        get { return PrepareBuilder().xwjInfo_; }
      }
      public int XwjInfoCount {
        get { return result.XwjInfoCount; }
      }
      public global::SELNEVEX.TProtoXwjInfo83 GetXwjInfo(int index) {
        return result.GetXwjInfo(index);
      }
      public Builder SetXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_[index] = value;
        return this;
      }
      public Builder SetXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The sub-builder is built once, at the time of the call, and only the resulting message
        // is stored.
        result.xwjInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddXwjInfo(global::SELNEVEX.TProtoXwjInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_.Add(value);
        return this;
      }
      public Builder AddXwjInfo(global::SELNEVEX.TProtoXwjInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeXwjInfo(scg::IEnumerable<global::SELNEVEX.TProtoXwjInfo83> values) {
        PrepareBuilder();
        // Appends after the existing elements; nothing here checks the elements of values for
        // null.
        result.xwjInfo_.Add(values);
        return this;
      }
      public Builder ClearXwjInfo() {
        PrepareBuilder();
        result.xwjInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoChlMap83> ChlMapList {
        // Triggers PrepareBuilder as well, so changes made through the returned list reach only
        // this builder's copy.
        get { return PrepareBuilder().chlMap_; }
      }
      public int ChlMapCount {
        get { return result.ChlMapCount; }
      }
      public global::SELNEVEX.TProtoChlMap83 GetChlMap(int index) {
        return result.GetChlMap(index);
      }
      public Builder SetChlMap(int index, global::SELNEVEX.TProtoChlMap83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_[index] = value;
        return this;
      }
      public Builder SetChlMap(int index, global::SELNEVEX.TProtoChlMap83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // As with XwjInfo, the builder overload builds its argument immediately and stores the
        // message.
        result.chlMap_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlMap(global::SELNEVEX.TProtoChlMap83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_.Add(value);
        return this;
      }
      public Builder AddChlMap(global::SELNEVEX.TProtoChlMap83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMap_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeChlMap(scg::IEnumerable<global::SELNEVEX.TProtoChlMap83> values) {
        PrepareBuilder();
        result.chlMap_.Add(values);
        return this;
      }
      public Builder ClearChlMap() {
        PrepareBuilder();
        result.chlMap_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoTempBox83> TempBoxList {
        // Returns the private list, copying result first if it is still shared.
        get { return PrepareBuilder().tempBox_; }
      }
      public int TempBoxCount {
        get { return result.TempBoxCount; }
      }
      public global::SELNEVEX.TProtoTempBox83 GetTempBox(int index) {
        return result.GetTempBox(index);
      }
      public Builder SetTempBox(int index, global::SELNEVEX.TProtoTempBox83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempBox_[index] = value;
        return this;
      }
      public Builder SetTempBox(int index, global::SELNEVEX.TProtoTempBox83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempBox_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTempBox(global::SELNEVEX.TProtoTempBox83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempBox_.Add(value);
        return this;
      }
      public Builder AddTempBox(global::SELNEVEX.TProtoTempBox83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempBox_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeTempBox(scg::IEnumerable<global::SELNEVEX.TProtoTempBox83> values) {
        PrepareBuilder();
        result.tempBox_.Add(values);
        return this;
      }
      public Builder ClearTempBox() {
        PrepareBuilder();
        result.tempBox_.Clear();
        // Empties only this builder's copy. A message built earlier keeps its own frozen list,
        // because PrepareBuilder copied before the change.
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoParal83> ParalInfoList {
        get { return PrepareBuilder().paralInfo_; }
      }
      public int ParalInfoCount {
        get { return result.ParalInfoCount; }
      }
      public global::SELNEVEX.TProtoParal83 GetParalInfo(int index) {
        return result.GetParalInfo(index);
      }
      public Builder SetParalInfo(int index, global::SELNEVEX.TProtoParal83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The element at the given index is replaced; the index must already exist.
        result.paralInfo_[index] = value;
        return this;
      }
      public Builder SetParalInfo(int index, global::SELNEVEX.TProtoParal83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paralInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddParalInfo(global::SELNEVEX.TProtoParal83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.paralInfo_.Add(value);
        return this;
      }
      public Builder AddParalInfo(global::SELNEVEX.TProtoParal83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paralInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeParalInfo(scg::IEnumerable<global::SELNEVEX.TProtoParal83> values) {
        PrepareBuilder();
        result.paralInfo_.Add(values);
        return this;
      }
      public Builder ClearParalInfo() {
        PrepareBuilder();
        result.paralInfo_.Clear();
        return this;
      }

      public bool HasExtAdapter {
        get { return result.hasExtAdapter; }
      }
      public pb::ByteString ExtAdapter {
        get { return result.ExtAdapter; }
        set { SetExtAdapter(value); }
      }
      public Builder SetExtAdapter(pb::ByteString value) {
        // An empty ByteString is accepted and marks the field present. It is then written as tag
        // 66 with a zero length, two bytes in all.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtAdapter = true;
        result.extAdapter_ = value;
        return this;
      }
      public Builder ClearExtAdapter() {
        PrepareBuilder();
        // Clearing the flag is what drops the field from output; resetting the value alone would
        // not do that.
        result.hasExtAdapter = false;
        result.extAdapter_ = pb::ByteString.Empty;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TChlModeInfo> ChlModeList {
        // Triggers PrepareBuilder for the same reason as the other list getters.
        get { return PrepareBuilder().chlMode_; }
      }
      public int ChlModeCount {
        get { return result.ChlModeCount; }
      }
      public global::SELNEVEX.TChlModeInfo GetChlMode(int index) {
        return result.GetChlMode(index);
      }
      public Builder SetChlMode(int index, global::SELNEVEX.TChlModeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_[index] = value;
        return this;
      }
      public Builder SetChlMode(int index, global::SELNEVEX.TChlModeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlMode(global::SELNEVEX.TChlModeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the given sub-builder now and appends the result to the end of the list.
      /// </summary>
      public Builder AddChlMode(global::SELNEVEX.TChlModeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeChlMode(scg::IEnumerable<global::SELNEVEX.TChlModeInfo> values) {
        PrepareBuilder();
        result.chlMode_.Add(values);
        return this;
      }
      public Builder ClearChlMode() {
        PrepareBuilder();
        // Clears only this builder's list; messages already built from this builder are not
        // affected.
        result.chlMode_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
