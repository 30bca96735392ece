// Written in the style of the protobuf-csharp-port classes beside it (message TPacketSetStepDBC of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSetStepDBC : pb::GeneratedMessage<TPacketSetStepDBC, TPacketSetStepDBC.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; its four lists are frozen here. New builders and Clear start from it
    /// and copy only on the first change, so it never holds data.
    /// </summary>
    private static readonly TPacketSetStepDBC defaultInstance = new TPacketSetStepDBC().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the parser's Array.BinarySearch. Ordinal comparison puts
    /// "DBC485Data" before "DBCData" because the character '4' sorts below 'D', and "CanDbcCount"
    /// before "CustomVarGroup" because 'a' sorts below 'u'; a new name placed out of ordinal order
    /// could be missed.
    /// </summary>
    private static readonly string[] _tPacketSetStepDBCFieldNames = new string[] { "CanDbcCount", "CustomVarGroup", "DBC485Data", "DBCData", "Guid", "Rs485DbcCount", "SmbusData", "SmbusPath" };
    /// <summary>
    /// Tags match the names by index, each field number times 8 plus wire type: CanDbcCount is
    /// field 2, varint, so 16; Rs485DbcCount 24; Guid field 1, length-delimited, 10; SmbusPath
    /// field 4, 34; the lists, fields 5 to 8, give 42, 50, 58 and 66.
    /// </summary>
    private static readonly uint[] _tPacketSetStepDBCFieldTags = new uint[] { 16, 66, 50, 42, 10, 24, 58, 34 };
    public static TPacketSetStepDBC DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSetStepDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSetStepDBC ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketSetStepDBC__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSetStepDBC, TPacketSetStepDBC.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketSetStepDBC__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value, so an explicitly set empty Guid is written and an
    /// unset one is not.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int CanDbcCountFieldNumber = 2;
    /// <summary>
    /// A count of 0 that was set is still written, because the flag, not the value, decides.
    /// </summary>
    private bool hasCanDbcCount;
    private uint canDbcCount_;
    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int Rs485DbcCountFieldNumber = 3;
    private bool hasRs485DbcCount;
    private uint rs485DbcCount_;
    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusPathFieldNumber = 4;
    private bool hasSmbusPath;
    /// <summary>
    /// Starts as the empty string; SetSmbusPath rejects null.
    /// </summary>
    private string smbusPath_ = "";
    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }
    public string SmbusPath {
      get { return smbusPath_; }
    }

    public const int DBCDataFieldNumber = 5;
    /// <summary>
    /// DBCData, DBC485Data and CustomVarGroup all hold DBCItem; only the list an entry sits in
    /// decides whether it is written as field 5, 6 or 8.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> dBCData_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    public scg::IList<global::SELNEVEX.DBCItem> DBCDataList {
      get { return dBCData_; }
    }
    public int DBCDataCount {
      get { return dBCData_.Count; }
    }
    public global::SELNEVEX.DBCItem GetDBCData(int index) {
      return dBCData_[index];
    }

    public const int DBC485DataFieldNumber = 6;
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> dBC485Data_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    public scg::IList<global::SELNEVEX.DBCItem> DBC485DataList {
      get { return dBC485Data_; }
    }
    public int DBC485DataCount {
      get { return dBC485Data_.Count; }
    }
    public global::SELNEVEX.DBCItem GetDBC485Data(int index) {
      return dBC485Data_[index];
    }

    public const int SmbusDataFieldNumber = 7;
    /// <summary>
    /// The only list of SmbusItem; written as field 7.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.SmbusItem> smbusData_ = new pbc::PopsicleList<global::SELNEVEX.SmbusItem>();
    public scg::IList<global::SELNEVEX.SmbusItem> SmbusDataList {
      get { return smbusData_; }
    }
    public int SmbusDataCount {
      get { return smbusData_.Count; }
    }
    public global::SELNEVEX.SmbusItem GetSmbusData(int index) {
      return smbusData_[index];
    }

    public const int CustomVarGroupFieldNumber = 8;
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> customVarGroup_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    public scg::IList<global::SELNEVEX.DBCItem> CustomVarGroupList {
      get { return customVarGroup_; }
    }
    public int CustomVarGroupCount {
      get { return customVarGroup_.Count; }
    }
    public global::SELNEVEX.DBCItem GetCustomVarGroup(int index) {
      return customVarGroup_[index];
    }

    /// <summary>
    /// Nothing here is required, so a message with no fields set still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is cached first. Fields go out in field-number order 1 to 8, each only when present
    /// or non-empty, then kept unknown fields. field_names is indexed by sorted position, not field
    /// number: field 4, SmbusPath, is index 7.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketSetStepDBCFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[4], Guid);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(2, field_names[0], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(3, field_names[5], Rs485DbcCount);
      }
      if (hasSmbusPath) {
        // WriteString writes the text as UTF-8 behind a length prefix.
        output.WriteString(4, field_names[7], SmbusPath);
      }
      // Each list entry becomes its own record under the list's field number; an empty list writes
      // nothing, so after a round trip an empty list and an absent one look the same.
      if (dBCData_.Count > 0) {
        output.WriteMessageArray(5, field_names[3], dBCData_);
      }
      if (dBC485Data_.Count > 0) {
        output.WriteMessageArray(6, field_names[2], dBC485Data_);
      }
      if (smbusData_.Count > 0) {
        output.WriteMessageArray(7, field_names[6], smbusData_);
      }
      if (customVarGroup_.Count > 0) {
        output.WriteMessageArray(8, field_names[1], customVarGroup_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; it is never reset in this class, so the message must
    /// not change after its size is first taken.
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
    /// Adds the encoded length of each present field and caches it. Example: a 16-byte Guid costs 1
    /// + 1 + 16 = 18; CanDbcCount = 2 costs 2; Rs485DbcCount = 200 needs a 2-byte varint, so 3;
    /// SmbusPath "ab" costs 1 tag + 1 length + 2 = 4. With empty lists and no unknown fields the
    /// total is 27.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Rs485DbcCount);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(4, SmbusPath);
      }
      // Each entry adds its tag, its length prefix and its own serialized size; the four lists are
      // summed in field order.
      foreach (global::SELNEVEX.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::SELNEVEX.DBCItem element in DBC485DataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      foreach (global::SELNEVEX.SmbusItem element in SmbusDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::SELNEVEX.DBCItem element in CustomVarGroupList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges all input into a fresh Builder and returns the built, frozen
    /// message; they differ only in source and extension registry.
    /// </summary>
    public static TPacketSetStepDBC ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetStepDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so messages can be read one after
    /// another.
    /// </summary>
    public static TPacketSetStepDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketSetStepDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all four lists so none of them can be changed through a built message's list
    /// getters.
    /// </summary>
    private TPacketSetStepDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      dBC485Data_.MakeReadOnly();
      smbusData_.MakeReadOnly();
      customVarGroup_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change and then works on a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketSetStepDBC prototype) {
      return new Builder(prototype);
    }

    private TPacketSetStepDBC() { }
    /// <summary>
    /// Touching StartInfo.Descriptor forces its static setup to run before this type is used; the
    /// comparison result is ignored.
    /// </summary>
    static TPacketSetStepDBC() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSetStepDBC, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketSetStepDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or a message already built)
      /// and must not be written; PrepareBuilder then swaps in a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketSetStepDBC result;

      /// <summary>
      /// Copy-on-write step run before every change. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder itself; in the other order copying would restart without
      /// end. The fresh instance starts with empty lists, so merging appends exactly the original's
      /// entries and copies its set fields.
      /// </summary>
      private TPacketSetStepDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSetStepDBC original = result;
          result = new TPacketSetStepDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class access goes through PrepareBuilder and so always sees a writable copy.
      /// </summary>
      protected override TPacketSetStepDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders; a writable one is copied through MergeFrom
      /// so edits in one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketSetStepDBC.Descriptor; }
      }

      public override TPacketSetStepDBC DefaultInstanceForType {
        get { return TPacketSetStepDBC.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and flags it read-only, so a later change in this builder copies first
      /// instead of altering the message already returned; called twice with no change between, it
      /// returns the same instance.
      /// </summary>
      public override TPacketSetStepDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSetStepDBC) {
          return MergeFrom((TPacketSetStepDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketSetStepDBC other) {
        // Merging the shared empty instance changes nothing, so the copy is skipped.
        if (other == TPacketSetStepDBC.DefaultInstance) return this;
        PrepareBuilder();
        // The four singular fields are overwritten only when set in other, each through its
        // setter, whose PrepareBuilder call finds result already writable and does not copy again.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.HasSmbusPath) {
          SmbusPath = other.SmbusPath;
        }
        // Lists are appended, not replaced: if this holds 3 DBCData entries and other holds 2, the
        // result has 5, and merging one message twice doubles every list.
        if (other.dBCData_.Count != 0) {
          result.dBCData_.Add(other.dBCData_);
        }
        if (other.dBC485Data_.Count != 0) {
          result.dBC485Data_.Add(other.dBC485Data_);
        }
        if (other.smbusData_.Count != 0) {
          result.smbusData_.Add(other.smbusData_);
        }
        if (other.customVarGroup_.Count != 0) {
          result.customVarGroup_.Add(other.customVarGroup_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag reports no more tags. A singular field seen twice keeps its last
      /// value; each list record is appended. Unknown tags are kept in an unknown-field set,
      /// created on first need from the unknown fields already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input gave the field by name; the sorted tables map
          // it, e.g. "SmbusPath" at index 7 becomes 34.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSetStepDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSetStepDBCFieldTags[field_ordinal];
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
              // A zero tag without a name names no field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group inside another;
              // reading stops and the rest of the input is left to the caller.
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
              // Each Read call stores the value through the ref, and its return value becomes the
              // presence flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 24: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 34: {
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 42: {
              // Tags 42, 50 and 66 all carry DBCItem records; the tag alone picks the list, so a
              // record under 50 lands in DBC485Data, not DBCData.
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.dBC485Data_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 58: {
              // SmbusItem records are parsed against that type's default instance and appended.
              input.ReadMessageArray(tag, field_name, result.smbusData_, global::SELNEVEX.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.customVarGroup_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored on the builder once, after all input is read.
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
      public Builder SetGuid(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// Resets presence and value, so WriteTo leaves field 1 out afterwards.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }
      /// <summary>
      /// Any uint is accepted; the presence flag makes even 0 be written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }
      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }

      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the flag, so field 3 is no longer written.
      /// </summary>
      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      public bool HasSmbusPath {
        get { return result.hasSmbusPath; }
      }
      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }
      /// <summary>
      /// Null is rejected; to send no path, use ClearSmbusPath, which leaves field 4 out.
      /// </summary>
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }

      /// <summary>
      /// Runs PrepareBuilder, so the list returned is the private, writable one and edits through
      /// it go straight into the message being built; DBCDataCount and GetDBCData read without
      /// copying.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }
      public global::SELNEVEX.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }
      /// <summary>
      /// Replaces an existing entry and does not insert, so index must be below DBCDataCount.
      /// </summary>
      public Builder SetDBCData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }
      /// <summary>
      /// The element builder is built during this call, so later changes to it do not reach the
      /// stored entry.
      /// </summary>
      public Builder SetDBCData(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDBCData(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_.Add(value);
        return this;
      }
      public Builder AddDBCData(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value in order after the existing entries.
      /// </summary>
      public Builder AddRangeDBCData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only DBCData; the other three lists and the singular fields stay.
      /// </summary>
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }

      /// <summary>
      /// Same pattern as DBCDataList, for field 6; it runs PrepareBuilder before handing out the
      /// list.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> DBC485DataList {
        get { return PrepareBuilder().dBC485Data_; }
      }
      public int DBC485DataCount {
        get { return result.DBC485DataCount; }
      }
      public global::SELNEVEX.DBCItem GetDBC485Data(int index) {
        return result.GetDBC485Data(index);
      }
      public Builder SetDBC485Data(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBC485Data_[index] = value;
        return this;
      }
      /// <summary>
      /// Built at call time, as for DBCData.
      /// </summary>
      public Builder SetDBC485Data(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBC485Data_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDBC485Data(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBC485Data_.Add(value);
        return this;
      }
      public Builder AddDBC485Data(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBC485Data_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDBC485Data(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.dBC485Data_.Add(values);
        return this;
      }
      public Builder ClearDBC485Data() {
        PrepareBuilder();
        result.dBC485Data_.Clear();
        return this;
      }

      /// <summary>
      /// Returns the writable SmbusItem list after PrepareBuilder, as for the DBCItem lists.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.SmbusItem> SmbusDataList {
        get { return PrepareBuilder().smbusData_; }
      }
      public int SmbusDataCount {
        get { return result.SmbusDataCount; }
      }
      public global::SELNEVEX.SmbusItem GetSmbusData(int index) {
        return result.GetSmbusData(index);
      }
      public Builder SetSmbusData(int index, global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusData_[index] = value;
        return this;
      }
      public Builder SetSmbusData(int index, global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusData(global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusData_.Add(value);
        return this;
      }
      public Builder AddSmbusData(global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in order; existing SmbusData entries stay ahead.
      /// </summary>
      public Builder AddRangeSmbusData(scg::IEnumerable<global::SELNEVEX.SmbusItem> values) {
        PrepareBuilder();
        result.smbusData_.Add(values);
        return this;
      }
      public Builder ClearSmbusData() {
        PrepareBuilder();
        result.smbusData_.Clear();
        return this;
      }

      /// <summary>
      /// Writable CustomVarGroup list, field 8, after PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> CustomVarGroupList {
        get { return PrepareBuilder().customVarGroup_; }
      }
      public int CustomVarGroupCount {
        get { return result.CustomVarGroupCount; }
      }
      public global::SELNEVEX.DBCItem GetCustomVarGroup(int index) {
        return result.GetCustomVarGroup(index);
      }
      /// <summary>
      /// Index must refer to an existing entry; the entry is replaced.
      /// </summary>
      public Builder SetCustomVarGroup(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customVarGroup_[index] = value;
        return this;
      }
      public Builder SetCustomVarGroup(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customVarGroup_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCustomVarGroup(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customVarGroup_.Add(value);
        return this;
      }
      public Builder AddCustomVarGroup(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customVarGroup_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCustomVarGroup(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.customVarGroup_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only CustomVarGroup.
      /// </summary>
      public Builder ClearCustomVarGroup() {
        PrepareBuilder();
        result.customVarGroup_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
