// Written in the style of the protobuf-csharp-port classes beside it (message TRespGetDeviceInfo of GetDevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetDeviceInfo : pb::GeneratedMessage<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TRespGetDeviceInfo defaultInstance = new TRespGetDeviceInfo().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal sorted order, because the parser finds a name with
    /// Array.BinarySearch. "DeviceInfo" sorts before "DeviceInfo83" because it is a prefix of it.
    /// Writers pick a name by its position, for example index 5 for Version.
    /// </summary>
    private static readonly string[] _tRespGetDeviceInfoFieldNames = new string[] { "DeviceInfo", "DeviceInfo83", "IP", "LockedChl", "Remark", "Version" };
    /// <summary>
    /// Wire tags at the same positions as the name array. Each tag is the field number shifted left
    /// three bits plus the wire type: 10 = 1&lt;&lt;3|2 (length-delimited DeviceInfo), 24 =
    /// 3&lt;&lt;3|0 (varint Version), 50 = 6&lt;&lt;3|2 (LockedChl).
    /// </summary>
    private static readonly uint[] _tRespGetDeviceInfoFieldTags = new uint[] { 10, 42, 18, 50, 34, 24 };
    public static TRespGetDeviceInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetDeviceInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetDeviceInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.GetDevInfo.internal__static_SELNEVEX_TRespGetDeviceInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.GetDevInfo.internal__static_SELNEVEX_TRespGetDeviceInfo__FieldAccessorTable; }
    }

    public const int DeviceInfoFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. A field set to its default, such as Version 0, is
    /// still written and reports HasVersion true.
    /// </summary>
    private bool hasDeviceInfo;
    private global::SELNEVEX.DevInfo deviceInfo_;
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::SELNEVEX.DevInfo DeviceInfo {
      // An unset or cleared field holds null, and the getter substitutes DevInfo.DefaultInstance
      // so callers never get null. Only HasDeviceInfo tells an absent field from an empty one.
      get { return deviceInfo_ ?? global::SELNEVEX.DevInfo.DefaultInstance; }
    }

    public const int IPFieldNumber = 2;
    private bool hasIP;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so IP can be read and sized before any value is
    /// set.
    /// </summary>
    private pb::ByteString iP_ = pb::ByteString.Empty;
    public bool HasIP {
      get { return hasIP; }
    }
    public pb::ByteString IP {
      get { return iP_; }
    }

    public const int VersionFieldNumber = 3;
    private bool hasVersion;
    private int version_;
    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }

    public const int RemarkFieldNumber = 4;
    private bool hasRemark;
    private string remark_ = "";
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }

    public const int DeviceInfo83FieldNumber = 5;
    private bool hasDeviceInfo83;
    private global::SELNEVEX.DevInfo83 deviceInfo83_;
    public bool HasDeviceInfo83 {
      get { return hasDeviceInfo83; }
    }
    public global::SELNEVEX.DevInfo83 DeviceInfo83 {
      get { return deviceInfo83_ ?? global::SELNEVEX.DevInfo83.DefaultInstance; }
    }

    public const int LockedChlFieldNumber = 6;
    /// <summary>
    /// The builder appends to this list while it is writable. MakeReadOnly freezes it once the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem> lockedChl_ = new pbc::PopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem>();
    public scg::IList<global::SELNEVEX.TProtoChlLockRepuestItem> LockedChlList {
      get { return lockedChl_; }
    }
    public int LockedChlCount {
      get { return lockedChl_.Count; }
    }
    public global::SELNEVEX.TProtoChlLockRepuestItem GetLockedChl(int index) {
      return lockedChl_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so any content, including none at all, passes initialization
        // checks.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's size before any bytes go out; nested messages are asked
      // for their own sizes along the way. The returned value itself is not used here.
      CalcSerializedSize();
      // Fields are written in field-number order, 1 to 6. Each field passes its name, taken by
      // position from the sorted name array, along with its number.
      string[] field_names = _tRespGetDeviceInfoFieldNames;
      if (hasDeviceInfo) {
        output.WriteMessage(1, field_names[0], DeviceInfo);
      }
      if (hasIP) {
        output.WriteBytes(2, field_names[2], IP);
      }
      if (hasVersion) {
        // Int32 is written as a varint, so Version 3 costs two bytes: tag 24 and value 3.
        output.WriteInt32(3, field_names[5], Version);
      }
      if (hasRemark) {
        output.WriteString(4, field_names[4], Remark);
      }
      if (hasDeviceInfo83) {
        output.WriteMessage(5, field_names[1], DeviceInfo83);
      }
      // An empty list writes nothing. Otherwise each item is written as its own length-delimited
      // record under field 6.
      if (lockedChl_.Count > 0) {
        output.WriteMessageArray(6, field_names[3], lockedChl_);
      }
      // Unknown fields kept from parsing are written after the known ones, so a parse-then-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. A real size is never negative, so any other value is
    /// returned as it stands.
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
    /// Adds up the tag, any length prefix and the payload of each present field, plus any unknown
    /// fields, and stores the total for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDeviceInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, DeviceInfo);
      }
      if (hasIP) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, IP);
      }
      if (hasVersion) {
        // For example, Version 3 takes a 1-byte tag plus a 1-byte varint, 2 bytes in total. Under
        // standard int32 encoding a negative value takes a 10-byte varint.
        size += pb::CodedOutputStream.ComputeInt32Size(3, Version);
      }
      if (hasRemark) {
        // Remark "ab" takes 1 tag byte, 1 length byte and 2 UTF-8 bytes, 4 bytes in total.
        size += pb::CodedOutputStream.ComputeStringSize(4, Remark);
      }
      if (hasDeviceInfo83) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DeviceInfo83);
      }
      // Each item counts its own tag and length prefix. Three items with 5-byte bodies add 3 × (1
      // + 1 + 5) = 21.
      foreach (global::SELNEVEX.TProtoChlLockRepuestItem element in LockedChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload fills a fresh builder and finishes with BuildParsed. Fields
      // missing from the input keep their defaults and report Has false.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a varint length and then consumes only that many bytes, so
      // several messages can be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TRespGetDeviceInfo MakeReadOnly() {
      // Freezes the repeated list. The message has no setters, and the builder copies a built
      // message before changing anything.
      lockedChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetDeviceInfo prototype) {
      return new Builder(prototype);
    }

    private TRespGetDeviceInfo() { }
    static TRespGetDeviceInfo() {
      // Reading GetDevInfo.Descriptor runs that class's static setup, which provides the values
      // Descriptor and InternalFieldAccessors return, before this type is used. The comparison
      // result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.GetDevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetDeviceInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts from the shared default instance, marked read-only so the first change makes a
        // copy instead of altering it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetDeviceInfo cloneFrom) {
        // The prototype is shared without copying; PrepareBuilder copies it when a change is first
        // made.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every mutator calls PrepareBuilder, which copies result first.
      /// </summary>
      private bool resultIsReadOnly;
      private TRespGetDeviceInfo result;

      /// <summary>
      /// Copy-on-write. A new empty message replaces result, and the flag is cleared before
      /// MergeFrom(original) runs. MergeFrom calls PrepareBuilder itself and would otherwise
      /// recurse without end. If original is the default instance, MergeFrom returns at once and
      /// the copy stays empty.
      /// </summary>
      private TRespGetDeviceInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetDeviceInfo original = result;
          result = new TRespGetDeviceInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGetDeviceInfo MessageBeingBuilt {
        // The base class reads and writes through this property, so it always gets the writable
        // copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops any copy in progress by pointing back at the default instance. Messages already
        // built are not affected.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be handed to the new builder as it is, since each builder copies on
        // its own first change. A writable result must be copied field by field so the two
        // builders never change one instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGetDeviceInfo.Descriptor; }
      }

      public override TRespGetDeviceInfo DefaultInstanceForType {
        get { return TRespGetDeviceInfo.DefaultInstance; }
      }

      public override TRespGetDeviceInfo BuildPartial() {
        // Building again with no change in between returns the same instance without copying.
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result as shared, so a later setter copies it and never alters the message just
        // returned.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetDeviceInfo) {
          return MergeFrom((TRespGetDeviceInfo) other);
        } else {
          // Any other message type goes to the base class's MergeFrom.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespGetDeviceInfo other) {
        // A reference comparison: merging the default instance changes nothing and also skips the
        // copy PrepareBuilder would make.
        if (other == TRespGetDeviceInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Message fields present in other are merged field by field. Bytes, int and string fields
        // overwrite. Repeated items are appended, so 2 locked items plus other's 3 give 5.
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        if (other.HasIP) {
          IP = other.IP;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasDeviceInfo83) {
          MergeDeviceInfo83(other.DeviceInfo83);
        }
        if (other.lockedChl_.Count != 0) {
          result.lockedChl_.Add(other.lockedChl_);
        }
        // Unknown fields of both messages are combined rather than replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // With the empty registry no extensions are recognised; their data ends up among the
        // unknown fields.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields. Earlier unknown data is kept, and
        // nothing is allocated when the input has none.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input keyed by field names. The name is mapped to
          // its wire tag, for example "Version" → index 5 → tag 24. An unmatched name is stored as
          // an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetDeviceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetDeviceInfoFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid wire tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group. The unknown fields
              // gathered so far are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not listed below is kept as unknown data. This includes a known field
              // number with another wire type, such as 8 for field 1 as a varint.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::SELNEVEX.DevInfo.Builder subBuilder = global::SELNEVEX.DevInfo.CreateBuilder();
              // A repeated occurrence of field 1 merges into what was already read, because the
              // current value seeds the sub-builder first.
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the setter, which also sets hasDeviceInfo.
              DeviceInfo = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Reads straight into the field by reference, and the return value sets the presence
              // flag. If field 2 appears twice, the last value wins.
              result.hasIP = input.ReadBytes(ref result.iP_);
              break;
            }
            case 24: {
              result.hasVersion = input.ReadInt32(ref result.version_);
              break;
            }
            case 34: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 42: {
              global::SELNEVEX.DevInfo83.Builder subBuilder = global::SELNEVEX.DevInfo83.CreateBuilder();
              if (result.hasDeviceInfo83) {
                subBuilder.MergeFrom(DeviceInfo83);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeviceInfo83 = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // Appends the items read for this occurrence to any already present;
              // TProtoChlLockRepuestItem.DefaultInstance serves as the prototype for each item.
              input.ReadMessageArray(tag, field_name, result.lockedChl_, global::SELNEVEX.TProtoChlLockRepuestItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // At the normal end of input the gathered unknown fields are saved, as the end-group path
        // does.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDeviceInfo {
       get { return result.hasDeviceInfo; }
      }
      /// <summary>
      /// The getter reads result without copying. The setter goes through SetDeviceInfo, so
      /// assigning null throws; use ClearDeviceInfo to unset.
      /// </summary>
      public global::SELNEVEX.DevInfo DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      public Builder SetDeviceInfo(global::SELNEVEX.DevInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = value;
        return this;
      }
      public Builder SetDeviceInfo(global::SELNEVEX.DevInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        // Stores what builderForValue.Build() returns at this moment; the sub-builder itself is
        // not kept.
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo(global::SELNEVEX.DevInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a value other than the default instance is already present. If the
        // current value sets one field and value sets another, the result has both. Otherwise
        // value is stored by reference.
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::SELNEVEX.DevInfo.DefaultInstance) {
            result.deviceInfo_ = global::SELNEVEX.DevInfo.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        // The flag is set even when value is the default instance, so the field is then written as
        // an empty message.
        result.hasDeviceInfo = true;
        return this;
      }
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        // Null makes the getter fall back to DevInfo.DefaultInstance.
        result.deviceInfo_ = null;
        return this;
      }

      public bool HasIP {
        get { return result.hasIP; }
      }
      public pb::ByteString IP {
        get { return result.IP; }
        set { SetIP(value); }
      }
      public Builder SetIP(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIP = true;
        result.iP_ = value;
        return this;
      }
      public Builder ClearIP() {
        PrepareBuilder();
        result.hasIP = false;
        // Resets to the same empty ByteString a fresh message starts with.
        result.iP_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }
      public int Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      /// <summary>
      /// Accepts any int with no range check; 0 is stored with HasVersion true.
      /// </summary>
      public Builder SetVersion(int value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        // Resets to the empty string a fresh message starts with, not to null.
        result.remark_ = "";
        return this;
      }

      public bool HasDeviceInfo83 {
       get { return result.hasDeviceInfo83; }
      }
      public global::SELNEVEX.DevInfo83 DeviceInfo83 {
        get { return result.DeviceInfo83; }
        set { SetDeviceInfo83(value); }
      }
      public Builder SetDeviceInfo83(global::SELNEVEX.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = value;
        return this;
      }
      public Builder SetDeviceInfo83(global::SELNEVEX.DevInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo83(global::SELNEVEX.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same merge rule as MergeDeviceInfo: a field-by-field merge only over a present,
        // non-default value, otherwise a plain store.
        if (result.hasDeviceInfo83 &&
            result.deviceInfo83_ != global::SELNEVEX.DevInfo83.DefaultInstance) {
            result.deviceInfo83_ = global::SELNEVEX.DevInfo83.CreateBuilder(result.deviceInfo83_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo83_ = value;
        }
        result.hasDeviceInfo83 = true;
        return this;
      }
      public Builder ClearDeviceInfo83() {
        PrepareBuilder();
        result.hasDeviceInfo83 = false;
        // Null makes the getter fall back to DevInfo83.DefaultInstance.
        result.deviceInfo83_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem> LockedChlList {
        // Calls PrepareBuilder, so the list returned is the builder's writable copy and changes
        // made to it reach the next built message. LockedChlCount and GetLockedChl read without
        // copying.
        get { return PrepareBuilder().lockedChl_; }
      }
      public int LockedChlCount {
        get { return result.LockedChlCount; }
      }
      public global::SELNEVEX.TProtoChlLockRepuestItem GetLockedChl(int index) {
        return result.GetLockedChl(index);
      }
      public Builder SetLockedChl(int index, global::SELNEVEX.TProtoChlLockRepuestItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lockedChl_[index] = value;
        return this;
      }
      public Builder SetLockedChl(int index, global::SELNEVEX.TProtoChlLockRepuestItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores what builderForValue.Build() returns, replacing the item at index.
        result.lockedChl_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLockedChl(global::SELNEVEX.TProtoChlLockRepuestItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lockedChl_.Add(value);
        return this;
      }
      public Builder AddLockedChl(global::SELNEVEX.TProtoChlLockRepuestItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lockedChl_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeLockedChl(scg::IEnumerable<global::SELNEVEX.TProtoChlLockRepuestItem> values) {
        PrepareBuilder();
        // Appends every value in the order enumerated, after the items already present.
        result.lockedChl_.Add(values);
        return this;
      }
      public Builder ClearLockedChl() {
        PrepareBuilder();
        // Empties only the builder's copy; messages already built keep their frozen lists.
        result.lockedChl_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
