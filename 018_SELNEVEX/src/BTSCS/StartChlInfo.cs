// Written in the style of the protobuf-csharp-port classes beside it (message StartChlInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StartChlInfo : pb::GeneratedMessage<StartChlInfo, StartChlInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one protobuf message of five optional 32-bit integers (unit, channel, thermostat,
    /// floor and thermostat type), each paired with a has-flag so an unset field can be told apart
    /// from one set to zero. The outer class is the read-only message and handles writing and size;
    /// the nested Builder holds one mutable instance and is the only code that sets fields,
    /// including during parsing. Every ParseFrom creates a Builder, lets its MergeFrom read tags
    /// into that instance, then builds it. defaultInstance is the shared empty message that new
    /// builders start from and that merges skip.
    /// </summary>
    private static readonly StartChlInfo defaultInstance = new StartChlInfo().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order so BinarySearch can find them, and the tags array runs
    /// parallel to it, so tag i belongs to name i. Each tag is the field number times eight plus
    /// wire type 0 (varint): UnitID, number 1, gives 8 and ChlID, number 2, gives 16.
    /// </summary>
    private static readonly string[] _startChlInfoFieldNames = new string[] { "ChlID", "FloorID", "ThermostatID", "ThermostatType", "UnitID" };
    private static readonly uint[] _startChlInfoFieldTags = new uint[] { 16, 32, 24, 40, 8 };
    public static StartChlInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartChlInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StartChlInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_StartChlInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StartChlInfo, StartChlInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_StartChlInfo__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// Each has-flag is set only by the Builder or by parsing, and an unset field reads as 0.
    /// </summary>
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    private bool hasChlID;
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }

    public const int ThermostatIDFieldNumber = 3;
    private bool hasThermostatID;
    private int thermostatID_;
    public bool HasThermostatID {
      get { return hasThermostatID; }
    }
    public int ThermostatID {
      get { return thermostatID_; }
    }

    public const int FloorIDFieldNumber = 4;
    private bool hasFloorID;
    private int floorID_;
    public bool HasFloorID {
      get { return hasFloorID; }
    }
    public int FloorID {
      get { return floorID_; }
    }

    public const int ThermostatTypeFieldNumber = 5;
    private bool hasThermostatType;
    private int thermostatType_;
    public bool HasThermostatType {
      get { return hasThermostatType; }
    }
    public int ThermostatType {
      get { return thermostatType_; }
    }

    /// <summary>
    /// No field is required, so every combination of set and unset fields counts as complete and
    /// parsing never rejects a message for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _startChlInfoFieldNames;
      if (hasUnitID) {
        // The name indexes point into the sorted name array (4 is UnitID, 0 is ChlID), while the
        // fields go out in field-number order 1 to 5.
        output.WriteInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      if (hasThermostatID) {
        output.WriteInt32(3, field_names[2], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteInt32(4, field_names[1], FloorID);
      }
      if (hasThermostatType) {
        output.WriteInt32(5, field_names[3], ThermostatType);
      }
      // Fields kept from parsing that match no known tag are written after the known ones, so they
      // survive a read and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet, and any other value is returned as
    /// is.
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
    /// Each set field costs its tag byte plus its varint: UnitID = 5 adds 1 + 1 = 2 bytes, while a
    /// negative value is sign-extended to ten varint bytes, so UnitID = -1 adds 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ChlID);
      }
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, FloorID);
      }
      if (hasThermostatType) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ThermostatType);
      }
      size += UnknownFields.SerializedSize;
      // The size is stored once and returned from then on without being recomputed.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts an empty Builder, merges the whole input into it and returns
    /// the built message; the registry overloads pass their registry on to the tag loop.
    /// </summary>
    public static StartChlInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static StartChlInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static StartChlInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static StartChlInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static StartChlInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static StartChlInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static StartChlInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static StartChlInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// sit one after another in one stream.
    /// </summary>
    public static StartChlInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static StartChlInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private StartChlInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(StartChlInfo prototype) {
      return new Builder(prototype);
    }

    private StartChlInfo() { }
    static StartChlInfo() {
      // Reading a static member of Protoc runs that class's static initialization before this
      // type's descriptor or accessor table is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StartChlInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder shares the default instance and marks it read-only, so nothing is copied
        // until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(StartChlInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private StartChlInfo result;

      /// <summary>
      /// Copy-on-write: when the current result may be shared, it is replaced by a fresh instance
      /// that receives the old values through MergeFrom, and every setter and merge calls this
      /// before changing fields.
      /// </summary>
      private StartChlInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          StartChlInfo original = result;
          result = new StartChlInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StartChlInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared by both builders, because either will copy it before
          // changing it, while a mutable one is copied field by field so the two builders stay
          // independent.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return StartChlInfo.Descriptor; }
      }

      public override StartChlInfo DefaultInstanceForType {
        get { return StartChlInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only makes later setter calls copy it first, so the returned
      /// message does not change after it is handed out.
      /// </summary>
      public override StartChlInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go through the base class's merge, and this type takes the typed path
      /// below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StartChlInfo) {
          return MergeFrom((StartChlInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StartChlInfo other) {
        // Merging the shared empty message changes nothing, so it returns early without copying
        // the result.
        if (other == StartChlInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in the other message overwrite this one; fields it leaves unset keep
        // their current values.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.HasThermostatType) {
          ThermostatType = other.ThermostatType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known tags fill the fields
      /// directly, and everything else is collected into an unknown-field set that is created only
      /// when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the reader gave a field name instead of a number; the name is
          // mapped to its tag through the sorted name array, and an unmatched name is stored as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_startChlInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _startChlInfoFieldTags[field_ordinal];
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
              // Tag 0 without a name is never a valid field tag, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, so the collected
              // unknown fields are stored and the loop is left early.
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
              // ReadInt32 fills the field in place and its return value becomes the has-flag; a
              // field seen twice keeps the last value read.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasThermostatID = input.ReadInt32(ref result.thermostatID_);
              break;
            }
            case 32: {
              result.hasFloorID = input.ReadInt32(ref result.floorID_);
              break;
            }
            case 40: {
              result.hasThermostatType = input.ReadInt32(ref result.thermostatType_);
              break;
            }
          }
        }

        // Unknown fields are stored once at the end rather than after each one, and only if at
        // least one turned up.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      /// <summary>
      /// Setting a value, even 0, marks the field present, so it is written out and counted in the
      /// size.
      /// </summary>
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to 0 and the flag to false, so the field is left out of output
      /// and merges again.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      public Builder SetChlID(int value) {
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

      public bool HasThermostatID {
        get { return result.hasThermostatID; }
      }
      public int ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }
      public Builder SetThermostatID(int value) {
        PrepareBuilder();
        result.hasThermostatID = true;
        result.thermostatID_ = value;
        return this;
      }
      public Builder ClearThermostatID() {
        PrepareBuilder();
        result.hasThermostatID = false;
        result.thermostatID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }
      public int FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }
      public Builder SetFloorID(int value) {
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

      public bool HasThermostatType {
        get { return result.hasThermostatType; }
      }
      public int ThermostatType {
        get { return result.ThermostatType; }
        set { SetThermostatType(value); }
      }
      public Builder SetThermostatType(int value) {
        PrepareBuilder();
        result.hasThermostatType = true;
        result.thermostatType_ = value;
        return this;
      }
      public Builder ClearThermostatType() {
        PrepareBuilder();
        result.hasThermostatType = false;
        result.thermostatType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
