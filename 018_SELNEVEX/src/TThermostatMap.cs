// Written in the style of the protobuf-csharp-port classes beside it (message TThermostatMap of ThermostatMap.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TThermostatMap : pb::GeneratedMessage<TThermostatMap, TThermostatMap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that builders copy before any change. Its two lists are frozen by
    /// MakeReadOnly when it is created.
    /// </summary>
    private static readonly TThermostatMap defaultInstance = new TThermostatMap().MakeReadOnly();
    /// <summary>
    /// Names sorted ordinally for the parser's BinarySearch ("DevIDs" precedes "DevType" because
    /// 'I' sorts before 'T'). Each index matches the tag at the same index below, and WriteTo picks
    /// names by these indices.
    /// </summary>
    private static readonly string[] _tThermostatMapFieldNames = new string[] { "Chs", "DevIDs", "DevType", "FloorID", "ThermostatID" };
    /// <summary>
    /// Tags are the field number times 8 plus wire type 0: Chs is field 4, giving 32; DevIDs gives
    /// 40, DevType 8, FloorID 24 and ThermostatID 16. Unpacked list elements each carry these same
    /// tags.
    /// </summary>
    private static readonly uint[] _tThermostatMapFieldTags = new uint[] { 32, 40, 8, 24, 16 };
    public static TThermostatMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TThermostatMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TThermostatMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TThermostatMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TThermostatMap, TThermostatMap.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TThermostatMap__FieldAccessorTable; }
    }

    /// <summary>
    /// Each scalar field pairs a value with a has-flag that decides whether the field is written
    /// and merged, so an explicitly set 0 is still sent.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private uint devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int ThermostatIDFieldNumber = 2;
    private bool hasThermostatID;
    private uint thermostatID_;
    public bool HasThermostatID {
      get { return hasThermostatID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ThermostatID {
      get { return thermostatID_; }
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

    public const int ChsFieldNumber = 4;
    /// <summary>
    /// Repeated fields have no has-flag; an empty list counts as absent. The message exposes the
    /// list only through a read-only wrapper, while the builder hands out the list itself.
    /// </summary>
    private pbc::PopsicleList<uint> chs_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChsList {
      get { return pbc::Lists.AsReadOnly(chs_); }
    }
    public int ChsCount {
      get { return chs_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetChs(int index) {
      // The index goes straight to the list and is not checked here.
      return chs_[index];
    }

    public const int DevIDsFieldNumber = 5;
    private pbc::PopsicleList<uint> devIDs_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DevIDsList {
      get { return pbc::Lists.AsReadOnly(devIDs_); }
    }
    public int DevIDsCount {
      get { return devIDs_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetDevIDs(int index) {
      return devIDs_[index];
    }

    /// <summary>
    /// Returns true unconditionally, as no field has to be set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set scalars in field-number order, then each non-empty list, then preserved unknown
    /// fields. Computing the size first caches it before output starts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tThermostatMapFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[2], DevType);
      }
      if (hasThermostatID) {
        output.WriteUInt32(2, field_names[4], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteUInt32(3, field_names[3], FloorID);
      }
      // An empty list writes nothing at all for its field, so a reader sees it as absent.
      if (chs_.Count > 0) {
        output.WriteUInt32Array(4, field_names[0], chs_);
      }
      if (devIDs_.Count > 0) {
        output.WriteUInt32Array(5, field_names[1], devIDs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache stays valid because a built message has read-only lists
    /// and builders copy it before changing it.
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
    /// Sums the tag plus varint length of each set scalar, the cost of each list and the unknown
    /// fields' size, then caches the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FloorID);
      }
      {
        // Each element costs its varint length plus one tag byte, since tag 32 fits in a single
        // varint byte. Example: Chs = [5, 300] gives 1 + 2 = 3 data bytes plus 2 tag bytes, adding
        // 5.
        int dataSize = 0;
        foreach (uint element in ChsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * chs_.Count;
      }
      {
        // Same per-element costing for DevIDs, whose tag 40 also fits in one byte.
        int dataSize = 0;
        foreach (uint element in DevIDsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * devIDs_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh builder from the input and returns the read-only
    /// result from BuildParsed.
    /// </summary>
    public static TThermostatMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TThermostatMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TThermostatMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TThermostatMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TThermostatMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TThermostatMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TThermostatMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TThermostatMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then that many bytes as the message, so several messages can
    /// share one stream.
    /// </summary>
    public static TThermostatMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TThermostatMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so the built message cannot be changed through them. Scalars are written
    /// only by builders, which copy a read-only result first.
    /// </summary>
    private TThermostatMap MakeReadOnly() {
      chs_.MakeReadOnly();
      devIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TThermostatMap prototype) {
      return new Builder(prototype);
    }

    private TThermostatMap() { }
    /// <summary>
    /// Reading ThermostatMap.Descriptor forces that class's static initialization, so the
    /// descriptor and accessor table exist before this type is used. The comparison's result is
    /// discarded.
    /// </summary>
    static TThermostatMap() {
      object.ReferenceEquals(global::SELNEVEX.ThermostatMap.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TThermostatMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing DefaultInstance read-only; allocation waits until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TThermostatMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default, a prototype, or a message already built) and
      /// so must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TThermostatMap result;

      /// <summary>
      /// Copy-on-write: creates a new instance with its own empty lists and merges the old one in,
      /// which copies list contents instead of sharing the frozen lists. The flag is cleared before
      /// MergeFrom because MergeFrom and the setters call PrepareBuilder; with it still set they
      /// would recurse without end.
      /// </summary>
      private TThermostatMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TThermostatMap original = result;
          result = new TThermostatMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TThermostatMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back to the shared default, dropping all fields and list entries without copying
      /// anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by two builders, since each copies before writing. A
      /// writable one is copied so the clones stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TThermostatMap.Descriptor; }
      }

      public override TThermostatMap DefaultInstanceForType {
        get { return TThermostatMap.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes its lists before returning it, so later builder
      /// changes act on a copy. A second call without changes returns the same instance.
      /// </summary>
      public override TThermostatMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TThermostatMap) {
          return MergeFrom((TThermostatMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite current values, while lists are appended rather than
      /// replaced. Example: a builder holding Chs [1] merged with other's Chs [2, 3] gives [1, 2,
      /// 3]. Merging the default instance is skipped.
      /// </summary>
      public override Builder MergeFrom(TThermostatMap other) {
        if (other == TThermostatMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.chs_.Count != 0) {
          result.chs_.Add(other.chs_);
        }
        if (other.devIDs_.Count != 0) {
          result.devIDs_.Add(other.devIDs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, writing known fields into
      /// result (made writable by PrepareBuilder). Unknown fields collect in a builder seeded from
      /// the existing unknown fields and are saved at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the reader supplies a field name instead of a numeric tag, the name is mapped to
          // its tag through the sorted names. A name not found there becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tThermostatMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tThermostatMapFieldTags[field_ordinal];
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
              // Tag 0 with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message read as a group; unknown fields are saved before
              // returning.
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
              // The bool from ReadUInt32 says whether a value was read, and it becomes the
              // has-flag.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasThermostatID = input.ReadUInt32(ref result.thermostatID_);
              break;
            }
            case 24: {
              result.hasFloorID = input.ReadUInt32(ref result.floorID_);
              break;
            }
            // Tag 32 is one unpacked element (field 4, varint). Tag 34 is the packed form (field
            // 4, wire type 2, a length-prefixed run of varints). Both append to the same list, so
            // either encoding, or a mix, reads the same way.
            case 32:
            case 34: {
              input.ReadUInt32Array(tag, field_name, result.chs_);
              break;
            }
            // 40 and 42 are the unpacked and packed forms of field 5, both appending to devIDs_.
            case 40:
            case 42: {
              input.ReadUInt32Array(tag, field_name, result.devIDs_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so the getter returns 0 and WriteTo skips the field.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasThermostatID {
        get { return result.hasThermostatID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetThermostatID(uint value) {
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

      /// <summary>
      /// Returns the builder's own list, copying the result first if it is read-only, so edits
      /// through it change what gets built. After BuildPartial that list belongs to the built
      /// message and is frozen, and the next change copies the result, so a list fetched earlier no
      /// longer tracks the builder.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChsList {
        get { return PrepareBuilder().chs_; }
      }
      /// <summary>
      /// Reads result without calling PrepareBuilder, so counting never triggers a copy.
      /// </summary>
      public int ChsCount {
        get { return result.ChsCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetChs(int index) {
        return result.GetChs(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChs(int index, uint value) {
        PrepareBuilder();
        result.chs_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddChs(uint value) {
        PrepareBuilder();
        result.chs_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeChs(scg::IEnumerable<uint> values) {
        // Appends all values in order after the current entries.
        PrepareBuilder();
        result.chs_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; a read-only result is copied first, so built messages
      /// keep their entries.
      /// </summary>
      public Builder ClearChs() {
        PrepareBuilder();
        result.chs_.Clear();
        return this;
      }

      /// <summary>
      /// The live DevIDs list, with the same copy-first and freeze-on-build behaviour as ChsList.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DevIDsList {
        get { return PrepareBuilder().devIDs_; }
      }
      public int DevIDsCount {
        get { return result.DevIDsCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDevIDs(int index) {
        return result.GetDevIDs(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevIDs(int index, uint value) {
        PrepareBuilder();
        result.devIDs_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddDevIDs(uint value) {
        // Appends one value at the end; duplicates are kept.
        PrepareBuilder();
        result.devIDs_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeDevIDs(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.devIDs_.Add(values);
        return this;
      }
      public Builder ClearDevIDs() {
        PrepareBuilder();
        result.devIDs_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
