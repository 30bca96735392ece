// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAutoPlcCondition of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAutoPlcCondition : pb::GeneratedMessage<TProtoAutoPlcCondition, TProtoAutoPlcCondition.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoAutoPlcCondition defaultInstance = new TProtoAutoPlcCondition().MakeReadOnly();
    private static readonly string[] _tProtoAutoPlcConditionFieldNames = new string[] { "AndOrNot", "Index", "StatusType" };
    /// <summary>
    /// Wire tags listed in the same order as the names above, each being field number shifted left
    /// three bits plus wire type 0: AndOrNot is 2&lt;&lt;3 = 16, Index is 3&lt;&lt;3 = 24,
    /// StatusType is 1&lt;&lt;3 = 8.
    /// </summary>
    private static readonly uint[] _tProtoAutoPlcConditionFieldTags = new uint[] { 16, 24, 8 };
    public static TProtoAutoPlcCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAutoPlcCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAutoPlcCondition ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAutoPlcCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAutoPlcCondition, TProtoAutoPlcCondition.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAutoPlcCondition__FieldAccessorTable; }
    }

    /// <summary>
    /// StatusType carries a separate presence flag, so a value of 0 that was set explicitly differs
    /// from one never set; only set values are written and merged.
    /// </summary>
    public const int StatusTypeFieldNumber = 1;
    private bool hasStatusType;
    private uint statusType_;
    public bool HasStatusType {
      get { return hasStatusType; }
    }
    [global::System.CLSCompliant(false)]
    public uint StatusType {
      get { return statusType_; }
    }

    public const int AndOrNotFieldNumber = 2;
    private bool hasAndOrNot;
    private uint andOrNot_;
    public bool HasAndOrNot {
      get { return hasAndOrNot; }
    }
    [global::System.CLSCompliant(false)]
    public uint AndOrNot {
      get { return andOrNot_; }
    }

    public const int IndexFieldNumber = 3;
    /// <summary>
    /// Repeated field; the builder appends to this list, and MakeReadOnly freezes it once the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<uint> index_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> IndexList {
      // Callers receive a read-only view, so a built message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(index_); }
    }
    public int IndexCount {
      get { return index_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetIndex(int index) {
      return index_[index];
    }

    /// <summary>
    /// No field here is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called first so the cached size is filled before any bytes are written.
      CalcSerializedSize();
      // Entries are picked by their sorted position, so index 2 is StatusType, 0 is AndOrNot and 1
      // is Index, while the writes still go out in field-number order 1, 2, 3.
      string[] field_names = _tProtoAutoPlcConditionFieldNames;
      if (hasStatusType) {
        output.WriteUInt32(1, field_names[2], StatusType);
      }
      if (hasAndOrNot) {
        output.WriteUInt32(2, field_names[0], AndOrNot);
      }
      if (index_.Count > 0) {
        // Index is written unpacked, with its own tag before each element, which is what the
        // one-byte-per-element term in CalcSerializedSize counts.
        output.WriteUInt32Array(3, field_names[1], index_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet; any other value is returned as is.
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
    /// Sums the tag and varint size of each present field. For example, with only Index set to [1,
    /// 300], the element bytes are 1 + 2 = 3, plus one tag byte each gives 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatusType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StatusType);
      }
      if (hasAndOrNot) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AndOrNot);
      }
      {
        int dataSize = 0;
        foreach (uint element in IndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 24 fits in one varint byte, so each unpacked element costs exactly one tag byte.
        size += 1 * index_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoAutoPlcCondition ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a fresh builder from the input and freezes the result with
      // BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants first read a varint length prefix, so several messages can follow
      // each other in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAutoPlcCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoAutoPlcCondition MakeReadOnly() {
      // Freezes the repeated list so a shared instance cannot be changed; builders copy before
      // they change anything.
      index_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAutoPlcCondition prototype) {
      return new Builder(prototype);
    }

    private TProtoAutoPlcCondition() { }
    static TProtoAutoPlcCondition() {
      // Reading StepInfo.Descriptor forces the file descriptor's static setup to run before this
      // type's descriptor or accessor table is used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAutoPlcCondition, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen default instance; the first change copies it through
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAutoPlcCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance, and so must
      /// not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAutoPlcCondition result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new instance merged from the old one,
      /// and every mutator calls this before it writes.
      /// </summary>
      private TProtoAutoPlcCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAutoPlcCondition original = result;
          result = new TProtoAutoPlcCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAutoPlcCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of clearing fields, so the old result, which a
        // built message may still use, stays untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the clone, while a mutable one must be copied so the
        // two builders do not change the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAutoPlcCondition.Descriptor; }
      }

      public override TProtoAutoPlcCondition DefaultInstanceForType {
        get { return TProtoAutoPlcCondition.DefaultInstance; }
      }

      public override TProtoAutoPlcCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result shared before returning it, so a later setter on this builder copies
        // first and the returned message stays unchanged.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAutoPlcCondition) {
          return MergeFrom((TProtoAutoPlcCondition) other);
        } else {
          // Messages of another type go through the base class's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAutoPlcCondition other) {
        // Merging the default instance would add nothing, so it returns without copying.
        if (other == TProtoAutoPlcCondition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatusType) {
          // Scalars from other overwrite this builder's values only when other has them set; unset
          // fields in other leave the current values alone.
          StatusType = other.StatusType;
        }
        if (other.HasAndOrNot) {
          AndOrNot = other.AndOrNot;
        }
        if (other.index_.Count != 0) {
          // Repeated values are appended, not replaced: merging [3] into [1, 2] gives [1, 2, 3].
          result.index_.Add(other.index_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the existing unknown fields, only when the input holds a tag this
        // message does not recognize.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from name-keyed input; the name is turned into its
          // wire tag through the paired arrays so the switch below handles it.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAutoPlcConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAutoPlcConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not in the table keeps its data as an unknown field instead of
              // failing the parse.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real zero tag is not valid in the wire format, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, so the collected
              // unknown fields are saved before returning early.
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
              // The presence flag takes whatever the read reports, so it is set only when a value
              // was actually read.
              result.hasStatusType = input.ReadUInt32(ref result.statusType_);
              break;
            }
            case 16: {
              result.hasAndOrNot = input.ReadUInt32(ref result.andOrNot_);
              break;
            }
            case 24:
            // Tag 26 is field 3 with wire type 2, the packed form; accepting both 24 and 26 lets
            // either encoding of Index be read into the same list.
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.index_);
              break;
            }
          }
        }

        // Saved once at the end, so unknown fields found during this read are added to any that
        // were already there.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatusType {
        get { return result.hasStatusType; }
      }
      [global::System.CLSCompliant(false)]
      public uint StatusType {
        get { return result.StatusType; }
        set { SetStatusType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStatusType(uint value) {
        PrepareBuilder();
        result.hasStatusType = true;
        result.statusType_ = value;
        return this;
      }
      public Builder ClearStatusType() {
        PrepareBuilder();
        result.hasStatusType = false;
        // Clearing resets the value to 0 as well as the flag, matching a field that was never set.
        result.statusType_ = 0;
        return this;
      }

      public bool HasAndOrNot {
        get { return result.hasAndOrNot; }
      }
      [global::System.CLSCompliant(false)]
      public uint AndOrNot {
        get { return result.AndOrNot; }
        set { SetAndOrNot(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAndOrNot(uint value) {
        PrepareBuilder();
        result.hasAndOrNot = true;
        result.andOrNot_ = value;
        return this;
      }
      public Builder ClearAndOrNot() {
        PrepareBuilder();
        result.hasAndOrNot = false;
        result.andOrNot_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> IndexList {
        // Returns the live mutable list after copying, so changes made through it go straight into
        // the message being built.
        get { return PrepareBuilder().index_; }
      }
      public int IndexCount {
        get { return result.IndexCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetIndex(int index) {
        return result.GetIndex(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIndex(int index, uint value) {
        PrepareBuilder();
        // The position must lie within the current count of the list.
        result.index_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddIndex(uint value) {
        PrepareBuilder();
        result.index_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all given values after any existing ones, in the order they are enumerated.
        result.index_.Add(values);
        return this;
      }
      public Builder ClearIndex() {
        PrepareBuilder();
        // Empties the list of the copied result only; messages built earlier keep their own frozen
        // lists.
        result.index_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
