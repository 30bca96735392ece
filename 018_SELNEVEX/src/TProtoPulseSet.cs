// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPulseSet of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPulseSet : pb::GeneratedMessage<TProtoPulseSet, TProtoPulseSet.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoPulseSet defaultInstance = new TProtoPulseSet().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order for the binary search in MergeFrom, with the tags below
    /// parallel to them: "PulseCont" (index 0) pairs with tag 34 = (4 &lt;&lt; 3) | 2, field 4
    /// length-delimited.
    /// </summary>
    private static readonly string[] _tProtoPulseSetFieldNames = new string[] { "PulseCont", "PulseCycleNum", "PulseType" };
    private static readonly uint[] _tProtoPulseSetFieldTags = new uint[] { 34, 16, 24 };
    public static TProtoPulseSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPulseSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPulseSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPulseSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPulseSet, TProtoPulseSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPulseSet__FieldAccessorTable; }
    }

    public const int PulseCycleNumFieldNumber = 2;
    /// <summary>
    /// The has-flag keeps an explicitly set 0 apart from an unset field, which WriteTo leaves out.
    /// </summary>
    private bool hasPulseCycleNum;
    private uint pulseCycleNum_;
    public bool HasPulseCycleNum {
      get { return hasPulseCycleNum; }
    }
    /// <summary>
    /// uint is not a CLS-compliant type, hence the attribute.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint PulseCycleNum {
      get { return pulseCycleNum_; }
    }

    public const int PulseTypeFieldNumber = 3;
    private bool hasPulseType;
    private uint pulseType_;
    public bool HasPulseType {
      get { return hasPulseType; }
    }
    [global::System.CLSCompliant(false)]
    public uint PulseType {
      get { return pulseType_; }
    }

    public const int PulseContFieldNumber = 4;
    /// <summary>
    /// Holds nested TProtoPulseCont messages; the list being empty is what marks the field absent.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoPulseCont> pulseCont_ = new pbc::PopsicleList<global::SELNEVEX.TProtoPulseCont>();
    /// <summary>
    /// Returns the list itself. Once MakeReadOnly has frozen it, changes must go through Builder.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoPulseCont> PulseContList {
      get { return pulseCont_; }
    }
    public int PulseContCount {
      get { return pulseCont_.Count; }
    }
    public global::SELNEVEX.TProtoPulseCont GetPulseCont(int index) {
      return pulseCont_[index];
    }

    /// <summary>
    /// Returns true in every case, so building and parsing never fail for unset fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes sizes first, so each nested element's size is already cached when its length prefix
    /// is written. Fields go out in number order (2, 3, 4), then unknown fields; field_names
    /// indices follow the sorted array.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPulseSetFieldNames;
      if (hasPulseCycleNum) {
        output.WriteUInt32(2, field_names[1], PulseCycleNum);
      }
      if (hasPulseType) {
        output.WriteUInt32(3, field_names[2], PulseType);
      }
      if (pulseCont_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], pulseCont_);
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

    /// <summary>
    /// Adds each present scalar's size, then for each element its tag, length prefix and body size,
    /// then the unknown fields. The total is cached and not recomputed afterwards.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPulseCycleNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, PulseCycleNum);
      }
      if (hasPulseType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, PulseType);
      }
      // Each element's size comes from its own SerializedSize, so this also fills the nested
      // messages' caches.
      foreach (global::SELNEVEX.TProtoPulseCont element in PulseContList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder over the default instance, merges the input
    /// and finishes with BuildParsed.
    /// </summary>
    public static TProtoPulseSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPulseSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so consecutive messages in one stream can be told apart.
    /// </summary>
    public static TProtoPulseSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPulseSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the element list in place and returns the same instance; BuildPartial calls it when
    /// handing out the result.
    /// </summary>
    private TProtoPulseSet MakeReadOnly() {
      pulseCont_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPulseSet prototype) {
      return new Builder(prototype);
    }

    private TProtoPulseSet() { }
    /// <summary>
    /// Evaluating StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor
    /// fields used above are set.
    /// </summary>
    static TProtoPulseSet() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPulseSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance, marked read-only so the first change copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying; used by ToBuilder, CreateBuilder(prototype) and
      /// Clone.
      /// </summary>
      internal Builder(TProtoPulseSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others and so must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPulseSet result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a fresh instance filled by MergeFrom. The
      /// flag is cleared first, because MergeFrom calls back into this method.
      /// </summary>
      private TProtoPulseSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPulseSet original = result;
          result = new TProtoPulseSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPulseSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone; a private one is copied so the builders
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPulseSet.Descriptor; }
      }

      public override TProtoPulseSet DefaultInstanceForType {
        get { return TProtoPulseSet.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and flags it, so later setters copy rather than change the returned
      /// message.
      /// </summary>
      public override TProtoPulseSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPulseSet) {
          return MergeFrom((TProtoPulseSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the default instance by reference. Set scalars overwrite, and nested elements are
      /// appended after the existing ones rather than merged into them.
      /// </summary>
      public override Builder MergeFrom(TProtoPulseSet other) {
        if (other == TProtoPulseSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPulseCycleNum) {
          PulseCycleNum = other.PulseCycleNum;
        }
        if (other.HasPulseType) {
          PulseType = other.PulseType;
        }
        if (other.pulseCont_.Count != 0) {
          result.pulseCont_.Add(other.pulseCont_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, keeping unrecognised fields
      /// in a lazily created unknown-field builder seeded with the existing ones.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag carrying a name means the field came by name; it is mapped to its tag, or
          // kept as unknown if the name is not listed.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPulseSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPulseSetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid protobuf tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group, so reading stops
              // there.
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
            case 16: {
              result.hasPulseCycleNum = input.ReadUInt32(ref result.pulseCycleNum_);
              break;
            }
            case 24: {
              result.hasPulseType = input.ReadUInt32(ref result.pulseType_);
              break;
            }
            // Field 4, wire type 2: each occurrence is parsed as a TProtoPulseCont using its
            // default instance as the prototype, and appended.
            case 34: {
              input.ReadMessageArray(tag, field_name, result.pulseCont_, global::SELNEVEX.TProtoPulseCont.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPulseCycleNum {
        get { return result.hasPulseCycleNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint PulseCycleNum {
        get { return result.PulseCycleNum; }
        set { SetPulseCycleNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPulseCycleNum(uint value) {
        PrepareBuilder();
        result.hasPulseCycleNum = true;
        result.pulseCycleNum_ = value;
        return this;
      }
      public Builder ClearPulseCycleNum() {
        PrepareBuilder();
        result.hasPulseCycleNum = false;
        result.pulseCycleNum_ = 0;
        return this;
      }

      public bool HasPulseType {
        get { return result.hasPulseType; }
      }
      [global::System.CLSCompliant(false)]
      public uint PulseType {
        get { return result.PulseType; }
        set { SetPulseType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPulseType(uint value) {
        PrepareBuilder();
        result.hasPulseType = true;
        result.pulseType_ = value;
        return this;
      }
      public Builder ClearPulseType() {
        PrepareBuilder();
        result.hasPulseType = false;
        result.pulseType_ = 0;
        return this;
      }

      /// <summary>
      /// PrepareBuilder makes the list private to this builder before it is handed out for direct
      /// changes.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoPulseCont> PulseContList {
        get { return PrepareBuilder().pulseCont_; }
      }
      public int PulseContCount {
        get { return result.PulseContCount; }
      }
      public global::SELNEVEX.TProtoPulseCont GetPulseCont(int index) {
        return result.GetPulseCont(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// untouched.
      /// </summary>
      public Builder SetPulseCont(int index, global::SELNEVEX.TProtoPulseCont value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pulseCont_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built at call time; later changes to that builder do not reach this
      /// list.
      /// </summary>
      public Builder SetPulseCont(int index, global::SELNEVEX.TProtoPulseCont.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.pulseCont_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPulseCont(global::SELNEVEX.TProtoPulseCont value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pulseCont_.Add(value);
        return this;
      }
      /// <summary>
      /// Adds the built form of the nested builder, so later edits to that builder are not seen
      /// here.
      /// </summary>
      public Builder AddPulseCont(global::SELNEVEX.TProtoPulseCont.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.pulseCont_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value in order after the current elements.
      /// </summary>
      public Builder AddRangePulseCont(scg::IEnumerable<global::SELNEVEX.TProtoPulseCont> values) {
        PrepareBuilder();
        result.pulseCont_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's list; messages built earlier keep their elements.
      /// </summary>
      public Builder ClearPulseCont() {
        PrepareBuilder();
        result.pulseCont_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
