// Written in the style of the protobuf-csharp-port classes beside it (message TExternalDevMapInfo of ThermostatMap.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TExternalDevMapInfo : pb::GeneratedMessage<TExternalDevMapInfo, TExternalDevMapInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance, frozen as soon as it is created. Builders start from it and MergeFrom
    /// skips it by reference, so it must never be changed.
    /// </summary>
    private static readonly TExternalDevMapInfo defaultInstance = new TExternalDevMapInfo().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order, not field-number order, because the parse loop finds
    /// them with Array.BinarySearch. WriteTo picks names by position in this array (DevType is
    /// index 1, Chl is index 0), so adding a name means re-sorting and updating those indices.
    /// </summary>
    private static readonly string[] _tExternalDevMapInfoFieldNames = new string[] { "Chl", "DevType", "PlcInfo", "VirtualAuxId" };
    /// <summary>
    /// Wire tags parallel to the names above, each being the field number shifted left three bits
    /// plus the wire type: Chl 3&lt;&lt;3|0 = 24, DevType 1&lt;&lt;3|0 = 8, PlcInfo 4&lt;&lt;3|2 =
    /// 34 (length-delimited), VirtualAuxId 2&lt;&lt;3|0 = 16.
    /// </summary>
    private static readonly uint[] _tExternalDevMapInfoFieldTags = new uint[] { 24, 8, 34, 16 };
    public static TExternalDevMapInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TExternalDevMapInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TExternalDevMapInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TExternalDevMapInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TExternalDevMapInfo, TExternalDevMapInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TExternalDevMapInfo__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value so that an explicit 0 can be told from an
    /// unset field; only set fields are written, sized or merged, and VirtualAuxId and Chl below
    /// follow the same rule.
    /// </summary>
    private bool hasDevType;
    private uint devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int VirtualAuxIdFieldNumber = 2;
    private bool hasVirtualAuxId;
    private uint virtualAuxId_;
    public bool HasVirtualAuxId {
      get { return hasVirtualAuxId; }
    }
    [global::System.CLSCompliant(false)]
    public uint VirtualAuxId {
      get { return virtualAuxId_; }
    }

    public const int ChlFieldNumber = 3;
    private bool hasChl;
    private uint chl_;
    public bool HasChl {
      get { return hasChl; }
    }
    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }

    public const int PlcInfoFieldNumber = 4;
    /// <summary>
    /// MakeReadOnly freezes this list, and PlcInfoList hands out the list itself rather than a
    /// read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TExternalDevPlcInfo> plcInfo_ = new pbc::PopsicleList<global::SELNEVEX.TExternalDevPlcInfo>();
    public scg::IList<global::SELNEVEX.TExternalDevPlcInfo> PlcInfoList {
      get { return plcInfo_; }
    }
    public int PlcInfoCount {
      get { return plcInfo_.Count; }
    }
    public global::SELNEVEX.TExternalDevPlcInfo GetPlcInfo(int index) {
      return plcInfo_[index];
    }

    /// <summary>
    /// Always true: there are no required fields, and the nested PlcInfo entries are not checked
    /// here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 4, each only when present or non-empty, then
    /// unknown fields, so fields read but not recognised survive a round trip. Computing the size
    /// first fills the memoized size before anything is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tExternalDevMapInfoFieldNames;
      if (hasDevType) {
        // Index 1 is "DevType" because of the sorted name array, not because of the field number.
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (hasVirtualAuxId) {
        output.WriteUInt32(2, field_names[3], VirtualAuxId);
      }
      if (hasChl) {
        output.WriteUInt32(3, field_names[0], Chl);
      }
      if (plcInfo_.Count > 0) {
        // Each entry is written as its own length-delimited record under tag 34.
        output.WriteMessageArray(4, field_names[2], plcInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, this class never clears it, so the value reflects the
    /// fields at the first computation.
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
    /// Each present scalar adds a tag byte plus its varint length. For example DevType = 300 costs
    /// 1 + 2 = 3 bytes, while DevType = 5 costs 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasVirtualAuxId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, VirtualAuxId);
      }
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Chl);
      }
      foreach (global::SELNEVEX.TExternalDevPlcInfo element in PlcInfoList) {
        // Counts each entry's tag, its length prefix and the entry's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      // Unknown fields count too, because WriteTo writes them back.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TExternalDevMapInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and freezes the result with
      // BuildParsed. The registry overloads pass the registry on for extension lookup.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants read a varint length prefix first, so several messages can follow
      // one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing, since the message exposes no setters for its scalars. It
    /// returns this so the static field initializer can chain it.
    /// </summary>
    private TExternalDevMapInfo MakeReadOnly() {
      plcInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TExternalDevMapInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance and from Builder.
    /// </summary>
    private TExternalDevMapInfo() { }
    /// <summary>
    /// Reading ThermostatMap.Descriptor forces that class to initialize, so the descriptor and
    /// accessor table read by Descriptor and InternalFieldAccessors exist. The comparison result
    /// itself is discarded.
    /// </summary>
    static TExternalDevMapInfo() {
      object.ReferenceEquals(global::SELNEVEX.ThermostatMap.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TExternalDevMapInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen default instance; nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it; the read-only flag makes the first change copy it
      /// first.
      /// </summary>
      internal Builder(TExternalDevMapInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others (the default instance, a prototype or a
      /// message already built), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TExternalDevMapInfo result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a fresh instance and its content is merged
      /// in. The flag is cleared before MergeFrom because MergeFrom calls this method again and
      /// would otherwise recurse without end. When the shared result is the default instance,
      /// MergeFrom returns at once and the new instance stays empty.
      /// </summary>
      private TExternalDevMapInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDevMapInfo original = result;
          result = new TExternalDevMapInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives an instance this builder
      /// owns.
      /// </summary>
      protected override TExternalDevMapInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default instance, instead of emptying a
      /// result that may be shared.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. An owned one is copied by merging it into a
      /// new builder, so the two builders never write to the same instance; list entries are copied
      /// by reference.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TExternalDevMapInfo.Descriptor; }
      }

      public override TExternalDevMapInfo DefaultInstanceForType {
        get { return TExternalDevMapInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks it shared, so reusing this builder copies first and leaves
      /// the returned message unchanged. Calling it twice without changes returns the same
      /// instance.
      /// </summary>
      public override TExternalDevMapInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TExternalDevMapInfo) {
          return MergeFrom((TExternalDevMapInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values, while unset ones leave them alone.
      /// PlcInfo entries are appended after the existing ones: a builder with 2 entries merged with
      /// a message holding 1 ends with 3.
      /// </summary>
      public override Builder MergeFrom(TExternalDevMapInfo other) {
        if (other == TExternalDevMapInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasVirtualAuxId) {
          VirtualAuxId = other.VirtualAuxId;
        }
        if (other.HasChl) {
          Chl = other.Chl;
        }
        if (other.plcInfo_.Count != 0) {
          result.plcInfo_.Add(other.plcInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A scalar read more than once keeps its
      /// last value, and PlcInfo entries are appended. Unrecognised fields are collected in an
      /// unknown-field builder that is created on demand and stored only at the end or at an
      /// end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a field name is looked up by name and turned into its wire tag,
          // so the switch below treats both input forms alike.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevMapInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevMapInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The builder is seeded with the current unknown fields, so parsing adds to them
                // rather than replacing them.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message, so the loop returns here instead of at end of input.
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
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasVirtualAuxId = input.ReadUInt32(ref result.virtualAuxId_);
              break;
            }
            case 24: {
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
            case 34: {
              // Appends the entries read to the list, parsing each one with the default instance
              // as prototype.
              input.ReadMessageArray(tag, field_name, result.plcInfo_, global::SELNEVEX.TExternalDevPlcInfo.DefaultInstance, extensionRegistry);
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
      /// Reads go straight to result without PrepareBuilder, so querying never triggers a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Copies a shared result first, then sets both value and flag, and returns the builder for
      /// chaining.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and the flag to false, so the field is left out of WriteTo and of
      /// later merges.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasVirtualAuxId {
        get { return result.hasVirtualAuxId; }
      }
      [global::System.CLSCompliant(false)]
      public uint VirtualAuxId {
        get { return result.VirtualAuxId; }
        set { SetVirtualAuxId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVirtualAuxId(uint value) {
        PrepareBuilder();
        result.hasVirtualAuxId = true;
        result.virtualAuxId_ = value;
        return this;
      }
      public Builder ClearVirtualAuxId() {
        PrepareBuilder();
        result.hasVirtualAuxId = false;
        result.virtualAuxId_ = 0;
        return this;
      }

      public bool HasChl {
        get { return result.hasChl; }
      }
      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }
      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        result.chl_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder even for reads, because the caller gets the live list and may change
      /// it; such changes land in this builder's own copy.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TExternalDevPlcInfo> PlcInfoList {
        get { return PrepareBuilder().plcInfo_; }
      }
      /// <summary>
      /// Unlike PlcInfoList, this does not copy a shared result.
      /// </summary>
      public int PlcInfoCount {
        get { return result.PlcInfoCount; }
      }
      public global::SELNEVEX.TExternalDevPlcInfo GetPlcInfo(int index) {
        return result.GetPlcInfo(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched. An
      /// index outside the list fails at the list indexer.
      /// </summary>
      public Builder SetPlcInfo(int index, global::SELNEVEX.TExternalDevPlcInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores builderForValue.Build(), which freezes that builder's message, so later changes to
      /// builderForValue do not reach the stored entry.
      /// </summary>
      public Builder SetPlcInfo(int index, global::SELNEVEX.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPlcInfo(global::SELNEVEX.TExternalDevPlcInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_.Add(value);
        return this;
      }
      public Builder AddPlcInfo(global::SELNEVEX.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in the order they are enumerated, after the existing entries.
      /// </summary>
      public Builder AddRangePlcInfo(scg::IEnumerable<global::SELNEVEX.TExternalDevPlcInfo> values) {
        PrepareBuilder();
        result.plcInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's own list, copying a shared result first.
      /// </summary>
      public Builder ClearPlcInfo() {
        PrepareBuilder();
        result.plcInfo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
