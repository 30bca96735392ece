// Written in the style of the protobuf-csharp-port classes beside it (message TProtoTempBox83 of DevInfo83.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempBox83 : pb::GeneratedMessage<TProtoTempBox83, TProtoTempBox83.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty message. Builder constructors and Clear point at it, so no new message
    /// is allocated until a setter runs, and MergeFrom returns at once when handed it.
    /// </summary>
    private static readonly TProtoTempBox83 defaultInstance = new TProtoTempBox83().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sort order because Builder.MergeFrom binary-searches this
    /// array. The tags array beside it is parallel, so ChlID at index 0 maps to tag 40. A new field
    /// needs its name inserted at its sorted position and its tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoTempBox83FieldNames = new string[] { "ChlID", "FloorID", "TempBoxID", "ThermostatType", "UnitID" };
    /// <summary>
    /// Each tag is the field number times 8 plus wire type 0 (varint). ThermostatType, field 1, is
    /// 8, and ChlID, field 5, is 40. These values must match the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoTempBox83FieldTags = new uint[] { 40, 24, 16, 8, 32 };
    public static TProtoTempBox83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempBox83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempBox83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table live in the DevInfo83 holder class. The reflection-based
    /// members of the base class read field metadata through this property and
    /// InternalFieldAccessors.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoTempBox83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempBox83, TProtoTempBox83.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoTempBox83__FieldAccessorTable; }
    }

    public const int ThermostatTypeFieldNumber = 1;
    /// <summary>
    /// The has flag tells "not set" apart from "set to zero", since the getter returns 0 in both
    /// cases. Only fields whose flag is true are written, counted in the size or copied by
    /// MergeFrom.
    /// </summary>
    private bool hasThermostatType;
    private uint thermostatType_;
    public bool HasThermostatType {
      get { return hasThermostatType; }
    }
    /// <summary>
    /// The attribute is needed because uint is not CLS-compliant, and it appears on every unsigned
    /// accessor.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ThermostatType {
      get { return thermostatType_; }
    }

    public const int TempBoxIDFieldNumber = 2;
    private bool hasTempBoxID;
    private uint tempBoxID_;
    public bool HasTempBoxID {
      get { return hasTempBoxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TempBoxID {
      get { return tempBoxID_; }
    }

    public const int FloorIDFieldNumber = 3;
    private bool hasFloorID;
    private uint floorID_;
    public bool HasFloorID {
      get { return hasFloorID; }
    }
    [global::System.CLSCompliant(false)]
    public uint FloorID {
      get { return floorID_; }
    }

    public const int UnitIDFieldNumber = 4;
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 5;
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
    /// No field is required, so there is nothing to check, and BuildParsed never rejects a parsed
    /// message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its has flag is set, then any
    /// unknown fields kept from parsing. field_names indexes the sorted names array, so field 1
    /// (ThermostatType) uses index 3, not 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoTempBox83FieldNames;
      if (hasThermostatType) {
        output.WriteUInt32(1, field_names[3], ThermostatType);
      }
      if (hasTempBoxID) {
        output.WriteUInt32(2, field_names[2], TempBoxID);
      }
      if (hasFloorID) {
        output.WriteUInt32(3, field_names[1], FloorID);
      }
      if (hasUnitID) {
        output.WriteUInt32(4, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(5, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". A real size is never negative, so any other value is returned
    /// as it is.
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
    /// Sums the tag-plus-varint size of each present field and the unknown fields, then caches the
    /// total. For example, with only ThermostatType = 300 set, the result is 1 tag byte plus 2
    /// varint bytes, 3 in all. With nothing set, only the unknown fields count.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasThermostatType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ThermostatType);
      }
      if (hasTempBoxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TempBoxID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FloorID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a new builder, merges the whole input and returns the
    /// built message. The registry overloads pass the registry on for extensions.
    /// </summary>
    public static TProtoTempBox83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTempBox83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and consume only that many bytes, so
    /// several messages can follow one another on one stream.
    /// </summary>
    public static TProtoTempBox83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoTempBox83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. The read-only state is kept in the Builder's resultIsReadOnly
    /// flag, not inside the message.
    /// </summary>
    private TProtoTempBox83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder makes a
    /// copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoTempBox83 prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so outside code gets instances only through the default instance
    /// or a Builder.
    /// </summary>
    private TProtoTempBox83() { }
    static TProtoTempBox83() {
      // Reading DevInfo83.Descriptor runs that class's static initialisation before this type's
      // descriptor fields are used. The comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo83.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempBox83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder starts by sharing the default instance. It is marked read-only so that the
        // first setter copies it instead of changing the shared object.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoTempBox83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is true while result is shared with something the builder must not change: the
      /// default instance, a prototype passed to the constructor, or a message already returned by
      /// BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoTempBox83 result;

      /// <summary>
      /// Copy-on-write: on the first change it swaps in a new private message and copies the old
      /// one's set fields through MergeFrom. The flag is cleared before that call, so the
      /// PrepareBuilder inside MergeFrom does nothing instead of recursing.
      /// </summary>
      private TProtoTempBox83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempBox83 original = result;
          result = new TProtoTempBox83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder's reflection setters write into this message, so reaching it forces a
      /// private copy first.
      /// </summary>
      protected override TProtoTempBox83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field by pointing back at the default instance, with no copy made.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because either one copies before
      /// changing it. An editable result is copied field by field, so the clone and this builder
      /// change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoTempBox83.Descriptor; }
      }

      public override TProtoTempBox83 DefaultInstanceForType {
        get { return TProtoTempBox83.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before handing it out. A later setter on this builder then
      /// copies first, and the returned message keeps its values. Calling this twice with no change
      /// in between returns the same object.
      /// </summary>
      public override TProtoTempBox83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of any other type goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempBox83) {
          return MergeFrom((TProtoTempBox83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only the fields set in other overwrite this builder's fields; unset ones keep their
      /// current values. For example, if this builder has UnitID 3 and other has only ChlID 7, the
      /// result holds UnitID 3 and ChlID 7. Unknown fields from other are merged in too.
      /// </summary>
      public override Builder MergeFrom(TProtoTempBox83 other) {
        if (other == TProtoTempBox83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasThermostatType) {
          ThermostatType = other.ThermostatType;
        }
        if (other.HasTempBoxID) {
          TempBoxID = other.TempBoxID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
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
      /// Reads tags until the input ends and dispatches each one. Unknown fields and fields with a
      /// mistyped wire type go into an unknown-field set rather than being dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created lazily from the existing unknown fields. Earlier
        // ones are kept, and nothing is allocated when every tag is known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that supply field names instead of numbers. The
          // name is mapped to its tag so the switch below handles both kinds of input. For
          // example, "FloorID" is found at index 1, which gives tag 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempBox83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempBox83FieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message. The unknown fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is stored as unknown. This includes a known field number with an
              // unexpected wire type, such as field 1 arriving as tag 9.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 reports whether a value was read, and that result becomes the has flag.
              // If the field appears again, the later value overwrites the earlier one.
              result.hasThermostatType = input.ReadUInt32(ref result.thermostatType_);
              break;
            }
            case 16: {
              result.hasTempBoxID = input.ReadUInt32(ref result.tempBoxID_);
              break;
            }
            case 24: {
              result.hasFloorID = input.ReadUInt32(ref result.floorID_);
              break;
            }
            case 32: {
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 40: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
          }
        }

        // The unknown fields are attached once, after the input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder getters read straight from result without calling PrepareBuilder, so reading
      /// never forces a copy.
      /// </summary>
      public bool HasThermostatType {
        get { return result.hasThermostatType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ThermostatType {
        get { return result.ThermostatType; }
        set { SetThermostatType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetThermostatType(uint value) {
        // Copying before writing means a shared or already built message is never changed.
        PrepareBuilder();
        result.hasThermostatType = true;
        result.thermostatType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the has flag and zeroes the value, so the field is left out of the output
      /// and skipped by MergeFrom.
      /// </summary>
      public Builder ClearThermostatType() {
        PrepareBuilder();
        result.hasThermostatType = false;
        result.thermostatType_ = 0;
        return this;
      }

      public bool HasTempBoxID {
        get { return result.hasTempBoxID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TempBoxID {
        get { return result.TempBoxID; }
        set { SetTempBoxID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTempBoxID(uint value) {
        PrepareBuilder();
        result.hasTempBoxID = true;
        result.tempBoxID_ = value;
        return this;
      }
      public Builder ClearTempBoxID() {
        PrepareBuilder();
        result.hasTempBoxID = false;
        result.tempBoxID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }
      [global::System.CLSCompliant(false)]
      public uint FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFloorID(uint value) {
        PrepareBuilder();
        result.hasFloorID = true;
        result.floorID_ = value;
        return this;
      }
      public Builder ClearFloorID() {
        PrepareBuilder();
        result.hasFloorID = false;
        result.floorID_ = 0;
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
