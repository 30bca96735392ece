// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlDataCustomPackInfo of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlDataCustomPackInfo : pb::GeneratedMessage<TProtoExtDevCtrlDataCustomPackInfo, TProtoExtDevCtrlDataCustomPackInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Describes one custom pack as an immutable protobuf message: a request byte buffer, a uint
    /// response length, response head and tail byte buffers, a repeated uint list and an optional
    /// nested TProtoAdapterCtrlCutomBtsInfo. Instances come only from the nested Builder. The
    /// Builder copies on write from a shared read-only message, fills fields through setters,
    /// MergeFrom or wire parsing, and freezes the result with MakeReadOnly in BuildPartial. WriteTo
    /// and SerializedSize share one memoized size computed by CalcSerializedSize. Every static
    /// ParseFrom overload goes through a fresh builder's MergeFrom followed by BuildParsed.
    /// </summary>
    private static readonly TProtoExtDevCtrlDataCustomPackInfo defaultInstance = new TProtoExtDevCtrlDataCustomPackInfo().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sorted order, which the Array.BinarySearch in the builder's
    /// parser needs. WriteTo indexes this array in that order, so RequestBuf is index 2, not 0. A
    /// new field's name must go in its sorted position, with its tag at the same index in the array
    /// below.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataCustomPackInfoFieldNames = new string[] { "BtsUsed", "Group", "RequestBuf", "RespHeadBuf", "RespLen", "RespTailBuf" };
    /// <summary>
    /// Wire tags parallel to the names above, each being the field number times 8 plus the wire
    /// type. RequestBuf is field 1, length-delimited (2), so 1*8+2 = 10. Group is field 5, varint
    /// (0), so 5*8+0 = 40.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataCustomPackInfoFieldTags = new uint[] { 50, 40, 10, 26, 16, 34 };
    /// <summary>
    /// Shared, frozen empty message. Builders start from it, and the typed MergeFrom compares
    /// against it by reference to skip work.
    /// </summary>
    public static TProtoExtDevCtrlDataCustomPackInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlDataCustomPackInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlDataCustomPackInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table live in the StepInfo class, whose static setup the
    /// static constructor below forces.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlDataCustomPackInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlDataCustomPackInfo, TProtoExtDevCtrlDataCustomPackInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable; }
    }

    public const int RequestBufFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicitly set empty buffer is still written
    /// while an unset one is not.
    /// </summary>
    private bool hasRequestBuf;
    private pb::ByteString requestBuf_ = pb::ByteString.Empty;
    public bool HasRequestBuf {
      get { return hasRequestBuf; }
    }
    public pb::ByteString RequestBuf {
      get { return requestBuf_; }
    }

    public const int RespLenFieldNumber = 2;
    private bool hasRespLen;
    private uint respLen_;
    public bool HasRespLen {
      get { return hasRespLen; }
    }
    [global::System.CLSCompliant(false)]
    public uint RespLen {
      get { return respLen_; }
    }

    public const int RespHeadBufFieldNumber = 3;
    private bool hasRespHeadBuf;
    private pb::ByteString respHeadBuf_ = pb::ByteString.Empty;
    public bool HasRespHeadBuf {
      get { return hasRespHeadBuf; }
    }
    public pb::ByteString RespHeadBuf {
      get { return respHeadBuf_; }
    }

    public const int RespTailBufFieldNumber = 4;
    private bool hasRespTailBuf;
    private pb::ByteString respTailBuf_ = pb::ByteString.Empty;
    public bool HasRespTailBuf {
      get { return hasRespTailBuf; }
    }
    public pb::ByteString RespTailBuf {
      get { return respTailBuf_; }
    }

    public const int GroupFieldNumber = 5;
    /// <summary>
    /// A repeated field has no presence flag; an empty list is simply left out of the output.
    /// </summary>
    private pbc::PopsicleList<uint> group_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupList {
      // Wraps the list read-only, so callers holding a built message cannot edit it through this
      // property.
      get { return pbc::Lists.AsReadOnly(group_); }
    }
    public int GroupCount {
      get { return group_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetGroup(int index) {
      return group_[index];
    }

    public const int BtsUsedFieldNumber = 6;
    private bool hasBtsUsed;
    private global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo btsUsed_;
    public bool HasBtsUsed {
      get { return hasBtsUsed; }
    }
    public global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo BtsUsed {
      // Never returns null: an unset or cleared field reads as the nested type's default instance,
      // so HasBtsUsed is the only way to tell absence.
      get { return btsUsed_ ?? global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // The message has no required fields, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned value itself is
      // not needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataCustomPackInfoFieldNames;
      // Fields are written in field-number order 1 to 6, whatever their position in the sorted
      // name array.
      if (hasRequestBuf) {
        output.WriteBytes(1, field_names[2], RequestBuf);
      }
      if (hasRespLen) {
        output.WriteUInt32(2, field_names[4], RespLen);
      }
      if (hasRespHeadBuf) {
        output.WriteBytes(3, field_names[3], RespHeadBuf);
      }
      if (hasRespTailBuf) {
        output.WriteBytes(4, field_names[5], RespTailBuf);
      }
      if (group_.Count > 0) {
        // Written unpacked, with one tag 40 per element; the size calculation below counts one tag
        // byte per element on that basis.
        output.WriteUInt32Array(5, field_names[1], group_);
      }
      if (hasBtsUsed) {
        output.WriteMessage(6, field_names[0], BtsUsed);
      }
      // Unknown fields kept from parsing are written last, so a round trip keeps tags this class
      // has no case for.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since any real size is zero or more.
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
      // Once computed, the cached size stands for the fields as they were at that moment and is
      // returned from then on.
      if (size != -1) return size;

      size = 0;
      if (hasRequestBuf) {
        // Tag byte, then a length varint, then the bytes: a 3-byte buffer costs 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeBytesSize(1, RequestBuf);
      }
      if (hasRespLen) {
        // One tag byte plus the value as a varint of 7-bit groups: 300 needs two groups, so 1 + 2
        // = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RespLen);
      }
      if (hasRespHeadBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, RespHeadBuf);
      }
      if (hasRespTailBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, RespTailBuf);
      }
      {
        int dataSize = 0;
        foreach (uint element in GroupList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, because tag 40 fits in one varint byte and the list is
        // written unpacked. For values 1 and 300 the data is 1 + 2 = 3 bytes, and the tags add 2,
        // for 5 in total.
        size += 1 * group_.Count;
      }
      if (hasBtsUsed) {
        // Covers the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(6, BtsUsed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts from an empty builder, merges the whole input into it and
      // finishes with BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a varint length prefix, so several messages can follow one
      // another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataCustomPackInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoExtDevCtrlDataCustomPackInfo MakeReadOnly() {
      // Freezes the only mutable collection. The message exposes no setters, so after this the
      // instance does not change through its own members. Returns this so the static field
      // initializer can chain it.
      group_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance instead of copying it; the first change made through
    /// the builder makes the copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlDataCustomPackInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance and from Builder.
    /// </summary>
    private TProtoExtDevCtrlDataCustomPackInfo() { }
    static TProtoExtDevCtrlDataCustomPackInfo() {
      // Touches the StepInfo descriptor so that its static initialization runs before this type's
      // descriptor or accessor table is read; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlDataCustomPackInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Points at the shared default instance and is marked read-only, so nothing is allocated
        // until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCtrlDataCustomPackInfo cloneFrom) {
        // Shares the given message and marks it read-only, since that message may be frozen and
        // held elsewhere.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance, and so must
      /// not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlDataCustomPackInfo result;

      /// <summary>
      /// Returns a result that only this builder holds and may change; every setter, adder, clear
      /// method and parse path calls it first.
      /// </summary>
      private TProtoExtDevCtrlDataCustomPackInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlDataCustomPackInfo original = result;
          result = new TProtoExtDevCtrlDataCustomPackInfo();
          // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself,
          // which would otherwise start another copy without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlDataCustomPackInfo MessageBeingBuilt {
        // Goes through PrepareBuilder so the base class is handed a message this builder owns.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets without allocating by pointing back at the shared default instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is copied into the new
        // builder, so later edits on either side do not reach the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlDataCustomPackInfo.Descriptor; }
      }

      public override TProtoExtDevCtrlDataCustomPackInfo DefaultInstanceForType {
        get { return TProtoExtDevCtrlDataCustomPackInfo.DefaultInstance; }
      }

      public override TProtoExtDevCtrlDataCustomPackInfo BuildPartial() {
        // Already frozen: returns the same instance without copying, so building an unchanged
        // builder twice gives the same object.
        if (resultIsReadOnly) {
          return result;
        }
        // The builder is marked shared before result is handed out, so a later setter copies
        // instead of changing the returned message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this type takes the typed, field-by-field path; any other IMessage falls
        // back to the base class's merge.
        if (other is TProtoExtDevCtrlDataCustomPackInfo) {
          return MergeFrom((TProtoExtDevCtrlDataCustomPackInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCtrlDataCustomPackInfo other) {
        // Merging the empty default instance changes nothing, so the copy in PrepareBuilder is
        // skipped.
        if (other == TProtoExtDevCtrlDataCustomPackInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Singular fields present in other overwrite this builder's values. They go through the
        // setters so that the presence flags are set.
        if (other.HasRequestBuf) {
          RequestBuf = other.RequestBuf;
        }
        if (other.HasRespLen) {
          RespLen = other.RespLen;
        }
        if (other.HasRespHeadBuf) {
          RespHeadBuf = other.RespHeadBuf;
        }
        if (other.HasRespTailBuf) {
          RespTailBuf = other.RespTailBuf;
        }
        if (other.group_.Count != 0) {
          // Repeated values are appended, not replaced: merging Group [1, 2] into a builder
          // holding [3] gives [3, 1, 2].
          result.group_.Add(other.group_);
        }
        if (other.HasBtsUsed) {
          // The nested message is merged field by field, not swapped for the incoming one.
          MergeBtsUsed(other.BtsUsed);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with an empty extension registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown tag appears and seeded with the unknown fields
        // already held, so input without unknown tags allocates nothing here.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Loops until the input reports no further tag.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field is addressed by name. The name is mapped back
          // to its tag through the sorted name table, and names not in the table are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataCustomPackInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataCustomPackInfoFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid protobuf tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group; unknown fields
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag goes into the unknown field set, so that WriteTo writes it out
              // again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The read fills the field through ref and returns whether a value was read; that
              // return value becomes the presence flag.
              result.hasRequestBuf = input.ReadBytes(ref result.requestBuf_);
              break;
            }
            case 16: {
              result.hasRespLen = input.ReadUInt32(ref result.respLen_);
              break;
            }
            case 26: {
              result.hasRespHeadBuf = input.ReadBytes(ref result.respHeadBuf_);
              break;
            }
            case 34: {
              result.hasRespTailBuf = input.ReadBytes(ref result.respTailBuf_);
              break;
            }
            case 40:
            // 40 is the unpacked form, one varint per tag, and 42 is the packed form, a
            // length-delimited run of varints. Both append to the same list.
            case 42: {
              input.ReadUInt32Array(tag, field_name, result.group_);
              break;
            }
            case 50: {
              global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.Builder subBuilder = global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
              // A second occurrence of the nested message is merged into the first instead of
              // replacing it, as protobuf's rule for singular message fields asks.
              if (result.hasBtsUsed) {
                subBuilder.MergeFrom(BtsUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Stored through the BtsUsed setter, which also sets the presence flag.
              BtsUsed = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are committed once at the end of input, replacing the builder's set with
        // the extended copy.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRequestBuf {
        get { return result.hasRequestBuf; }
      }
      public pb::ByteString RequestBuf {
        get { return result.RequestBuf; }
        set { SetRequestBuf(value); }
      }
      public Builder SetRequestBuf(pb::ByteString value) {
        // Null is rejected; ClearRequestBuf is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequestBuf = true;
        result.requestBuf_ = value;
        return this;
      }
      public Builder ClearRequestBuf() {
        PrepareBuilder();
        result.hasRequestBuf = false;
        // Resets both the flag and the value, so the property reads the same as on a new message.
        result.requestBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRespLen {
        get { return result.hasRespLen; }
      }
      [global::System.CLSCompliant(false)]
      public uint RespLen {
        get { return result.RespLen; }
        set { SetRespLen(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRespLen(uint value) {
        // A uint needs no null check. A set value of 0 is still told apart from an unset field by
        // HasRespLen.
        PrepareBuilder();
        result.hasRespLen = true;
        result.respLen_ = value;
        return this;
      }
      public Builder ClearRespLen() {
        PrepareBuilder();
        result.hasRespLen = false;
        result.respLen_ = 0;
        return this;
      }

      public bool HasRespHeadBuf {
        get { return result.hasRespHeadBuf; }
      }
      public pb::ByteString RespHeadBuf {
        get { return result.RespHeadBuf; }
        set { SetRespHeadBuf(value); }
      }
      public Builder SetRespHeadBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespHeadBuf = true;
        result.respHeadBuf_ = value;
        return this;
      }
      public Builder ClearRespHeadBuf() {
        PrepareBuilder();
        result.hasRespHeadBuf = false;
        result.respHeadBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRespTailBuf {
        get { return result.hasRespTailBuf; }
      }
      public pb::ByteString RespTailBuf {
        get { return result.RespTailBuf; }
        set { SetRespTailBuf(value); }
      }
      public Builder SetRespTailBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespTailBuf = true;
        result.respTailBuf_ = value;
        return this;
      }
      public Builder ClearRespTailBuf() {
        PrepareBuilder();
        result.hasRespTailBuf = false;
        result.respTailBuf_ = pb::ByteString.Empty;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupList {
        // Returns the builder's own live list after the copy-on-write step, so edits through it
        // change the message being built.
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
      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroup(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value of the sequence, in order.
        result.group_.Add(values);
        return this;
      }
      public Builder ClearGroup() {
        PrepareBuilder();
        result.group_.Clear();
        return this;
      }

      public bool HasBtsUsed {
       get { return result.hasBtsUsed; }
      }
      public global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo BtsUsed {
        get { return result.BtsUsed; }
        set { SetBtsUsed(value); }
      }
      public Builder SetBtsUsed(global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = value;
        return this;
      }
      public Builder SetBtsUsed(global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBtsUsed = true;
        // The given builder is built at call time and only that result is stored; later changes to
        // the builder do not reach this field.
        result.btsUsed_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBtsUsed(global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When a non-default value is already set, the new value is merged into a copy of the old
        // one, so fields set only in the old value survive. Otherwise the new value replaces it.
        if (result.hasBtsUsed &&
            result.btsUsed_ != global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.DefaultInstance) {
            result.btsUsed_ = global::SELNEVEX.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder(result.btsUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.btsUsed_ = value;
        }
        result.hasBtsUsed = true;
        return this;
      }
      public Builder ClearBtsUsed() {
        PrepareBuilder();
        result.hasBtsUsed = false;
        // Stores null rather than the default instance; the message's getter maps null back to the
        // default.
        result.btsUsed_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
