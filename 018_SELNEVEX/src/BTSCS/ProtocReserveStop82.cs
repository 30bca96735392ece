// Written in the style of the protobuf-csharp-port classes beside it (message ProtocReserveStop82 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocReserveStop82 : pb::GeneratedMessage<ProtocReserveStop82, ProtocReserveStop82.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty message. Each new Builder starts from it, and
    /// MergeFrom(ProtocReserveStop82) returns at once when handed this exact reference, so merging
    /// the default instance is a no-op.
    /// </summary>
    private static readonly ProtocReserveStop82 defaultInstance = new ProtocReserveStop82().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order, not field-number order, because
    /// MergeFrom(ICodedInputStream) finds names here with Array.BinarySearch under
    /// StringComparer.Ordinal; a name added out of order would break that search.
    /// </summary>
    private static readonly string[] _protocReserveStop82FieldNames = new string[] { "DevID", "DevType", "Guid", "ReserveStopBuf", "ReserveStopBufLen", "ReserveStopOpType", "UnitChl", "UnitCount" };
    /// <summary>
    /// Parallel to the names array: entry i is the wire tag of name i, computed as field number
    /// shifted left by three, OR wire type. For example DevID is field 2, varint, giving 16, and
    /// ReserveStopBuf is field 8, length-delimited, giving 66.
    /// </summary>
    private static readonly uint[] _protocReserveStop82FieldTags = new uint[] { 16, 8, 26, 66, 56, 32, 50, 40 };
    public static ProtocReserveStop82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocReserveStop82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocReserveStop82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocReserveStop82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocReserveStop82, ProtocReserveStop82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable; }
    }

    /// <summary>
    /// Each optional scalar pairs a has-flag with its value. The flag, not the value, decides
    /// whether WriteTo and CalcSerializedSize include the field, so a DevType explicitly set to 0
    /// is still written.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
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

    public const int GuidFieldNumber = 3;
    private bool hasGuid;
    /// <summary>
    /// Starts as ByteString.Empty, so the getter yields an empty value rather than null while
    /// HasGuid is false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ReserveStopOpTypeFieldNumber = 4;
    private bool hasReserveStopOpType;
    private int reserveStopOpType_;
    public bool HasReserveStopOpType {
      get { return hasReserveStopOpType; }
    }
    public int ReserveStopOpType {
      get { return reserveStopOpType_; }
    }

    public const int UnitCountFieldNumber = 5;
    private bool hasUnitCount;
    private int unitCount_;
    public bool HasUnitCount {
      get { return hasUnitCount; }
    }
    public int UnitCount {
      get { return unitCount_; }
    }

    public const int UnitChlFieldNumber = 6;
    /// <summary>
    /// The repeated field has no has-flag; a non-zero Count is what marks it present. The message
    /// never exposes a setter for it, and MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.UnitChl64Info> unitChl_ = new pbc::PopsicleList<global::BTSCS.UnitChl64Info>();
    public scg::IList<global::BTSCS.UnitChl64Info> UnitChlList {
      get { return unitChl_; }
    }
    public int UnitChlCount {
      get { return unitChl_.Count; }
    }
    public global::BTSCS.UnitChl64Info GetUnitChl(int index) {
      return unitChl_[index];
    }

    public const int ReserveStopBufLenFieldNumber = 7;
    private bool hasReserveStopBufLen;
    private int reserveStopBufLen_;
    public bool HasReserveStopBufLen {
      get { return hasReserveStopBufLen; }
    }
    public int ReserveStopBufLen {
      get { return reserveStopBufLen_; }
    }

    public const int ReserveStopBufFieldNumber = 8;
    private bool hasReserveStopBuf;
    private pb::ByteString reserveStopBuf_ = pb::ByteString.Empty;
    public bool HasReserveStopBuf {
      get { return hasReserveStopBuf; }
    }
    public pb::ByteString ReserveStopBuf {
      get { return reserveStopBuf_; }
    }

    /// <summary>
    /// Returns true unconditionally, so no combination of unset has-flags makes an instance count
    /// as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field-number order, then unknown fields. The size pass runs
    /// first so memoizedSerializedSize is filled. The field_names indexes point into the
    /// alphabetical array: DevType sits at index 1 and DevID at index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocReserveStop82FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasGuid) {
        output.WriteBytes(3, field_names[2], Guid);
      }
      if (hasReserveStopOpType) {
        output.WriteInt32(4, field_names[5], ReserveStopOpType);
      }
      if (hasUnitCount) {
        output.WriteInt32(5, field_names[7], UnitCount);
      }
      // An empty list writes nothing for field 6, so a parsed copy shows UnitChlCount of 0.
      if (unitChl_.Count > 0) {
        output.WriteMessageArray(6, field_names[6], unitChl_);
      }
      if (hasReserveStopBufLen) {
        output.WriteInt32(7, field_names[4], ReserveStopBufLen);
      }
      if (hasReserveStopBuf) {
        output.WriteBytes(8, field_names[3], ReserveStopBuf);
      }
      // Fields that parsing could not match are re-emitted last, so data this message does not
      // understand survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned as is by SerializedSize
    /// and CalcSerializedSize.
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
    /// Adds tag-plus-payload sizes for each set field, each list element and the unknown fields,
    /// then caches the total. It computes only once per instance.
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
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Guid);
      }
      if (hasReserveStopOpType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ReserveStopOpType);
      }
      if (hasUnitCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, UnitCount);
      }
      // Each element counts its own tag, length prefix and body, so three elements add three full
      // entries, not one.
      foreach (global::BTSCS.UnitChl64Info element in UnitChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (hasReserveStopBufLen) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, ReserveStopBufLen);
      }
      if (hasReserveStopBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, ReserveStopBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload makes a fresh Builder, merges the input into it and finishes with BuildParsed,
    /// so the result is a new frozen instance. The overloads without a registry parse with an empty
    /// extension registry.
    /// </summary>
    public static ProtocReserveStop82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix from the stream and then only that many bytes as the message, so
    /// several messages can sit back to back in one stream.
    /// </summary>
    public static ProtocReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is the only step needed, since scalar and ByteString fields have no
    /// setters on the message itself. Returns this so callers can chain it.
    /// </summary>
    private ProtocReserveStop82 MakeReadOnly() {
      unitChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocReserveStop82 prototype) {
      return new Builder(prototype);
    }

    private ProtocReserveStop82() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces that class's static initialization, so the descriptor and
    /// field accessor table exist before Descriptor or InternalFieldAccessors are read.
    /// </summary>
    static ProtocReserveStop82() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocReserveStop82, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance instead of allocating. A copy is made only when the first mutation
      /// calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom and marks it read-only, so the prototype is never changed; the first edit
      /// copies it.
      /// </summary>
      internal Builder(ProtocReserveStop82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance. Every
      /// mutating member must call PrepareBuilder before touching result, or it would change an
      /// instance others hold.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocReserveStop82 result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it allocates a fresh message and copies the old
      /// one in via MergeFrom, then allows writes. Later calls just return the private copy.
      /// </summary>
      private ProtocReserveStop82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocReserveStop82 original = result;
          result = new ProtocReserveStop82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocReserveStop82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all changes by pointing back at the shared default, with no per-field reset.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared safely by the clone. A mutable one is copied into a new
      /// builder by merging, so the two builders do not see each other's later edits.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocReserveStop82.Descriptor; }
      }

      public override ProtocReserveStop82 DefaultInstanceForType {
        get { return ProtocReserveStop82.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so the returned message stays fixed and any further
      /// builder edit copies it first. Calling it twice with no edit in between returns the same
      /// instance.
      /// </summary>
      public override ProtocReserveStop82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed merge. Anything else goes to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocReserveStop82) {
          return MergeFrom((ProtocReserveStop82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalar and bytes fields in other overwrite this builder's values, and unset ones leave
      /// them alone. For example, DevType 5 here merged with other DevType 7 gives 7, and stays 5
      /// if other lacks it. UnitChl lists concatenate: [a] merged with [b, c] gives [a, b, c].
      /// </summary>
      public override Builder MergeFrom(ProtocReserveStop82 other) {
        if (other == ProtocReserveStop82.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasReserveStopOpType) {
          ReserveStopOpType = other.ReserveStopOpType;
        }
        if (other.HasUnitCount) {
          UnitCount = other.UnitCount;
        }
        if (other.unitChl_.Count != 0) {
          result.unitChl_.Add(other.unitChl_);
        }
        if (other.HasReserveStopBufLen) {
          ReserveStopBufLen = other.ReserveStopBufLen;
        }
        if (other.HasReserveStopBuf) {
          ReserveStopBuf = other.ReserveStopBuf;
        }
        // Unknown fields from other are combined with any already held rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known tags fill result
      /// directly and set its has-flag. Anything else goes to a lazily created unknown-field
      /// builder seeded from the current UnknownFields, which is stored only at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from a reader that reports fields by name. The name is mapped
          // to its wire tag through the two parallel arrays; for example "Guid" finds index 2,
          // giving tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocReserveStop82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocReserveStop82FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is kept as an unknown field, and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot name any field, so it is rejected as an invalid tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Pending unknown
              // fields are saved before returning, as at normal end of stream.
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
              // ReadInt32 fills the field by reference and its result becomes the has-flag. A
              // repeated tag for a scalar field overwrites the earlier value.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 26: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 32: {
              result.hasReserveStopOpType = input.ReadInt32(ref result.reserveStopOpType_);
              break;
            }
            case 40: {
              result.hasUnitCount = input.ReadInt32(ref result.unitCount_);
              break;
            }
            case 50: {
              // Appends each decoded UnitChl64Info to the existing list, so list entries already
              // in the builder are kept.
              input.ReadMessageArray(tag, field_name, result.unitChl_, global::BTSCS.UnitChl64Info.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              result.hasReserveStopBufLen = input.ReadInt32(ref result.reserveStopBufLen_);
              break;
            }
            case 66: {
              result.hasReserveStopBuf = input.ReadBytes(ref result.reserveStopBuf_);
              break;
            }
          }
        }

        // Assigned only if some unknown field was met, leaving UnknownFields untouched otherwise.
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
        set { SetDevType(value); }
      }
      /// <summary>
      /// Every setter copies first through PrepareBuilder, then sets the flag and value, and
      /// returns this for chaining.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to its default and drops the has-flag, so the field is no longer
      /// serialized.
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

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected value leaves the builder's state
      /// and sharing unchanged.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasReserveStopOpType {
        get { return result.hasReserveStopOpType; }
      }
      public int ReserveStopOpType {
        get { return result.ReserveStopOpType; }
        set { SetReserveStopOpType(value); }
      }
      public Builder SetReserveStopOpType(int value) {
        PrepareBuilder();
        result.hasReserveStopOpType = true;
        result.reserveStopOpType_ = value;
        return this;
      }
      public Builder ClearReserveStopOpType() {
        PrepareBuilder();
        result.hasReserveStopOpType = false;
        result.reserveStopOpType_ = 0;
        return this;
      }

      public bool HasUnitCount {
        get { return result.hasUnitCount; }
      }
      public int UnitCount {
        get { return result.UnitCount; }
        set { SetUnitCount(value); }
      }
      public Builder SetUnitCount(int value) {
        PrepareBuilder();
        result.hasUnitCount = true;
        result.unitCount_ = value;
        return this;
      }
      public Builder ClearUnitCount() {
        PrepareBuilder();
        result.hasUnitCount = false;
        result.unitCount_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder, so the list handed out belongs to this builder's private copy, and
      /// editing it changes what Build returns.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.UnitChl64Info> UnitChlList {
        get { return PrepareBuilder().unitChl_; }
      }
      /// <summary>
      /// Reads do not need a copy, so the count and index getters read result without
      /// PrepareBuilder.
      /// </summary>
      public int UnitChlCount {
        get { return result.UnitChlCount; }
      }
      public global::BTSCS.UnitChl64Info GetUnitChl(int index) {
        return result.GetUnitChl(index);
      }
      public Builder SetUnitChl(int index, global::BTSCS.UnitChl64Info value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unitChl_[index] = value;
        return this;
      }
      public Builder SetUnitChl(int index, global::BTSCS.UnitChl64Info.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message built from builderForValue at the time of the call, not the builder
        // itself.
        result.unitChl_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUnitChl(global::BTSCS.UnitChl64Info value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unitChl_.Add(value);
        return this;
      }
      public Builder AddUnitChl(global::BTSCS.UnitChl64Info.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unitChl_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all values after the existing entries, in enumeration order.
      /// </summary>
      public Builder AddRangeUnitChl(scg::IEnumerable<global::BTSCS.UnitChl64Info> values) {
        PrepareBuilder();
        result.unitChl_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the private copy's list; a previously built message keeps its frozen list.
      /// </summary>
      public Builder ClearUnitChl() {
        PrepareBuilder();
        result.unitChl_.Clear();
        return this;
      }

      public bool HasReserveStopBufLen {
        get { return result.hasReserveStopBufLen; }
      }
      public int ReserveStopBufLen {
        get { return result.ReserveStopBufLen; }
        set { SetReserveStopBufLen(value); }
      }
      public Builder SetReserveStopBufLen(int value) {
        PrepareBuilder();
        result.hasReserveStopBufLen = true;
        result.reserveStopBufLen_ = value;
        return this;
      }
      public Builder ClearReserveStopBufLen() {
        PrepareBuilder();
        result.hasReserveStopBufLen = false;
        result.reserveStopBufLen_ = 0;
        return this;
      }

      public bool HasReserveStopBuf {
        get { return result.hasReserveStopBuf; }
      }
      public pb::ByteString ReserveStopBuf {
        get { return result.ReserveStopBuf; }
        set { SetReserveStopBuf(value); }
      }
      /// <summary>
      /// Same pattern as SetGuid: the null check comes first, then the copy, then the flag and
      /// value.
      /// </summary>
      public Builder SetReserveStopBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReserveStopBuf = true;
        result.reserveStopBuf_ = value;
        return this;
      }
      public Builder ClearReserveStopBuf() {
        PrepareBuilder();
        result.hasReserveStopBuf = false;
        // Resets to the empty ByteString rather than null, matching the field's initial value.
        result.reserveStopBuf_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
