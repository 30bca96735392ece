// Written in the style of the protobuf-csharp-port classes beside it (message TProtoTempFollow of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempFollow : pb::GeneratedMessage<TProtoTempFollow, TProtoTempFollow.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty message. New builders and Clear point at it, and Builder.MergeFrom
    /// returns early when handed it.
    /// </summary>
    private static readonly TProtoTempFollow defaultInstance = new TProtoTempFollow().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal order for the binary search in Builder.MergeFrom: "TempH"
    /// sorts before "TempL", and "Value" comes last. The tags array holds each name's tag at the
    /// same index. A new field needs its name inserted at its sorted position and its tag placed to
    /// match.
    /// </summary>
    private static readonly string[] _tProtoTempFollowFieldNames = new string[] { "AuxID", "ChlID", "DevID", "IntervalType", "TempH", "TempL", "UnitID", "Value" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. The float fields use type 5 (fixed
    /// 32-bit): TempL, field 1, is 13, TempH is 21, and Value, field 4, is 37. The uint fields use
    /// type 0: IntervalType, field 3, is 24, and ChlID, field 8, is 64.
    /// </summary>
    private static readonly uint[] _tProtoTempFollowFieldTags = new uint[] { 40, 64, 48, 24, 21, 13, 56, 37 };
    public static TProtoTempFollow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempFollow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempFollow ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table come from the StepInfo holder class, which the static
    /// constructor below initialises.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTempFollow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempFollow, TProtoTempFollow.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTempFollow__FieldAccessorTable; }
    }

    public const int TempLFieldNumber = 1;
    /// <summary>
    /// A float that was never set reads as 0, the same as one set to 0.0. HasTempL is the only way
    /// to tell them apart, and only set fields are written or merged.
    /// </summary>
    private bool hasTempL;
    private float tempL_;
    public bool HasTempL {
      get { return hasTempL; }
    }
    public float TempL {
      get { return tempL_; }
    }

    public const int TempHFieldNumber = 2;
    private bool hasTempH;
    private float tempH_;
    public bool HasTempH {
      get { return hasTempH; }
    }
    public float TempH {
      get { return tempH_; }
    }

    public const int IntervalTypeFieldNumber = 3;
    /// <summary>
    /// IntervalType is stored as an unsigned varint. Small values such as 0 to 127 take one byte on
    /// the wire.
    /// </summary>
    private bool hasIntervalType;
    private uint intervalType_;
    public bool HasIntervalType {
      get { return hasIntervalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint IntervalType {
      get { return intervalType_; }
    }

    public const int ValueFieldNumber = 4;
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    public const int AuxIDFieldNumber = 5;
    private bool hasAuxID;
    private uint auxID_;
    public bool HasAuxID {
      get { return hasAuxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int DevIDFieldNumber = 6;
    private bool hasDevID;
    private uint devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 7;
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 8;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// No field is required, so a message built from any input counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when flagged, then the unknown fields.
    /// The names array is sorted, not in field order, so TempL uses index 5 and ChlID uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the cached size before writing.
      CalcSerializedSize();
      string[] field_names = _tProtoTempFollowFieldNames;
      if (hasTempL) {
        output.WriteFloat(1, field_names[5], TempL);
      }
      if (hasTempH) {
        output.WriteFloat(2, field_names[4], TempH);
      }
      if (hasIntervalType) {
        output.WriteUInt32(3, field_names[3], IntervalType);
      }
      if (hasValue) {
        output.WriteFloat(4, field_names[7], Value);
      }
      if (hasAuxID) {
        output.WriteUInt32(5, field_names[0], AuxID);
      }
      if (hasDevID) {
        output.WriteUInt32(6, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteUInt32(7, field_names[6], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(8, field_names[1], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed yet. Once computed, the value is reused.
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
    /// A float field always costs 5 bytes (one tag byte, since field numbers below 16 fit in one,
    /// plus 4 data bytes). A uint field costs one tag byte plus 1 to 5 varint bytes. For example,
    /// TempL, TempH and DevID = 1 set gives 5 + 5 + 2 = 12, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTempL) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TempL);
      }
      if (hasTempH) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, TempH);
      }
      if (hasIntervalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, IntervalType);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Value);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, AuxID);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload builds through a new builder. BuildParsed cannot fail on missing fields here,
    /// because IsInitialized is always true.
    /// </summary>
    public static TProtoTempFollow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempFollow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, leaving the rest of the stream for the next call.
    /// </summary>
    public static TProtoTempFollow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoTempFollow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing. The builder's flag alone guards the instance against later changes.
    /// </summary>
    private TProtoTempFollow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoTempFollow prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances come only from the default instance or a Builder.
    /// </summary>
    private TProtoTempFollow() { }
    static TProtoTempFollow() {
      // Reading StepInfo.Descriptor runs that class's static initialisation before this type's
      // descriptor fields are needed. The comparison result is unused.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempFollow, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until a setter forces a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoTempFollow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result may be seen by others: the default instance, a prototype, or a message
      /// returned by BuildPartial. Any change must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoTempFollow result;

      /// <summary>
      /// On the first change this replaces the shared message with a new one and copies its set
      /// fields over. Clearing the flag first keeps the nested call inside MergeFrom from copying
      /// again.
      /// </summary>
      private TProtoTempFollow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempFollow original = result;
          result = new TProtoTempFollow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class's reflection setters write here, so reaching this property forces the
      /// private copy.
      /// </summary>
      protected override TProtoTempFollow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Two builders may share a read-only result, since each copies before writing. An editable
      /// result is copied field by field, so the two do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoTempFollow.Descriptor; }
      }

      public override TProtoTempFollow DefaultInstanceForType {
        get { return TProtoTempFollow.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder treats result as shared. A following SetValue, say, works on a
      /// copy, and the message already returned keeps its old Value.
      /// </summary>
      public override TProtoTempFollow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type is merged through the base class's descriptor-driven path.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempFollow) {
          return MergeFrom((TProtoTempFollow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set fields in other replace this builder's fields, and unset ones leave them alone. For
      /// example, if this builder holds TempL 18.5 and TempH 25 and other holds only TempH 22, the
      /// result is TempL 18.5 and TempH 22.
      /// </summary>
      public override Builder MergeFrom(TProtoTempFollow other) {
        if (other == TProtoTempFollow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTempL) {
          TempL = other.TempL;
        }
        if (other.HasTempH) {
          TempH = other.TempH;
        }
        if (other.HasIntervalType) {
          IntervalType = other.IntervalType;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports end of input, or returns early on an end-group tag.
      /// Unrecognised data is kept as unknown fields so it is written back out by WriteTo.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built only when the first unknown field appears, starting from the fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader gives tag 0 plus a field name. The name is looked up in the sorted
          // array, and its tag replaces the 0. For example, "TempL" is found at index 5, which
          // gives tag 13. Names not found are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempFollowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempFollowFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be dispatched, so an exception ends parsing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reached when this message is read as a group inside an outer message. The unknown
              // fields gathered so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags for other field numbers, or known fields with the wrong wire type, land here
              // and are stored as unknown. For example, TempL sent as a varint (tag 8) is not read
              // into tempL_.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat reads the 4-byte fixed32 encoding and returns whether it succeeded,
              // which becomes the has flag. A later occurrence of the same tag overwrites the
              // value.
              result.hasTempL = input.ReadFloat(ref result.tempL_);
              break;
            }
            case 21: {
              result.hasTempH = input.ReadFloat(ref result.tempH_);
              break;
            }
            case 24: {
              // The uint fields are read as varints, with the same has-flag handling.
              result.hasIntervalType = input.ReadUInt32(ref result.intervalType_);
              break;
            }
            case 37: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
            case 40: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 48: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 56: {
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 64: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
          }
        }

        // The collected unknown fields replace this builder's set once, after the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// This getter reads result directly and never triggers a copy.
      /// </summary>
      public bool HasTempL {
        get { return result.hasTempL; }
      }
      public float TempL {
        get { return result.TempL; }
        set { SetTempL(value); }
      }
      public Builder SetTempL(float value) {
        // PrepareBuilder runs before the write, so a shared or already built message keeps its
        // value.
        PrepareBuilder();
        result.hasTempL = true;
        result.tempL_ = value;
        return this;
      }
      /// <summary>
      /// Clearing sets the value back to 0F and drops the has flag, so WriteTo omits the field and
      /// MergeFrom will not copy it.
      /// </summary>
      public Builder ClearTempL() {
        PrepareBuilder();
        result.hasTempL = false;
        result.tempL_ = 0F;
        return this;
      }

      public bool HasTempH {
        get { return result.hasTempH; }
      }
      public float TempH {
        get { return result.TempH; }
        set { SetTempH(value); }
      }
      public Builder SetTempH(float value) {
        PrepareBuilder();
        result.hasTempH = true;
        result.tempH_ = value;
        return this;
      }
      public Builder ClearTempH() {
        PrepareBuilder();
        result.hasTempH = false;
        result.tempH_ = 0F;
        return this;
      }

      public bool HasIntervalType {
        get { return result.hasIntervalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint IntervalType {
        get { return result.IntervalType; }
        set { SetIntervalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIntervalType(uint value) {
        PrepareBuilder();
        result.hasIntervalType = true;
        result.intervalType_ = value;
        return this;
      }
      public Builder ClearIntervalType() {
        PrepareBuilder();
        result.hasIntervalType = false;
        result.intervalType_ = 0;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }
      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
