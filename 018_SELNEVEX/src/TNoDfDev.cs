// Written in the style of the protobuf-csharp-port classes beside it (message TNoDfDev of HeartClient.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TNoDfDev : pb::GeneratedMessage<TNoDfDev, TNoDfDev.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every parameterless Builder starts from and that Clear returns to;
    /// all five presence flags are false, so it serializes to no field bytes.
    /// </summary>
    private static readonly TNoDfDev defaultInstance = new TNoDfDev().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order because MergeFrom looks names up with Array.BinarySearch; an entry
    /// added out of order would make that search miss or match the wrong slot.
    /// </summary>
    private static readonly string[] _tNoDfDevFieldNames = new string[] { "ChlID", "DevID", "DevType", "LastDfTime", "UnitID" };
    /// <summary>
    /// Parallel to the names array, so entry i is the wire tag of name i. Each tag is field number
    /// shifted left by three, ORed with wire type 0 (varint): ChlID is field 5, so 5 &lt;&lt; 3 =
    /// 40; DevType is field 1, so 8.
    /// </summary>
    private static readonly uint[] _tNoDfDevFieldTags = new uint[] { 40, 16, 8, 24, 32 };
    public static TNoDfDev DefaultInstance {
      get { return defaultInstance; }
    }

    public override TNoDfDev DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TNoDfDev ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads a static field of HeartClient; the static constructor below makes sure that class is
    /// initialized before this is first used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TNoDfDev__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TNoDfDev, TNoDfDev.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TNoDfDev__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field pairs a has-flag with its value, so a value explicitly set to 0 can be told apart
    /// from one never set; only flagged fields are written or merged.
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

    public const int LastDfTimeFieldNumber = 3;
    private bool hasLastDfTime;
    private uint lastDfTime_;
    public bool HasLastDfTime {
      get { return hasLastDfTime; }
    }
    /// <summary>
    /// A uint property is not CLS-compliant, so the attribute marks the exception. The value is
    /// written as an unsigned varint.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint LastDfTime {
      get { return lastDfTime_; }
    }

    public const int UnitIDFieldNumber = 4;
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 5;
    private bool hasChlID;
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Always true: the class checks no fields, so Build and BuildParsed never reject a message for
    /// a missing value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of filling memoizedSerializedSize before writing.
      CalcSerializedSize();
      // The names array is sorted by name rather than by field number, so each write picks its
      // name by index: DevType is slot 2 and ChlID is slot 0.
      string[] field_names = _tNoDfDevFieldNames;
      // Fields go out in field-number order, and only when their has-flag is set.
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasLastDfTime) {
        output.WriteUInt32(3, field_names[3], LastDfTime);
      }
      if (hasUnitID) {
        output.WriteInt32(4, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(5, field_names[0], ChlID);
      }
      // Unknown fields kept from parsing are written back after the known ones, so a round trip
      // does not drop them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; a real size is never negative.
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
    /// Sums tag plus value bytes for each set field. For example, DevType = 1 costs 1 tag byte and
    /// 1 value byte, so 2. DevType = -1 costs 1 + 10 = 11, because a negative int32 is
    /// sign-extended to a ten-byte varint. The total is cached, so later calls return it without
    /// recounting.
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
      if (hasLastDfTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, LastDfTime);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates an empty builder, merges the input into it and seals it with
    /// BuildParsed. Bytes after the message are not treated as another message.
    /// </summary>
    public static TNoDfDev ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TNoDfDev ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TNoDfDev ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TNoDfDev ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TNoDfDev ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TNoDfDev ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TNoDfDev ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TNoDfDev ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read in turn from one stream.
    /// </summary>
    public static TNoDfDev ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TNoDfDev ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object without freezing anything; read-only status is tracked only by the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private TNoDfDev MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TNoDfDev prototype) {
      return new Builder(prototype);
    }

    private TNoDfDev() { }
    /// <summary>
    /// Reading HeartClient.Descriptor forces that class's static initialization, which sets the
    /// descriptor and accessor-table fields used above; the comparison result itself is discarded.
    /// </summary>
    static TNoDfDev() {
      object.ReferenceEquals(global::SELNEVEX.HeartClient.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TNoDfDev, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by pointing at the shared default instance and marking it read-only, so the first
      /// setter copies it instead of changing the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TNoDfDev cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with someone else (the default instance, a prototype or an
      /// already built message) and so must not be mutated in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TNoDfDev result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. If result is shared, it swaps
      /// in a fresh message, clears the flag, then merges the old values into it. The flag must be
      /// cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and would otherwise
      /// loop.
      /// </summary>
      private TNoDfDev PrepareBuilder() {
        if (resultIsReadOnly) {
          TNoDfDev original = result;
          result = new TNoDfDev();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TNoDfDev MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any edits by returning to the shared default; nothing is copied until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again safely. A private, mutable one is copied through
      /// MergeFrom so the two builders do not edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TNoDfDev.Descriptor; }
      }

      public override TNoDfDev DefaultInstanceForType {
        get { return TNoDfDev.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so any later setter on this builder works on a copy
      /// and the returned message stays unchanged.
      /// </summary>
      public override TNoDfDev BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class's generic merge; a TNoDfDev goes to the
      /// typed overload below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TNoDfDev) {
          return MergeFrom((TNoDfDev) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TNoDfDev other) {
        // The default instance has no fields set, so there is nothing to copy.
        if (other == TNoDfDev.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder; unset ones leave current values, and
        // set ones replace rather than add.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasLastDfTime) {
          LastDfTime = other.LastDfTime;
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
      /// Reads tags until the input ends or an end-group tag appears, storing known fields straight
      /// into result and keeping everything else as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears. It starts from the existing unknown
        // fields so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed reader. The name is mapped to its
          // binary tag through the parallel arrays; an unrecognized name is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tNoDfDevFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tNoDfDevFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid in the binary format.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so parsing
              // returns without consuming the rest of the input.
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
              // ReadInt32 fills the field by reference and returns whether a value was read, so
              // the has-flag follows the read. A repeated tag overwrites, so the last value wins.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasLastDfTime = input.ReadUInt32(ref result.lastDfTime_);
              break;
            }
            case 32: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 40: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
          }
        }

        // Unknown fields are replaced only if some were read; otherwise the existing set stays as
        // it was.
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
      /// PrepareBuilder runs first so the value lands in a private copy, never in a shared message.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so the field is dropped from output and reads back as 0.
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

      public bool HasLastDfTime {
        get { return result.hasLastDfTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint LastDfTime {
        get { return result.LastDfTime; }
        set { SetLastDfTime(value); }
      }
      /// <summary>
      /// uint parameters are not CLS-compliant, hence the attribute on the setter as on the
      /// property.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLastDfTime(uint value) {
        PrepareBuilder();
        result.hasLastDfTime = true;
        result.lastDfTime_ = value;
        return this;
      }
      public Builder ClearLastDfTime() {
        PrepareBuilder();
        result.hasLastDfTime = false;
        result.lastDfTime_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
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

    }
  }

}

#endregion Designer generated code
