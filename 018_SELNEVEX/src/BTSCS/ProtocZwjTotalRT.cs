// Written in the style of the protobuf-csharp-port classes beside it (message ProtocZwjTotalRT of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocZwjTotalRT : pb::GeneratedMessage<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// One frozen empty instance, shared by DefaultInstance and by each new Builder. MakeReadOnly
    /// freezes its four lists.
    /// </summary>
    private static readonly ProtocZwjTotalRT defaultInstance = new ProtocZwjTotalRT().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order for Array.BinarySearch, so their order differs from the
    /// field numbers. WriteTo picks names by this index, for example field_names[3] for Memory,
    /// which is field 2.
    /// </summary>
    private static readonly string[] _protocZwjTotalRTFieldNames = new string[] { "Cpu", "Disk", "DraughtFan", "Memory", "PanStatus", "Temperature" };
    /// <summary>
    /// Tags line up with the names by index, each computed as field number &lt;&lt; 3 | wire type.
    /// Disk is 3 &lt;&lt; 3 | 2 = 26, and DraughtFan is 5 &lt;&lt; 3 | 0 = 40. The varint tags 32
    /// and 40 are the unpacked forms of fields 4 and 5.
    /// </summary>
    private static readonly uint[] _protocZwjTotalRTFieldTags = new uint[] { 10, 26, 40, 18, 32, 50 };
    public static ProtocZwjTotalRT DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocZwjTotalRT DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocZwjTotalRT ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocZwjTotalRT__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable; }
    }

    public const int CpuFieldNumber = 1;
    /// <summary>
    /// The flag is kept apart from cpu_, so a field that was set to a value equal to the default is
    /// still written.
    /// </summary>
    private bool hasCpu;
    private global::BTSCS.ZwjCpuInfo cpu_;
    public bool HasCpu {
      get { return hasCpu; }
    }
    public global::BTSCS.ZwjCpuInfo Cpu {
      // Falls back to ZwjCpuInfo's default instance when cpu_ is null, which covers both an unset
      // and a cleared field.
      get { return cpu_ ?? global::BTSCS.ZwjCpuInfo.DefaultInstance; }
    }

    public const int MemoryFieldNumber = 2;
    private bool hasMemory;
    private global::BTSCS.ZwjSizeInfo memory_;
    public bool HasMemory {
      get { return hasMemory; }
    }
    public global::BTSCS.ZwjSizeInfo Memory {
      // Like Cpu, a null memory_ reads as ZwjSizeInfo's default instance.
      get { return memory_ ?? global::BTSCS.ZwjSizeInfo.DefaultInstance; }
    }

    public const int DiskFieldNumber = 3;
    /// <summary>
    /// Repeated message field. It stays mutable under a Builder and is frozen by MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ZwjSizeInfo> disk_ = new pbc::PopsicleList<global::BTSCS.ZwjSizeInfo>();
    public scg::IList<global::BTSCS.ZwjSizeInfo> DiskList {
      get { return disk_; }
    }
    public int DiskCount {
      get { return disk_.Count; }
    }
    public global::BTSCS.ZwjSizeInfo GetDisk(int index) {
      return disk_[index];
    }

    public const int PanStatusFieldNumber = 4;
    private pbc::PopsicleList<int> panStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> PanStatusList {
      // The integer lists are handed out through Lists.AsReadOnly, whereas DiskList and
      // TemperatureList return the list itself.
      get { return pbc::Lists.AsReadOnly(panStatus_); }
    }
    public int PanStatusCount {
      get { return panStatus_.Count; }
    }
    public int GetPanStatus(int index) {
      return panStatus_[index];
    }

    public const int DraughtFanFieldNumber = 5;
    private pbc::PopsicleList<int> draughtFan_ = new pbc::PopsicleList<int>();
    public scg::IList<int> DraughtFanList {
      get { return pbc::Lists.AsReadOnly(draughtFan_); }
    }
    public int DraughtFanCount {
      get { return draughtFan_.Count; }
    }
    public int GetDraughtFan(int index) {
      return draughtFan_[index];
    }

    public const int TemperatureFieldNumber = 6;
    private pbc::PopsicleList<global::BTSCS.ZwjTempStatus> temperature_ = new pbc::PopsicleList<global::BTSCS.ZwjTempStatus>();
    public scg::IList<global::BTSCS.ZwjTempStatus> TemperatureList {
      get { return temperature_; }
    }
    public int TemperatureCount {
      get { return temperature_.Count; }
    }
    public global::BTSCS.ZwjTempStatus GetTemperature(int index) {
      return temperature_[index];
    }

    /// <summary>
    /// Returns true without inspecting Cpu, Memory or the list items, so building or parsing never
    /// rejects this message as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the result is not used here.
      CalcSerializedSize();
      string[] field_names = _protocZwjTotalRTFieldNames;
      // Only fields flagged present are written, and the output follows field numbers 1 to 6 in
      // order.
      if (hasCpu) {
        output.WriteMessage(1, field_names[0], Cpu);
      }
      if (hasMemory) {
        output.WriteMessage(2, field_names[3], Memory);
      }
      if (disk_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], disk_);
      }
      if (panStatus_.Count > 0) {
        // Each value is written with its own tag 32 rather than as one packed block, which is why
        // CalcSerializedSize counts one tag byte per element.
        output.WriteInt32Array(4, field_names[4], panStatus_);
      }
      if (draughtFan_.Count > 0) {
        output.WriteInt32Array(5, field_names[2], draughtFan_);
      }
      if (temperature_.Count > 0) {
        output.WriteMessageArray(6, field_names[5], temperature_);
      }
      // Unknown fields kept from parsing go last, so unrecognized data survives a round trip.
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
    /// Sums every present field and the unknown fields, then stores the total in
    /// memoizedSerializedSize so later calls return it directly.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCpu) {
        // ComputeMessageSize covers the tag, the length prefix and the nested message's body.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Cpu);
      }
      if (hasMemory) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Memory);
      }
      foreach (global::BTSCS.ZwjSizeInfo element in DiskList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      {
        // Adds the varint size of each value. For example, PanStatus [1, 300] gives 1 + 2 = 3 data
        // bytes, plus 2 tag bytes below, for 5 in all. A negative int32 takes 10 bytes as a
        // varint.
        int dataSize = 0;
        foreach (int element in PanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element, because tags 32 and 40 each fit in a single varint byte.
        size += 1 * panStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in DraughtFanList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * draughtFan_.Count;
      }
      // Same per-element message sizing as Disk, using field number 6.
      foreach (global::BTSCS.ZwjTempStatus element in TemperatureList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and freezes the result through
    /// BuildParsed.
    /// </summary>
    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so consecutive messages can share one stream.
    /// </summary>
    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all four lists in place and returns the same instance. Cpu and Memory are only
    /// referenced here, not frozen.
    /// </summary>
    private ProtocZwjTotalRT MakeReadOnly() {
      disk_.MakeReadOnly();
      panStatus_.MakeReadOnly();
      draughtFan_.MakeReadOnly();
      temperature_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocZwjTotalRT prototype) {
      return new Builder(prototype);
    }

    private ProtocZwjTotalRT() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs Protoc's static initialization first; the comparison result
    /// is discarded.
    /// </summary>
    static ProtocZwjTotalRT() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocZwjTotalRT, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so the first change triggers a
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocZwjTotalRT cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocZwjTotalRT result;

      /// <summary>
      /// Copy-on-write step. A shared or built result is replaced by a new instance with the old
      /// contents merged in, keeping earlier built messages unchanged. Every mutating member and
      /// the builder's list getters call this first.
      /// </summary>
      private ProtocZwjTotalRT PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocZwjTotalRT original = result;
          result = new ProtocZwjTotalRT();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocZwjTotalRT MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default instance instead of clearing fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied, so the two
      /// builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocZwjTotalRT.Descriptor; }
      }

      public override ProtocZwjTotalRT DefaultInstanceForType {
        get { return ProtocZwjTotalRT.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the object the builder holds. The builder's next edit goes through
      /// PrepareBuilder onto a new copy.
      /// </summary>
      public override ProtocZwjTotalRT BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocZwjTotalRT) {
          return MergeFrom((ProtocZwjTotalRT) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocZwjTotalRT other) {
        // Merging the default instance does nothing, which keeps PrepareBuilder cheap on a fresh
        // builder.
        if (other == ProtocZwjTotalRT.DefaultInstance) return this;
        PrepareBuilder();
        // The singular messages combine field by field through MergeCpu and MergeMemory, while the
        // four lists append. For example, merging PanStatus [2] into [1] gives [1, 2].
        if (other.HasCpu) {
          MergeCpu(other.Cpu);
        }
        if (other.HasMemory) {
          MergeMemory(other.Memory);
        }
        if (other.disk_.Count != 0) {
          result.disk_.Add(other.disk_);
        }
        if (other.panStatus_.Count != 0) {
          result.panStatus_.Add(other.panStatus_);
        }
        if (other.draughtFan_.Count != 0) {
          result.draughtFan_.Add(other.draughtFan_);
        }
        if (other.temperature_.Count != 0) {
          result.temperature_.Add(other.temperature_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Inputs that report fields by
      /// name give tag 0 plus the name, and the name is mapped to its tag through the sorted table.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field shows up, seeded from the fields already held
        // so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocZwjTotalRTFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocZwjTotalRTFieldTags[field_ordinal];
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
              // Tag 0 with no name is not a valid field tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group being read; collected unknown fields are stored
              // before returning.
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
              // A repeated occurrence of field 1 is merged into the Cpu already read instead of
              // replacing it. The combined result is stored through the Cpu setter, which calls
              // SetCpu.
              global::BTSCS.ZwjCpuInfo.Builder subBuilder = global::BTSCS.ZwjCpuInfo.CreateBuilder();
              if (result.hasCpu) {
                subBuilder.MergeFrom(Cpu);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Cpu = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same merge-on-repeat handling as Cpu, for field 2.
              global::BTSCS.ZwjSizeInfo.Builder subBuilder = global::BTSCS.ZwjSizeInfo.CreateBuilder();
              if (result.hasMemory) {
                subBuilder.MergeFrom(Memory);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Memory = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Each tag-26 occurrence appends one parsed ZwjSizeInfo to disk_ in arrival order.
              input.ReadMessageArray(tag, field_name, result.disk_, global::BTSCS.ZwjSizeInfo.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 4 may arrive unpacked (tag 32, one varint per tag) or packed (tag 34, one
            // length-delimited block). ReadInt32Array takes both and appends to panStatus_.
            case 32:
            case 34: {
              input.ReadInt32Array(tag, field_name, result.panStatus_);
              break;
            }
            // The same two forms for field 5: tag 40 unpacked and tag 42 packed.
            case 40:
            case 42: {
              input.ReadInt32Array(tag, field_name, result.draughtFan_);
              break;
            }
            case 50: {
              // Each tag-50 occurrence appends one parsed ZwjTempStatus.
              input.ReadMessageArray(tag, field_name, result.temperature_, global::BTSCS.ZwjTempStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The builder's unknown-field set is replaced once, after the whole input is read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, without copying.
      /// </summary>
      public bool HasCpu {
       get { return result.hasCpu; }
      }
      public global::BTSCS.ZwjCpuInfo Cpu {
        get { return result.Cpu; }
        set { SetCpu(value); }
      }
      /// <summary>
      /// Replaces the whole Cpu value and marks the field present; null is rejected before anything
      /// changes.
      /// </summary>
      public Builder SetCpu(global::BTSCS.ZwjCpuInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCpu = true;
        result.cpu_ = value;
        return this;
      }
      public Builder SetCpu(global::BTSCS.ZwjCpuInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCpu = true;
        result.cpu_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default Cpu is already present, its fields are combined with value through a
      /// ZwjCpuInfo builder; otherwise value is stored as it is. Either way hasCpu ends up true.
      /// </summary>
      public Builder MergeCpu(global::BTSCS.ZwjCpuInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCpu &&
            result.cpu_ != global::BTSCS.ZwjCpuInfo.DefaultInstance) {
            result.cpu_ = global::BTSCS.ZwjCpuInfo.CreateBuilder(result.cpu_).MergeFrom(value).BuildPartial();
        } else {
          result.cpu_ = value;
        }
        result.hasCpu = true;
        return this;
      }
      /// <summary>
      /// Nulls the field and drops the flag, so the getter falls back to the default and WriteTo
      /// skips field 1.
      /// </summary>
      public Builder ClearCpu() {
        PrepareBuilder();
        result.hasCpu = false;
        result.cpu_ = null;
        return this;
      }

      public bool HasMemory {
       get { return result.hasMemory; }
      }
      public global::BTSCS.ZwjSizeInfo Memory {
        get { return result.Memory; }
        set { SetMemory(value); }
      }
      public Builder SetMemory(global::BTSCS.ZwjSizeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMemory = true;
        result.memory_ = value;
        return this;
      }
      public Builder SetMemory(global::BTSCS.ZwjSizeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMemory = true;
        result.memory_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeCpu: combine with a present, non-default Memory, otherwise store value
      /// directly.
      /// </summary>
      public Builder MergeMemory(global::BTSCS.ZwjSizeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMemory &&
            result.memory_ != global::BTSCS.ZwjSizeInfo.DefaultInstance) {
            result.memory_ = global::BTSCS.ZwjSizeInfo.CreateBuilder(result.memory_).MergeFrom(value).BuildPartial();
        } else {
          result.memory_ = value;
        }
        result.hasMemory = true;
        return this;
      }
      /// <summary>
      /// After clearing, Memory reads as the default and field 2 is not written.
      /// </summary>
      public Builder ClearMemory() {
        PrepareBuilder();
        result.hasMemory = false;
        result.memory_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list of this builder's private copy, so direct edits affect only this
      /// builder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.ZwjSizeInfo> DiskList {
        get { return PrepareBuilder().disk_; }
      }
      /// <summary>
      /// Counting and indexing read result without PrepareBuilder, so they never copy the message.
      /// </summary>
      public int DiskCount {
        get { return result.DiskCount; }
      }
      public global::BTSCS.ZwjSizeInfo GetDisk(int index) {
        return result.GetDisk(index);
      }
      /// <summary>
      /// Replaces the item at an index that must already exist in the list.
      /// </summary>
      public Builder SetDisk(int index, global::BTSCS.ZwjSizeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.disk_[index] = value;
        return this;
      }
      public Builder SetDisk(int index, global::BTSCS.ZwjSizeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.disk_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDisk(global::BTSCS.ZwjSizeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.disk_.Add(value);
        return this;
      }
      public Builder AddDisk(global::BTSCS.ZwjSizeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.disk_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after the existing disks.
      /// </summary>
      public Builder AddRangeDisk(scg::IEnumerable<global::BTSCS.ZwjSizeInfo> values) {
        PrepareBuilder();
        result.disk_.Add(values);
        return this;
      }
      public Builder ClearDisk() {
        PrepareBuilder();
        result.disk_.Clear();
        return this;
      }

      /// <summary>
      /// Unlike the message's read-only wrapper, the builder hands out the mutable list of its own
      /// copy.
      /// </summary>
      public pbc::IPopsicleList<int> PanStatusList {
        get { return PrepareBuilder().panStatus_; }
      }
      public int PanStatusCount {
        get { return result.PanStatusCount; }
      }
      public int GetPanStatus(int index) {
        return result.GetPanStatus(index);
      }
      /// <summary>
      /// Takes plain ints, so there is no null check; the index must already exist.
      /// </summary>
      public Builder SetPanStatus(int index, int value) {
        PrepareBuilder();
        result.panStatus_[index] = value;
        return this;
      }
      public Builder AddPanStatus(int value) {
        PrepareBuilder();
        result.panStatus_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after the existing ones.
      /// </summary>
      public Builder AddRangePanStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.panStatus_.Add(values);
        return this;
      }
      public Builder ClearPanStatus() {
        PrepareBuilder();
        result.panStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Live, mutable list of this builder's copy, obtained through PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<int> DraughtFanList {
        get { return PrepareBuilder().draughtFan_; }
      }
      public int DraughtFanCount {
        get { return result.DraughtFanCount; }
      }
      public int GetDraughtFan(int index) {
        return result.GetDraughtFan(index);
      }
      /// <summary>
      /// Overwrites the value at an existing index.
      /// </summary>
      public Builder SetDraughtFan(int index, int value) {
        PrepareBuilder();
        result.draughtFan_[index] = value;
        return this;
      }
      public Builder AddDraughtFan(int value) {
        PrepareBuilder();
        result.draughtFan_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after the existing ones.
      /// </summary>
      public Builder AddRangeDraughtFan(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.draughtFan_.Add(values);
        return this;
      }
      public Builder ClearDraughtFan() {
        PrepareBuilder();
        result.draughtFan_.Clear();
        return this;
      }

      /// <summary>
      /// Live, mutable list of this builder's copy, obtained through PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.ZwjTempStatus> TemperatureList {
        get { return PrepareBuilder().temperature_; }
      }
      public int TemperatureCount {
        get { return result.TemperatureCount; }
      }
      public global::BTSCS.ZwjTempStatus GetTemperature(int index) {
        return result.GetTemperature(index);
      }
      /// <summary>
      /// Replaces the item at an index that must already exist; null is rejected first.
      /// </summary>
      public Builder SetTemperature(int index, global::BTSCS.ZwjTempStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.temperature_[index] = value;
        return this;
      }
      public Builder SetTemperature(int index, global::BTSCS.ZwjTempStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.temperature_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTemperature(global::BTSCS.ZwjTempStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.temperature_.Add(value);
        return this;
      }
      /// <summary>
      /// The sub-builder is built once here, and only the resulting message is appended.
      /// </summary>
      public Builder AddTemperature(global::BTSCS.ZwjTempStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.temperature_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeTemperature(scg::IEnumerable<global::BTSCS.ZwjTempStatus> values) {
        PrepareBuilder();
        result.temperature_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; messages built earlier keep their readings.
      /// </summary>
      public Builder ClearTemperature() {
        PrepareBuilder();
        result.temperature_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
