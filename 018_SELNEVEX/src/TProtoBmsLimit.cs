// Written in the style of the protobuf-csharp-port classes beside it (message TProtoBmsLimit of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBmsLimit : pb::GeneratedMessage<TProtoBmsLimit, TProtoBmsLimit.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. Builders start from it and replace it with a copy on their first
    /// change instead of writing into it.
    /// </summary>
    private static readonly TProtoBmsLimit defaultInstance = new TProtoBmsLimit().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal order because the stream MergeFrom binary-searches them.
    /// Comparison sorts first although it is field 5, so a name's index here tells nothing about
    /// its field number.
    /// </summary>
    private static readonly string[] _tProtoBmsLimitFieldNames = new string[] { "Comparison", "DBCGlobalID", "IsAbs", "LimitType", "MsgUnit", "SignalName", "SignalUnit" };
    /// <summary>
    /// Each tag shares its index with the name array above. Each is field number &lt;&lt; 3 | wire
    /// type: Comparison is field 5 varint, 40; DBCGlobalID is field 2 varint, 16; SignalUnit is
    /// field 7 length-delimited, 7 &lt;&lt; 3 | 2 = 58. These differ from
    /// TProtoBmsChgDchgSignalLimit, where tag 16 is LimitMode.
    /// </summary>
    private static readonly uint[] _tProtoBmsLimitFieldTags = new uint[] { 40, 16, 32, 8, 24, 50, 58 };
    public static TProtoBmsLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBmsLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBmsLimit ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the accessor table come from StepInfo's statics, which the static
    /// constructor below initializes first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBmsLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBmsLimit, TProtoBmsLimit.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBmsLimit__FieldAccessorTable; }
    }

    /// <summary>
    /// Every field pairs a value with a has flag. Unset values read as 0 or "", and the flag alone
    /// decides whether the field is written, counted in the size or copied by a merge.
    /// </summary>
    public const int LimitTypeFieldNumber = 1;
    private bool hasLimitType;
    private uint limitType_;
    public bool HasLimitType {
      get { return hasLimitType; }
    }
    [global::System.CLSCompliant(false)]
    public uint LimitType {
      get { return limitType_; }
    }

    public const int DBCGlobalIDFieldNumber = 2;
    private bool hasDBCGlobalID;
    private uint dBCGlobalID_;
    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MsgUnitFieldNumber = 3;
    private bool hasMsgUnit;
    private uint msgUnit_;
    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }
    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int IsAbsFieldNumber = 4;
    private bool hasIsAbs;
    private uint isAbs_;
    public bool HasIsAbs {
      get { return hasIsAbs; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsAbs {
      get { return isAbs_; }
    }

    /// <summary>
    /// Comparison is field 5 and wire tag 40, but it sits at index 0 in the sorted arrays.
    /// </summary>
    public const int ComparisonFieldNumber = 5;
    private bool hasComparison;
    private uint comparison_;
    public bool HasComparison {
      get { return hasComparison; }
    }
    [global::System.CLSCompliant(false)]
    public uint Comparison {
      get { return comparison_; }
    }

    public const int SignalNameFieldNumber = 6;
    private bool hasSignalName;
    /// <summary>
    /// Strings start as "" so the getters never return null for an unset field.
    /// </summary>
    private string signalName_ = "";
    public bool HasSignalName {
      get { return hasSignalName; }
    }
    public string SignalName {
      get { return signalName_; }
    }

    public const int SignalUnitFieldNumber = 7;
    private bool hasSignalUnit;
    private string signalUnit_ = "";
    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }
    public string SignalUnit {
      get { return signalUnit_; }
    }

    /// <summary>
    /// Nothing is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits the set fields by field number, 1 through 7, then the unknown fields kept from
    /// parsing, so bytes this class cannot interpret are preserved.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing starts.
      CalcSerializedSize();
      // The names are looked up by sorted index: field 2 uses index 1, field 5 uses index 0, field
      // 1 uses index 3.
      string[] field_names = _tProtoBmsLimitFieldNames;
      if (hasLimitType) {
        output.WriteUInt32(1, field_names[3], LimitType);
      }
      if (hasDBCGlobalID) {
        output.WriteUInt32(2, field_names[1], DBCGlobalID);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(3, field_names[4], MsgUnit);
      }
      if (hasIsAbs) {
        output.WriteUInt32(4, field_names[2], IsAbs);
      }
      if (hasComparison) {
        output.WriteUInt32(5, field_names[0], Comparison);
      }
      if (hasSignalName) {
        output.WriteString(6, field_names[5], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(7, field_names[6], SignalUnit);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks the cache as empty; computed sizes are zero or more.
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
    /// Adds the tag length and value length of every set field. Example: DBCGlobalID 70000 needs 1
    /// tag byte and 3 varint bytes, since 70000 is above 16383, so 4 bytes; SignalUnit "ab" needs 1
    /// tag byte, 1 length byte and 2 bytes, also 4. Together that is 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLimitType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LimitType);
      }
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DBCGlobalID);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, MsgUnit);
      }
      if (hasIsAbs) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, IsAbs);
      }
      if (hasComparison) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Comparison);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalUnit);
      }
      // The size includes the unknown fields, because WriteTo writes them after the known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a new Builder and returns BuildParsed's
    /// result. The variants that take an ExtensionRegistry hand it to the merge.
    /// </summary>
    public static TProtoBmsLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBmsLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variant first reads a varint byte count and consumes only that many bytes, so
    /// messages can be stacked back to back in one stream.
    /// </summary>
    public static TProtoBmsLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoBmsLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. Whether an instance may still be changed is decided by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoBmsLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The Builder borrows this instance and copies it on its first change, so this message keeps
    /// its values.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoBmsLimit prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come from DefaultInstance, the ParseFrom methods or
    /// a Builder.
    /// </summary>
    private TProtoBmsLimit() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs StepInfo's static initializer first; the discarded
    /// comparison exists only for that effect.
    /// </summary>
    static TProtoBmsLimit() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBmsLimit, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance as read-only, so no allocation happens until
      /// something is set or merged.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Borrows the given message read-only; the first change copies it, so the caller's message
      /// is not altered.
      /// </summary>
      internal Builder(TProtoBmsLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may also be held by other code: the default instance, a prototype passed
      /// in, or a message returned by BuildPartial. PrepareBuilder copies result before clearing
      /// it.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoBmsLimit result;

      /// <summary>
      /// Replaces a shared result with a new message holding a copy of its fields. The flag must be
      /// cleared before MergeFrom(original) runs, since that merge and the setters it uses call
      /// PrepareBuilder again and would otherwise loop. A default-instance original makes MergeFrom
      /// return at once, leaving a new empty message.
      /// </summary>
      private TProtoBmsLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBmsLimit original = result;
          result = new TProtoBmsLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBmsLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating. A message this Builder already returned
      /// keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// When result is read-only, both Builders may share it because each copies before writing.
      /// Otherwise the fields are merged into a new Builder, so the two never write to one
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoBmsLimit.Descriptor; }
      }

      public override TProtoBmsLimit DefaultInstanceForType {
        get { return TProtoBmsLimit.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result by setting the flag and hands it out. Later changes through this Builder
      /// work on a copy, so the returned message stays fixed, and repeated calls with no change
      /// return the same object.
      /// </summary>
      public override TProtoBmsLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only exact TProtoBmsLimit instances use the field-wise merge below; any other IMessage is
      /// passed to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBmsLimit) {
          return MergeFrom((TProtoBmsLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set fields of other overwrite the ones here, and unset fields of other leave these
      /// untouched. Example: this has Comparison 2 and IsAbs 1, other has only Comparison 4; the
      /// result is Comparison 4 and IsAbs 1.
      /// </summary>
      public override Builder MergeFrom(TProtoBmsLimit other) {
        // The shared empty message adds nothing, so it returns before any copy is made.
        if (other == TProtoBmsLimit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLimitType) {
          LimitType = other.LimitType;
        }
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasIsAbs) {
          IsAbs = other.IsAbs;
        }
        if (other.HasComparison) {
          Comparison = other.Comparison;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        // Unknown fields are combined with any already held by this Builder.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Consumes tags until input runs out or a group ends, assigning into result's fields
      /// directly. PrepareBuilder runs first so that these writes never reach a shared instance.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built only when the first unknown field appears, starting from the unknown fields
        // already held, and stored back into UnknownFields when reading stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arrives with tag 0. Its name is binary-searched and swapped for the
          // matching tag; for example "IsAbs" is index 2, which gives tag 32. Names not in the
          // array go to unknown fields and the loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBmsLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBmsLimitFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is invalid input, so parsing throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; the caller goes on
              // reading the stream.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is preserved as an unknown field. That covers new field numbers and
              // known numbers with a different wire type, such as Comparison arriving as tag 42 (5
              // << 3 | 2).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read's return value becomes the has flag. A later occurrence of the same tag
              // replaces the earlier value.
              result.hasLimitType = input.ReadUInt32(ref result.limitType_);
              break;
            }
            case 16: {
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 24: {
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 32: {
              result.hasIsAbs = input.ReadUInt32(ref result.isAbs_);
              break;
            }
            case 40: {
              // Example: bytes 28 03 carry tag 0x28 = 40 and varint 3, so Comparison becomes 3 and
              // HasComparison becomes true.
              result.hasComparison = input.ReadUInt32(ref result.comparison_);
              break;
            }
            case 50: {
              // Tag 50 is followed by a varint byte count and then that many UTF-8 bytes.
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 58: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
          }
        }

        // Saves the collected unknown fields so that SerializedSize and WriteTo include them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLimitType {
        get { return result.hasLimitType; }
      }
      [global::System.CLSCompliant(false)]
      public uint LimitType {
        get { return result.LimitType; }
        set { SetLimitType(value); }
      }
      /// <summary>
      /// Any value sets the has flag, so an explicit 0 is still written: tag 8 and one zero byte.
      /// ClearLimitType removes the field from the output.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLimitType(uint value) {
        PrepareBuilder();
        result.hasLimitType = true;
        result.limitType_ = value;
        return this;
      }
      public Builder ClearLimitType() {
        PrepareBuilder();
        result.hasLimitType = false;
        result.limitType_ = 0;
        return this;
      }

      public bool HasDBCGlobalID {
        get { return result.hasDBCGlobalID; }
      }
      [global::System.CLSCompliant(false)]
      public uint DBCGlobalID {
        get { return result.DBCGlobalID; }
        set { SetDBCGlobalID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDBCGlobalID(uint value) {
        PrepareBuilder();
        result.hasDBCGlobalID = true;
        result.dBCGlobalID_ = value;
        return this;
      }
      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMsgUnit {
        get { return result.hasMsgUnit; }
      }
      [global::System.CLSCompliant(false)]
      public uint MsgUnit {
        get { return result.MsgUnit; }
        set { SetMsgUnit(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMsgUnit(uint value) {
        PrepareBuilder();
        result.hasMsgUnit = true;
        result.msgUnit_ = value;
        return this;
      }
      public Builder ClearMsgUnit() {
        PrepareBuilder();
        result.hasMsgUnit = false;
        result.msgUnit_ = 0;
        return this;
      }

      public bool HasIsAbs {
        get { return result.hasIsAbs; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsAbs {
        get { return result.IsAbs; }
        set { SetIsAbs(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIsAbs(uint value) {
        PrepareBuilder();
        result.hasIsAbs = true;
        result.isAbs_ = value;
        return this;
      }
      public Builder ClearIsAbs() {
        PrepareBuilder();
        result.hasIsAbs = false;
        result.isAbs_ = 0;
        return this;
      }

      public bool HasComparison {
        get { return result.hasComparison; }
      }
      [global::System.CLSCompliant(false)]
      public uint Comparison {
        get { return result.Comparison; }
        set { SetComparison(value); }
      }
      /// <summary>
      /// SetComparison(0) marks the field present, so 2 bytes, 28 00, appear in the output. Use
      /// ClearComparison to omit it.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetComparison(uint value) {
        PrepareBuilder();
        result.hasComparison = true;
        result.comparison_ = value;
        return this;
      }
      public Builder ClearComparison() {
        PrepareBuilder();
        result.hasComparison = false;
        result.comparison_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }
      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }
      /// <summary>
      /// Null throws before PrepareBuilder is reached, so nothing is copied or changed. An empty
      /// string is a valid set value and is written as tag 50 with length 0.
      /// </summary>
      public Builder SetSignalName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }
      /// <summary>
      /// Resets to "" and clears the flag, so the getter and WriteTo both act as if the field had
      /// never been set.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }
      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }
      public Builder SetSignalUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }
      /// <summary>
      /// Same reset for SignalUnit: "" and a cleared flag, so tag 58 is not written.
      /// </summary>
      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
