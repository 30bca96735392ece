// Written in the style of the protobuf-csharp-port classes beside it (message DevInfo of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DevInfo : pb::GeneratedMessage<DevInfo, DevInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one protocol-buffer message with two optional byte-string fields, one repeated
    /// unsigned-integer field, one optional nested message and nine repeated nested-message lists,
    /// together with its mutable Builder. Reading goes through the static ParseFrom overloads: each
    /// feeds a fresh Builder's MergeFrom loop and then freezes the result. Writing goes through
    /// WriteTo, which first computes and caches the encoded size in CalcSerializedSize. Built
    /// messages are treated as immutable. The Builder keeps a read-only result and copies it on the
    /// first change in PrepareBuilder, and BuildPartial freezes the lists with MakeReadOnly before
    /// handing the message out. The shared defaultInstance is the frozen empty message that every
    /// new Builder starts from.
    /// </summary>
    private static readonly DevInfo defaultInstance = new DevInfo().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch and StringComparer.Ordinal. For example, "ExtDevConfigInfo" sorts before
    /// "ExternalDev" because 'D' comes before 'e' in ordinal order. Index i here pairs with index i
    /// in _devInfoFieldTags, so a new field has to be inserted at the same position in both arrays.
    /// </summary>
    private static readonly string[] _devInfoFieldNames = new string[] { "AuxChlMap", "ChlMode", "ExtAdapter", "ExtDevConfigInfo", "ExternalDev", "GUIModuleInfo", "GuidNo", "Parallel", "SMBusXwjInfo", "SoftVersion", "Thermostat", "XwjInfo", "ZwjFunc" };
    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type. For example,
    /// AuxChlMap is field 5 with length-delimited type 2, so 5 &lt;&lt; 3 | 2 = 42. ZwjFunc is
    /// listed with 24 = 3 &lt;&lt; 3 | 0, its plain varint form.
    /// </summary>
    private static readonly uint[] _devInfoFieldTags = new uint[] { 42, 106, 74, 82, 66, 98, 10, 50, 90, 18, 58, 34, 24 };
    public static DevInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override DevInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DevInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is owned by the SELNEVEX.Proto.DevInfo class, and the static constructor
      // below touches it before first use.
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_DevInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DevInfo, DevInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_DevInfo__FieldAccessorTable; }
    }

    public const int GuidNoFieldNumber = 1;
    private bool hasGuidNo;
    /// <summary>
    /// The field starts as ByteString.Empty so the getter returns a value even when unset.
    /// hasGuidNo is what tells "not present" apart from "present but empty".
    /// </summary>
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
    /// Elements are stored in the order they were read or added. WriteTo and CalcSerializedSize
    /// walk the list in that same order.
    /// </summary>
    private pbc::PopsicleList<uint> zwjFunc_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ZwjFuncList {
      // Unlike the message lists below, this getter wraps the list in a read-only view instead of
      // returning the field itself.
      get { return pbc::Lists.AsReadOnly(zwjFunc_); }
    }
    public int ZwjFuncCount {
      get { return zwjFunc_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetZwjFunc(int index) {
      // The index must refer to an existing element, from 0 to ZwjFuncCount - 1.
      return zwjFunc_[index];
    }

    public const int XwjInfoFieldNumber = 4;
    private pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo> xwjInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo>();
    public scg::IList<global::SELNEVEX.TProtoXwjInfo> XwjInfoList {
      // Returns the internal list object itself rather than a wrapper. On instances that went
      // through MakeReadOnly, that list has been frozen.
      get { return xwjInfo_; }
    }
    public int XwjInfoCount {
      get { return xwjInfo_.Count; }
    }
    public global::SELNEVEX.TProtoXwjInfo GetXwjInfo(int index) {
      return xwjInfo_[index];
    }

    public const int AuxChlMapFieldNumber = 5;
    private pbc::PopsicleList<global::SELNEVEX.TAuxChlMap> auxChlMap_ = new pbc::PopsicleList<global::SELNEVEX.TAuxChlMap>();
    public scg::IList<global::SELNEVEX.TAuxChlMap> AuxChlMapList {
      get { return auxChlMap_; }
    }
    public int AuxChlMapCount {
      get { return auxChlMap_.Count; }
    }
    public global::SELNEVEX.TAuxChlMap GetAuxChlMap(int index) {
      return auxChlMap_[index];
    }

    public const int ParallelFieldNumber = 6;
    private pbc::PopsicleList<global::SELNEVEX.TParallelMap> parallel_ = new pbc::PopsicleList<global::SELNEVEX.TParallelMap>();
    public scg::IList<global::SELNEVEX.TParallelMap> ParallelList {
      get { return parallel_; }
    }
    public int ParallelCount {
      get { return parallel_.Count; }
    }
    public global::SELNEVEX.TParallelMap GetParallel(int index) {
      return parallel_[index];
    }

    public const int ThermostatFieldNumber = 7;
    private pbc::PopsicleList<global::SELNEVEX.TThermostatMap> thermostat_ = new pbc::PopsicleList<global::SELNEVEX.TThermostatMap>();
    public scg::IList<global::SELNEVEX.TThermostatMap> ThermostatList {
      get { return thermostat_; }
    }
    public int ThermostatCount {
      get { return thermostat_.Count; }
    }
    public global::SELNEVEX.TThermostatMap GetThermostat(int index) {
      return thermostat_[index];
    }

    public const int ExternalDevFieldNumber = 8;
    /// <summary>
    /// Uses the same element type as thermostat_. On the wire the two lists differ only by field
    /// number, 8 here and 7 there.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TThermostatMap> externalDev_ = new pbc::PopsicleList<global::SELNEVEX.TThermostatMap>();
    public scg::IList<global::SELNEVEX.TThermostatMap> ExternalDevList {
      get { return externalDev_; }
    }
    public int ExternalDevCount {
      get { return externalDev_.Count; }
    }
    public global::SELNEVEX.TThermostatMap GetExternalDev(int index) {
      return externalDev_[index];
    }

    public const int ExtAdapterFieldNumber = 9;
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtAdapter> extAdapter_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtAdapter>();
    public scg::IList<global::SELNEVEX.TProtoExtAdapter> ExtAdapterList {
      get { return extAdapter_; }
    }
    public int ExtAdapterCount {
      get { return extAdapter_.Count; }
    }
    public global::SELNEVEX.TProtoExtAdapter GetExtAdapter(int index) {
      return extAdapter_[index];
    }

    public const int ExtDevConfigInfoFieldNumber = 10;
    private bool hasExtDevConfigInfo;
    /// <summary>
    /// Stays null until set or merged. The getter below substitutes
    /// TProtoExtDevConfigInfo.DefaultInstance, so readers never see null.
    /// </summary>
    private global::SELNEVEX.TProtoExtDevConfigInfo extDevConfigInfo_;
    public bool HasExtDevConfigInfo {
      get { return hasExtDevConfigInfo; }
    }
    public global::SELNEVEX.TProtoExtDevConfigInfo ExtDevConfigInfo {
      get { return extDevConfigInfo_ ?? global::SELNEVEX.TProtoExtDevConfigInfo.DefaultInstance; }
    }

    public const int SMBusXwjInfoFieldNumber = 11;
    private pbc::PopsicleList<global::SELNEVEX.TSMBusXwjInfo> sMBusXwjInfo_ = new pbc::PopsicleList<global::SELNEVEX.TSMBusXwjInfo>();
    public scg::IList<global::SELNEVEX.TSMBusXwjInfo> SMBusXwjInfoList {
      get { return sMBusXwjInfo_; }
    }
    public int SMBusXwjInfoCount {
      get { return sMBusXwjInfo_.Count; }
    }
    public global::SELNEVEX.TSMBusXwjInfo GetSMBusXwjInfo(int index) {
      return sMBusXwjInfo_[index];
    }

    public const int GUIModuleInfoFieldNumber = 12;
    private pbc::PopsicleList<global::SELNEVEX.TGUIModuleInfo> gUIModuleInfo_ = new pbc::PopsicleList<global::SELNEVEX.TGUIModuleInfo>();
    public scg::IList<global::SELNEVEX.TGUIModuleInfo> GUIModuleInfoList {
      get { return gUIModuleInfo_; }
    }
    public int GUIModuleInfoCount {
      get { return gUIModuleInfo_.Count; }
    }
    public global::SELNEVEX.TGUIModuleInfo GetGUIModuleInfo(int index) {
      return gUIModuleInfo_[index];
    }

    public const int ChlModeFieldNumber = 13;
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

    public override bool IsInitialized {
      get {
        // No field is checked, so a DevInfo always reports itself complete. Nested messages are
        // not consulted here either.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before any bytes are written, so SerializedSize reads
      // made after this return the stored value.
      CalcSerializedSize();
      // Each name is picked from the sorted name array by index rather than by field number. For
      // example, field 1 uses index 6, "GuidNo". The name is passed beside the number to writers
      // that emit named output.
      string[] field_names = _devInfoFieldNames;
      if (hasGuidNo) {
        // Only fields whose has-flag is set are written, and fields are emitted in ascending
        // field-number order.
        output.WriteBytes(1, field_names[6], GuidNo);
      }
      if (hasSoftVersion) {
        output.WriteBytes(2, field_names[9], SoftVersion);
      }
      if (zwjFunc_.Count > 0) {
        // The values are written one by one, each with its own tag 24, matching the
        // one-tag-byte-per-element count in CalcSerializedSize.
        output.WriteUInt32Array(3, field_names[12], zwjFunc_);
      }
      if (xwjInfo_.Count > 0) {
        output.WriteMessageArray(4, field_names[11], xwjInfo_);
      }
      if (auxChlMap_.Count > 0) {
        output.WriteMessageArray(5, field_names[0], auxChlMap_);
      }
      if (parallel_.Count > 0) {
        output.WriteMessageArray(6, field_names[7], parallel_);
      }
      if (thermostat_.Count > 0) {
        output.WriteMessageArray(7, field_names[10], thermostat_);
      }
      if (externalDev_.Count > 0) {
        output.WriteMessageArray(8, field_names[4], externalDev_);
      }
      if (extAdapter_.Count > 0) {
        output.WriteMessageArray(9, field_names[2], extAdapter_);
      }
      if (hasExtDevConfigInfo) {
        // Writes through the getter, which would yield the default instance if the field were
        // null. The has-flag check keeps an unset field off the wire.
        output.WriteMessage(10, field_names[3], ExtDevConfigInfo);
      }
      if (sMBusXwjInfo_.Count > 0) {
        output.WriteMessageArray(11, field_names[8], sMBusXwjInfo_);
      }
      if (gUIModuleInfo_.Count > 0) {
        output.WriteMessageArray(12, field_names[5], gUIModuleInfo_);
      }
      if (chlMode_.Count > 0) {
        output.WriteMessageArray(13, field_names[1], chlMode_);
      }
      // Unknown fields collected during parsing are appended last, so data from unrecognised field
      // numbers survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; a real size is never negative, so it can serve as the marker.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached size if present; otherwise the value is computed and stored on first
        // access.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Repeats the cache check because WriteTo calls this method directly.
      if (size != -1) return size;

      size = 0;
      if (hasGuidNo) {
        // The computed size counts the tag byte, the length varint and the payload. For example, a
        // 4-byte GuidNo costs 1 + 1 + 4 = 6 bytes.
        size += pb::CodedOutputStream.ComputeBytesSize(1, GuidNo);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, SoftVersion);
      }
      {
        int dataSize = 0;
        foreach (uint element in ZwjFuncList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag, since tag 24 fits in one byte. For example,
        // values {5, 300} take 1 + 2 data bytes plus 2 tag bytes, 5 bytes in all. An empty list
        // adds nothing.
        size += 1 * zwjFunc_.Count;
      }
      foreach (global::SELNEVEX.TProtoXwjInfo element in XwjInfoList) {
        // Each element adds its tag, its length prefix and its own SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::SELNEVEX.TAuxChlMap element in AuxChlMapList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::SELNEVEX.TParallelMap element in ParallelList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      foreach (global::SELNEVEX.TThermostatMap element in ThermostatList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::SELNEVEX.TThermostatMap element in ExternalDevList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      foreach (global::SELNEVEX.TProtoExtAdapter element in ExtAdapterList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      if (hasExtDevConfigInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, ExtDevConfigInfo);
      }
      foreach (global::SELNEVEX.TSMBusXwjInfo element in SMBusXwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::SELNEVEX.TGUIModuleInfo element in GUIModuleInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      foreach (global::SELNEVEX.TChlModeInfo element in ChlModeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, element);
      }
      // Unknown fields are counted too, because WriteTo emits them after the known ones.
      size += UnknownFields.SerializedSize;
      // The size is stored so that later SerializedSize reads and WriteTo calls skip the recount.
      memoizedSerializedSize = size;
      return size;
    }
    public static DevInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload builds through a fresh Builder. MergeFrom fills it from the data,
      // and BuildParsed returns the frozen message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DevInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DevInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DevInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DevInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DevInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DevInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DevInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DevInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then exactly that many bytes as one DevInfo. This lets
      // several messages share one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DevInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private DevInfo MakeReadOnly() {
      // Only the ten lists need freezing. The scalar and nested-message fields can only be changed
      // through Builder methods, which copy a read-only result first.
      zwjFunc_.MakeReadOnly();
      xwjInfo_.MakeReadOnly();
      auxChlMap_.MakeReadOnly();
      parallel_.MakeReadOnly();
      thermostat_.MakeReadOnly();
      externalDev_.MakeReadOnly();
      extAdapter_.MakeReadOnly();
      sMBusXwjInfo_.MakeReadOnly();
      gUIModuleInfo_.MakeReadOnly();
      chlMode_.MakeReadOnly();
      // Returns the same instance so the static defaultInstance initializer and BuildPartial can
      // use the call inline.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance read-only until its first change triggers a copy in
    /// PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DevInfo prototype) {
      return new Builder(prototype);
    }

    private DevInfo() { }
    static DevInfo() {
      // Reading the descriptor forces the SELNEVEX.Proto.DevInfo class to initialise before
      // DevInfo is used. The comparison result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DevInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder shares the frozen default instance. Nothing is allocated until the first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DevInfo cloneFrom) {
        // Shares the given message instead of copying it. The resultIsReadOnly flag makes the
        // first change copy it.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set to true while result may be shared with built messages or the default instance. Every
      /// mutating method goes through PrepareBuilder, which clears this flag by copying.
      /// </summary>
      private bool resultIsReadOnly;
      private DevInfo result;

      private DevInfo PrepareBuilder() {
        // This is copy-on-write. A shared result is replaced by a new DevInfo, and the old
        // contents are merged into it before any change is applied.
        if (resultIsReadOnly) {
          DevInfo original = result;
          result = new DevInfo();
          // The flag must be cleared before MergeFrom runs. MergeFrom calls PrepareBuilder itself,
          // and with the flag still set that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DevInfo MessageBeingBuilt {
        // The base class reaches the message through this property, so it always gets a private
        // copy that is safe to change.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all contents by pointing back at the shared default instance instead of clearing
        // lists one by one.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the clone. A private result must be merged into a
        // fresh builder so the two builders never change the same lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return DevInfo.Descriptor; }
      }

      public override DevInfo DefaultInstanceForType {
        get { return DevInfo.DefaultInstance; }
      }

      public override DevInfo BuildPartial() {
        // If nothing changed since the last build, the same message is returned again.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        // Marking the result read-only means the next change to this builder copies it, so the
        // returned message is not altered afterwards.
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // DevInfo instances take the typed field-by-field merge below. Any other message type goes
        // through the base class's generic merge.
        if (other is DevInfo) {
          return MergeFrom((DevInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(DevInfo other) {
        // Merging the empty default changes nothing, so the method returns before PrepareBuilder
        // would make a copy.
        if (other == DevInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuidNo) {
          // Set scalar fields in other overwrite the builder's values, and unset ones leave them
          // alone.
          GuidNo = other.GuidNo;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.zwjFunc_.Count != 0) {
          // Repeated fields are appended, not replaced. Merging two messages with 2 and 3 entries
          // gives 5 entries.
          result.zwjFunc_.Add(other.zwjFunc_);
        }
        if (other.xwjInfo_.Count != 0) {
          result.xwjInfo_.Add(other.xwjInfo_);
        }
        if (other.auxChlMap_.Count != 0) {
          result.auxChlMap_.Add(other.auxChlMap_);
        }
        if (other.parallel_.Count != 0) {
          result.parallel_.Add(other.parallel_);
        }
        if (other.thermostat_.Count != 0) {
          result.thermostat_.Add(other.thermostat_);
        }
        if (other.externalDev_.Count != 0) {
          result.externalDev_.Add(other.externalDev_);
        }
        if (other.extAdapter_.Count != 0) {
          result.extAdapter_.Add(other.extAdapter_);
        }
        if (other.HasExtDevConfigInfo) {
          // The nested message is merged field by field through MergeExtDevConfigInfo rather than
          // replaced.
          MergeExtDevConfigInfo(other.ExtDevConfigInfo);
        }
        if (other.sMBusXwjInfo_.Count != 0) {
          result.sMBusXwjInfo_.Add(other.sMBusXwjInfo_);
        }
        if (other.gUIModuleInfo_.Count != 0) {
          result.gUIModuleInfo_.Add(other.gUIModuleInfo_);
        }
        if (other.chlMode_.Count != 0) {
          result.chlMode_.Add(other.chlMode_);
        }
        // Unknown fields from other are merged into this builder's own set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parsing without extensions uses the empty registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The copy is made once up front, because the loop below writes straight into result's
        // fields.
        PrepareBuilder();
        // The unknown-field builder is created only when the first unrecognised field turns up. It
        // starts from the fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that reports fields by name. The name is
          // looked up in the sorted names array and replaced by the matching numeric tag.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_devInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _devInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name with no match is stored as an unknown field, and the loop moves to the next
              // field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is invalid protocol-buffer input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another message.
              // Reading stops there, after any collected unknown fields are stored.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unrecognised tag is kept as an unknown field, so WriteTo can emit it
              // again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 90: {
              // ReadMessageArray appends parsed elements to the existing list. Repeated
              // occurrences of field 11 accumulate in order.
              input.ReadMessageArray(tag, field_name, result.sMBusXwjInfo_, global::SELNEVEX.TSMBusXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.gUIModuleInfo_, global::SELNEVEX.TGUIModuleInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 106: {
              input.ReadMessageArray(tag, field_name, result.chlMode_, global::SELNEVEX.TChlModeInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 10: {
              // ReadBytes stores the value through the ref argument and returns a success flag,
              // which becomes the has-flag.
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 18: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            // Field 3 is accepted both as single varints (tag 24) and in length-delimited form
            // (tag 26). In both cases the values are appended to zwjFunc_.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.zwjFunc_);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.xwjInfo_, global::SELNEVEX.TProtoXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.auxChlMap_, global::SELNEVEX.TAuxChlMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.parallel_, global::SELNEVEX.TParallelMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 58: {
              input.ReadMessageArray(tag, field_name, result.thermostat_, global::SELNEVEX.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.externalDev_, global::SELNEVEX.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              input.ReadMessageArray(tag, field_name, result.extAdapter_, global::SELNEVEX.TProtoExtAdapter.DefaultInstance, extensionRegistry);
              break;
            }
            case 82: {
              // If the field was already read, its current value seeds the sub-builder. A second
              // occurrence of field 10 is then merged into the first rather than replacing it.
              global::SELNEVEX.TProtoExtDevConfigInfo.Builder subBuilder = global::SELNEVEX.TProtoExtDevConfigInfo.CreateBuilder();
              if (result.hasExtDevConfigInfo) {
                subBuilder.MergeFrom(ExtDevConfigInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the builder's setter also sets hasExtDevConfigInfo.
              ExtDevConfigInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Collected unknown fields are stored once at the end rather than after each field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuidNo {
        // Read-only getters on the builder read result directly and do not trigger a copy.
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      public Builder SetGuidNo(pb::ByteString value) {
        // Null is rejected before PrepareBuilder runs, so a failing call leaves the builder's
        // shared state as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        // Clearing resets both the flag and the value, so GuidNo reads back as Empty and is no
        // longer written.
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
      public Builder SetSoftVersion(pb::ByteString value) {
        // The same rules as SetGuidNo apply: null is rejected before any copy, and the has-flag is
        // raised with the value.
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
        // Returns the builder's own private list, copying first if needed. Changes made through it
        // go straight into the message being built.
        get { return PrepareBuilder().zwjFunc_; }
      }
      public int ZwjFuncCount {
        // The count is read without copying, from whichever instance result currently is.
        get { return result.ZwjFuncCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetZwjFunc(int index) {
        return result.GetZwjFunc(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetZwjFunc(int index, uint value) {
        PrepareBuilder();
        // The index must refer to an existing element. This replaces a value rather than growing
        // the list.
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
        // Appends every value from the sequence in order, after the existing ones.
        result.zwjFunc_.Add(values);
        return this;
      }
      public Builder ClearZwjFunc() {
        PrepareBuilder();
        // Empties only this list; the other twelve fields keep their values.
        result.zwjFunc_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoXwjInfo> XwjInfoList {
        get { return PrepareBuilder().xwjInfo_; }
      }
      public int XwjInfoCount {
        get { return result.XwjInfoCount; }
      }
      public global::SELNEVEX.TProtoXwjInfo GetXwjInfo(int index) {
        return result.GetXwjInfo(index);
      }
      public Builder SetXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo value) {
        // The value is checked before PrepareBuilder, so a null argument throws without making a
        // copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_[index] = value;
        return this;
      }
      public Builder SetXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message returned by builderForValue.Build(), not the builder itself.
        result.xwjInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddXwjInfo(global::SELNEVEX.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_.Add(value);
        return this;
      }
      public Builder AddXwjInfo(global::SELNEVEX.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeXwjInfo(scg::IEnumerable<global::SELNEVEX.TProtoXwjInfo> values) {
        PrepareBuilder();
        // Adds the sequence's elements after the current ones, the same way MergeFrom appends
        // lists.
        result.xwjInfo_.Add(values);
        return this;
      }
      public Builder ClearXwjInfo() {
        PrepareBuilder();
        // Clearing empties the list on the private copy. Messages already built from this builder
        // keep their own frozen lists.
        result.xwjInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TAuxChlMap> AuxChlMapList {
        get { return PrepareBuilder().auxChlMap_; }
      }
      public int AuxChlMapCount {
        get { return result.AuxChlMapCount; }
      }
      public global::SELNEVEX.TAuxChlMap GetAuxChlMap(int index) {
        return result.GetAuxChlMap(index);
      }
      public Builder SetAuxChlMap(int index, global::SELNEVEX.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChlMap_[index] = value;
        return this;
      }
      public Builder SetAuxChlMap(int index, global::SELNEVEX.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChlMap_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxChlMap(global::SELNEVEX.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChlMap_.Add(value);
        return this;
      }
      public Builder AddAuxChlMap(global::SELNEVEX.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChlMap_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAuxChlMap(scg::IEnumerable<global::SELNEVEX.TAuxChlMap> values) {
        PrepareBuilder();
        result.auxChlMap_.Add(values);
        return this;
      }
      public Builder ClearAuxChlMap() {
        PrepareBuilder();
        result.auxChlMap_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TParallelMap> ParallelList {
        // As with the other lists, this getter hands out the mutable list of the private copy.
        get { return PrepareBuilder().parallel_; }
      }
      public int ParallelCount {
        get { return result.ParallelCount; }
      }
      public global::SELNEVEX.TParallelMap GetParallel(int index) {
        return result.GetParallel(index);
      }
      public Builder SetParallel(int index, global::SELNEVEX.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the element at an existing index; the list length does not change.
        result.parallel_[index] = value;
        return this;
      }
      public Builder SetParallel(int index, global::SELNEVEX.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.parallel_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddParallel(global::SELNEVEX.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.parallel_.Add(value);
        return this;
      }
      public Builder AddParallel(global::SELNEVEX.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Each call adds one element built from the given builder at that moment.
        result.parallel_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeParallel(scg::IEnumerable<global::SELNEVEX.TParallelMap> values) {
        PrepareBuilder();
        result.parallel_.Add(values);
        return this;
      }
      public Builder ClearParallel() {
        PrepareBuilder();
        result.parallel_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TThermostatMap> ThermostatList {
        // Field 7 entries live here, kept apart from the field 8 entries in ExternalDevList
        // although both hold TThermostatMap.
        get { return PrepareBuilder().thermostat_; }
      }
      public int ThermostatCount {
        get { return result.ThermostatCount; }
      }
      public global::SELNEVEX.TThermostatMap GetThermostat(int index) {
        return result.GetThermostat(index);
      }
      public Builder SetThermostat(int index, global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.thermostat_[index] = value;
        return this;
      }
      public Builder SetThermostat(int index, global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.thermostat_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddThermostat(global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Added elements are written later in the order they sit in the list.
        result.thermostat_.Add(value);
        return this;
      }
      public Builder AddThermostat(global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.thermostat_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeThermostat(scg::IEnumerable<global::SELNEVEX.TThermostatMap> values) {
        PrepareBuilder();
        result.thermostat_.Add(values);
        return this;
      }
      public Builder ClearThermostat() {
        PrepareBuilder();
        result.thermostat_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TThermostatMap> ExternalDevList {
        // Field 8 entries; same element type as ThermostatList, different field number.
        get { return PrepareBuilder().externalDev_; }
      }
      public int ExternalDevCount {
        get { return result.ExternalDevCount; }
      }
      public global::SELNEVEX.TThermostatMap GetExternalDev(int index) {
        return result.GetExternalDev(index);
      }
      public Builder SetExternalDev(int index, global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDev_[index] = value;
        return this;
      }
      public Builder SetExternalDev(int index, global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDev_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddExternalDev(global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Adds to field 8, not field 7, even though the element type is the same.
        result.externalDev_.Add(value);
        return this;
      }
      public Builder AddExternalDev(global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDev_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeExternalDev(scg::IEnumerable<global::SELNEVEX.TThermostatMap> values) {
        PrepareBuilder();
        result.externalDev_.Add(values);
        return this;
      }
      public Builder ClearExternalDev() {
        PrepareBuilder();
        result.externalDev_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtAdapter> ExtAdapterList {
        // Changes through this list act on the builder's private copy of field 9.
        get { return PrepareBuilder().extAdapter_; }
      }
      public int ExtAdapterCount {
        get { return result.ExtAdapterCount; }
      }
      public global::SELNEVEX.TProtoExtAdapter GetExtAdapter(int index) {
        return result.GetExtAdapter(index);
      }
      public Builder SetExtAdapter(int index, global::SELNEVEX.TProtoExtAdapter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extAdapter_[index] = value;
        return this;
      }
      public Builder SetExtAdapter(int index, global::SELNEVEX.TProtoExtAdapter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.extAdapter_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddExtAdapter(global::SELNEVEX.TProtoExtAdapter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extAdapter_.Add(value);
        return this;
      }
      public Builder AddExtAdapter(global::SELNEVEX.TProtoExtAdapter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.extAdapter_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeExtAdapter(scg::IEnumerable<global::SELNEVEX.TProtoExtAdapter> values) {
        PrepareBuilder();
        // Appends after the existing adapters rather than replacing them.
        result.extAdapter_.Add(values);
        return this;
      }
      public Builder ClearExtAdapter() {
        PrepareBuilder();
        result.extAdapter_.Clear();
        return this;
      }

      public bool HasExtDevConfigInfo {
       // Reports whether field 10 was set or merged; it is not the same as ExtDevConfigInfo being
       // non-null in result.
       get { return result.hasExtDevConfigInfo; }
      }
      public global::SELNEVEX.TProtoExtDevConfigInfo ExtDevConfigInfo {
        get { return result.ExtDevConfigInfo; }
        set { SetExtDevConfigInfo(value); }
      }
      public Builder SetExtDevConfigInfo(global::SELNEVEX.TProtoExtDevConfigInfo value) {
        // Replaces any existing nested message outright. MergeExtDevConfigInfo is the variant that
        // combines values.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevConfigInfo = true;
        result.extDevConfigInfo_ = value;
        return this;
      }
      public Builder SetExtDevConfigInfo(global::SELNEVEX.TProtoExtDevConfigInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevConfigInfo = true;
        // Stores the message built from the given builder and marks the field present.
        result.extDevConfigInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeExtDevConfigInfo(global::SELNEVEX.TProtoExtDevConfigInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Values are combined only when a real, non-default nested message is already present.
        // Otherwise the incoming value is stored as is, which saves building a copy of an empty
        // message.
        if (result.hasExtDevConfigInfo &&
            result.extDevConfigInfo_ != global::SELNEVEX.TProtoExtDevConfigInfo.DefaultInstance) {
            // The existing message seeds a new builder, the incoming one is merged on top, and the
            // partial build replaces the old value.
            result.extDevConfigInfo_ = global::SELNEVEX.TProtoExtDevConfigInfo.CreateBuilder(result.extDevConfigInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevConfigInfo_ = value;
        }
        // The field counts as present after any merge, even when the incoming value was the
        // default instance.
        result.hasExtDevConfigInfo = true;
        return this;
      }
      public Builder ClearExtDevConfigInfo() {
        PrepareBuilder();
        result.hasExtDevConfigInfo = false;
        // Null is stored here, and the getter maps null back to the default instance.
        result.extDevConfigInfo_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TSMBusXwjInfo> SMBusXwjInfoList {
        // Changes through this list act on the builder's private copy of field 11.
        get { return PrepareBuilder().sMBusXwjInfo_; }
      }
      public int SMBusXwjInfoCount {
        get { return result.SMBusXwjInfoCount; }
      }
      public global::SELNEVEX.TSMBusXwjInfo GetSMBusXwjInfo(int index) {
        return result.GetSMBusXwjInfo(index);
      }
      public Builder SetSMBusXwjInfo(int index, global::SELNEVEX.TSMBusXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.sMBusXwjInfo_[index] = value;
        return this;
      }
      public Builder SetSMBusXwjInfo(int index, global::SELNEVEX.TSMBusXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.sMBusXwjInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSMBusXwjInfo(global::SELNEVEX.TSMBusXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The value becomes the last element and is written after all earlier ones.
        result.sMBusXwjInfo_.Add(value);
        return this;
      }
      public Builder AddSMBusXwjInfo(global::SELNEVEX.TSMBusXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.sMBusXwjInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSMBusXwjInfo(scg::IEnumerable<global::SELNEVEX.TSMBusXwjInfo> values) {
        PrepareBuilder();
        result.sMBusXwjInfo_.Add(values);
        return this;
      }
      public Builder ClearSMBusXwjInfo() {
        PrepareBuilder();
        result.sMBusXwjInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TGUIModuleInfo> GUIModuleInfoList {
        // Changes through this list act on the builder's private copy of field 12.
        get { return PrepareBuilder().gUIModuleInfo_; }
      }
      public int GUIModuleInfoCount {
        get { return result.GUIModuleInfoCount; }
      }
      public global::SELNEVEX.TGUIModuleInfo GetGUIModuleInfo(int index) {
        return result.GetGUIModuleInfo(index);
      }
      public Builder SetGUIModuleInfo(int index, global::SELNEVEX.TGUIModuleInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.gUIModuleInfo_[index] = value;
        return this;
      }
      public Builder SetGUIModuleInfo(int index, global::SELNEVEX.TGUIModuleInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gUIModuleInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddGUIModuleInfo(global::SELNEVEX.TGUIModuleInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The value becomes the last element of field 12.
        result.gUIModuleInfo_.Add(value);
        return this;
      }
      public Builder AddGUIModuleInfo(global::SELNEVEX.TGUIModuleInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gUIModuleInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeGUIModuleInfo(scg::IEnumerable<global::SELNEVEX.TGUIModuleInfo> values) {
        PrepareBuilder();
        result.gUIModuleInfo_.Add(values);
        return this;
      }
      public Builder ClearGUIModuleInfo() {
        PrepareBuilder();
        result.gUIModuleInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TChlModeInfo> ChlModeList {
        // Changes through this list act on the builder's private copy of field 13, the
        // highest-numbered field.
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
        // The value becomes the last element of field 13 and is written last among the known
        // fields.
        result.chlMode_.Add(value);
        return this;
      }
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
        // Only field 13 is emptied; the rest of the message is untouched.
        result.chlMode_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
