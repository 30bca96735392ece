// Written in the style of the protobuf-csharp-port classes beside it (message TPacketReserveSet of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketReserveSet : pb::GeneratedMessage<TPacketReserveSet, TPacketReserveSet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Carries five fields: Operation, a repeated ChNo list, IsPresetTimeReserve, a nested
    /// TProtoStepReserve and TimeOut. It converts them to and from the protobuf binary format.
    /// Values live on an immutable message and change only through the nested Builder. The Builder
    /// copies a shared read-only instance on the first edit and freezes it again, channel list
    /// included, when it builds. Every ParseFrom overload goes through a new Builder and its tag
    /// loop. WriteTo emits fields in field-number order, skipping unset scalars, an unset
    /// sub-message and an empty list.
    /// </summary>
    private static readonly TPacketReserveSet defaultInstance = new TPacketReserveSet().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order for the binary search in MergeFrom, not in field-number
    /// order. That is why WriteTo passes field_names[2] for Operation and field_names[0] for ChNo.
    /// </summary>
    private static readonly string[] _tPacketReserveSetFieldNames = new string[] { "ChNo", "IsPresetTimeReserve", "Operation", "StepReserve", "TimeOut" };
    /// <summary>
    /// These tags run parallel to the names and equal (field number &lt;&lt; 3) | wire type. For
    /// example, ChNo is field 2 varint = 16, and StepReserve is field 4 length-delimited = 34.
    /// </summary>
    private static readonly uint[] _tPacketReserveSetFieldTags = new uint[] { 16, 24, 8, 34, 40 };
    public static TPacketReserveSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketReserveSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketReserveSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketReserveSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketReserveSet, TPacketReserveSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketReserveSet__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;
    private bool hasOperation;
    private uint operation_;
    public bool HasOperation {
      get { return hasOperation; }
    }
    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    public const int ChNoFieldNumber = 2;
    /// <summary>
    /// This repeated field has no presence flag, so an empty list counts as absent and is not
    /// written.
    /// </summary>
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Callers get a read-only view, so the list cannot be changed through the message itself.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }
    public int ChNoCount {
      get { return chNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    public const int IsPresetTimeReserveFieldNumber = 3;
    private bool hasIsPresetTimeReserve;
    private uint isPresetTimeReserve_;
    public bool HasIsPresetTimeReserve {
      get { return hasIsPresetTimeReserve; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsPresetTimeReserve {
      get { return isPresetTimeReserve_; }
    }

    public const int StepReserveFieldNumber = 4;
    private bool hasStepReserve;
    private global::SELNEVEX.TProtoStepReserve stepReserve_;
    public bool HasStepReserve {
      get { return hasStepReserve; }
    }
    public global::SELNEVEX.TProtoStepReserve StepReserve {
      // This never returns null: an unset sub-message reads as the default instance. Use
      // HasStepReserve to tell an absent value from an empty one.
      get { return stepReserve_ ?? global::SELNEVEX.TProtoStepReserve.DefaultInstance; }
    }

    public const int TimeOutFieldNumber = 5;
    private bool hasTimeOut;
    private uint timeOut_;
    public bool HasTimeOut {
      get { return hasTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeOut {
      get { return timeOut_; }
    }

    /// <summary>
    /// This returns true without looking at StepReserve, so neither build nor parse rejects this
    /// message for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the cache is filled. Fields then go out in number order 1 to
    /// 5, each only when present or non-empty, followed by the kept unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketReserveSetFieldNames;
      if (hasOperation) {
        output.WriteUInt32(1, field_names[2], Operation);
      }
      if (chNo_.Count > 0) {
        output.WriteUInt32Array(2, field_names[0], chNo_);
      }
      if (hasIsPresetTimeReserve) {
        output.WriteUInt32(3, field_names[1], IsPresetTimeReserve);
      }
      if (hasStepReserve) {
        output.WriteMessage(4, field_names[3], StepReserve);
      }
      if (hasTimeOut) {
        output.WriteUInt32(5, field_names[4], TimeOut);
      }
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

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      {
        int dataSize = 0;
        foreach (uint element in ChNoList) {
          // Only the varint bytes are counted here, without a tag, because the tags are added
          // separately below.
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag 16, so the list adds one byte per element on
        // top of the varints. For example, {1, 300} gives 1 + 2 data bytes plus 2 tag bytes = 5.
        // An empty list adds 0.
        size += 1 * chNo_.Count;
      }
      if (hasIsPresetTimeReserve) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, IsPresetTimeReserve);
      }
      if (hasStepReserve) {
        // This counts the tag, the length prefix and the nested message's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(4, StepReserve);
      }
      if (hasTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, TimeOut);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketReserveSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketReserveSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketReserveSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketReserveSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketReserveSet MakeReadOnly() {
      // Freezing the channel list makes the built message unchangeable. After this, Add, Clear or
      // index writes on that list are rejected.
      chNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketReserveSet prototype) {
      return new Builder(prototype);
    }

    private TPacketReserveSet() { }
    static TPacketReserveSet() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketReserveSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder starts from the shared default instance and copies nothing until its first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketReserveSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketReserveSet result;

      /// <summary>
      /// This is the copy-on-write step. Copying via MergeFrom appends the old ChNo values into the
      /// new instance's own list, so the frozen list of the original is never written. The flag is
      /// cleared first so that MergeFrom's own PrepareBuilder call does not copy again.
      /// </summary>
      private TPacketReserveSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketReserveSet original = result;
          result = new TPacketReserveSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketReserveSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the clone, since each builder copies before writing.
        // A writable result is copied into a fresh builder instead.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketReserveSet.Descriptor; }
      }

      public override TPacketReserveSet DefaultInstanceForType {
        get { return TPacketReserveSet.DefaultInstance; }
      }

      /// <summary>
      /// This freezes and returns result without copying. Any later edit on this builder copies
      /// first, so messages already handed out stay unchanged.
      /// </summary>
      public override TPacketReserveSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketReserveSet) {
          return MergeFrom((TPacketReserveSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, and the channel list is
      /// appended. For example, {1, 2} merged with {3} gives {1, 2, 3}. StepReserve is merged field
      /// by field through MergeStepReserve rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TPacketReserveSet other) {
        if (other == TPacketReserveSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        if (other.chNo_.Count != 0) {
          result.chNo_.Add(other.chNo_);
        }
        if (other.HasIsPresetTimeReserve) {
          IsPresetTimeReserve = other.IsPresetTimeReserve;
        }
        if (other.HasStepReserve) {
          MergeStepReserve(other.StepReserve);
        }
        if (other.HasTimeOut) {
          TimeOut = other.TimeOut;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This uses the same tag loop as the other messages. Names resolve through the sorted table,
      /// a zero tag aborts, an end-group tag returns, and unmatched tags are kept as unknown
      /// fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketReserveSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketReserveSetFieldTags[field_ordinal];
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
            case 8: {
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
            case 16:
            // Both encodings of field 2 are accepted. Tag 16 carries one varint per occurrence,
            // while tag 18 carries a length-delimited packed run. In either case the values are
            // appended to the list.
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
            case 24: {
              result.hasIsPresetTimeReserve = input.ReadUInt32(ref result.isPresetTimeReserve_);
              break;
            }
            case 34: {
              // When StepReserve is already set, its fields seed the sub-builder. A sub-message
              // that appears more than once in the input therefore combines all occurrences
              // instead of keeping only the last.
              global::SELNEVEX.TProtoStepReserve.Builder subBuilder = global::SELNEVEX.TProtoStepReserve.CreateBuilder();
              if (result.hasStepReserve) {
                subBuilder.MergeFrom(StepReserve);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the builder property goes through SetStepReserve, which also
              // sets the presence flag.
              StepReserve = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasTimeOut = input.ReadUInt32(ref result.timeOut_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }
      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        // The setter routes through SetOperation so that the copy-on-write step and the presence
        // flag are applied.
        set { SetOperation(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // This returns the live list of the writable result, so edits made through it change the
        // message being built directly. Messages built earlier keep their own frozen list, because
        // PrepareBuilder copied it first.
        get { return PrepareBuilder().chNo_; }
      }
      public int ChNoCount {
        get { return result.ChNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
        // The index must already exist, because the indexer replaces an element and does not grow
        // the list.
        result.chNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddChNo(uint value) {
        PrepareBuilder();
        result.chNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeChNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Every value from the sequence is appended, in order, after the existing ones.
        result.chNo_.Add(values);
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.chNo_.Clear();
        return this;
      }

      public bool HasIsPresetTimeReserve {
        get { return result.hasIsPresetTimeReserve; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsPresetTimeReserve {
        get { return result.IsPresetTimeReserve; }
        set { SetIsPresetTimeReserve(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIsPresetTimeReserve(uint value) {
        PrepareBuilder();
        result.hasIsPresetTimeReserve = true;
        result.isPresetTimeReserve_ = value;
        return this;
      }
      public Builder ClearIsPresetTimeReserve() {
        PrepareBuilder();
        result.hasIsPresetTimeReserve = false;
        result.isPresetTimeReserve_ = 0;
        return this;
      }

      public bool HasStepReserve {
       get { return result.hasStepReserve; }
      }
      public global::SELNEVEX.TProtoStepReserve StepReserve {
        get { return result.StepReserve; }
        set { SetStepReserve(value); }
      }
      public Builder SetStepReserve(global::SELNEVEX.TProtoStepReserve value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = value;
        return this;
      }
      public Builder SetStepReserve(global::SELNEVEX.TProtoStepReserve.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepReserve = true;
        // The given builder is built at this point, and the resulting message is what gets stored
        // here.
        result.stepReserve_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepReserve(global::SELNEVEX.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A set, non-default sub-message is merged field by field with value. Otherwise value is
        // stored as it is.
        if (result.hasStepReserve &&
            result.stepReserve_ != global::SELNEVEX.TProtoStepReserve.DefaultInstance) {
            result.stepReserve_ = global::SELNEVEX.TProtoStepReserve.CreateBuilder(result.stepReserve_).MergeFrom(value).BuildPartial();
        } else {
          result.stepReserve_ = value;
        }
        result.hasStepReserve = true;
        return this;
      }
      public Builder ClearStepReserve() {
        PrepareBuilder();
        result.hasStepReserve = false;
        // Null is the unset state, and the StepReserve getter maps it back to the default
        // instance.
        result.stepReserve_ = null;
        return this;
      }

      public bool HasTimeOut {
        get { return result.hasTimeOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeOut {
        get { return result.TimeOut; }
        set { SetTimeOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeOut(uint value) {
        PrepareBuilder();
        result.hasTimeOut = true;
        result.timeOut_ = value;
        return this;
      }
      public Builder ClearTimeOut() {
        PrepareBuilder();
        result.hasTimeOut = false;
        // This resets the value to 0 as well as clearing the flag, so TimeOut reads 0 and is not
        // written.
        result.timeOut_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
