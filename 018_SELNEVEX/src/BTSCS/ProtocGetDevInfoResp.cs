// Written in the style of the protobuf-csharp-port classes beside it (message ProtocGetDevInfoResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetDevInfoResp : pb::GeneratedMessage<ProtocGetDevInfoResp, ProtocGetDevInfoResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty message. MakeReadOnly has frozen its four lists, so they can't be filled
    /// by mistake.
    /// </summary>
    private static readonly ProtocGetDevInfoResp defaultInstance = new ProtocGetDevInfoResp().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order (H, P, R, T, W) for the binary search in MergeFrom. The tag
    /// array below follows the same order.
    /// </summary>
    private static readonly string[] _protocGetDevInfoRespFieldNames = new string[] { "HeightGuageDevID", "PressureDevID", "Remark", "TempDevID", "WaterDevID" };
    /// <summary>
    /// The int32 lists use wire type 0 (field 2 gives 16). The string Remark uses wire type 2
    /// (field 1 gives 8 + 2 = 10).
    /// </summary>
    private static readonly uint[] _protocGetDevInfoRespFieldTags = new uint[] { 40, 32, 10, 16, 24 };
    public static ProtocGetDevInfoResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetDevInfoResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetDevInfoResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetDevInfoResp, ProtocGetDevInfoResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable; }
    }

    public const int RemarkFieldNumber = 1;
    private bool hasRemark;
    /// <summary>
    /// Starts as "", so Remark never returns null when unset. HasRemark tells an empty string apart
    /// from an absent one.
    /// </summary>
    private string remark_ = "";
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }

    public const int TempDevIDFieldNumber = 2;
    /// <summary>
    /// Each repeated field is a PopsicleList, a list that can be frozen; MakeReadOnly freezes it
    /// once the message is built.
    /// </summary>
    private pbc::PopsicleList<int> tempDevID_ = new pbc::PopsicleList<int>();
    public scg::IList<int> TempDevIDList {
      // Callers get a read-only wrapper, so the message's list can't be edited from outside.
      get { return pbc::Lists.AsReadOnly(tempDevID_); }
    }
    public int TempDevIDCount {
      get { return tempDevID_.Count; }
    }
    public int GetTempDevID(int index) {
      // An index outside 0..Count-1 goes straight to the list indexer, which throws.
      return tempDevID_[index];
    }

    public const int WaterDevIDFieldNumber = 3;
    private pbc::PopsicleList<int> waterDevID_ = new pbc::PopsicleList<int>();
    public scg::IList<int> WaterDevIDList {
      get { return pbc::Lists.AsReadOnly(waterDevID_); }
    }
    public int WaterDevIDCount {
      get { return waterDevID_.Count; }
    }
    public int GetWaterDevID(int index) {
      return waterDevID_[index];
    }

    public const int PressureDevIDFieldNumber = 4;
    private pbc::PopsicleList<int> pressureDevID_ = new pbc::PopsicleList<int>();
    public scg::IList<int> PressureDevIDList {
      get { return pbc::Lists.AsReadOnly(pressureDevID_); }
    }
    public int PressureDevIDCount {
      get { return pressureDevID_.Count; }
    }
    public int GetPressureDevID(int index) {
      return pressureDevID_[index];
    }

    public const int HeightGuageDevIDFieldNumber = 5;
    private pbc::PopsicleList<int> heightGuageDevID_ = new pbc::PopsicleList<int>();
    public scg::IList<int> HeightGuageDevIDList {
      get { return pbc::Lists.AsReadOnly(heightGuageDevID_); }
    }
    public int HeightGuageDevIDCount {
      get { return heightGuageDevID_.Count; }
    }
    public int GetHeightGuageDevID(int index) {
      return heightGuageDevID_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocGetDevInfoRespFieldNames;
      if (hasRemark) {
        // field_names[2] is "Remark" in the sorted array. Each write pairs a field number with its
        // sorted name index: TempDevID 3, WaterDevID 4, PressureDevID 1, HeightGuageDevID 0.
        output.WriteString(1, field_names[2], Remark);
      }
      // Empty lists are skipped entirely. CalcSerializedSize likewise adds nothing for them, since
      // its loops run zero times.
      if (tempDevID_.Count > 0) {
        output.WriteInt32Array(2, field_names[3], tempDevID_);
      }
      if (waterDevID_.Count > 0) {
        output.WriteInt32Array(3, field_names[4], waterDevID_);
      }
      if (pressureDevID_.Count > 0) {
        output.WriteInt32Array(4, field_names[1], pressureDevID_);
      }
      if (heightGuageDevID_.Count > 0) {
        output.WriteInt32Array(5, field_names[0], heightGuageDevID_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet. The cache holds because the message is not changed
    /// after it is built.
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
      if (hasRemark) {
        // ComputeStringSize counts the tag, the length prefix and the UTF-8 bytes of the string.
        size += pb::CodedOutputStream.ComputeStringSize(1, Remark);
      }
      {
        int dataSize = 0;
        foreach (int element in TempDevIDList) {
          // Elements are counted without tags. For TempDevID {1, 300}, 1 takes one byte and 300
          // takes two, so dataSize is 3.
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since field numbers up to 15 fit in a one-byte tag. The
        // example above adds 2, giving 5 bytes for the field.
        size += 1 * tempDevID_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in WaterDevIDList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Same counting as TempDevID: varint bytes of each element plus one tag byte each.
        size += 1 * waterDevID_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PressureDevIDList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Same scheme for PressureDevID. An empty list adds nothing.
        size += 1 * pressureDevID_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in HeightGuageDevIDList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Same scheme for HeightGuageDevID. A negative element counts 10 data bytes plus its tag
        // byte.
        size += 1 * heightGuageDevID_.Count;
      }
      // Unknown fields kept from parsing are counted too, because WriteTo writes them back.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ProtocGetDevInfoResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so messages can follow one another on a stream.
    /// </summary>
    public static ProtocGetDevInfoResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocGetDevInfoResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all four lists so the built message's contents can't change. A later builder edit
    /// first gets a fresh copy through PrepareBuilder.
    /// </summary>
    private ProtocGetDevInfoResp MakeReadOnly() {
      tempDevID_.MakeReadOnly();
      waterDevID_.MakeReadOnly();
      pressureDevID_.MakeReadOnly();
      heightGuageDevID_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocGetDevInfoResp prototype) {
      return new Builder(prototype);
    }

    private ProtocGetDevInfoResp() { }
    static ProtocGetDevInfoResp() {
      // Reading Protoc.Descriptor makes the descriptor class initialize before this type's
      // descriptor is used.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetDevInfoResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// ToBuilder and Clone share the message until the builder's first change, so the source
      /// lists are never written.
      /// </summary>
      internal Builder(ProtocGetDevInfoResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocGetDevInfoResp result;

      /// <summary>
      /// The new message has fresh empty lists, and merging the original appends its elements to
      /// them. The frozen lists of the shared message are therefore never written. For a fresh
      /// builder the merge returns at once.
      /// </summary>
      private ProtocGetDevInfoResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetDevInfoResp original = result;
          result = new ProtocGetDevInfoResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetDevInfoResp MessageBeingBuilt {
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
          // Copying by merge gives the new builder lists of its own. Sharing a writable result
          // would let both builders change it.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocGetDevInfoResp.Descriptor; }
      }

      public override ProtocGetDevInfoResp DefaultInstanceForType {
        get { return ProtocGetDevInfoResp.DefaultInstance; }
      }

      /// <summary>
      /// After this the lists are frozen, and any further edit on this builder makes a new copy
      /// first.
      /// </summary>
      public override ProtocGetDevInfoResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetDevInfoResp) {
          return MergeFrom((ProtocGetDevInfoResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocGetDevInfoResp other) {
        // Reference check: the default has nothing to merge, so no copy is made.
        if (other == ProtocGetDevInfoResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRemark) {
          // Remark is replaced only when other has it set. An unset Remark in other leaves ours as
          // it is.
          Remark = other.Remark;
        }
        // Lists are appended, not replaced: merging {7} into {1, 2} gives {1, 2, 7}, and
        // duplicates are kept.
        if (other.tempDevID_.Count != 0) {
          result.tempDevID_.Add(other.tempDevID_);
        }
        if (other.waterDevID_.Count != 0) {
          result.waterDevID_.Add(other.waterDevID_);
        }
        if (other.pressureDevID_.Count != 0) {
          result.pressureDevID_.Add(other.pressureDevID_);
        }
        if (other.heightGuageDevID_.Count != 0) {
          result.heightGuageDevID_.Add(other.heightGuageDevID_);
        }
        // Unknown fields of other are merged in as well, so they are written out again later.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field name without a tag is mapped to its tag through the sorted arrays. An unknown
          // name is stored as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetDevInfoRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetDevInfoRespFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside another one.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Other tags are kept in a lazily created set that starts from the existing unknown
              // fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills remark_ and returns whether it read a value, which becomes
              // HasRemark. A second Remark tag replaces the first.
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            // Tag 16 is field 2 as separate varints and tag 18 is the same field as one
            // length-delimited (packed) block. Both go to ReadInt32Array, which gets the tag and
            // appends to the list.
            case 16:
            case 18: {
              input.ReadInt32Array(tag, field_name, result.tempDevID_);
              break;
            }
            // The same pairing holds for fields 3, 4 and 5: 24/26, 32/34 and 40/42.
            case 24:
            case 26: {
              input.ReadInt32Array(tag, field_name, result.waterDevID_);
              break;
            }
            case 32:
            case 34: {
              input.ReadInt32Array(tag, field_name, result.pressureDevID_);
              break;
            }
            case 40:
            case 42: {
              input.ReadInt32Array(tag, field_name, result.heightGuageDevID_);
              break;
            }
          }
        }

        // Parsed unknown fields are stored back only after the stream ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        // Reset to "" rather than null, matching the field's starting value.
        result.remark_ = "";
        return this;
      }

      public pbc::IPopsicleList<int> TempDevIDList {
        // Calls PrepareBuilder, so the list returned is the builder's own writable copy, and edits
        // through it go into this builder. A build freezes that list, so fetch it again for edits
        // after building.
        get { return PrepareBuilder().tempDevID_; }
      }
      public int TempDevIDCount {
        // Reads go to result without PrepareBuilder, so counting or getting an element never
        // forces a copy.
        get { return result.TempDevIDCount; }
      }
      public int GetTempDevID(int index) {
        return result.GetTempDevID(index);
      }
      public Builder SetTempDevID(int index, int value) {
        PrepareBuilder();
        // The index must lie within the current list; otherwise the indexer throws, after the copy
        // has already been made.
        result.tempDevID_[index] = value;
        return this;
      }
      public Builder AddTempDevID(int value) {
        PrepareBuilder();
        result.tempDevID_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in order and keeps what is already in the list.
      /// </summary>
      public Builder AddRangeTempDevID(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.tempDevID_.Add(values);
        return this;
      }
      public Builder ClearTempDevID() {
        PrepareBuilder();
        // Empties only the builder's own copy; a message built earlier keeps its frozen list.
        result.tempDevID_.Clear();
        return this;
      }

      public pbc::IPopsicleList<int> WaterDevIDList {
        // Same as TempDevIDList: the returned list is this builder's writable copy until the next
        // build.
        get { return PrepareBuilder().waterDevID_; }
      }
      public int WaterDevIDCount {
        get { return result.WaterDevIDCount; }
      }
      public int GetWaterDevID(int index) {
        return result.GetWaterDevID(index);
      }
      public Builder SetWaterDevID(int index, int value) {
        PrepareBuilder();
        result.waterDevID_[index] = value;
        return this;
      }
      public Builder AddWaterDevID(int value) {
        PrepareBuilder();
        result.waterDevID_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all values after the existing ones, as MergeFrom does.
      /// </summary>
      public Builder AddRangeWaterDevID(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.waterDevID_.Add(values);
        return this;
      }
      public Builder ClearWaterDevID() {
        PrepareBuilder();
        result.waterDevID_.Clear();
        return this;
      }

      public pbc::IPopsicleList<int> PressureDevIDList {
        // Calls PrepareBuilder first, so a shared list is never returned for writing.
        get { return PrepareBuilder().pressureDevID_; }
      }
      public int PressureDevIDCount {
        get { return result.PressureDevIDCount; }
      }
      public int GetPressureDevID(int index) {
        return result.GetPressureDevID(index);
      }
      public Builder SetPressureDevID(int index, int value) {
        PrepareBuilder();
        result.pressureDevID_[index] = value;
        return this;
      }
      public Builder AddPressureDevID(int value) {
        PrepareBuilder();
        result.pressureDevID_.Add(value);
        return this;
      }
      public Builder AddRangePressureDevID(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pressureDevID_.Add(values);
        return this;
      }
      public Builder ClearPressureDevID() {
        PrepareBuilder();
        // Clears the builder's copy; other builders or built messages sharing the old list are
        // untouched.
        result.pressureDevID_.Clear();
        return this;
      }

      public pbc::IPopsicleList<int> HeightGuageDevIDList {
        // Same copy-on-write access as the other lists; refetch after building.
        get { return PrepareBuilder().heightGuageDevID_; }
      }
      public int HeightGuageDevIDCount {
        get { return result.HeightGuageDevIDCount; }
      }
      public int GetHeightGuageDevID(int index) {
        return result.GetHeightGuageDevID(index);
      }
      public Builder SetHeightGuageDevID(int index, int value) {
        PrepareBuilder();
        result.heightGuageDevID_[index] = value;
        return this;
      }
      public Builder AddHeightGuageDevID(int value) {
        PrepareBuilder();
        result.heightGuageDevID_.Add(value);
        return this;
      }
      public Builder AddRangeHeightGuageDevID(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.heightGuageDevID_.Add(values);
        return this;
      }
      public Builder ClearHeightGuageDevID() {
        PrepareBuilder();
        // Like the other Clear methods, this empties only this builder's private list.
        result.heightGuageDevID_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
