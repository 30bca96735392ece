// Written in the style of the protobuf-csharp-port classes beside it (message PLCStatusM2AUInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusM2AUInfo : pb::GeneratedMessage<PLCStatusM2AUInfo, PLCStatusM2AUInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds a status record with three optional ints (ConnectStatus, BarcodeIndex, OtherZwj), five
    /// repeated int lists and two repeated message lists (PLCBarcodeInfo and PLCCoolStatus). It
    /// converts the record to and from the protocol buffer wire format through the
    /// Google.ProtocolBuffers runtime. A built instance is frozen. Its nested Builder shares a
    /// read-only result until the first edit, copies it in PrepareBuilder, and freezes it again in
    /// BuildPartial. Reading goes through Builder.MergeFrom, which sends each wire tag to its
    /// field. Writing goes through WriteTo, which emits fields 1 to 10 in order once
    /// CalcSerializedSize has cached the total size.
    /// </summary>
    private static readonly PLCStatusM2AUInfo defaultInstance = new PLCStatusM2AUInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the Array.BinarySearch in MergeFrom. BarcodeIndex comes before
    /// BarcodeInfo because d sorts before f, and OtherZwj comes before OtherZwjHotStatus because it
    /// is its prefix. A new field goes in at its sorted position here and at the same index in the
    /// tag array.
    /// </summary>
    private static readonly string[] _pLCStatusM2AUInfoFieldNames = new string[] { "BarcodeIndex", "BarcodeInfo", "BatteryLoc", "ConnectStatus", "CoolBarcodeIndex", "CoolStatus", "HotBarcodeIndex", "HotStatus", "OtherZwj", "OtherZwjHotStatus" };
    /// <summary>
    /// Matched by index to the names. Each entry is the field number times eight plus the wire
    /// type: BarcodeIndex 48 is 6*8+0 (varint), BarcodeInfo 26 is 3*8+2 (length-delimited), and
    /// CoolStatus 34 is 4*8+2. Repeated int fields are listed with their unpacked varint tags.
    /// </summary>
    private static readonly uint[] _pLCStatusM2AUInfoFieldTags = new uint[] { 48, 26, 40, 8, 64, 34, 56, 16, 72, 80 };
    public static PLCStatusM2AUInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusM2AUInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusM2AUInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusM2AUInfo, PLCStatusM2AUInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so a ConnectStatus of 0 that was set
    /// explicitly is still written and merged.
    /// </summary>
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int HotStatusFieldNumber = 2;
    /// <summary>
    /// Editable only until MakeReadOnly freezes it at build time. The public accessor hands out a
    /// read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<int> hotStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> HotStatusList {
      get { return pbc::Lists.AsReadOnly(hotStatus_); }
    }
    public int HotStatusCount {
      get { return hotStatus_.Count; }
    }
    public int GetHotStatus(int index) {
      return hotStatus_[index];
    }

    public const int BarcodeInfoFieldNumber = 3;
    /// <summary>
    /// Nested PLCBarcodeInfo messages under field 3. Each is written as its own length-delimited
    /// record.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLCBarcodeInfo> barcodeInfo_ = new pbc::PopsicleList<global::BTSCS.PLCBarcodeInfo>();
    public scg::IList<global::BTSCS.PLCBarcodeInfo> BarcodeInfoList {
      get { return barcodeInfo_; }
    }
    public int BarcodeInfoCount {
      get { return barcodeInfo_.Count; }
    }
    public global::BTSCS.PLCBarcodeInfo GetBarcodeInfo(int index) {
      return barcodeInfo_[index];
    }

    public const int CoolStatusFieldNumber = 4;
    /// <summary>
    /// Nested PLCCoolStatus messages under field 4, encoded the same way as the barcode list.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLCCoolStatus> coolStatus_ = new pbc::PopsicleList<global::BTSCS.PLCCoolStatus>();
    public scg::IList<global::BTSCS.PLCCoolStatus> CoolStatusList {
      get { return coolStatus_; }
    }
    public int CoolStatusCount {
      get { return coolStatus_.Count; }
    }
    public global::BTSCS.PLCCoolStatus GetCoolStatus(int index) {
      return coolStatus_[index];
    }

    public const int BatteryLocFieldNumber = 5;
    /// <summary>
    /// Field 5. Like the other repeated int lists, it is written one tagged varint per element and
    /// can be read in packed or unpacked form.
    /// </summary>
    private pbc::PopsicleList<int> batteryLoc_ = new pbc::PopsicleList<int>();
    public scg::IList<int> BatteryLocList {
      get { return pbc::Lists.AsReadOnly(batteryLoc_); }
    }
    public int BatteryLocCount {
      get { return batteryLoc_.Count; }
    }
    public int GetBatteryLoc(int index) {
      return batteryLoc_[index];
    }

    public const int BarcodeIndexFieldNumber = 6;
    /// <summary>
    /// Field 6 has its own presence flag, so an unset BarcodeIndex reads as 0 yet is left off the
    /// wire.
    /// </summary>
    private bool hasBarcodeIndex;
    private int barcodeIndex_;
    public bool HasBarcodeIndex {
      get { return hasBarcodeIndex; }
    }
    public int BarcodeIndex {
      get { return barcodeIndex_; }
    }

    public const int HotBarcodeIndexFieldNumber = 7;
    private pbc::PopsicleList<int> hotBarcodeIndex_ = new pbc::PopsicleList<int>();
    public scg::IList<int> HotBarcodeIndexList {
      get { return pbc::Lists.AsReadOnly(hotBarcodeIndex_); }
    }
    public int HotBarcodeIndexCount {
      get { return hotBarcodeIndex_.Count; }
    }
    public int GetHotBarcodeIndex(int index) {
      return hotBarcodeIndex_[index];
    }

    public const int CoolBarcodeIndexFieldNumber = 8;
    private pbc::PopsicleList<int> coolBarcodeIndex_ = new pbc::PopsicleList<int>();
    public scg::IList<int> CoolBarcodeIndexList {
      get { return pbc::Lists.AsReadOnly(coolBarcodeIndex_); }
    }
    public int CoolBarcodeIndexCount {
      get { return coolBarcodeIndex_.Count; }
    }
    public int GetCoolBarcodeIndex(int index) {
      return coolBarcodeIndex_[index];
    }

    public const int OtherZwjFieldNumber = 9;
    /// <summary>
    /// Field 9 has a presence flag like the other two scalars.
    /// </summary>
    private bool hasOtherZwj;
    private int otherZwj_;
    public bool HasOtherZwj {
      get { return hasOtherZwj; }
    }
    public int OtherZwj {
      get { return otherZwj_; }
    }

    public const int OtherZwjHotStatusFieldNumber = 10;
    private pbc::PopsicleList<int> otherZwjHotStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> OtherZwjHotStatusList {
      get { return pbc::Lists.AsReadOnly(otherZwjHotStatus_); }
    }
    public int OtherZwjHotStatusCount {
      get { return otherZwjHotStatus_.Count; }
    }
    public int GetOtherZwjHotStatus(int index) {
      return otherZwjHotStatus_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any mix of set and unset fields counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size pass runs first so memoizedSerializedSize is filled. Its return value is not used
      // here.
      CalcSerializedSize();
      // Indexes follow the sorted name array, not field numbers: ConnectStatus is 3, HotStatus 7,
      // BarcodeInfo 1, CoolStatus 5, BatteryLoc 2, BarcodeIndex 0, HotBarcodeIndex 6,
      // CoolBarcodeIndex 4, OtherZwj 8 and OtherZwjHotStatus 9.
      string[] field_names = _pLCStatusM2AUInfoFieldNames;
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[3], ConnectStatus);
      }
      // An empty repeated field writes nothing, so on the wire an empty list and an absent one
      // look the same.
      if (hotStatus_.Count > 0) {
        output.WriteInt32Array(2, field_names[7], hotStatus_);
      }
      if (barcodeInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], barcodeInfo_);
      }
      if (coolStatus_.Count > 0) {
        output.WriteMessageArray(4, field_names[5], coolStatus_);
      }
      if (batteryLoc_.Count > 0) {
        output.WriteInt32Array(5, field_names[2], batteryLoc_);
      }
      // Skipped unless set, even though the BarcodeIndex getter returns 0 in that case.
      if (hasBarcodeIndex) {
        output.WriteInt32(6, field_names[0], BarcodeIndex);
      }
      if (hotBarcodeIndex_.Count > 0) {
        output.WriteInt32Array(7, field_names[6], hotBarcodeIndex_);
      }
      if (coolBarcodeIndex_.Count > 0) {
        output.WriteInt32Array(8, field_names[4], coolBarcodeIndex_);
      }
      if (hasOtherZwj) {
        output.WriteInt32(9, field_names[8], OtherZwj);
      }
      if (otherZwjHotStatus_.Count > 0) {
        output.WriteInt32Array(10, field_names[9], otherZwjHotStatus_);
      }
      // Unrecognised fields read earlier are written after all ten known fields, so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. After the first full pass, later calls return the stored total.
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
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      {
        int dataSize = 0;
        foreach (int element in HotStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Multiplying by Count works because tag 16 fits in one byte. Every tag used here, up to
        // 80 for field 10, is below 128, so each element of every repeated int list adds exactly
        // one tag byte.
        size += 1 * hotStatus_.Count;
      }
      // Each element's size includes its tag, its length prefix and its body.
      foreach (global::BTSCS.PLCBarcodeInfo element in BarcodeInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::BTSCS.PLCCoolStatus element in CoolStatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      {
        // Example: BatteryLoc [5, -1] costs 1 + 10 data bytes, because a negative int32 becomes a
        // ten-byte varint, plus 2 tag bytes, for 13 bytes in total.
        int dataSize = 0;
        foreach (int element in BatteryLocList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * batteryLoc_.Count;
      }
      // Optional scalars count only when their flag is set, which mirrors the checks in WriteTo.
      if (hasBarcodeIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, BarcodeIndex);
      }
      {
        int dataSize = 0;
        foreach (int element in HotBarcodeIndexList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * hotBarcodeIndex_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in CoolBarcodeIndexList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * coolBarcodeIndex_.Count;
      }
      if (hasOtherZwj) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, OtherZwj);
      }
      {
        int dataSize = 0;
        foreach (int element in OtherZwjHotStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * otherZwjHotStatus_.Count;
      }
      // Unknown fields are included so the total matches what WriteTo actually emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty Builder, merges the full input, and returns
    /// the frozen result through BuildParsed.
    /// </summary>
    public static PLCStatusM2AUInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so one stream can carry a run of these messages.
    /// </summary>
    public static PLCStatusM2AUInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCStatusM2AUInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all seven lists in place and returns this. The three scalar fields need nothing
    /// here, because only the Builder assigns them.
    /// </summary>
    private PLCStatusM2AUInfo MakeReadOnly() {
      hotStatus_.MakeReadOnly();
      barcodeInfo_.MakeReadOnly();
      coolStatus_.MakeReadOnly();
      batteryLoc_.MakeReadOnly();
      hotBarcodeIndex_.MakeReadOnly();
      coolBarcodeIndex_.MakeReadOnly();
      otherZwjHotStatus_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCStatusM2AUInfo prototype) {
      return new Builder(prototype);
    }

    private PLCStatusM2AUInfo() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces the Protoc type initializer to run before the descriptor
    /// and accessor table above are used. The comparison result is discarded.
    /// </summary>
    static PLCStatusM2AUInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusM2AUInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen DefaultInstance until PrepareBuilder copies it on the first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and Clone, so a builder made from an existing message costs no copy
      /// until it is changed.
      /// </summary>
      internal Builder(PLCStatusM2AUInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be shared with DefaultInstance or with a message already returned
      /// from BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private PLCStatusM2AUInfo result;

      /// <summary>
      /// Copy-on-write: it installs a fresh instance, then merges the shared one into it. With
      /// DefaultInstance as the original, the merge returns at once and the new instance stays
      /// empty.
      /// </summary>
      private PLCStatusM2AUInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusM2AUInfo original = result;
          result = new PLCStatusM2AUInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatusM2AUInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared empty instance instead of clearing lists that may be
      /// frozen.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders. A mutable one is copied into a fresh
      /// builder so edits on one never show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCStatusM2AUInfo.Descriptor; }
      }

      public override PLCStatusM2AUInfo DefaultInstanceForType {
        get { return PLCStatusM2AUInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists and marks result shared. Later edits through this builder copy it first,
      /// so the returned message stays as built.
      /// </summary>
      public override PLCStatusM2AUInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusM2AUInfo) {
          return MergeFrom((PLCStatusM2AUInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other replace this builder's values, and every repeated list is appended.
      /// Example: a builder with BatteryLoc [1] and BarcodeIndex 2, merged with BatteryLoc [4] and
      /// BarcodeIndex 7, ends with [1, 4] and 7.
      /// </summary>
      public override Builder MergeFrom(PLCStatusM2AUInfo other) {
        // A reference check only. A different empty instance still walks every field and adds
        // nothing.
        if (other == PLCStatusM2AUInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Assigning through the property sets the presence flag as well.
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.hotStatus_.Count != 0) {
          result.hotStatus_.Add(other.hotStatus_);
        }
        if (other.barcodeInfo_.Count != 0) {
          result.barcodeInfo_.Add(other.barcodeInfo_);
        }
        if (other.coolStatus_.Count != 0) {
          result.coolStatus_.Add(other.coolStatus_);
        }
        if (other.batteryLoc_.Count != 0) {
          result.batteryLoc_.Add(other.batteryLoc_);
        }
        if (other.HasBarcodeIndex) {
          BarcodeIndex = other.BarcodeIndex;
        }
        if (other.hotBarcodeIndex_.Count != 0) {
          result.hotBarcodeIndex_.Add(other.hotBarcodeIndex_);
        }
        if (other.coolBarcodeIndex_.Count != 0) {
          result.coolBarcodeIndex_.Add(other.coolBarcodeIndex_);
        }
        if (other.HasOtherZwj) {
          OtherZwj = other.OtherZwj;
        }
        if (other.otherZwjHotStatus_.Count != 0) {
          result.otherZwjHotStatus_.Add(other.otherZwjHotStatus_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears. Unrecognised tags go
      /// into an unknown-field builder that is created only when first needed, starting from the
      /// fields already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them reports tag 0 with a name. The name
          // is turned into its wire tag through the sorted tables, and unmatched names are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusM2AUInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusM2AUInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid on the wire, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. Unknown fields
              // collected so far are stored before returning.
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
              // The bool from ReadInt32 becomes the presence flag, so a field that was read counts
              // as set even when its value is 0.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // 16 carries one varint per element and 18 a packed block. Both forms append to the
            // same list, so a sender may use either.
            case 16:
            case 18: {
              input.ReadInt32Array(tag, field_name, result.hotStatus_);
              break;
            }
            // Each record is parsed against PLCBarcodeInfo.DefaultInstance and appended to
            // barcodeInfo_.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.barcodeInfo_, global::BTSCS.PLCBarcodeInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.PLCCoolStatus.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 5 in unpacked (40) or packed (42) form.
            case 40:
            case 42: {
              input.ReadInt32Array(tag, field_name, result.batteryLoc_);
              break;
            }
            case 48: {
              result.hasBarcodeIndex = input.ReadInt32(ref result.barcodeIndex_);
              break;
            }
            // Field 7 in unpacked (56) or packed (58) form.
            case 56:
            case 58: {
              input.ReadInt32Array(tag, field_name, result.hotBarcodeIndex_);
              break;
            }
            // Field 8 in unpacked (64) or packed (66) form.
            case 64:
            case 66: {
              input.ReadInt32Array(tag, field_name, result.coolBarcodeIndex_);
              break;
            }
            case 72: {
              result.hasOtherZwj = input.ReadInt32(ref result.otherZwj_);
              break;
            }
            // Field 10 in unpacked (80) or packed (82) form.
            case 80:
            case 82: {
              input.ReadInt32Array(tag, field_name, result.otherZwjHotStatus_);
              break;
            }
          }
        }

        // The gathered unknown fields are assigned once, after the loop ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      /// <summary>
      /// Copies first, then sets the flag and the value together, so HasConnectStatus and
      /// ConnectStatus stay in step.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to 0, which is the same state as a new
      /// message.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Goes through PrepareBuilder so callers get a list owned by this builder that they can
      /// edit. The Count and Get members read result without copying.
      /// </summary>
      public pbc::IPopsicleList<int> HotStatusList {
        get { return PrepareBuilder().hotStatus_; }
      }
      public int HotStatusCount {
        get { return result.HotStatusCount; }
      }
      public int GetHotStatus(int index) {
        return result.GetHotStatus(index);
      }
      public Builder SetHotStatus(int index, int value) {
        PrepareBuilder();
        result.hotStatus_[index] = value;
        return this;
      }
      public Builder AddHotStatus(int value) {
        PrepareBuilder();
        result.hotStatus_.Add(value);
        return this;
      }
      public Builder AddRangeHotStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.hotStatus_.Add(values);
        return this;
      }
      public Builder ClearHotStatus() {
        PrepareBuilder();
        result.hotStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.PLCBarcodeInfo> BarcodeInfoList {
        get { return PrepareBuilder().barcodeInfo_; }
      }
      public int BarcodeInfoCount {
        get { return result.BarcodeInfoCount; }
      }
      public global::BTSCS.PLCBarcodeInfo GetBarcodeInfo(int index) {
        return result.GetBarcodeInfo(index);
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected value leaves a shared result
      /// uncopied.
      /// </summary>
      public Builder SetBarcodeInfo(int index, global::BTSCS.PLCBarcodeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call, not the
      /// builder itself.
      /// </summary>
      public Builder SetBarcodeInfo(int index, global::BTSCS.PLCBarcodeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddBarcodeInfo(global::BTSCS.PLCBarcodeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeInfo_.Add(value);
        return this;
      }
      public Builder AddBarcodeInfo(global::BTSCS.PLCBarcodeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeBarcodeInfo(scg::IEnumerable<global::BTSCS.PLCBarcodeInfo> values) {
        PrepareBuilder();
        result.barcodeInfo_.Add(values);
        return this;
      }
      public Builder ClearBarcodeInfo() {
        PrepareBuilder();
        result.barcodeInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.PLCCoolStatus> CoolStatusList {
        get { return PrepareBuilder().coolStatus_; }
      }
      public int CoolStatusCount {
        get { return result.CoolStatusCount; }
      }
      public global::BTSCS.PLCCoolStatus GetCoolStatus(int index) {
        return result.GetCoolStatus(index);
      }
      public Builder SetCoolStatus(int index, global::BTSCS.PLCCoolStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_[index] = value;
        return this;
      }
      public Builder SetCoolStatus(int index, global::BTSCS.PLCCoolStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCoolStatus(global::BTSCS.PLCCoolStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_.Add(value);
        return this;
      }
      public Builder AddCoolStatus(global::BTSCS.PLCCoolStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.PLCCoolStatus> values) {
        PrepareBuilder();
        result.coolStatus_.Add(values);
        return this;
      }
      public Builder ClearCoolStatus() {
        PrepareBuilder();
        result.coolStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Editable list for field 5, copied out of any shared result first.
      /// </summary>
      public pbc::IPopsicleList<int> BatteryLocList {
        get { return PrepareBuilder().batteryLoc_; }
      }
      public int BatteryLocCount {
        get { return result.BatteryLocCount; }
      }
      public int GetBatteryLoc(int index) {
        return result.GetBatteryLoc(index);
      }
      public Builder SetBatteryLoc(int index, int value) {
        PrepareBuilder();
        result.batteryLoc_[index] = value;
        return this;
      }
      public Builder AddBatteryLoc(int value) {
        PrepareBuilder();
        result.batteryLoc_.Add(value);
        return this;
      }
      public Builder AddRangeBatteryLoc(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.batteryLoc_.Add(values);
        return this;
      }
      public Builder ClearBatteryLoc() {
        PrepareBuilder();
        result.batteryLoc_.Clear();
        return this;
      }

      public bool HasBarcodeIndex {
        get { return result.hasBarcodeIndex; }
      }
      public int BarcodeIndex {
        get { return result.BarcodeIndex; }
        set { SetBarcodeIndex(value); }
      }
      /// <summary>
      /// Sets the presence flag along with the value, so a BarcodeIndex of 0 is still written.
      /// </summary>
      public Builder SetBarcodeIndex(int value) {
        PrepareBuilder();
        result.hasBarcodeIndex = true;
        result.barcodeIndex_ = value;
        return this;
      }
      /// <summary>
      /// Returns BarcodeIndex to unset with value 0, so WriteTo and MergeFrom skip it.
      /// </summary>
      public Builder ClearBarcodeIndex() {
        PrepareBuilder();
        result.hasBarcodeIndex = false;
        result.barcodeIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Editable list for field 7, obtained through PrepareBuilder like the other list accessors.
      /// </summary>
      public pbc::IPopsicleList<int> HotBarcodeIndexList {
        get { return PrepareBuilder().hotBarcodeIndex_; }
      }
      public int HotBarcodeIndexCount {
        get { return result.HotBarcodeIndexCount; }
      }
      public int GetHotBarcodeIndex(int index) {
        return result.GetHotBarcodeIndex(index);
      }
      public Builder SetHotBarcodeIndex(int index, int value) {
        PrepareBuilder();
        result.hotBarcodeIndex_[index] = value;
        return this;
      }
      public Builder AddHotBarcodeIndex(int value) {
        PrepareBuilder();
        result.hotBarcodeIndex_.Add(value);
        return this;
      }
      public Builder AddRangeHotBarcodeIndex(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.hotBarcodeIndex_.Add(values);
        return this;
      }
      public Builder ClearHotBarcodeIndex() {
        PrepareBuilder();
        result.hotBarcodeIndex_.Clear();
        return this;
      }

      public pbc::IPopsicleList<int> CoolBarcodeIndexList {
        get { return PrepareBuilder().coolBarcodeIndex_; }
      }
      public int CoolBarcodeIndexCount {
        get { return result.CoolBarcodeIndexCount; }
      }
      public int GetCoolBarcodeIndex(int index) {
        return result.GetCoolBarcodeIndex(index);
      }
      public Builder SetCoolBarcodeIndex(int index, int value) {
        PrepareBuilder();
        result.coolBarcodeIndex_[index] = value;
        return this;
      }
      public Builder AddCoolBarcodeIndex(int value) {
        PrepareBuilder();
        result.coolBarcodeIndex_.Add(value);
        return this;
      }
      public Builder AddRangeCoolBarcodeIndex(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.coolBarcodeIndex_.Add(values);
        return this;
      }
      public Builder ClearCoolBarcodeIndex() {
        PrepareBuilder();
        result.coolBarcodeIndex_.Clear();
        return this;
      }

      public bool HasOtherZwj {
        get { return result.hasOtherZwj; }
      }
      public int OtherZwj {
        get { return result.OtherZwj; }
        set { SetOtherZwj(value); }
      }
      /// <summary>
      /// Flag and value are set together, as for the other optional ints.
      /// </summary>
      public Builder SetOtherZwj(int value) {
        PrepareBuilder();
        result.hasOtherZwj = true;
        result.otherZwj_ = value;
        return this;
      }
      public Builder ClearOtherZwj() {
        PrepareBuilder();
        result.hasOtherZwj = false;
        result.otherZwj_ = 0;
        return this;
      }

      /// <summary>
      /// Editable list for field 10, copied out of any shared result before it is returned.
      /// </summary>
      public pbc::IPopsicleList<int> OtherZwjHotStatusList {
        get { return PrepareBuilder().otherZwjHotStatus_; }
      }
      public int OtherZwjHotStatusCount {
        get { return result.OtherZwjHotStatusCount; }
      }
      public int GetOtherZwjHotStatus(int index) {
        return result.GetOtherZwjHotStatus(index);
      }
      /// <summary>
      /// Replaces an existing entry in the builder's own copy. The index must already exist in the
      /// list.
      /// </summary>
      public Builder SetOtherZwjHotStatus(int index, int value) {
        PrepareBuilder();
        result.otherZwjHotStatus_[index] = value;
        return this;
      }
      public Builder AddOtherZwjHotStatus(int value) {
        PrepareBuilder();
        result.otherZwjHotStatus_.Add(value);
        return this;
      }
      public Builder AddRangeOtherZwjHotStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.otherZwjHotStatus_.Add(values);
        return this;
      }
      public Builder ClearOtherZwjHotStatus() {
        PrepareBuilder();
        result.otherZwjHotStatus_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
