// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetMapToDBEx of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetMapToDBEx : pb::GeneratedMessage<ProtocSetMapToDBEx, ProtocSetMapToDBEx.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds a device type, a device ID and a list of channel-map entries, and converts them to and
    /// from the protocol buffers wire format; each ChlMap entry holds five optional integers. A
    /// message does not change once it is built, and changes are made through the nested Builder.
    /// The Builder copies a read-only message on its first change and freezes it again in
    /// BuildPartial. The static ParseFrom overloads feed Builder.MergeFrom, which dispatches on
    /// wire tags and stores each field with a presence flag. WriteTo and CalcSerializedSize walk
    /// the same fields in field-number order, and ChlMap follows the same pattern for a single list
    /// entry.
    /// </summary>
    private static readonly ProtocSetMapToDBEx defaultInstance = new ProtocSetMapToDBEx().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom looks them up with
    /// Array.BinarySearch. The tag array holds each name's wire tag at the same index, so the two
    /// arrays must always be reordered together.
    /// </summary>
    private static readonly string[] _protocSetMapToDBExFieldNames = new string[] { "ChlMapInfo", "DevID", "DevType" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. ChlMapInfo is
    /// 3&lt;&lt;3|2 = 26 (length-delimited), DevID is 2&lt;&lt;3|0 = 16 and DevType is 1&lt;&lt;3|0
    /// = 8 (varint).
    /// </summary>
    private static readonly uint[] _protocSetMapToDBExFieldTags = new uint[] { 26, 16, 8 };
    /// <summary>
    /// A shared empty message, frozen when the class loads. Builders start from it, and
    /// Builder.MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    public static ProtocSetMapToDBEx DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetMapToDBEx DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetMapToDBEx ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetMapToDBEx, ProtocSetMapToDBEx.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. A DevType explicitly set to 0 is still written,
    /// while an unset one reads as 0 and is skipped.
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

    public const int ChlMapInfoFieldNumber = 3;
    /// <summary>
    /// MakeReadOnly freezes this list when the message is built; until then only the owning builder
    /// adds to it.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap> chlMapInfo_ = new pbc::PopsicleList<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap>();
    /// <summary>
    /// Returns the backing list itself, not a copy.
    /// </summary>
    public scg::IList<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap> ChlMapInfoList {
      get { return chlMapInfo_; }
    }
    public int ChlMapInfoCount {
      get { return chlMapInfo_.Count; }
    }
    /// <summary>
    /// An index outside 0..ChlMapInfoCount-1 throws from the list indexer.
    /// </summary>
    public global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap GetChlMapInfo(int index) {
      return chlMapInfo_[index];
    }

    /// <summary>
    /// No field is checked here, so every parsed or built message counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the fields in field-number order, taking each name by index from the sorted array:
    /// DevType is at 2, DevID at 1 and ChlMapInfo at 0. An empty list writes nothing. Unknown
    /// fields kept from parsing are appended last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize read returns the stored
      // value without recomputing.
      CalcSerializedSize();
      string[] field_names = _protocSetMapToDBExFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (chlMapInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], chlMapInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. A real size is never negative, so this value cannot
    /// collide with one.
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
    /// Adds the tag size plus the value size for each present field. With DevType 5, DevID 300 and
    /// an empty list, the total is (1+1) + (1+2) = 5 bytes, and a negative Int32 takes 10 value
    /// bytes. Each ChlMap entry adds its tag, a length prefix and its own size. The total is
    /// cached, which depends on the fields not changing once sizes have been asked for.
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
      foreach (global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap element in ChlMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload creates an empty builder, merges the input into it and calls BuildParsed to
    /// freeze the result. Malformed input surfaces as an exception from the merge step.
    /// </summary>
    public static ProtocSetMapToDBEx ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then read only that many bytes, so
    /// several messages can be read one after another from one stream.
    /// </summary>
    public static ProtocSetMapToDBEx ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetMapToDBEx ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so the built message cannot be altered through it, and returns the same
    /// instance.
    /// </summary>
    private ProtocSetMapToDBEx MakeReadOnly() {
      chlMapInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message instead of copying it; the copy happens only on the
    /// builder's first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetMapToDBEx prototype) {
      return new Builder(prototype);
    }

    private ProtocSetMapToDBEx() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs the Protoc type's static initialization first, so the
    /// descriptor and accessor table used above exist. The comparison result is discarded.
    /// </summary>
    static ProtocSetMapToDBEx() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetMapToDBEx, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default, marked read-only, so nothing is allocated until a field is
      /// set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it. Because the wrapped message is marked
      /// read-only, the first change copies it and leaves cloneFrom untouched.
      /// </summary>
      internal Builder(ProtocSetMapToDBEx cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every mutator must call PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSetMapToDBEx result;

      /// <summary>
      /// Replaces a shared result with a fresh message and merges the old values into it. The flag
      /// is cleared before MergeFrom, so MergeFrom's own PrepareBuilder call returns at once
      /// instead of recursing. If the original is the default instance, MergeFrom returns early and
      /// the copy stays empty.
      /// </summary>
      private ProtocSetMapToDBEx PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetMapToDBEx original = result;
          result = new ProtocSetMapToDBEx();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Every access through this property passes through the copy step, so the message handed out
      /// is this builder's own.
      /// </summary>
      protected override ProtocSetMapToDBEx MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back to the shared default. A message already built from the
      /// old result keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone as well. A private result is copied through
      /// MergeFrom, so the two builders do not change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetMapToDBEx.Descriptor; }
      }

      public override ProtocSetMapToDBEx DefaultInstanceForType {
        get { return ProtocSetMapToDBEx.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and returns it. The builder keeps the reference but, now marked
      /// read-only, copies it before any further change, so the returned message stays as it is.
      /// Calling this twice without changes in between returns the same instance.
      /// </summary>
      public override ProtocSetMapToDBEx BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a ProtocSetMapToDBEx takes the typed path below; any other message is handed to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetMapToDBEx) {
          return MergeFrom((ProtocSetMapToDBEx) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present scalars in other overwrite this builder's values, and fields absent in other keep
      /// their current values. ChlMapInfo entries are appended, not replaced: merging a message
      /// with 1 entry into a builder holding 2 leaves 3. Merging the default instance returns at
      /// once without copying.
      /// </summary>
      public override Builder MergeFrom(ProtocSetMapToDBEx other) {
        if (other == ProtocSetMapToDBEx.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.chlMapInfo_.Count != 0) {
          // Entries are appended by reference. ChlMap has no public setters, so sharing them lets
          // neither side change the other's entries.
          result.chlMapInfo_.Add(other.chlMapInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known fields go straight
      /// into result and everything else goes to the unknown-field set. A repeated scalar tag
      /// overwrites the earlier value, so a second tag 8 replaces DevType.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognized field appears, starting from the existing unknown
        // fields, and stored back once at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some readers report a field name with tag 0 instead of a numeric tag. The name is
          // mapped to its tag so the switch below handles both forms; for example, "DevID" is
          // found at index 1 and becomes tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetMapToDBExFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetMapToDBExFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the table are kept as unknown fields, and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is rejected with an exception. Fields merged before that
              // point stay in the builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside an enclosing
              // one. Unknown fields gathered so far are saved before returning.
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
              // ReadInt32 stores into the field and returns whether a value was read; that result
              // becomes the presence flag.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 26: {
              // Each tag 26 reads one length-delimited ChlMap, starting from its default instance,
              // and appends it, so repeated tags keep adding entries.
              input.ReadMessageArray(tag, field_name, result.chlMapInfo_, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Skipped when no unknown field was seen, so UnknownFields keeps its previous value.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, so a query never triggers the copy step.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Setting 0 still marks the field present, so it is written as tag 8 with value 0.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Afterward HasDevType is false, DevType reads 0 and the field is left out of serialization.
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

      /// <summary>
      /// Runs the copy step and then returns the builder's own editable list. Edits through it
      /// change this builder directly and do not affect a message built earlier.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap> ChlMapInfoList {
        get { return PrepareBuilder().chlMapInfo_; }
      }
      public int ChlMapInfoCount {
        get { return result.ChlMapInfoCount; }
      }
      public global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap GetChlMapInfo(int index) {
        return result.GetChlMapInfo(index);
      }
      /// <summary>
      /// The index must fall within the current list. The null check runs before the copy step, so
      /// a null value leaves the builder unchanged.
      /// </summary>
      public Builder SetChlMapInfo(int index, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMapInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// The child builder is built at this moment, so later edits to builderForValue do not alter
      /// the stored entry.
      /// </summary>
      public Builder SetChlMapInfo(int index, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMapInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlMapInfo(global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMapInfo_.Add(value);
        return this;
      }
      public Builder AddChlMapInfo(global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMapInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the entries of values after the existing ones, in enumeration order.
      /// </summary>
      public Builder AddRangeChlMapInfo(scg::IEnumerable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap> values) {
        PrepareBuilder();
        result.chlMapInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy of the list; messages built earlier keep their entries.
      /// </summary>
      public Builder ClearChlMapInfo() {
        PrepareBuilder();
        result.chlMapInfo_.Clear();
        return this;
      }

    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChlMap : pb::GeneratedMessage<ChlMap, ChlMap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A shared empty entry, also used by the outer parser as the starting point for each list
    /// element.
    /// </summary>
    private static readonly ChlMap defaultInstance = new ChlMap().MakeReadOnly();
    /// <summary>
    /// Uses the same sorted-name scheme as the outer message: binary search finds the name, and the
    /// tag at the same index replaces it. UnitID sits at index 4 with tag 8, and ChlType at index 2
    /// with tag 40.
    /// </summary>
    private static readonly string[] _chlMapFieldNames = new string[] { "AuxChlID", "ChlID", "ChlType", "RealChlID", "UnitID" };
    /// <summary>
    /// All five fields are varint Int32 values, so each tag is the field number times 8: 24 for
    /// field 3, 16 for 2, 40 for 5, 32 for 4 and 8 for 1.
    /// </summary>
    private static readonly uint[] _chlMapFieldTags = new uint[] { 24, 16, 40, 32, 8 };
    public static ChlMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChlMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ChlMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ChlMap, ChlMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// Each of the five fields pairs a presence flag with its value; an unset field reads 0 and is
    /// not serialized.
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

    public const int AuxChlIDFieldNumber = 3;
    private bool hasAuxChlID;
    private int auxChlID_;
    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }
    public int AuxChlID {
      get { return auxChlID_; }
    }

    public const int RealChlIDFieldNumber = 4;
    private bool hasRealChlID;
    private int realChlID_;
    public bool HasRealChlID {
      get { return hasRealChlID; }
    }
    public int RealChlID {
      get { return realChlID_; }
    }

    public const int ChlTypeFieldNumber = 5;
    private bool hasChlType;
    private int chlType_;
    public bool HasChlType {
      get { return hasChlType; }
    }
    public int ChlType {
      get { return chlType_; }
    }

    /// <summary>
    /// No field is checked, so every entry counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, taking names by index from the sorted array:
    /// UnitID 4, ChlID 1, AuxChlID 0, RealChlID 3, ChlType 2. Unknown fields go last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _chlMapFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[1], ChlID);
      }
      if (hasAuxChlID) {
        output.WriteInt32(3, field_names[0], AuxChlID);
      }
      if (hasRealChlID) {
        output.WriteInt32(4, field_names[3], RealChlID);
      }
      if (hasChlType) {
        output.WriteInt32(5, field_names[2], ChlType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed.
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
    /// With UnitID 1 and ChlID 7 set, the entry is 2 + 2 = 4 bytes. The outer message adds 1 tag
    /// byte and 1 length byte for it, 6 bytes in all.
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
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, AuxChlID);
      }
      if (hasRealChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RealChlID);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ChlType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload merges the input into a new builder and freezes the result with BuildParsed.
    /// </summary>
    public static ChlMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ChlMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChlMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ChlMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChlMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ChlMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChlMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ChlMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first, then only that many bytes.
    /// </summary>
    public static ChlMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ChlMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// An entry has no list to freeze, so it is returned as is.
    /// </summary>
    private ChlMap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChlMap prototype) {
      return new Builder(prototype);
    }

    private ChlMap() { }
    static ChlMap() {
      // Reading Protoc.Descriptor forces the shared descriptors to be set up before this type is
      // used.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChlMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ChlMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ChlMap result;

      /// <summary>
      /// Same copy-on-write step as the outer builder. The flag is cleared before MergeFrom so that
      /// the nested PrepareBuilder call does not recurse.
      /// </summary>
      private ChlMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ChlMap original = result;
          result = new ChlMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ChlMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone; a private one is copied so the two builders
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
        get { return ChlMap.Descriptor; }
      }

      public override ChlMap DefaultInstanceForType {
        get { return ChlMap.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the result. Any later change copies it first, so the returned entry is
      /// never altered.
      /// </summary>
      public override ChlMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ChlMap) {
          return MergeFrom((ChlMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each present field in other overwrites this builder's value, and absent fields keep
      /// theirs. Merging the default instance does nothing.
      /// </summary>
      public override Builder MergeFrom(ChlMap other) {
        if (other == ChlMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses the same way as the outer message: it maps names to tags, handles five varint cases
      /// and keeps unknown tags. A repeated tag overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field such as "RealChlID" is found at index 3 and becomes tag 32.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_chlMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _chlMapFieldTags[field_ordinal];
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
              // A zero tag with no name aborts the merge with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this entry when it was read as a group; unknown fields are
              // saved first.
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
              // The presence flag is whatever ReadInt32 reports for this read.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasAuxChlID = input.ReadInt32(ref result.auxChlID_);
              break;
            }
            case 32: {
              result.hasRealChlID = input.ReadInt32(ref result.realChlID_);
              break;
            }
            case 40: {
              result.hasChlType = input.ReadInt32(ref result.chlType_);
              break;
            }
          }
        }

        // Stores unknown fields only when any were seen.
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
      /// Marks UnitID present even for 0, so it is serialized.
      /// </summary>
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and the value, so UnitID reads 0 and is omitted when writing.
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
      /// <summary>
      /// Marks ChlID present, copying a shared result first.
      /// </summary>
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

      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }
      public int AuxChlID {
        get { return result.AuxChlID; }
        set { SetAuxChlID(value); }
      }
      /// <summary>
      /// Marks AuxChlID present; 0 is still written as tag 24.
      /// </summary>
      public Builder SetAuxChlID(int value) {
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }
      public Builder ClearAuxChlID() {
        PrepareBuilder();
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
        return this;
      }

      public bool HasRealChlID {
        get { return result.hasRealChlID; }
      }
      public int RealChlID {
        get { return result.RealChlID; }
        set { SetRealChlID(value); }
      }
      /// <summary>
      /// Marks RealChlID present; 0 is still written as tag 32.
      /// </summary>
      public Builder SetRealChlID(int value) {
        PrepareBuilder();
        result.hasRealChlID = true;
        result.realChlID_ = value;
        return this;
      }
      public Builder ClearRealChlID() {
        PrepareBuilder();
        result.hasRealChlID = false;
        result.realChlID_ = 0;
        return this;
      }

      public bool HasChlType {
        get { return result.hasChlType; }
      }
      public int ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }
      /// <summary>
      /// Marks ChlType present; 0 is still written as tag 40.
      /// </summary>
      public Builder SetChlType(int value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so ChlType reads 0 and is left out of the output.
      /// </summary>
      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }

    }
  }

    }
    #endregion

  }

}

#endregion Designer generated code
