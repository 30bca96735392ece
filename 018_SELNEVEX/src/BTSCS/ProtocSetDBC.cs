// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetDBC of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetDBC : pb::GeneratedMessage<ProtocSetDBC, ProtocSetDBC.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every list frozen. It has no scalar field set, so all Has
    /// properties read false.
    /// </summary>
    private static readonly ProtocSetDBC defaultInstance = new ProtocSetDBC().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for the BinarySearch in MergeFrom, with each tag at the same
    /// index. A tag is the field number shifted left by three plus the wire type. CanDbcCount is
    /// 1&lt;&lt;3|0 = 8 (varint), SmbusPath is 3&lt;&lt;3|2 = 26 and CustomVarGroup is 7&lt;&lt;3|2
    /// = 58. DBC485Data sorts before DBCData because '4' is below 'D' ordinally.
    /// </summary>
    private static readonly string[] _protocSetDBCFieldNames = new string[] { "CanDbcCount", "CustomVarGroup", "DBC485Data", "DBCData", "Rs485DbcCount", "SmbusData", "SmbusPath" };
    private static readonly uint[] _protocSetDBCFieldTags = new uint[] { 8, 58, 42, 34, 16, 50, 26 };
    public static ProtocSetDBC DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetDBC ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetDBC__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetDBC, ProtocSetDBC.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable; }
    }

    /// <summary>
    /// The has flag tells an explicit 0 apart from an absent value. Only fields whose flag is set
    /// are written or merged.
    /// </summary>
    public const int CanDbcCountFieldNumber = 1;
    private bool hasCanDbcCount;
    private uint canDbcCount_;
    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    /// <summary>
    /// Field 2 follows the same rules as CanDbcCount: it has its own has flag and is written only
    /// when set.
    /// </summary>
    public const int Rs485DbcCountFieldNumber = 2;
    private bool hasRs485DbcCount;
    private uint rs485DbcCount_;
    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusPathFieldNumber = 3;
    private bool hasSmbusPath;
    /// <summary>
    /// Starts as an empty string, so reading SmbusPath on a message without it gives "" rather than
    /// null. HasSmbusPath still reads false in that case.
    /// </summary>
    private string smbusPath_ = "";
    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }
    public string SmbusPath {
      get { return smbusPath_; }
    }

    /// <summary>
    /// Field 4 is a list of DBCItem elements, frozen by MakeReadOnly once the message is built.
    /// </summary>
    public const int DBCDataFieldNumber = 4;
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

    /// <summary>
    /// Field 5 uses the same element type as DBCData but is a separate list, so the tag alone
    /// decides which list an element joins.
    /// </summary>
    public const int DBC485DataFieldNumber = 5;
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

    /// <summary>
    /// Field 6 is the only list here holding SmbusItem elements.
    /// </summary>
    public const int SmbusDataFieldNumber = 6;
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

    /// <summary>
    /// Field 7 holds DBCItem elements again, in a third separate list.
    /// </summary>
    public const int CustomVarGroupFieldNumber = 7;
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
    /// There are no required fields, and list elements are not checked, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 7, but each name is taken from the sorted
    /// table by position. Field 2 therefore uses field_names[4] and field 7 uses field_names[1], so
    /// adding a field means updating both tables and these indexes. A scalar whose has flag is set
    /// is written even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetDBCFieldNames;
      if (hasCanDbcCount) {
        output.WriteUInt32(1, field_names[0], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(2, field_names[4], Rs485DbcCount);
      }
      if (hasSmbusPath) {
        output.WriteString(3, field_names[6], SmbusPath);
      }
      if (dBCData_.Count > 0) {
        output.WriteMessageArray(4, field_names[3], dBCData_);
      }
      if (dBC485Data_.Count > 0) {
        output.WriteMessageArray(5, field_names[2], dBC485Data_);
      }
      if (smbusData_.Count > 0) {
        output.WriteMessageArray(6, field_names[5], smbusData_);
      }
      if (customVarGroup_.Count > 0) {
        output.WriteMessageArray(7, field_names[1], customVarGroup_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. The cached value is never cleared afterwards.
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
    /// Only set scalars and non-empty lists add bytes. CanDbcCount = 300 adds 1 tag byte and 2
    /// varint bytes, which is 3; CanDbcCount = 0, if set, still adds 2. SmbusPath "ab" adds 1 tag
    /// byte, 1 length byte and 2 bytes, which is 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Rs485DbcCount);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(3, SmbusPath);
      }
      foreach (global::SELNEVEX.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::SELNEVEX.DBCItem element in DBC485DataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::SELNEVEX.SmbusItem element in SmbusDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      foreach (global::SELNEVEX.DBCItem element in CustomVarGroupList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input and freezes the result
    /// through BuildParsed.
    /// </summary>
    public static ProtocSetDBC ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first, then exactly that many bytes as one message.
    /// </summary>
    public static ProtocSetDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the four lists. The scalars have no setter on the message itself; only a builder
    /// changes them, on its own copy.
    /// </summary>
    private ProtocSetDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      dBC485Data_.MakeReadOnly();
      smbusData_.MakeReadOnly();
      customVarGroup_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetDBC prototype) {
      return new Builder(prototype);
    }

    private ProtocSetDBC() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces Protoc's static setup before this class's descriptor and
    /// accessor table are used; the comparison result is not used.
    /// </summary>
    static ProtocSetDBC() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetDBC, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only so the first setter copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until the first change, when PrepareBuilder copies it.
      /// </summary>
      internal Builder(ProtocSetDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocSetDBC result;

      /// <summary>
      /// Copy-on-write step. MergeFrom(original) copies only scalars whose has flag is set and
      /// appends the lists, so unset scalars keep their defaults in the new message. The flag is
      /// cleared first because the merge calls PrepareBuilder again.
      /// </summary>
      private ProtocSetDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetDBC original = result;
          result = new ProtocSetDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field at once by returning to the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result. A mutable one is merged into a new builder so each builder owns
      /// its own lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetDBC.Descriptor; }
      }

      public override ProtocSetDBC DefaultInstanceForType {
        get { return ProtocSetDBC.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists and marks the builder read-only. The returned message then stays fixed
      /// even if this builder is changed later.
      /// </summary>
      public override ProtocSetDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types are merged by the base class instead of the typed merge below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetDBC) {
          return MergeFrom((ProtocSetDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A scalar set in other overwrites ours through the property setters, which set our has flag
      /// too. A scalar unset in other leaves ours alone. Lists are appended: 2 DBCData elements
      /// here and 3 in other give 5.
      /// </summary>
      public override Builder MergeFrom(ProtocSetDBC other) {
        if (other == ProtocSetDBC.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.HasSmbusPath) {
          SmbusPath = other.SmbusPath;
        }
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

      /// <summary>
      /// With no registry given, parsing uses the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Repeated-field tags append to their lists, while a scalar tag seen twice keeps the later
      /// value. Parsing ends at the end of input or at an end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For readers that supply names, for example "SmbusPath" is found at index 6 and becomes
          // tag 26. A name not in the table is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetDBCFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 can never appear in valid input, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Finishes this message when it is nested in a group, keeping any unknown fields
              // already gathered.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, so WriteTo writes it back out
              // unchanged.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 reports whether a value was read, and that result becomes the has flag
              // directly. A later tag 8 overwrites the earlier value.
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 16: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 26: {
              // The string goes straight into the field, and the flag records whether it was read.
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 34: {
              // Tags 34, 42 and 58 all parse DBCItem elements, each into its own list, using
              // DBCItem.DefaultInstance as the prototype.
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.dBC485Data_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              // Tag 50 is the only one that parses SmbusItem elements.
              input.ReadMessageArray(tag, field_name, result.smbusData_, global::SELNEVEX.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 58: {
              input.ReadMessageArray(tag, field_name, result.customVarGroup_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag from result without copying it.
      /// </summary>
      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }
      /// <summary>
      /// Turns the flag off and restores 0, so the field is no longer written and reads as 0 again.
      /// </summary>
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
        // Like CanDbcCount, assigning through the property sets the has flag through
        // SetRs485DbcCount.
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
      /// Makes field 2 absent again and resets its value to 0.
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
      /// <summary>
      /// Assigning null through this property throws, as SetSmbusPath checks for it.
      /// </summary>
      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected value causes no copy and no
      /// change.
      /// </summary>
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }
      /// <summary>
      /// Resets to "" to match the field's starting value and clears the flag, so nothing is
      /// written for field 3.
      /// </summary>
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder because the caller may change the returned list. That change must not
      /// reach a shared or built message.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }
      /// <summary>
      /// Counts from result directly; no copy is needed just to read.
      /// </summary>
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }
      public global::SELNEVEX.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }
      /// <summary>
      /// Replaces an existing element; the index must already be within DBCDataCount.
      /// </summary>
      public Builder SetDBCData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue at the time of the call; later edits to that builder are not seen
      /// here.
      /// </summary>
      public Builder SetDBCData(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after the existing elements; null throws before the builder is touched.
      /// </summary>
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
      /// Appends the values in enumeration order.
      /// </summary>
      public Builder AddRangeDBCData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only DBCData; the other lists and the scalars stay as they are.
      /// </summary>
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }

      /// <summary>
      /// Like DBCDataList, this prepares a writable copy before handing out the list.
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
      /// <summary>
      /// Replaces an element of the DBC485Data list only, never DBCData, even though both hold
      /// DBCItem.
      /// </summary>
      public Builder SetDBC485Data(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBC485Data_[index] = value;
        return this;
      }
      public Builder SetDBC485Data(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBC485Data_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends to DBC485Data; the value is checked for null first.
      /// </summary>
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
      /// <summary>
      /// Appends each value, in order, to DBC485Data.
      /// </summary>
      public Builder AddRangeDBC485Data(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.dBC485Data_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only DBC485Data.
      /// </summary>
      public Builder ClearDBC485Data() {
        PrepareBuilder();
        result.dBC485Data_.Clear();
        return this;
      }

      /// <summary>
      /// Prepares a writable copy before returning the SmbusItem list, since the caller may change
      /// it.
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
      /// <summary>
      /// Replaces the SmbusItem at an existing index; null is rejected before the copy step.
      /// </summary>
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
      /// <summary>
      /// Appends one SmbusItem after those already held.
      /// </summary>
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
      /// Appends every SmbusItem from values, in enumeration order.
      /// </summary>
      public Builder AddRangeSmbusData(scg::IEnumerable<global::SELNEVEX.SmbusItem> values) {
        PrepareBuilder();
        result.smbusData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only SmbusData; SmbusPath keeps its value and flag.
      /// </summary>
      public Builder ClearSmbusData() {
        PrepareBuilder();
        result.smbusData_.Clear();
        return this;
      }

      /// <summary>
      /// Prepares a writable copy before returning the CustomVarGroup list.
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
      /// Replaces an element of field 7's list at an existing index.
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
      /// <summary>
      /// Appends one DBCItem to CustomVarGroup; null throws first.
      /// </summary>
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
      /// <summary>
      /// Appends all values to CustomVarGroup in the order they are enumerated.
      /// </summary>
      public Builder AddRangeCustomVarGroup(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.customVarGroup_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only CustomVarGroup, leaving the other six fields unchanged.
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
