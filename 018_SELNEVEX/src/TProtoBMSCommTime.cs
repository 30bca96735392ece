// Written in the style of the protobuf-csharp-port classes beside it (message TProtoBMSCommTime of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBMSCommTime : pb::GeneratedMessage<TProtoBMSCommTime, TProtoBMSCommTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false and BusesCount null. Builders start from
    /// it until their first change.
    /// </summary>
    private static readonly TProtoBMSCommTime defaultInstance = new TProtoBMSCommTime().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order for the parser's binary search, so their order differs
    /// from the field numbers. Rs485ReadNum (field 5) sorts before SingleTimeOut (field 3) and
    /// TimeOutNum (field 4).
    /// </summary>
    private static readonly string[] _tProtoBMSCommTimeFieldNames = new string[] { "BusesCount", "BusesIndex", "Rs485ReadNum", "SingleTimeOut", "TimeOutNum" };
    /// <summary>
    /// The tags follow the same order as the names. BusesCount is 1&lt;&lt;3|2 = 10, a
    /// length-delimited nested message. BusesIndex is 2&lt;&lt;3 = 16, Rs485ReadNum 5&lt;&lt;3 =
    /// 40, SingleTimeOut 3&lt;&lt;3 = 24 and TimeOutNum 4&lt;&lt;3 = 32.
    /// </summary>
    private static readonly uint[] _tProtoBMSCommTimeFieldTags = new uint[] { 10, 16, 40, 24, 32 };
    public static TProtoBMSCommTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBMSCommTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBMSCommTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBMSCommTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBMSCommTime, TProtoBMSCommTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBMSCommTime__FieldAccessorTable; }
    }

    public const int BusesCountFieldNumber = 1;
    private bool hasBusesCount;
    /// <summary>
    /// Nested wrapper message. It is null until set and is set back to null by ClearBusesCount.
    /// </summary>
    private global::google.protobuf.UInt32Value busesCount_;
    public bool HasBusesCount {
      get { return hasBusesCount; }
    }
    public global::google.protobuf.UInt32Value BusesCount {
      // Never returns null: an unset field reads as the wrapper's default instance. Callers must
      // check HasBusesCount to tell an unset field from an empty wrapper.
      get { return busesCount_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int BusesIndexFieldNumber = 2;
    private bool hasBusesIndex;
    private uint busesIndex_;
    public bool HasBusesIndex {
      get { return hasBusesIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BusesIndex {
      get { return busesIndex_; }
    }

    public const int SingleTimeOutFieldNumber = 3;
    private bool hasSingleTimeOut;
    private uint singleTimeOut_;
    public bool HasSingleTimeOut {
      get { return hasSingleTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint SingleTimeOut {
      get { return singleTimeOut_; }
    }

    public const int TimeOutNumFieldNumber = 4;
    private bool hasTimeOutNum;
    private uint timeOutNum_;
    public bool HasTimeOutNum {
      get { return hasTimeOutNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeOutNum {
      get { return timeOutNum_; }
    }

    public const int Rs485ReadNumFieldNumber = 5;
    private bool hasRs485ReadNum;
    private uint rs485ReadNum_;
    public bool HasRs485ReadNum {
      get { return hasRs485ReadNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485ReadNum {
      get { return rs485ReadNum_; }
    }

    /// <summary>
    /// The message has no required fields, so the initialization check passes for every instance.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, but the name array is indexed by sorted position.
    /// So SingleTimeOut uses name index 3, TimeOutNum index 4 and Rs485ReadNum index 2. Unknown
    /// fields follow last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoBMSCommTimeFieldNames;
      if (hasBusesCount) {
        // The wrapper goes out as a length-delimited nested message under field 1.
        output.WriteMessage(1, field_names[0], BusesCount);
      }
      if (hasBusesIndex) {
        output.WriteUInt32(2, field_names[1], BusesIndex);
      }
      if (hasSingleTimeOut) {
        output.WriteUInt32(3, field_names[3], SingleTimeOut);
      }
      if (hasTimeOutNum) {
        output.WriteUInt32(4, field_names[4], TimeOutNum);
      }
      if (hasRs485ReadNum) {
        output.WriteUInt32(5, field_names[2], Rs485ReadNum);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Once cached, it is never reset,
    /// since a message handed out by the builder is not modified afterwards.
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
    /// Adds up the present fields and the unknown fields, then caches the total. The BusesCount
    /// entry counts its tag, its length prefix and the nested body. For example, BusesIndex = 300
    /// needs one tag byte plus a two-byte varint, 3 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBusesCount) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, BusesCount);
      }
      if (hasBusesIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BusesIndex);
      }
      if (hasSingleTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SingleTimeOut);
      }
      if (hasTimeOutNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TimeOutNum);
      }
      if (hasRs485ReadNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Rs485ReadNum);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
    /// builds the result.
    /// </summary>
    public static TProtoBMSCommTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBMSCommTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and parses only that many bytes, so several messages can follow
    /// each other on one stream.
    /// </summary>
    public static TProtoBMSCommTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoBMSCommTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Freezing is tracked by the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoBMSCommTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoBMSCommTime prototype) {
      return new Builder(prototype);
    }

    private TProtoBMSCommTime() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization first, so the descriptor
    /// and accessor table exist before this type is used. The comparison result is discarded.
    /// </summary>
    static TProtoBMSCommTime() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBMSCommTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write: the builder shares the default instance until a first change makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying; PrepareBuilder copies it before any write.
      /// </summary>
      internal Builder(TProtoBMSCommTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoBMSCommTime result;

      /// <summary>
      /// Makes the result private before a write. The flag is cleared before MergeFrom so that the
      /// nested PrepareBuilder call returns at once. On the fresh copy hasBusesCount is false, so
      /// MergeBusesCount takes over the original wrapper by reference.
      /// </summary>
      private TProtoBMSCommTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBMSCommTime original = result;
          result = new TProtoBMSCommTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBMSCommTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance; nothing is copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, because both builders copy before writing. A writable
      /// one is copied field by field.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoBMSCommTime.Descriptor; }
      }

      public override TProtoBMSCommTime DefaultInstanceForType {
        get { return TProtoBMSCommTime.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and hands it out. The next setter on this builder copies first,
      /// so the returned message keeps its values.
      /// </summary>
      public override TProtoBMSCommTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBMSCommTime) {
          return MergeFrom((TProtoBMSCommTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// BusesCount is merged into any wrapper already present rather than replaced. The scalar
      /// fields are overwritten only when present in other. Merging the default instance is
      /// skipped, because it sets nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoBMSCommTime other) {
        if (other == TProtoBMSCommTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBusesCount) {
          MergeBusesCount(other.BusesCount);
        }
        if (other.HasBusesIndex) {
          BusesIndex = other.BusesIndex;
        }
        if (other.HasSingleTimeOut) {
          SingleTimeOut = other.SingleTimeOut;
        }
        if (other.HasTimeOutNum) {
          TimeOutNum = other.TimeOutNum;
        }
        if (other.HasRs485ReadNum) {
          Rs485ReadNum = other.Rs485ReadNum;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go straight into
      /// the result. Others go into an unknown-field builder, created on first need from the
      /// current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input keyed by field name; for example, "Rs485ReadNum" is
          // found at index 2 and maps to tag 40.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBMSCommTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBMSCommTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the list are kept as unknown fields, and the loop continues.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid field tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it sits inside an enclosing group.
              // Gathered unknown fields are saved first.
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
              // The sub-builder is seeded with any BusesCount already present, so a repeated field
              // 1 merges into it instead of replacing it. The assignment then goes through
              // SetBusesCount, which sets the presence flag.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBusesCount) {
                subBuilder.MergeFrom(BusesCount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BusesCount = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // The read method's return value becomes the presence flag; the same holds for the
              // three cases below.
              result.hasBusesIndex = input.ReadUInt32(ref result.busesIndex_);
              break;
            }
            case 24: {
              result.hasSingleTimeOut = input.ReadUInt32(ref result.singleTimeOut_);
              break;
            }
            case 32: {
              result.hasTimeOutNum = input.ReadUInt32(ref result.timeOutNum_);
              break;
            }
            case 40: {
              result.hasRs485ReadNum = input.ReadUInt32(ref result.rs485ReadNum_);
              break;
            }
          }
        }

        // Unknown fields are attached only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBusesCount {
       get { return result.hasBusesCount; }
      }
      public global::google.protobuf.UInt32Value BusesCount {
        get { return result.BusesCount; }
        set { SetBusesCount(value); }
      }
      public Builder SetBusesCount(global::google.protobuf.UInt32Value value) {
        // Null is rejected with an exception; an empty wrapper must be passed as a message, not as
        // null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBusesCount = true;
        result.busesCount_ = value;
        return this;
      }
      public Builder SetBusesCount(global::google.protobuf.UInt32Value.Builder builderForValue) {
        // Stores the message built from the given builder, not the builder itself.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBusesCount = true;
        result.busesCount_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default wrapper is already present, its fields and value's are merged through a
      /// new builder. Otherwise value is stored as is. Either way the field becomes present.
      /// </summary>
      public Builder MergeBusesCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBusesCount &&
            result.busesCount_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.busesCount_ = global::google.protobuf.UInt32Value.CreateBuilder(result.busesCount_).MergeFrom(value).BuildPartial();
        } else {
          result.busesCount_ = value;
        }
        result.hasBusesCount = true;
        return this;
      }
      public Builder ClearBusesCount() {
        PrepareBuilder();
        result.hasBusesCount = false;
        // With the wrapper null, the BusesCount getter returns the default instance again.
        result.busesCount_ = null;
        return this;
      }

      public bool HasBusesIndex {
        get { return result.hasBusesIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint BusesIndex {
        get { return result.BusesIndex; }
        set { SetBusesIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBusesIndex(uint value) {
        // Each setter calls PrepareBuilder first, so a message already handed out stays unchanged.
        PrepareBuilder();
        result.hasBusesIndex = true;
        result.busesIndex_ = value;
        return this;
      }
      public Builder ClearBusesIndex() {
        // Resets the flag and the value together, so the field is omitted on write and reads back
        // as 0.
        PrepareBuilder();
        result.hasBusesIndex = false;
        result.busesIndex_ = 0;
        return this;
      }

      public bool HasSingleTimeOut {
        get { return result.hasSingleTimeOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint SingleTimeOut {
        get { return result.SingleTimeOut; }
        set { SetSingleTimeOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSingleTimeOut(uint value) {
        PrepareBuilder();
        result.hasSingleTimeOut = true;
        result.singleTimeOut_ = value;
        return this;
      }
      public Builder ClearSingleTimeOut() {
        PrepareBuilder();
        result.hasSingleTimeOut = false;
        result.singleTimeOut_ = 0;
        return this;
      }

      public bool HasTimeOutNum {
        get { return result.hasTimeOutNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeOutNum {
        get { return result.TimeOutNum; }
        set { SetTimeOutNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeOutNum(uint value) {
        PrepareBuilder();
        result.hasTimeOutNum = true;
        result.timeOutNum_ = value;
        return this;
      }
      public Builder ClearTimeOutNum() {
        PrepareBuilder();
        result.hasTimeOutNum = false;
        result.timeOutNum_ = 0;
        return this;
      }

      public bool HasRs485ReadNum {
        get { return result.hasRs485ReadNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint Rs485ReadNum {
        get { return result.Rs485ReadNum; }
        set { SetRs485ReadNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRs485ReadNum(uint value) {
        PrepareBuilder();
        result.hasRs485ReadNum = true;
        result.rs485ReadNum_ = value;
        return this;
      }
      public Builder ClearRs485ReadNum() {
        // Dropping the flag removes Rs485ReadNum from the output. A value set explicitly to 0 is
        // still written, because only the flag decides.
        PrepareBuilder();
        result.hasRs485ReadNum = false;
        result.rs485ReadNum_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
