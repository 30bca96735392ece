// Written in the style of the protobuf-csharp-port classes beside it (message TPacketJump of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketJump : pb::GeneratedMessage<TPacketJump, TPacketJump.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared, frozen, empty instance. A new Builder starts from it and Clear returns to it.
    /// MergeFrom compares against it by reference and does nothing on a match, so merging the
    /// default copies nothing.
    /// </summary>
    private static readonly TPacketJump defaultInstance = new TPacketJump().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it ("ChNo" sorts before
    /// "StepNo"). The tag at the same index in _tPacketJumpFieldTags is the one used for that name.
    /// </summary>
    private static readonly string[] _tPacketJumpFieldNames = new string[] { "ChNo", "StepNo" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 0 (varint): field 1
    /// gives 8 and field 2 gives 16.
    /// </summary>
    private static readonly uint[] _tPacketJumpFieldTags = new uint[] { 8, 16 };
    public static TPacketJump DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketJump DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketJump ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketJump__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketJump, TPacketJump.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketJump__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Wraps the list read-only, so callers of a built message cannot change its ChNo values
      // through it.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }
    public int ChNoCount {
      get { return chNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    public const int StepNoFieldNumber = 2;
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }
    public int StepNoCount {
      get { return stepNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketJumpFieldNames;
      // An empty repeated field writes nothing. Each element is written with its own tag rather
      // than as one packed block, which matches the one tag byte per element counted in
      // CalcSerializedSize.
      if (chNo_.Count > 0) {
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      if (stepNo_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], stepNo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Any other value is returned as is, so each instance
    /// computes its size at most once.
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
    /// For each repeated field, sums the varint length of every value plus one byte per element for
    /// its tag, since tags 8 and 16 fit in one byte. Example: ChNo {1, 300} gives data sizes 1 and
    /// 2 plus 2 tag bytes, so 5; an empty StepNo adds 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in ChNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * chNo_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * stepNo_.Count;
      }
      // WriteTo writes back any unknown fields kept from parsing, so they are counted here as
      // well.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input into it and returns
    /// the frozen message from BuildParsed.
    /// </summary>
    public static TPacketJump ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketJump ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketJump ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketJump ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketJump ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketJump ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketJump ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketJump ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and consumes only that many bytes, so several messages
    /// can follow one another in one stream.
    /// </summary>
    public static TPacketJump ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketJump ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so later Add or Set calls on them are refused. BuildPartial calls this
    /// before handing the message out.
    /// </summary>
    private TPacketJump MakeReadOnly() {
      chNo_.MakeReadOnly();
      stepNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketJump prototype) {
      return new Builder(prototype);
    }

    private TPacketJump() { }
    /// <summary>
    /// Reading ChlCtrl.Descriptor runs that class's static setup. This ensures the descriptor and
    /// accessor table returned by Descriptor and InternalFieldAccessors exist before this type is
    /// used.
    /// </summary>
    static TPacketJump() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketJump, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the frozen default. Nothing is allocated until the first change calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom itself and marks it read-only, so the first change copies it instead of
      /// altering the prototype passed to ToBuilder.
      /// </summary>
      internal Builder(TPacketJump cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be a shared or already-built message that must not be changed in
      /// place.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketJump result;

      /// <summary>
      /// Copy-on-write step that every mutating member calls first: it swaps in a new empty message
      /// and merges the old one into it. The inner MergeFrom calls PrepareBuilder again, but the
      /// flag is already false by then, so there is no recursion.
      /// </summary>
      private TPacketJump PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketJump original = result;
          result = new TPacketJump();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketJump MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating; the next change copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging, so
      /// the two builders never share the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketJump.Descriptor; }
      }

      public override TPacketJump DefaultInstanceForType {
        get { return TPacketJump.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and flags it read-only, so a later change to this builder copies it first
      /// and the returned message stays as it was. Calling this twice returns the same instance.
      /// </summary>
      public override TPacketJump BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketJump) {
          return MergeFrom((TPacketJump) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated fields are appended, not replaced. With ChNo {1} here and {2, 3} in other, the
      /// result is {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(TPacketJump other) {
        if (other == TPacketJump.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          result.chNo_.Add(other.chNo_);
        }
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. The unknown-field builder is
      /// created only when the first unrecognised field is met, starting from the fields already
      /// held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input reported the field by name. A matched name is turned
          // into its tag; an unmatched one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketJumpFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketJumpFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 is rejected. An end-group tag finishes this message when it is read as a nested
          // group. Any other unhandled tag is stored among the unknown fields.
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
            // 8 is field 1 as a single varint, and 10 is field 1 length-delimited, i.e. a packed
            // run ((1 << 3) | 2). Both are accepted, so either encoding appends to chNo_.
            case 8:
            case 10: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
            // The same pair for field 2: 16 unpacked and 18 packed.
            case 16:
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
          }
        }

        // Unknown fields gathered in the loop replace this builder's set only once, at the end.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Returns the mutable list of the builder's own copy, so edits go straight into the
        // message being built.
        get { return PrepareBuilder().chNo_; }
      }
      public int ChNoCount {
        // Reads result without PrepareBuilder, so counting never triggers a copy.
        get { return result.ChNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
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
        result.chNo_.Add(values);
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.chNo_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        // Works like ChNoList: it returns the builder's own mutable StepNo list after any needed
        // copy.
        get { return PrepareBuilder().stepNo_; }
      }
      public int StepNoCount {
        get { return result.StepNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetStepNo(int index) {
        return result.GetStepNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(int index, uint value) {
        PrepareBuilder();
        result.stepNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddStepNo(uint value) {
        PrepareBuilder();
        result.stepNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeStepNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.stepNo_.Add(values);
        return this;
      }
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.stepNo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
