// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlBlockItemSpecial of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItemSpecial : pb::GeneratedMessage<TProtoExtDevCtrlBlockItemSpecial, TProtoExtDevCtrlBlockItemSpecial.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen by MakeReadOnly. Every new Builder starts from it and copies it
    /// on the first change. MergeFrom treats it as having nothing to merge.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItemSpecial defaultInstance = new TProtoExtDevCtrlBlockItemSpecial().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal order because Array.BinarySearch in MergeFrom depends on it.
    /// WriteTo picks names by index into this array, so FunType is [1], RegAddr [3], RegBitAddr
    /// [4], DataBuf [0] and Group [2]. Inserting a name shifts those indices and the parallel tag
    /// array.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemSpecialFieldNames = new string[] { "DataBuf", "FunType", "Group", "RegAddr", "RegBitAddr" };
    /// <summary>
    /// Wire tags parallel to the names above, each equal to field number times 8 plus the wire
    /// type. DataBuf (field 4, varint) gives 32, FunType (field 1) gives 8, and Group (field 5)
    /// gives 40.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemSpecialFieldTags = new uint[] { 32, 8, 40, 16, 24 };
    public static TProtoExtDevCtrlBlockItemSpecial DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItemSpecial DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItemSpecial ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemSpecial__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItemSpecial, TProtoExtDevCtrlBlockItemSpecial.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable; }
    }

    public const int FunTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. A FunType explicitly set to 0 is still written,
    /// while an unset one is skipped even though funType_ also holds 0.
    /// </summary>
    private bool hasFunType;
    private uint funType_;
    public bool HasFunType {
      get { return hasFunType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FunType {
      get { return funType_; }
    }

    public const int RegAddrFieldNumber = 2;
    private bool hasRegAddr;
    private uint regAddr_;
    public bool HasRegAddr {
      get { return hasRegAddr; }
    }
    [global::System.CLSCompliant(false)]
    public uint RegAddr {
      get { return regAddr_; }
    }

    public const int RegBitAddrFieldNumber = 3;
    private bool hasRegBitAddr;
    private uint regBitAddr_;
    public bool HasRegBitAddr {
      get { return hasRegBitAddr; }
    }
    [global::System.CLSCompliant(false)]
    public uint RegBitAddr {
      get { return regBitAddr_; }
    }

    public const int DataBufFieldNumber = 4;
    /// <summary>
    /// Repeated field that is frozen together with the message in MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<uint> dataBuf_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DataBufList {
      // Callers get a read-only wrapper, so the list of a built message cannot be changed through
      // this property.
      get { return pbc::Lists.AsReadOnly(dataBuf_); }
    }
    public int DataBufCount {
      get { return dataBuf_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetDataBuf(int index) {
      return dataBuf_[index];
    }

    public const int GroupFieldNumber = 5;
    private pbc::PopsicleList<uint> group_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupList {
      get { return pbc::Lists.AsReadOnly(group_); }
    }
    public int GroupCount {
      get { return group_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetGroup(int index) {
      return group_[index];
    }

    /// <summary>
    /// The message has no required fields, so it counts as initialized in every state and
    /// BuildParsed has nothing to reject.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and memoizes the size before writing. Fields go out in field-number order 1 to 5,
      // followed by any preserved unknown fields.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemSpecialFieldNames;
      if (hasFunType) {
        output.WriteUInt32(1, field_names[1], FunType);
      }
      if (hasRegAddr) {
        output.WriteUInt32(2, field_names[3], RegAddr);
      }
      if (hasRegBitAddr) {
        output.WriteUInt32(3, field_names[4], RegBitAddr);
      }
      if (dataBuf_.Count > 0) {
        // Each element is written with its own tag, which matches the one tag byte per element
        // counted in CalcSerializedSize.
        output.WriteUInt32Array(4, field_names[0], dataBuf_);
      }
      if (group_.Count > 0) {
        output.WriteUInt32Array(5, field_names[2], group_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; CalcSerializedSize fills it in.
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
    /// Sums each present field's tag and varint value, then adds the unknown fields. For example,
    /// FunType 5 costs 2 bytes (tag 8 and value 5). DataBuf {1, 300} costs 1 + 2 value bytes plus 2
    /// tag bytes, which is 5, for a total of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFunType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FunType);
      }
      if (hasRegAddr) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RegAddr);
      }
      if (hasRegBitAddr) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RegBitAddr);
      }
      {
        int dataSize = 0;
        foreach (uint element in DataBufList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since field numbers up to 15 fit in a single tag byte.
        size += 1 * dataBuf_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in GroupList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * group_.Count;
      }
      size += UnknownFields.SerializedSize;
      // Caches the result, so later SerializedSize and WriteTo calls reuse it without recomputing.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh Builder and finishes with BuildParsed, which freezes
    /// the result. ParseDelimitedFrom first reads a length prefix and then only that many bytes.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemSpecial ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so later Add or indexer writes on them are rejected. Returns this so the
    /// call can finish the default-instance initializer and BuildPartial.
    /// </summary>
    private TProtoExtDevCtrlBlockItemSpecial MakeReadOnly() {
      dataBuf_.MakeReadOnly();
      group_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance and copies it only when it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItemSpecial prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances come only from the default instance, from Builder.PrepareBuilder or from parsing.
    /// </summary>
    private TProtoExtDevCtrlBlockItemSpecial() { }
    /// <summary>
    /// Reads StepInfo.Descriptor so that StepInfo's static setup runs before this type is used; the
    /// comparison result is discarded.
    /// </summary>
    static TProtoExtDevCtrlBlockItemSpecial() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItemSpecial, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instance and marks it read-only, so nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it; resultIsReadOnly forces a copy before any
      /// change.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlockItemSpecial cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared or already built message that must not change. Every mutator
      /// calls PrepareBuilder first to honor this.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlBlockItemSpecial result;

      /// <summary>
      /// Copy-on-write: replaces a read-only result with a fresh message and merges the old
      /// contents into it. resultIsReadOnly is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; in the other order that call would recurse without end.
      /// </summary>
      private TProtoExtDevCtrlBlockItemSpecial PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItemSpecial original = result;
          result = new TProtoExtDevCtrlBlockItemSpecial();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlockItemSpecial MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content by pointing back at the default instance rather than clearing each
      /// field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging, so
      /// the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlBlockItemSpecial.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItemSpecial DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItemSpecial.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and hands it out. The builder then treats it as read-only, so a
      /// later change copies it and the returned message stays as built. If nothing was ever set,
      /// the shared default instance itself is returned.
      /// </summary>
      public override TProtoExtDevCtrlBlockItemSpecial BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItemSpecial) {
          return MergeFrom((TProtoExtDevCtrlBlockItemSpecial) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, while repeated fields are
      /// appended. For example, DataBuf {1, 2} merged with {3} gives {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItemSpecial other) {
        if (other == TProtoExtDevCtrlBlockItemSpecial.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFunType) {
          // The setter goes through SetFunType, whose PrepareBuilder call is a no-op by this
          // point.
          FunType = other.FunType;
        }
        if (other.HasRegAddr) {
          RegAddr = other.RegAddr;
        }
        if (other.HasRegBitAddr) {
          RegBitAddr = other.RegBitAddr;
        }
        if (other.dataBuf_.Count != 0) {
          result.dataBuf_.Add(other.dataBuf_);
        }
        if (other.group_.Count != 0) {
          result.group_.Add(other.group_);
        }
        // Unknown fields from other are merged in as well, so they survive a round trip through
        // this builder.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends, or until an end-group tag closes this message when it is
      /// nested as a group. Unrecognised fields are collected in a lazily created UnknownFieldSet
      /// builder, seeded with the existing unknown fields and stored back on every exit path.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a field name means the reader supplies names instead of
          // numbers. The name is mapped through the sorted arrays to its tag, and an unmatched
          // name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemSpecialFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemSpecialFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no field name is never a valid field, so parsing stops with an exception.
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
            case 8: {
              // ReadUInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasFunType = input.ReadUInt32(ref result.funType_);
              break;
            }
            case 16: {
              result.hasRegAddr = input.ReadUInt32(ref result.regAddr_);
              break;
            }
            case 24: {
              result.hasRegBitAddr = input.ReadUInt32(ref result.regBitAddr_);
              break;
            }
            // Tag 32 is a single varint element; 34 is field 4 with wire type 2, a length-prefixed
            // packed run. Both forms are accepted and appended to the list.
            case 32:
            case 34: {
              input.ReadUInt32Array(tag, field_name, result.dataBuf_);
              break;
            }
            // Group follows the same pattern: 40 for a single element, 42 for a packed run.
            case 40:
            case 42: {
              input.ReadUInt32Array(tag, field_name, result.group_);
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
      /// Builder getters read result without calling PrepareBuilder, so reading never forces a
      /// copy.
      /// </summary>
      public bool HasFunType {
        get { return result.hasFunType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FunType {
        get { return result.FunType; }
        set { SetFunType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFunType(uint value) {
        PrepareBuilder();
        result.hasFunType = true;
        result.funType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out when written and reads back
      /// as 0.
      /// </summary>
      public Builder ClearFunType() {
        PrepareBuilder();
        result.hasFunType = false;
        result.funType_ = 0;
        return this;
      }

      public bool HasRegAddr {
        get { return result.hasRegAddr; }
      }
      [global::System.CLSCompliant(false)]
      public uint RegAddr {
        get { return result.RegAddr; }
        set { SetRegAddr(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRegAddr(uint value) {
        PrepareBuilder();
        result.hasRegAddr = true;
        result.regAddr_ = value;
        return this;
      }
      public Builder ClearRegAddr() {
        PrepareBuilder();
        result.hasRegAddr = false;
        result.regAddr_ = 0;
        return this;
      }

      public bool HasRegBitAddr {
        get { return result.hasRegBitAddr; }
      }
      [global::System.CLSCompliant(false)]
      public uint RegBitAddr {
        get { return result.RegBitAddr; }
        set { SetRegBitAddr(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRegBitAddr(uint value) {
        PrepareBuilder();
        result.hasRegBitAddr = true;
        result.regBitAddr_ = value;
        return this;
      }
      public Builder ClearRegBitAddr() {
        PrepareBuilder();
        result.hasRegBitAddr = false;
        result.regBitAddr_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own mutable list after PrepareBuilder, so edits made through it
      /// change the message being built.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DataBufList {
        get { return PrepareBuilder().dataBuf_; }
      }
      public int DataBufCount {
        get { return result.DataBufCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDataBuf(int index) {
        return result.GetDataBuf(index);
      }
      /// <summary>
      /// The index must lie within the current DataBufCount; the list indexer rejects any other
      /// value.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDataBuf(int index, uint value) {
        PrepareBuilder();
        result.dataBuf_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddDataBuf(uint value) {
        PrepareBuilder();
        result.dataBuf_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in order after the existing elements.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeDataBuf(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.dataBuf_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list; the scalar fields and Group are left as they are.
      /// </summary>
      public Builder ClearDataBuf() {
        PrepareBuilder();
        result.dataBuf_.Clear();
        return this;
      }

      /// <summary>
      /// Gives direct mutable access after copy-on-write, the same as DataBufList.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupList {
        get { return PrepareBuilder().group_; }
      }
      public int GroupCount {
        get { return result.GroupCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetGroup(int index) {
        return result.GetGroup(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGroup(int index, uint value) {
        PrepareBuilder();
        result.group_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddGroup(uint value) {
        PrepareBuilder();
        result.group_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends in order; existing Group entries are kept.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroup(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.group_.Add(values);
        return this;
      }
      public Builder ClearGroup() {
        PrepareBuilder();
        result.group_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
