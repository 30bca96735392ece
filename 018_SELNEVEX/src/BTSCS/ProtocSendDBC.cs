// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSendDBC of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSendDBC : pb::GeneratedMessage<ProtocSendDBC, ProtocSendDBC.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty instance, with no has-flag set and all three lists empty and locked.
    /// Builders start from it.
    /// </summary>
    private static readonly ProtocSendDBC defaultInstance = new ProtocSendDBC().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order, as the Array.BinarySearch in MergeFrom needs. The tags
    /// array below lines up with it by index, not by field number.
    /// </summary>
    private static readonly string[] _protocSendDBCFieldNames = new string[] { "CanDbcCount", "CanID", "DBCData", "Rs485BinData", "Rs485DbcCount", "SmbusBin", "SnedType" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. Fields 1 to 4 are varints (type 0),
    /// so SnedType is 1*8+0 = 8. Fields 5 to 7 are length-delimited messages (type 2), so DBCData
    /// is 5*8+2 = 42. Entry 0 (CanDbcCount, field 3) is 24, matching names[0].
    /// </summary>
    private static readonly uint[] _protocSendDBCFieldTags = new uint[] { 24, 16, 42, 50, 32, 58, 8 };
    public static ProtocSendDBC DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSendDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSendDBC ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSendDBC__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSendDBC, ProtocSendDBC.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable; }
    }

    /// <summary>
    /// Each scalar field pairs a value with a has-flag. WriteTo, the size sum and merges test the
    /// flag, not the value, so a field set to 0 is still written while a cleared one is not.
    /// </summary>
    public const int SnedTypeFieldNumber = 1;
    private bool hasSnedType;
    private int snedType_;
    public bool HasSnedType {
      get { return hasSnedType; }
    }
    public int SnedType {
      get { return snedType_; }
    }

    public const int CanIDFieldNumber = 2;
    private bool hasCanID;
    private uint canID_;
    public bool HasCanID {
      get { return hasCanID; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanID {
      get { return canID_; }
    }

    public const int CanDbcCountFieldNumber = 3;
    private bool hasCanDbcCount;
    private uint canDbcCount_;
    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int Rs485DbcCountFieldNumber = 4;
    private bool hasRs485DbcCount;
    private uint rs485DbcCount_;
    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int DBCDataFieldNumber = 5;
    /// <summary>
    /// The repeated fields are held in PopsicleLists, which MakeReadOnly locks once the message is
    /// built. The message only exposes them; changes go through the builder.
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

    public const int Rs485BinDataFieldNumber = 6;
    /// <summary>
    /// Holds the same item type as DBCData but under field 6, so the two lists stay apart on the
    /// wire and when read back.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> rs485BinData_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    public scg::IList<global::SELNEVEX.DBCItem> Rs485BinDataList {
      get { return rs485BinData_; }
    }
    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }
    public global::SELNEVEX.DBCItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }

    public const int SmbusBinFieldNumber = 7;
    /// <summary>
    /// Same pattern as the two lists above, but holding SmbusItem under field 7.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.SmbusItem> smbusBin_ = new pbc::PopsicleList<global::SELNEVEX.SmbusItem>();
    public scg::IList<global::SELNEVEX.SmbusItem> SmbusBinList {
      get { return smbusBin_; }
    }
    public int SmbusBinCount {
      get { return smbusBin_.Count; }
    }
    public global::SELNEVEX.SmbusItem GetSmbusBin(int index) {
      return smbusBin_[index];
    }

    /// <summary>
    /// Always true. No field is checked, so every built or parsed instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size, then writes the set scalars in field-number order, then each
    /// non-empty list, then unknown fields. field_names is indexed by the sorted name array, so
    /// field 1 (SnedType) uses entry 6 and field 3 (CanDbcCount) uses entry 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSendDBCFieldNames;
      if (hasSnedType) {
        output.WriteInt32(1, field_names[6], SnedType);
      }
      if (hasCanID) {
        output.WriteUInt32(2, field_names[1], CanID);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(3, field_names[0], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(4, field_names[4], Rs485DbcCount);
      }
      // An empty list writes nothing, so after a round trip an empty list and an absent one look
      // the same.
      if (dBCData_.Count > 0) {
        output.WriteMessageArray(5, field_names[2], dBCData_);
      }
      if (rs485BinData_.Count > 0) {
        output.WriteMessageArray(6, field_names[3], rs485BinData_);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray(7, field_names[5], smbusBin_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. Any other value is the cached total, which
    /// CalcSerializedSize fills in.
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
    /// Sums each set scalar, every list element and the unknown fields, then caches the total. For
    /// example, SnedType 1 costs a 1-byte tag and a 1-byte varint, so 2. CanID 300 costs 1 + 2 = 3.
    /// A negative SnedType takes a 10-byte varint, so 11. Each list item costs its tag, its length
    /// prefix and its body, e.g. 1 + 1 + 20 = 22 for a 20-byte item.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSnedType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SnedType);
      }
      if (hasCanID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CanID);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Rs485DbcCount);
      }
      foreach (global::SELNEVEX.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::SELNEVEX.DBCItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      foreach (global::SELNEVEX.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh builder from the input and returns what BuildParsed
    /// yields from it.
    /// </summary>
    public static ProtocSendDBC ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then exactly that many bytes as one message. This lets several
    /// messages share one stream.
    /// </summary>
    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Locks the three lists so the built message can't be changed through DBCDataList and the
    /// others. The scalar fields have no setter on the message itself.
    /// </summary>
    private ProtocSendDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSendDBC prototype) {
      return new Builder(prototype);
    }

    private ProtocSendDBC() { }
    /// <summary>
    /// Reads Protoc.Descriptor and discards the result, so Protoc's type initializer has run before
    /// this type's descriptor and accessor table are used.
    /// </summary>
    static ProtocSendDBC() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSendDBC, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message read-only. The first change copies it, so the prototype stays
      /// unchanged.
      /// </summary>
      internal Builder(ProtocSendDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared or built instance that must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSendDBC result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new instance, and the old content is
      /// merged in. The new instance has its own fresh lists, so the locked lists of the original
      /// are only read. The flag is cleared first because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private ProtocSendDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSendDBC original = result;
          result = new ProtocSendDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSendDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all changes by pointing back at the shared default; nothing is copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared, since either builder copies before changing it. A
      /// mutable one is copied so two builders never edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSendDBC.Descriptor; }
      }

      public override ProtocSendDBC DefaultInstanceForType {
        get { return ProtocSendDBC.DefaultInstance; }
      }

      /// <summary>
      /// Locks the lists and marks result shared, so further builder changes go into a new copy and
      /// the returned message stays fixed.
      /// </summary>
      public override ProtocSendDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message type is passed to the
      /// base class's MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSendDBC) {
          return MergeFrom((ProtocSendDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars are copied only when set on other, and they overwrite this builder's values. Lists
      /// are appended to, not replaced. For example, if this builder has CanID 5 and two DBCData
      /// items, and other has CanID 7, no SnedType and one DBCData item, the result has CanID 7,
      /// this builder's SnedType and three DBCData items in that order.
      /// </summary>
      public override Builder MergeFrom(ProtocSendDBC other) {
        if (other == ProtocSendDBC.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSnedType) {
          SnedType = other.SnedType;
        }
        if (other.HasCanID) {
          CanID = other.CanID;
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.dBCData_.Count != 0) {
          result.dBCData_.Add(other.dBCData_);
        }
        if (other.rs485BinData_.Count != 0) {
          result.rs485BinData_.Add(other.rs485BinData_);
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// A tag of 0 with a name is turned into a numeric tag through the sorted names; for example
      /// "CanID" is found at index 1, which maps to tag 16. An unmatched name goes to the unknown
      /// fields. Known tags read straight into result's fields, other tags are kept as unknown
      /// fields, a bare tag 0 throws, and an end-group tag ends this message early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSendDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSendDBCFieldTags[field_ordinal];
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
            // ReadInt32 returns whether a value was read, and that becomes the has-flag. If field
            // 1 appears twice in the input, the later value overwrites the earlier one.
            case 8: {
              result.hasSnedType = input.ReadInt32(ref result.snedType_);
              break;
            }
            case 16: {
              result.hasCanID = input.ReadUInt32(ref result.canID_);
              break;
            }
            case 24: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 32: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            // Appends to DBCData, with DBCItem.DefaultInstance as the prototype for new items.
            // Items already in the list from earlier tags or merges stay in front.
            case 42: {
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            // Same append pattern, using SmbusItem.DefaultInstance as the prototype for field 7.
            case 58: {
              input.ReadMessageArray(tag, field_name, result.smbusBin_, global::SELNEVEX.SmbusItem.DefaultInstance, extensionRegistry);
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
      /// Reads go to result without PrepareBuilder, so checking a value never forces a copy.
      /// </summary>
      public bool HasSnedType {
        get { return result.hasSnedType; }
      }
      public int SnedType {
        get { return result.SnedType; }
        set { SetSnedType(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first, so a shared or built instance is copied before the value and
      /// has-flag change.
      /// </summary>
      public Builder SetSnedType(int value) {
        PrepareBuilder();
        result.hasSnedType = true;
        result.snedType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has-flag as well as the value, so the field is left out of WriteTo and out of
      /// merges into other builders.
      /// </summary>
      public Builder ClearSnedType() {
        PrepareBuilder();
        result.hasSnedType = false;
        result.snedType_ = 0;
        return this;
      }

      public bool HasCanID {
        get { return result.hasCanID; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanID {
        get { return result.CanID; }
        set { SetCanID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanID(uint value) {
        PrepareBuilder();
        result.hasCanID = true;
        result.canID_ = value;
        return this;
      }
      public Builder ClearCanID() {
        PrepareBuilder();
        result.hasCanID = false;
        result.canID_ = 0;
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
      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      /// <summary>
      /// PrepareBuilder runs first, so the returned list belongs to the builder's current copy and
      /// edits through it change the message being built. Once a message is built, that list is
      /// locked and later builder changes go into a new copy, so a reference held across a build no
      /// longer follows the builder.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }
      /// <summary>
      /// Counting and fetching read result directly, so they never force a copy.
      /// </summary>
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }
      public global::SELNEVEX.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves result shared and
      /// unchanged.
      /// </summary>
      public Builder SetDBCData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call, not the
      /// builder itself.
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
      /// Appends the given items in order after the existing ones.
      /// </summary>
      public Builder AddRangeDBCData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in the builder's private copy. A message built earlier keeps its own
      /// locked items.
      /// </summary>
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }

      /// <summary>
      /// Like DBCDataList, this returns the list in the current copy after PrepareBuilder; it is
      /// locked once a message is built from it.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }
      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }
      public global::SELNEVEX.DBCItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }
      public Builder SetRs485BinData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }
      public Builder SetRs485BinData(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRs485BinData(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }
      public Builder AddRs485BinData(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRs485BinData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }
      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }

      /// <summary>
      /// Returns the list in the current copy after PrepareBuilder; it is locked once a message is
      /// built from it.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }
      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }
      public global::SELNEVEX.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }
      /// <summary>
      /// Null is rejected before any copy is made, so a failed call leaves result unchanged.
      /// </summary>
      public Builder SetSmbusBin(int index, global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_[index] = value;
        return this;
      }
      public Builder SetSmbusBin(int index, global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusBin(global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_.Add(value);
        return this;
      }
      public Builder AddSmbusBin(global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given items in order after the existing SmbusBin items.
      /// </summary>
      public Builder AddRangeSmbusBin(scg::IEnumerable<global::SELNEVEX.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }
      public Builder ClearSmbusBin() {
        PrepareBuilder();
        result.smbusBin_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
