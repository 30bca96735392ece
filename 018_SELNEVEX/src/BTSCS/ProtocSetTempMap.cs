// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetTempMap of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetTempMap : pb::GeneratedMessage<ProtocSetTempMap, ProtocSetTempMap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message that every new Builder starts from. MakeReadOnly freezes its two
    /// lists so no caller can add elements to the instance all builders share.
    /// </summary>
    private static readonly ProtocSetTempMap defaultInstance = new ProtocSetTempMap().MakeReadOnly();
    /// <summary>
    /// Names kept in ordinal sort order because MergeFrom looks them up with Array.BinarySearch.
    /// WriteTo also indexes this array, e.g. DevType is at index 2 and Type at index 7.
    /// </summary>
    private static readonly string[] _protocSetTempMapFieldNames = new string[] { "ChlMaps", "DevID", "DevType", "FloorID", "OtherDevType", "OtherMaps", "ThermostatID", "Type" };
    /// <summary>
    /// Wire tags parallel to the names above. Each is the field number shifted left three bits plus
    /// the wire type: DevType is (1&lt;&lt;3)|0 = 8, and ChlMaps, a length-delimited message, is
    /// (7&lt;&lt;3)|2 = 58.
    /// </summary>
    private static readonly uint[] _protocSetTempMapFieldTags = new uint[] { 58, 16, 8, 48, 32, 66, 40, 24 };
    public static ProtocSetTempMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetTempMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetTempMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetTempMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetTempMap, ProtocSetTempMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// The has flag separates a field set to 0 from one never set; only flagged fields are written
    /// or counted in the size.
    /// </summary>
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int TypeFieldNumber = 3;
    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    public const int OtherDevTypeFieldNumber = 4;
    private bool hasOtherDevType;
    private int otherDevType_;
    public bool HasOtherDevType {
      get { return hasOtherDevType; }
    }
    public int OtherDevType {
      get { return otherDevType_; }
    }

    public const int ThermostatIDFieldNumber = 5;
    private bool hasThermostatID;
    private int thermostatID_;
    public bool HasThermostatID {
      get { return hasThermostatID; }
    }
    public int ThermostatID {
      get { return thermostatID_; }
    }

    public const int FloorIDFieldNumber = 6;
    private bool hasFloorID;
    private int floorID_;
    public bool HasFloorID {
      get { return hasFloorID; }
    }
    public int FloorID {
      get { return floorID_; }
    }

    public const int ChlMapsFieldNumber = 7;
    /// <summary>
    /// Repeated StartChlInfo entries. The list is frozen by MakeReadOnly once the message is built,
    /// and the Builder appends to it only while it owns a private copy.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.StartChlInfo> chlMaps_ = new pbc::PopsicleList<global::BTSCS.StartChlInfo>();
    public scg::IList<global::BTSCS.StartChlInfo> ChlMapsList {
      get { return chlMaps_; }
    }
    public int ChlMapsCount {
      get { return chlMaps_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an index outside 0..ChlMapsCount-1 throws from the list.
    /// </summary>
    public global::BTSCS.StartChlInfo GetChlMaps(int index) {
      return chlMaps_[index];
    }

    public const int OtherMapsFieldNumber = 8;
    private pbc::PopsicleList<global::BTSCS.OtherDevMap> otherMaps_ = new pbc::PopsicleList<global::BTSCS.OtherDevMap>();
    public scg::IList<global::BTSCS.OtherDevMap> OtherMapsList {
      get { return otherMaps_; }
    }
    public int OtherMapsCount {
      get { return otherMaps_.Count; }
    }
    public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
      return otherMaps_[index];
    }

    /// <summary>
    /// No field is required, so this reports true whatever is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so this message's size, and through ComputeMessageSize those
    /// of its nested entries, are cached before the length-prefixed entries are written. Fields go
    /// out in field-number order 1 to 8, skipping unset scalars and empty lists.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetTempMapFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasType) {
        output.WriteInt32(3, field_names[7], Type);
      }
      if (hasOtherDevType) {
        output.WriteInt32(4, field_names[4], OtherDevType);
      }
      if (hasThermostatID) {
        output.WriteInt32(5, field_names[6], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteInt32(6, field_names[3], FloorID);
      }
      // An empty list writes nothing at all, not even its tag, so reading the output back also
      // yields zero entries.
      if (chlMaps_.Count > 0) {
        output.WriteMessageArray(7, field_names[0], chlMaps_);
      }
      if (otherMaps_.Count > 0) {
        output.WriteMessageArray(8, field_names[5], otherMaps_);
      }
      // Unknown fields kept by MergeFrom are written back unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; a real size is never negative, so any other value is a
    /// cached result.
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
    /// Sums the encoded size of each present field, each list entry with its tag and length prefix,
    /// and the unknown fields, then caches the total. Example: with only DevType = 5 set,
    /// ComputeInt32Size gives 1 tag byte plus 1 varint byte, so the size is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Type);
      }
      if (hasOtherDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, OtherDevType);
      }
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, FloorID);
      }
      // Each entry is counted on its own because each is written as its own tag-7 record.
      foreach (global::BTSCS.StartChlInfo element in ChlMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::BTSCS.OtherDevMap element in OtherMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the input into it and freezes the
    /// result with BuildParsed. The registry overloads pass the registry on to nested parsing.
    /// </summary>
    public static ProtocSetTempMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetTempMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static ProtocSetTempMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetTempMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists. Called for the default instance and when a Builder hands out its result.
    /// </summary>
    private ProtocSetTempMap MakeReadOnly() {
      chlMaps_.MakeReadOnly();
      otherMaps_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetTempMap prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private so that instances come only from the Builder, the parse methods or the default
    /// instance.
    /// </summary>
    private ProtocSetTempMap() { }
    /// <summary>
    /// Touches Protoc.Descriptor so that class's static initialization runs before this type's
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static ProtocSetTempMap() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetTempMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instance and marks it read-only, so no copy is made until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it. The read-only flag makes the first change
      /// copy it, leaving cloneFrom untouched.
      /// </summary>
      internal Builder(ProtocSetTempMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result must not be changed: the default instance, a shared prototype or an
      /// already built message. Every mutation first goes through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSetTempMap result;

      /// <summary>
      /// Copy-on-write: when result is read-only, replaces it with a new empty message and merges
      /// the old one into it. The flag is cleared before MergeFrom because MergeFrom and the
      /// setters it calls each call PrepareBuilder again. With the flag still set they would copy
      /// again and recurse without end.
      /// </summary>
      private ProtocSetTempMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetTempMap original = result;
          result = new ProtocSetTempMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetTempMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without touching it, so a message already built from this builder
      /// stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either copies before writing. A
      /// mutable one is copied through MergeFrom so the two builders don't change the same message;
      /// list entries themselves are shared by reference.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetTempMap.Descriptor; }
      }

      public override ProtocSetTempMap DefaultInstanceForType {
        get { return ProtocSetTempMap.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only, freezes its lists and returns it. Later changes to this builder
      /// copy first, so the returned message doesn't change. A second call with no changes in
      /// between returns the same instance.
      /// </summary>
      public override ProtocSetTempMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the field-by-field path below; any other IMessage falls
      /// back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetTempMap) {
          return MergeFrom((ProtocSetTempMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields from other overwrite ours only when other has them set; lists are appended,
      /// not replaced. Example: 2 ChlMaps entries here merged with 3 in other gives 5. Merging the
      /// default instance returns at once without making a copy.
      /// </summary>
      public override Builder MergeFrom(ProtocSetTempMap other) {
        if (other == ProtocSetTempMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasOtherDevType) {
          OtherDevType = other.OtherDevType;
        }
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.chlMaps_.Count != 0) {
          // Appends other's entries in order, after the ones already present.
          result.chlMaps_.Add(other.chlMaps_);
        }
        if (other.otherMaps_.Count != 0) {
          result.otherMaps_.Add(other.otherMaps_);
        }
        // The unknown fields of other are merged into this builder's set as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends, sending known tags to the matching field and keeping all
      /// others as unknown fields. A repeated scalar tag overwrites the earlier value, while
      /// repeated tags 58 and 66 add more entries.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the reader identified the field by name. The name is
          // mapped to its wire tag through the sorted name table, and unrecognised names are kept
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetTempMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetTempMapFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is made lazily and seeded from the existing unknown
                // fields, so earlier ones are kept.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name is never a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields gathered so far are stored before returning.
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
              // ReadInt32 reports whether a value was read, and that result becomes the has flag;
              // the value is written straight into the field.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 32: {
              result.hasOtherDevType = input.ReadInt32(ref result.otherDevType_);
              break;
            }
            case 40: {
              result.hasThermostatID = input.ReadInt32(ref result.thermostatID_);
              break;
            }
            case 48: {
              result.hasFloorID = input.ReadInt32(ref result.floorID_);
              break;
            }
            case 58: {
              // Parses StartChlInfo entries under this tag and appends them to the list, using
              // DefaultInstance as the template for each.
              input.ReadMessageArray(tag, field_name, result.chlMaps_, global::BTSCS.StartChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.otherMaps_, global::BTSCS.OtherDevMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored only if some were seen; otherwise the existing set is left
        // untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        // Routes through SetDevType, so assigning the property also sets HasDevType and copies a
        // read-only result first.
        set { SetDevType(value); }
      }
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the has flag and the value to 0, so the field is omitted from the output
      /// again.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      public Builder SetDevID(int value) {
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

      public bool HasType {
        get { return result.hasType; }
      }
      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasOtherDevType {
        get { return result.hasOtherDevType; }
      }
      public int OtherDevType {
        get { return result.OtherDevType; }
        set { SetOtherDevType(value); }
      }
      public Builder SetOtherDevType(int value) {
        PrepareBuilder();
        result.hasOtherDevType = true;
        result.otherDevType_ = value;
        return this;
      }
      public Builder ClearOtherDevType() {
        PrepareBuilder();
        result.hasOtherDevType = false;
        result.otherDevType_ = 0;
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

      /// <summary>
      /// Even reading this property calls PrepareBuilder, because the returned list is the live one
      /// inside result and changes to it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.StartChlInfo> ChlMapsList {
        get { return PrepareBuilder().chlMaps_; }
      }
      public int ChlMapsCount {
        // Reads result directly without PrepareBuilder, so asking for the count never forces a
        // copy.
        get { return result.ChlMapsCount; }
      }
      public global::BTSCS.StartChlInfo GetChlMaps(int index) {
        return result.GetChlMaps(index);
      }
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo value) {
        // The null check runs before PrepareBuilder, so a null argument throws without copying the
        // result.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_[index] = value;
        return this;
      }
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message that builderForValue builds at this moment, not the builder itself.
        result.chlMaps_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlMaps(global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_.Add(value);
        return this;
      }
      public Builder AddChlMaps(global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order after the existing entries.
      /// </summary>
      public Builder AddRangeChlMaps(scg::IEnumerable<global::BTSCS.StartChlInfo> values) {
        PrepareBuilder();
        result.chlMaps_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private copy; a message built earlier keeps its entries.
      /// </summary>
      public Builder ClearChlMaps() {
        PrepareBuilder();
        result.chlMaps_.Clear();
        return this;
      }

      /// <summary>
      /// As with ChlMapsList, reading this forces a private copy because the returned list is live.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.OtherDevMap> OtherMapsList {
        get { return PrepareBuilder().otherMaps_; }
      }
      public int OtherMapsCount {
        get { return result.OtherMapsCount; }
      }
      public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
        return result.GetOtherMaps(index);
      }
      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_[index] = value;
        return this;
      }
      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOtherMaps(global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_.Add(value);
        return this;
      }
      public Builder AddOtherMaps(global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all of values to the OtherDevMap list after the existing entries.
      /// </summary>
      public Builder AddRangeOtherMaps(scg::IEnumerable<global::BTSCS.OtherDevMap> values) {
        PrepareBuilder();
        result.otherMaps_.Add(values);
        return this;
      }
      public Builder ClearOtherMaps() {
        PrepareBuilder();
        result.otherMaps_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
