// Written in the style of the protobuf-csharp-port classes beside it (message TProtoZwjSysInfo of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoZwjSysInfo : pb::GeneratedMessage<TProtoZwjSysInfo, TProtoZwjSysInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance and used as the starting result of every
    /// new Builder. It is frozen when created, so builders copy it before writing (see
    /// PrepareBuilder).
    /// </summary>
    private static readonly TProtoZwjSysInfo defaultInstance = new TProtoZwjSysInfo().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal sorted order, because MergeFrom looks them up with
    /// Array.BinarySearch. Each entry pairs by index with the tag at the same position in the next
    /// array.
    /// </summary>
    private static readonly string[] _tProtoZwjSysInfoFieldNames = new string[] { "BatteryStatus", "CupRate", "DiskInfo", "TotalMemory", "UsedMemory" };
    /// <summary>
    /// Each wire tag is the field number times 8 plus the wire type. CupRate is 1*8+5=13 (32-bit
    /// float). TotalMemory is 16, UsedMemory is 24 and BatteryStatus is 40 (varints, type 0).
    /// DiskInfo is 4*8+2=34 (length-delimited message).
    /// </summary>
    private static readonly uint[] _tProtoZwjSysInfoFieldTags = new uint[] { 40, 13, 34, 16, 24 };
    public static TProtoZwjSysInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoZwjSysInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoZwjSysInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoZwjSysInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoZwjSysInfo, TProtoZwjSysInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoZwjSysInfo__FieldAccessorTable; }
    }

    public const int CupRateFieldNumber = 1;
    /// <summary>
    /// The has-flag records whether the field was set or read, separately from its value, so a
    /// CupRate set to 0 is still written. The other scalar fields below follow the same pattern.
    /// </summary>
    private bool hasCupRate;
    private float cupRate_;
    public bool HasCupRate {
      get { return hasCupRate; }
    }
    public float CupRate {
      get { return cupRate_; }
    }

    public const int TotalMemoryFieldNumber = 2;
    private bool hasTotalMemory;
    private uint totalMemory_;
    public bool HasTotalMemory {
      get { return hasTotalMemory; }
    }
    [global::System.CLSCompliant(false)]
    public uint TotalMemory {
      get { return totalMemory_; }
    }

    public const int UsedMemoryFieldNumber = 3;
    private bool hasUsedMemory;
    private uint usedMemory_;
    public bool HasUsedMemory {
      get { return hasUsedMemory; }
    }
    [global::System.CLSCompliant(false)]
    public uint UsedMemory {
      get { return usedMemory_; }
    }

    public const int DiskInfoFieldNumber = 4;
    /// <summary>
    /// A repeated field has no has-flag: it counts as present when the list is non-empty.
    /// MakeReadOnly freezes the list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoDiskInfo> diskInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoDiskInfo>();
    public scg::IList<global::SELNEVEX.TProtoDiskInfo> DiskInfoList {
      get { return diskInfo_; }
    }
    public int DiskInfoCount {
      get { return diskInfo_.Count; }
    }
    public global::SELNEVEX.TProtoDiskInfo GetDiskInfo(int index) {
      return diskInfo_[index];
    }

    public const int BatteryStatusFieldNumber = 5;
    private bool hasBatteryStatus;
    private uint batteryStatus_;
    public bool HasBatteryStatus {
      get { return hasBatteryStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint BatteryStatus {
      get { return batteryStatus_; }
    }

    /// <summary>
    /// Returns true without looking at any field, so every instance, including an empty one, passes
    /// the initialization check made when building or parsing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, skips an empty DiskInfo list, and ends with any
    /// unknown fields kept from parsing. CalcSerializedSize runs first, so the size cache is filled
    /// before any output begins.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoZwjSysInfoFieldNames;
      if (hasCupRate) {
        // The field_names index follows the sorted name array, not the field number: index 1 is
        // "CupRate", 3 is "TotalMemory", 4 is "UsedMemory", 2 is "DiskInfo" and 0 is
        // "BatteryStatus".
        output.WriteFloat(1, field_names[1], CupRate);
      }
      if (hasTotalMemory) {
        output.WriteUInt32(2, field_names[3], TotalMemory);
      }
      if (hasUsedMemory) {
        output.WriteUInt32(3, field_names[4], UsedMemory);
      }
      if (diskInfo_.Count > 0) {
        output.WriteMessageArray(4, field_names[2], diskInfo_);
      }
      if (hasBatteryStatus) {
        output.WriteUInt32(5, field_names[0], BatteryStatus);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; a real size is never negative.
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
    /// The cached size stays correct because a built instance is not changed afterward: the builder
    /// copies it in PrepareBuilder before any write. Example: CupRate set and TotalMemory=300 give
    /// 1+4 bytes for the float plus 1+2 for the varint, so 8 bytes with no disk entries or unknown
    /// fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCupRate) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, CupRate);
      }
      if (hasTotalMemory) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TotalMemory);
      }
      if (hasUsedMemory) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, UsedMemory);
      }
      // Each element adds its tag, its length prefix and its own serialized size.
      foreach (global::SELNEVEX.TProtoDiskInfo element in DiskInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasBatteryStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, BatteryStatus);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and returns the built,
    /// read-only message.
    /// </summary>
    public static TProtoZwjSysInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow one another
    /// on one stream.
    /// </summary>
    public static TProtoZwjSysInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoZwjSysInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so the built message can't be changed through DiskInfoList. Scalar
    /// fields have no public setters on the message itself.
    /// </summary>
    private TProtoZwjSysInfo MakeReadOnly() {
      diskInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder; nothing is copied until the builder is
    /// first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoZwjSysInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoZwjSysInfo() { }
    /// <summary>
    /// Reading RtData.Descriptor forces RtData's static initialization before this type's
    /// Descriptor and InternalFieldAccessors read its internal__static fields. The comparison
    /// result itself is discarded.
    /// </summary>
    static TProtoZwjSysInfo() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoZwjSysInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only, so no
      /// allocation happens until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoZwjSysInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared (the default instance, a prototype or a message already
      /// returned by BuildPartial) and must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoZwjSysInfo result;

      /// <summary>
      /// Copy-on-write step called by every mutator: it swaps a shared result for a fresh instance
      /// and merges the old contents in. resultIsReadOnly is cleared before MergeFrom(original),
      /// because that merge calls PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TProtoZwjSysInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoZwjSysInfo original = result;
          result = new TProtoZwjSysInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoZwjSysInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the default instance instead of clearing each one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied by merging, so
      /// later edits to one builder don't reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoZwjSysInfo.Descriptor; }
      }

      public override TProtoZwjSysInfo DefaultInstanceForType {
        get { return TProtoZwjSysInfo.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself, not a copy, after freezing it. The builder keeps the reference,
      /// but any later change goes through PrepareBuilder and copies first. Repeated calls with no
      /// change in between return the same instance.
      /// </summary>
      public override TProtoZwjSysInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the base merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoZwjSysInfo) {
          return MergeFrom((TProtoZwjSysInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values, while DiskInfo entries are appended
      /// rather than replaced. The default instance carries nothing, so merging it returns early
      /// without copying.
      /// </summary>
      public override Builder MergeFrom(TProtoZwjSysInfo other) {
        if (other == TProtoZwjSysInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCupRate) {
          CupRate = other.CupRate;
        }
        if (other.HasTotalMemory) {
          TotalMemory = other.TotalMemory;
        }
        if (other.HasUsedMemory) {
          UsedMemory = other.UsedMemory;
        }
        if (other.diskInfo_.Count != 0) {
          result.diskInfo_.Add(other.diskInfo_);
        }
        if (other.HasBatteryStatus) {
          BatteryStatus = other.BatteryStatus;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until ReadTag reports the end of input. Unknown-field storage is built
      /// lazily from the current UnknownFields, so earlier unknown data is kept. It is assigned
      /// back only when something unknown was seen.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input supplies fields by name. A known name is turned into
          // its wire tag and handled by the switch; an unknown one is kept as an unknown field and
          // the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoZwjSysInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoZwjSysInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag 0 is never valid on the wire.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any unrecognized numeric tag is preserved rather than dropped, so WriteTo can emit
              // it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // The read method's return value becomes the has-flag, so the flag is set only when
              // the read succeeded.
              result.hasCupRate = input.ReadFloat(ref result.cupRate_);
              break;
            }
            case 16: {
              result.hasTotalMemory = input.ReadUInt32(ref result.totalMemory_);
              break;
            }
            case 24: {
              result.hasUsedMemory = input.ReadUInt32(ref result.usedMemory_);
              break;
            }
            case 34: {
              // Appends the entries read to any already present, so repeated DiskInfo records in
              // the input accumulate.
              input.ReadMessageArray(tag, field_name, result.diskInfo_, global::SELNEVEX.TProtoDiskInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              result.hasBatteryStatus = input.ReadUInt32(ref result.batteryStatus_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCupRate {
        get { return result.hasCupRate; }
      }
      public float CupRate {
        // Builder getters read result directly without PrepareBuilder, so reading never triggers a
        // copy.
        get { return result.CupRate; }
        set { SetCupRate(value); }
      }
      public Builder SetCupRate(float value) {
        PrepareBuilder();
        result.hasCupRate = true;
        result.cupRate_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the cleared field is neither written nor read back
      /// as the old number.
      /// </summary>
      public Builder ClearCupRate() {
        PrepareBuilder();
        result.hasCupRate = false;
        result.cupRate_ = 0F;
        return this;
      }

      public bool HasTotalMemory {
        get { return result.hasTotalMemory; }
      }
      [global::System.CLSCompliant(false)]
      public uint TotalMemory {
        get { return result.TotalMemory; }
        set { SetTotalMemory(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotalMemory(uint value) {
        PrepareBuilder();
        result.hasTotalMemory = true;
        result.totalMemory_ = value;
        return this;
      }
      public Builder ClearTotalMemory() {
        PrepareBuilder();
        result.hasTotalMemory = false;
        result.totalMemory_ = 0;
        return this;
      }

      public bool HasUsedMemory {
        get { return result.hasUsedMemory; }
      }
      [global::System.CLSCompliant(false)]
      public uint UsedMemory {
        get { return result.UsedMemory; }
        set { SetUsedMemory(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUsedMemory(uint value) {
        PrepareBuilder();
        result.hasUsedMemory = true;
        result.usedMemory_ = value;
        return this;
      }
      public Builder ClearUsedMemory() {
        PrepareBuilder();
        result.hasUsedMemory = false;
        result.usedMemory_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list, so changes made through it go straight into the message
      /// being built. Even reading it forces the copy in PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoDiskInfo> DiskInfoList {
        get { return PrepareBuilder().diskInfo_; }
      }
      public int DiskInfoCount {
        get { return result.DiskInfoCount; }
      }
      public global::SELNEVEX.TProtoDiskInfo GetDiskInfo(int index) {
        return result.GetDiskInfo(index);
      }
      /// <summary>
      /// Replaces an existing entry, so index must lie within the current count.
      /// </summary>
      public Builder SetDiskInfo(int index, global::SELNEVEX.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// The sub-builder is built at this call, so later changes to builderForValue don't reach
      /// this list.
      /// </summary>
      public Builder SetDiskInfo(int index, global::SELNEVEX.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDiskInfo(global::SELNEVEX.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_.Add(value);
        return this;
      }
      public Builder AddDiskInfo(global::SELNEVEX.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDiskInfo(scg::IEnumerable<global::SELNEVEX.TProtoDiskInfo> values) {
        PrepareBuilder();
        result.diskInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, which leaves DiskInfo out of later output.
      /// </summary>
      public Builder ClearDiskInfo() {
        PrepareBuilder();
        result.diskInfo_.Clear();
        return this;
      }

      public bool HasBatteryStatus {
        get { return result.hasBatteryStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint BatteryStatus {
        get { return result.BatteryStatus; }
        set { SetBatteryStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBatteryStatus(uint value) {
        PrepareBuilder();
        result.hasBatteryStatus = true;
        result.batteryStatus_ = value;
        return this;
      }
      public Builder ClearBatteryStatus() {
        PrepareBuilder();
        result.hasBatteryStatus = false;
        result.batteryStatus_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
