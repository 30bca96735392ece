// Written in the style of the protobuf-csharp-port classes beside it (message TPacketPlcStatus of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPlcStatus : pb::GeneratedMessage<TPacketPlcStatus, TPacketPlcStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. The Builder starts from it, returns to it on Clear, and MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly TPacketPlcStatus defaultInstance = new TPacketPlcStatus().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal string comparison for the binary search in MergeFrom. "AU" precedes "Air"
    /// because 'U' (0x55) is below 'i' (0x69), and "N128" precedes "N2" because '1' is below '2'.
    /// </summary>
    private static readonly string[] _tPacketPlcStatusFieldNames = new string[] { "AU", "Air", "CommStatus", "MTW", "N128", "N2", "PlcType" };
    /// <summary>
    /// Same positions as the names array. Tag = field number * 8 + wire type, e.g. CommStatus 2*8+0
    /// = 16 (varint) and Air 7*8+2 = 58 (length-delimited). The seven entries cover fields 1 to 7.
    /// </summary>
    private static readonly uint[] _tPacketPlcStatusFieldTags = new uint[] { 50, 58, 16, 42, 34, 26, 8 };
    public static TPacketPlcStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPlcStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPlcStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TPacketPlcStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPlcStatus, TPacketPlcStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TPacketPlcStatus__FieldAccessorTable; }
    }

    public const int PlcTypeFieldNumber = 1;
    /// <summary>
    /// hasPlcType and the other has flags record presence on their own, so a scalar set to 0 is
    /// still written while an unset one is skipped.
    /// </summary>
    private bool hasPlcType;
    private uint plcType_;
    public bool HasPlcType {
      get { return hasPlcType; }
    }
    [global::System.CLSCompliant(false)]
    public uint PlcType {
      get { return plcType_; }
    }

    /// <summary>
    /// CommStatus is a second varint scalar, stored the same way as PlcType: a has flag plus a
    /// plain uint value.
    /// </summary>
    public const int CommStatusFieldNumber = 2;
    private bool hasCommStatus;
    private uint commStatus_;
    public bool HasCommStatus {
      get { return hasCommStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint CommStatus {
      get { return commStatus_; }
    }

    public const int N2FieldNumber = 3;
    private bool hasN2;
    private global::SELNEVEX.TProtoPlcStatus_N2 n2_;
    public bool HasN2 {
      get { return hasN2; }
    }
    public global::SELNEVEX.TProtoPlcStatus_N2 N2 {
      // The fallback means N2 and the other four nested getters below never return null. Use HasN2
      // and its siblings to tell whether a value was actually set or parsed.
      get { return n2_ ?? global::SELNEVEX.TProtoPlcStatus_N2.DefaultInstance; }
    }

    public const int N128FieldNumber = 4;
    private bool hasN128;
    private global::SELNEVEX.TProtoPlcStatus_N128 n128_;
    public bool HasN128 {
      get { return hasN128; }
    }
    public global::SELNEVEX.TProtoPlcStatus_N128 N128 {
      get { return n128_ ?? global::SELNEVEX.TProtoPlcStatus_N128.DefaultInstance; }
    }

    public const int MTWFieldNumber = 5;
    private bool hasMTW;
    private global::SELNEVEX.TProtoPlcStatus_MTW mTW_;
    public bool HasMTW {
      get { return hasMTW; }
    }
    public global::SELNEVEX.TProtoPlcStatus_MTW MTW {
      get { return mTW_ ?? global::SELNEVEX.TProtoPlcStatus_MTW.DefaultInstance; }
    }

    public const int AUFieldNumber = 6;
    private bool hasAU;
    private global::SELNEVEX.TProtoPlcStatus_AU aU_;
    public bool HasAU {
      get { return hasAU; }
    }
    public global::SELNEVEX.TProtoPlcStatus_AU AU {
      get { return aU_ ?? global::SELNEVEX.TProtoPlcStatus_AU.DefaultInstance; }
    }

    public const int AirFieldNumber = 7;
    private bool hasAir;
    private global::SELNEVEX.TProtoPlcStatus_Air air_;
    public bool HasAir {
      get { return hasAir; }
    }
    public global::SELNEVEX.TProtoPlcStatus_Air Air {
      get { return air_ ?? global::SELNEVEX.TProtoPlcStatus_Air.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Nothing is checked because no field is required, so this is always true.
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in field number order 1 to 7, then replays any unknown fields
    /// captured during parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first. The result is ignored here.
      CalcSerializedSize();
      string[] field_names = _tPacketPlcStatusFieldNames;
      if (hasPlcType) {
        // Indices into field_names follow name order, not field number: PlcType is 6, CommStatus
        // 2, N2 5, N128 4, MTW 3, AU 0 and Air 1. Swapping an index writes the wrong name for the
        // field.
        output.WriteUInt32(1, field_names[6], PlcType);
      }
      if (hasCommStatus) {
        output.WriteUInt32(2, field_names[2], CommStatus);
      }
      if (hasN2) {
        output.WriteMessage(3, field_names[5], N2);
      }
      if (hasN128) {
        output.WriteMessage(4, field_names[4], N128);
      }
      if (hasMTW) {
        output.WriteMessage(5, field_names[3], MTW);
      }
      if (hasAU) {
        output.WriteMessage(6, field_names[0], AU);
      }
      if (hasAir) {
        output.WriteMessage(7, field_names[1], Air);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache for the encoded size. -1 means it has not been computed yet.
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
    /// Adds the tag-plus-payload size of each present field and the unknown fields, then caches the
    /// total. Example: CommStatus = 300 alone costs 1 byte for tag 16 plus 2 varint bytes (300 is
    /// above 127), giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, PlcType);
      }
      if (hasCommStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CommStatus);
      }
      if (hasN2) {
        // Nested messages are counted with their length prefix as well as their own encoded size.
        size += pb::CodedOutputStream.ComputeMessageSize(3, N2);
      }
      if (hasN128) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, N128);
      }
      if (hasMTW) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, MTW);
      }
      if (hasAU) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, AU);
      }
      if (hasAir) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Air);
      }
      // Unknown fields are included so the cached size agrees with what WriteTo produces.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads create a new builder, merge the whole input into it and finish with
    /// BuildParsed. They vary only in source type and extension registry.
    /// </summary>
    public static TPacketPlcStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix ahead of the message, so a stream can carry several of these in
    /// sequence.
    /// </summary>
    public static TPacketPlcStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketPlcStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. The Builder's read-only flag is what keeps a built message from
    /// being altered afterwards.
    /// </summary>
    private TPacketPlcStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketPlcStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so callers obtain instances through DefaultInstance, the parsers or a Builder.
    /// </summary>
    private TPacketPlcStatus() { }
    static TPacketPlcStatus() {
      // Touching PlcStatusInfo.Descriptor makes that class finish its static setup before this
      // type's descriptor and accessor table are read. The comparison result is not used.
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPlcStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins with the shared default marked read-only, so nothing is copied until a setter or
      /// merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Reuses the given message as is. The copy happens lazily in PrepareBuilder when a change is
      /// first made.
      /// </summary>
      internal Builder(TPacketPlcStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with code outside this builder and so must be copied before
      /// any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketPlcStatus result;

      /// <summary>
      /// Every setter, clear and merge calls this first. On a shared result it installs a new empty
      /// message and merges the old one in. Clearing the flag before MergeFrom stops MergeFrom's
      /// own PrepareBuilder call from copying again in an endless loop.
      /// </summary>
      private TPacketPlcStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPlcStatus original = result;
          result = new TPacketPlcStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPlcStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Does not touch the current result, which may already be in use as a built message. It only
      /// points back at the default.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// If result is writable, the clone gets its own copy, so changes through either builder stay
      /// separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketPlcStatus.Descriptor; }
      }

      public override TPacketPlcStatus DefaultInstanceForType {
        get { return TPacketPlcStatus.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so later changes through this builder work on
      /// a fresh copy and the returned message stays as it is.
      /// </summary>
      public override TPacketPlcStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only TPacketPlcStatus gets the typed merge. Any other message type is handled by the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPlcStatus) {
          return MergeFrom((TPacketPlcStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPlcStatus other) {
        // Only the shared empty instance is skipped, by reference. Other empty messages still
        // trigger the copy in PrepareBuilder.
        if (other == TPacketPlcStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlcType) {
          // The two scalars take other's value when present. The five nested messages are merged
          // through their Merge methods.
          PlcType = other.PlcType;
        }
        if (other.HasCommStatus) {
          CommStatus = other.CommStatus;
        }
        if (other.HasN2) {
          MergeN2(other.N2);
        }
        if (other.HasN128) {
          MergeN128(other.N128);
        }
        if (other.HasMTW) {
          MergeMTW(other.MTW);
        }
        if (other.HasAU) {
          MergeAU(other.AU);
        }
        if (other.HasAir) {
          MergeAir(other.Air);
        }
        // Unknown fields of both messages are kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Processes tags until the input ends or an end-group tag is met, dispatching on the numeric
      /// tag. A field that appears twice is overwritten if scalar and merged if nested.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag carrying a name is resolved through the sorted names array, e.g. "N2" is at
          // index 5 and maps to tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPlcStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPlcStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names with no match are stored as unknown fields, and continue skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot be mapped to any field and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is nested as a group.
              // Collected unknown fields are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has flag is set from ReadUInt32's return value, and the value is written
              // straight into result.
              result.hasPlcType = input.ReadUInt32(ref result.plcType_);
              break;
            }
            case 16: {
              result.hasCommStatus = input.ReadUInt32(ref result.commStatus_);
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoPlcStatus_N2.Builder subBuilder = global::SELNEVEX.TProtoPlcStatus_N2.CreateBuilder();
              // An earlier value of field 3 is merged in first, so repeated occurrences
              // accumulate.
              if (result.hasN2) {
                subBuilder.MergeFrom(N2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through SetN2, which sets hasN2. PrepareBuilder does nothing here because the
              // builder is already writable.
              N2 = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoPlcStatus_N128.Builder subBuilder = global::SELNEVEX.TProtoPlcStatus_N128.CreateBuilder();
              if (result.hasN128) {
                subBuilder.MergeFrom(N128);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              N128 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::SELNEVEX.TProtoPlcStatus_MTW.Builder subBuilder = global::SELNEVEX.TProtoPlcStatus_MTW.CreateBuilder();
              if (result.hasMTW) {
                subBuilder.MergeFrom(MTW);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MTW = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::SELNEVEX.TProtoPlcStatus_AU.Builder subBuilder = global::SELNEVEX.TProtoPlcStatus_AU.CreateBuilder();
              if (result.hasAU) {
                subBuilder.MergeFrom(AU);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AU = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::SELNEVEX.TProtoPlcStatus_Air.Builder subBuilder = global::SELNEVEX.TProtoPlcStatus_Air.CreateBuilder();
              if (result.hasAir) {
                subBuilder.MergeFrom(Air);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Air = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are saved only after the loop ends, not per field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlcType {
        get { return result.hasPlcType; }
      }
      [global::System.CLSCompliant(false)]
      public uint PlcType {
        get { return result.PlcType; }
        set { SetPlcType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPlcType(uint value) {
        PrepareBuilder();
        result.hasPlcType = true;
        result.plcType_ = value;
        return this;
      }
      public Builder ClearPlcType() {
        PrepareBuilder();
        result.hasPlcType = false;
        // Zeroes the value and drops the flag, so WriteTo and CalcSerializedSize skip field 1.
        result.plcType_ = 0;
        return this;
      }

      public bool HasCommStatus {
        get { return result.hasCommStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint CommStatus {
        get { return result.CommStatus; }
        set { SetCommStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCommStatus(uint value) {
        PrepareBuilder();
        result.hasCommStatus = true;
        result.commStatus_ = value;
        return this;
      }
      public Builder ClearCommStatus() {
        PrepareBuilder();
        result.hasCommStatus = false;
        // Clearing leaves CommStatus reading as 0 with HasCommStatus false.
        result.commStatus_ = 0;
        return this;
      }

      public bool HasN2 {
       get { return result.hasN2; }
      }
      public global::SELNEVEX.TProtoPlcStatus_N2 N2 {
        get { return result.N2; }
        set { SetN2(value); }
      }
      public Builder SetN2(global::SELNEVEX.TProtoPlcStatus_N2 value) {
        // Null is refused. Use ClearN2 to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN2 = true;
        result.n2_ = value;
        return this;
      }
      public Builder SetN2(global::SELNEVEX.TProtoPlcStatus_N2.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN2 = true;
        // Builds the passed builder at this point, so edits made to it afterwards are not seen.
        result.n2_ = builderForValue.Build();
        return this;
      }
      public Builder MergeN2(global::SELNEVEX.TProtoPlcStatus_N2 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into the existing value only when one is present and is not the shared default.
        // Otherwise value replaces it by reference.
        if (result.hasN2 &&
            result.n2_ != global::SELNEVEX.TProtoPlcStatus_N2.DefaultInstance) {
            result.n2_ = global::SELNEVEX.TProtoPlcStatus_N2.CreateBuilder(result.n2_).MergeFrom(value).BuildPartial();
        } else {
          result.n2_ = value;
        }
        result.hasN2 = true;
        return this;
      }
      public Builder ClearN2() {
        PrepareBuilder();
        result.hasN2 = false;
        // A null field reads back as TProtoPlcStatus_N2.DefaultInstance through the message
        // getter.
        result.n2_ = null;
        return this;
      }

      public bool HasN128 {
       get { return result.hasN128; }
      }
      public global::SELNEVEX.TProtoPlcStatus_N128 N128 {
        get { return result.N128; }
        set { SetN128(value); }
      }
      public Builder SetN128(global::SELNEVEX.TProtoPlcStatus_N128 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN128 = true;
        result.n128_ = value;
        return this;
      }
      public Builder SetN128(global::SELNEVEX.TProtoPlcStatus_N128.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN128 = true;
        result.n128_ = builderForValue.Build();
        return this;
      }
      public Builder MergeN128(global::SELNEVEX.TProtoPlcStatus_N128 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasN128 &&
            result.n128_ != global::SELNEVEX.TProtoPlcStatus_N128.DefaultInstance) {
            // Merging goes through a new sub-builder seeded with the current value, so the
            // previously stored N128 object is left unchanged.
            result.n128_ = global::SELNEVEX.TProtoPlcStatus_N128.CreateBuilder(result.n128_).MergeFrom(value).BuildPartial();
        } else {
          result.n128_ = value;
        }
        result.hasN128 = true;
        return this;
      }
      public Builder ClearN128() {
        PrepareBuilder();
        result.hasN128 = false;
        result.n128_ = null;
        return this;
      }

      public bool HasMTW {
       get { return result.hasMTW; }
      }
      public global::SELNEVEX.TProtoPlcStatus_MTW MTW {
        get { return result.MTW; }
        set { SetMTW(value); }
      }
      public Builder SetMTW(global::SELNEVEX.TProtoPlcStatus_MTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMTW = true;
        result.mTW_ = value;
        return this;
      }
      public Builder SetMTW(global::SELNEVEX.TProtoPlcStatus_MTW.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMTW = true;
        result.mTW_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMTW(global::SELNEVEX.TProtoPlcStatus_MTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMTW &&
            result.mTW_ != global::SELNEVEX.TProtoPlcStatus_MTW.DefaultInstance) {
            // Same copy-then-merge step for MTW. Fields present in value overwrite or merge into
            // the stored message.
            result.mTW_ = global::SELNEVEX.TProtoPlcStatus_MTW.CreateBuilder(result.mTW_).MergeFrom(value).BuildPartial();
        } else {
          result.mTW_ = value;
        }
        result.hasMTW = true;
        return this;
      }
      public Builder ClearMTW() {
        PrepareBuilder();
        result.hasMTW = false;
        result.mTW_ = null;
        return this;
      }

      public bool HasAU {
       get { return result.hasAU; }
      }
      public global::SELNEVEX.TProtoPlcStatus_AU AU {
        get { return result.AU; }
        set { SetAU(value); }
      }
      public Builder SetAU(global::SELNEVEX.TProtoPlcStatus_AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAU = true;
        result.aU_ = value;
        return this;
      }
      public Builder SetAU(global::SELNEVEX.TProtoPlcStatus_AU.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAU = true;
        result.aU_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAU(global::SELNEVEX.TProtoPlcStatus_AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAU &&
            result.aU_ != global::SELNEVEX.TProtoPlcStatus_AU.DefaultInstance) {
            // The merged AU is a new message, and the old reference is replaced.
            result.aU_ = global::SELNEVEX.TProtoPlcStatus_AU.CreateBuilder(result.aU_).MergeFrom(value).BuildPartial();
        } else {
          result.aU_ = value;
        }
        result.hasAU = true;
        return this;
      }
      public Builder ClearAU() {
        PrepareBuilder();
        result.hasAU = false;
        result.aU_ = null;
        return this;
      }

      public bool HasAir {
       get { return result.hasAir; }
      }
      public global::SELNEVEX.TProtoPlcStatus_Air Air {
        get { return result.Air; }
        set { SetAir(value); }
      }
      public Builder SetAir(global::SELNEVEX.TProtoPlcStatus_Air value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAir = true;
        result.air_ = value;
        return this;
      }
      public Builder SetAir(global::SELNEVEX.TProtoPlcStatus_Air.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAir = true;
        result.air_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAir(global::SELNEVEX.TProtoPlcStatus_Air value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAir &&
            result.air_ != global::SELNEVEX.TProtoPlcStatus_Air.DefaultInstance) {
            // Air follows the same rule: merge into a non-default existing value, else store value
            // directly.
            result.air_ = global::SELNEVEX.TProtoPlcStatus_Air.CreateBuilder(result.air_).MergeFrom(value).BuildPartial();
        } else {
          result.air_ = value;
        }
        result.hasAir = true;
        return this;
      }
      public Builder ClearAir() {
        PrepareBuilder();
        result.hasAir = false;
        // After clearing, HasAir is false and Air returns TProtoPlcStatus_Air.DefaultInstance.
        result.air_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
