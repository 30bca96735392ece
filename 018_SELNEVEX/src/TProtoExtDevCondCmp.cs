// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCondCmp of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondCmp : pb::GeneratedMessage<TProtoExtDevCondCmp, TProtoExtDevCondCmp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The empty message shared by new builders and Clear. MergeFrom skips it by reference
    /// comparison.
    /// </summary>
    private static readonly TProtoExtDevCondCmp defaultInstance = new TProtoExtDevCondCmp().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so the parser's binary search works. _tProtoExtDevCondCmpFieldTags must
    /// keep the same order, index for index.
    /// </summary>
    private static readonly string[] _tProtoExtDevCondCmpFieldNames = new string[] { "CmpType", "FunIndex", "Single" };
    /// <summary>
    /// The tags are field number times eight with varint wire type: 8, 16 and 24. The parser also
    /// accepts 26, the length-delimited form of field 3.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCondCmpFieldTags = new uint[] { 8, 16, 24 };
    public static TProtoExtDevCondCmp DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondCmp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondCmp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondCmp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondCmp, TProtoExtDevCondCmp.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondCmp__FieldAccessorTable; }
    }

    public const int CmpTypeFieldNumber = 1;
    /// <summary>
    /// The has-flag lets a CmpType of 0 that was set explicitly be written, while an unset one is
    /// left out.
    /// </summary>
    private bool hasCmpType;
    private uint cmpType_;
    public bool HasCmpType {
      get { return hasCmpType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int FunIndexFieldNumber = 2;
    private bool hasFunIndex;
    private uint funIndex_;
    public bool HasFunIndex {
      get { return hasFunIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint FunIndex {
      get { return funIndex_; }
    }

    public const int SingleFieldNumber = 3;
    /// <summary>
    /// Holds the Single values in insertion order. MakeReadOnly freezes this same list once the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<uint> single_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SingleList {
      // Wraps the list in a read-only view, so holders of a built message cannot change its
      // contents through this property.
      get { return pbc::Lists.AsReadOnly(single_); }
    }
    public int SingleCount {
      get { return single_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSingle(int index) {
      // An index outside 0 to SingleCount-1 makes the list throw.
      return single_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes CmpType and FunIndex if set, then the Single elements, then unknown fields.
    /// CalcSerializedSize runs first so the cached size matches what is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCondCmpFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[0], CmpType);
      }
      if (hasFunIndex) {
        output.WriteUInt32(2, field_names[1], FunIndex);
      }
      // An empty list writes nothing. Otherwise each element is written with its own tag, which
      // matches the size below that counts one tag byte per element.
      if (single_.Count > 0) {
        output.WriteUInt32Array(3, field_names[2], single_);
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

    /// <summary>
    /// Computes the size once and caches it; the cache is never cleared. For the repeated field it
    /// adds each element's varint length plus one tag byte each. Example: Single = {1, 300} gives
    /// varint sizes 1 and 2, plus 2 tag bytes, for 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasFunIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FunIndex);
      }
      {
        int dataSize = 0;
        foreach (uint element in SingleList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 24 fits in one varint byte, so each element adds exactly one byte for its tag.
        size += 1 * single_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevCondCmp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondCmp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so a built message keeps its values even though a builder filled
    /// that same list.
    /// </summary>
    private TProtoExtDevCondCmp MakeReadOnly() {
      single_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCondCmp prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCondCmp() { }
    /// <summary>
    /// The discarded comparison only forces StepInfo.Descriptor to be evaluated, running that
    /// class's static setup before this type's descriptor is used.
    /// </summary>
    static TProtoExtDevCondCmp() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondCmp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCondCmp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoExtDevCondCmp result;

      /// <summary>
      /// While the result is shared, this creates a new message and merges the old one in. That
      /// copies the Single elements into the new message's own list, so edits never reach the
      /// frozen list.
      /// </summary>
      private TProtoExtDevCondCmp PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondCmp original = result;
          result = new TProtoExtDevCondCmp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondCmp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A private result is copied into a fresh builder, so the two builders never share a mutable
      /// list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCondCmp.Descriptor; }
      }

      public override TProtoExtDevCondCmp DefaultInstanceForType {
        get { return TProtoExtDevCondCmp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and marks the result as shared, so the next change made through this builder works
      /// on a copy.
      /// </summary>
      public override TProtoExtDevCondCmp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCondCmp) {
          return MergeFrom((TProtoExtDevCondCmp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite ours. Single elements are appended, not replaced: a
      /// builder holding {1} merged with {2, 3} ends with {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCondCmp other) {
        if (other == TProtoExtDevCondCmp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.HasFunIndex) {
          FunIndex = other.FunIndex;
        }
        if (other.single_.Count != 0) {
          result.single_.Add(other.single_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends. Unknown tags and names are kept in a lazily created
      /// unknown-field builder, which is seeded with the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the field was named rather than numbered. The name is
          // turned into its tag through the sorted arrays.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCondCmpFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCondCmpFieldTags[field_ordinal];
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
              // A tag of 0 is never valid here.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, and unknown fields
              // gathered so far are saved first.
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
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 16: {
              result.hasFunIndex = input.ReadUInt32(ref result.funIndex_);
              break;
            }
            // 24 carries one unpacked element and 26 a packed run. Both are appended to single_,
            // so either encoding of field 3 can be read, and repeated occurrences add up.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.single_);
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
      /// <summary>
      /// Resets the flag and sets the value back to 0, as for a field that was never set.
      /// </summary>
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      public bool HasFunIndex {
        get { return result.hasFunIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint FunIndex {
        get { return result.FunIndex; }
        set { SetFunIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFunIndex(uint value) {
        PrepareBuilder();
        result.hasFunIndex = true;
        result.funIndex_ = value;
        return this;
      }
      public Builder ClearFunIndex() {
        PrepareBuilder();
        result.hasFunIndex = false;
        result.funIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list after PrepareBuilder, so edits through it change the message being
      /// built directly.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SingleList {
        get { return PrepareBuilder().single_; }
      }
      /// <summary>
      /// Reads go straight to result without PrepareBuilder, so no copy is made just to read.
      /// </summary>
      public int SingleCount {
        get { return result.SingleCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSingle(int index) {
        return result.GetSingle(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSingle(int index, uint value) {
        PrepareBuilder();
        result.single_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddSingle(uint value) {
        PrepareBuilder();
        result.single_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeSingle(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.single_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the Single list; CmpType and FunIndex keep their values.
      /// </summary>
      public Builder ClearSingle() {
        PrepareBuilder();
        result.single_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
