// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCondition of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondition : pb::GeneratedMessage<TProtoExtDevCondition, TProtoExtDevCondition.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message. MakeReadOnly freezes its empty SigIndex list, so the list cannot be
    /// changed through this instance.
    /// </summary>
    private static readonly TProtoExtDevCondition defaultInstance = new TProtoExtDevCondition().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the parser's binary search. "CmpType" at index 0 pairs with tag 8,
    /// and "SigIndex" at index 1 with tag 16.
    /// </summary>
    private static readonly string[] _tProtoExtDevConditionFieldNames = new string[] { "CmpType", "SigIndex" };
    /// <summary>
    /// 8 is field 1 as a varint: (1&lt;&lt;3)|0. 16 is field 2 as a single varint: (2&lt;&lt;3)|0.
    /// The parser also accepts 18, the packed length-delimited form of field 2.
    /// </summary>
    private static readonly uint[] _tProtoExtDevConditionFieldTags = new uint[] { 8, 16 };
    public static TProtoExtDevCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondition ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondition, TProtoExtDevCondition.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondition__FieldAccessorTable; }
    }

    public const int CmpTypeFieldNumber = 1;
    private bool hasCmpType;
    private uint cmpType_;
    /// <summary>
    /// Tells an explicit 0 apart from an unset CmpType; only a set value is written.
    /// </summary>
    public bool HasCmpType {
      get { return hasCmpType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int SigIndexFieldNumber = 2;
    /// <summary>
    /// The list stays writable inside a builder's private copy and is frozen by MakeReadOnly once
    /// the builder hands the message out.
    /// </summary>
    private pbc::PopsicleList<uint> sigIndex_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SigIndexList {
      // Wraps the list in a read-only view so callers cannot change a built message through it.
      get { return pbc::Lists.AsReadOnly(sigIndex_); }
    }
    public int SigIndexCount {
      get { return sigIndex_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSigIndex(int index) {
      // An index outside 0 to SigIndexCount-1 fails in the list's indexer.
      return sigIndex_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before anything is written.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevConditionFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[0], CmpType);
      }
      if (sigIndex_.Count > 0) {
        // Writes each element with its own tag 16 rather than as one packed run, matching the size
        // calculation's one tag byte per element.
        output.WriteUInt32Array(2, field_names[1], sigIndex_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      {
        // Example: CmpType 5 costs 2 bytes. SigIndex [1, 300] gives dataSize 1 + 2 = 3, because
        // 300 needs two varint bytes. One tag byte per element adds 2, for 7 bytes plus the
        // unknown fields.
        int dataSize = 0;
        foreach (uint element in SigIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element's tag, 16, fits in one varint byte, hence 1 times the count.
        size += 1 * sigIndex_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevCondition ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a new builder and returns the built message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a varint length prefix before the message bytes, so consecutive messages can share
      // one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoExtDevCondition MakeReadOnly() {
      // Freezing the list is what makes the built message unchangeable. The builder then copies
      // before any further edit.
      sigIndex_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCondition prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCondition() { }
    static TProtoExtDevCondition() {
      // Touches StepInfo.Descriptor only to run StepInfo's static setup before this type's
      // descriptors are used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondition, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing the empty default; the first change makes a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, meaning its list may already be frozen, so it must be
      /// copied before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCondition result;

      /// <summary>
      /// Copy-on-write step: a fresh message gets the original's CmpType and SigIndex entries
      /// through MergeFrom. The flag is cleared beforehand because MergeFrom calls back into
      /// PrepareBuilder.
      /// </summary>
      private TProtoExtDevCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondition original = result;
          result = new TProtoExtDevCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondition MessageBeingBuilt {
        // Gives reflection-based access a writable copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Replaces the message rather than emptying its list, so messages built earlier keep their
        // values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result is shared because both builders copy before writing. A writable one
        // is duplicated so the clone does not see later edits.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCondition.Descriptor; }
      }

      public override TProtoExtDevCondition DefaultInstanceForType {
        get { return TProtoExtDevCondition.DefaultInstance; }
      }

      public override TProtoExtDevCondition BuildPartial() {
        // Freezes the list and marks the builder read-only, so the returned message is not touched
        // by later builder calls.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of another type goes through the base class's descriptor-driven merge.
        if (other is TProtoExtDevCondition) {
          return MergeFrom((TProtoExtDevCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCondition other) {
        // Merging the shared default changes nothing, so no copy is made.
        if (other == TProtoExtDevCondition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          // A set CmpType on other overwrites the current one.
          CmpType = other.CmpType;
        }
        if (other.sigIndex_.Count != 0) {
          // Repeated values are appended, not replaced: merging [3] into a builder holding [1, 2]
          // yields [1, 2, 3].
          result.sigIndex_.Add(other.sigIndex_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsed fields are added to what the builder already holds.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based streams. For example, "SigIndex" is found
          // at index 1 and parsed as tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevConditionFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside another
              // message; the gathered unknown fields are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any unmatched tag is stored as an unknown field, so it is written back unchanged.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag comes from the read call's result, and a repeated field 1 keeps the
              // last value read.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 16:
            // Both encodings of field 2 land here. Tag 16 carries one value and tag 18 a
            // length-delimited packed run; values are appended in stream order either way.
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.sigIndex_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCmpType {
        get { return result.hasCmpType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CmpType {
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SigIndexList {
        // Goes through PrepareBuilder, so the list returned is the private copy's and edits to it
        // change only this builder.
        get { return PrepareBuilder().sigIndex_; }
      }
      public int SigIndexCount {
        get { return result.SigIndexCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSigIndex(int index) {
        // Reads the current result without making a copy.
        return result.GetSigIndex(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSigIndex(int index, uint value) {
        PrepareBuilder();
        // The index must already exist; this replaces an element and cannot append.
        result.sigIndex_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddSigIndex(uint value) {
        PrepareBuilder();
        result.sigIndex_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeSigIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value in enumeration order after the existing ones.
        result.sigIndex_.Add(values);
        return this;
      }
      public Builder ClearSigIndex() {
        PrepareBuilder();
        // Empties the private copy's list, not the list of a message already built.
        result.sigIndex_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
