// Written in the style of the protobuf-csharp-port classes beside it (message ProtocPLCFormationResult of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocPLCFormationResult : pb::GeneratedMessage<ProtocPLCFormationResult, ProtocPLCFormationResult.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message. Builders start from it, and merging it into a builder changes
    /// nothing.
    /// </summary>
    private static readonly ProtocPLCFormationResult defaultInstance = new ProtocPLCFormationResult().MakeReadOnly();
    /// <summary>
    /// Names sorted ordinally for Array.BinarySearch. For example, "DevID" comes before "DevType"
    /// because 'I' sorts before 'T', so indices follow name order, not field number. Each name's
    /// tag is at the same index in _protocPLCFormationResultFieldTags.
    /// </summary>
    private static readonly string[] _protocPLCFormationResultFieldNames = new string[] { "AllNg", "DevID", "DevType", "FormationResult", "FormationResultEx", "PLCDeviceType", "ZWJInteralJigID" };
    /// <summary>
    /// Each tag is the field number times eight plus the wire type: DevType 1*8+0 = 8, AllNg 5*8+0
    /// = 40, FormationResult 6*8+0 = 48, FormationResultEx 7*8+2 = 58.
    /// </summary>
    private static readonly uint[] _protocPLCFormationResultFieldTags = new uint[] { 40, 16, 8, 48, 58, 24, 32 };
    public static ProtocPLCFormationResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocPLCFormationResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocPLCFormationResult ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocPLCFormationResult__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocPLCFormationResult, ProtocPLCFormationResult.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// Each scalar field pairs a has-flag with its value. A field never set reads as 0 with its
    /// flag false, and only fields whose flag is true are written and merged.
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

    public const int PLCDeviceTypeFieldNumber = 3;
    private bool hasPLCDeviceType;
    private int pLCDeviceType_;
    public bool HasPLCDeviceType {
      get { return hasPLCDeviceType; }
    }
    public int PLCDeviceType {
      get { return pLCDeviceType_; }
    }

    public const int ZWJInteralJigIDFieldNumber = 4;
    private bool hasZWJInteralJigID;
    private int zWJInteralJigID_;
    public bool HasZWJInteralJigID {
      get { return hasZWJInteralJigID; }
    }
    public int ZWJInteralJigID {
      get { return zWJInteralJigID_; }
    }

    public const int AllNgFieldNumber = 5;
    private bool hasAllNg;
    private int allNg_;
    public bool HasAllNg {
      get { return hasAllNg; }
    }
    public int AllNg {
      get { return allNg_; }
    }

    public const int FormationResultFieldNumber = 6;
    /// <summary>
    /// The repeated field has no has-flag: it counts as present when the list is non-empty.
    /// MakeReadOnly freezes this list when the message is built.
    /// </summary>
    private pbc::PopsicleList<int> formationResult_ = new pbc::PopsicleList<int>();
    /// <summary>
    /// Returns a read-only view; values change only through a Builder.
    /// </summary>
    public scg::IList<int> FormationResultList {
      get { return pbc::Lists.AsReadOnly(formationResult_); }
    }
    public int FormationResultCount {
      get { return formationResult_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an index outside 0..Count-1 throws.
    /// </summary>
    public int GetFormationResult(int index) {
      return formationResult_[index];
    }

    public const int FormationResultExFieldNumber = 7;
    private bool hasFormationResultEx;
    private pb::ByteString formationResultEx_ = pb::ByteString.Empty;
    public bool HasFormationResultEx {
      get { return hasFormationResultEx; }
    }
    public pb::ByteString FormationResultEx {
      get { return formationResultEx_; }
    }

    /// <summary>
    /// No field is checked here, so every instance counts as initialized, including one with no
    /// fields set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first; its result is not used here. The field_names indices point
      // into the sorted name array, not into field order, so DevType uses index 2 and AllNg index
      // 0.
      CalcSerializedSize();
      string[] field_names = _protocPLCFormationResultFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasPLCDeviceType) {
        output.WriteInt32(3, field_names[5], PLCDeviceType);
      }
      if (hasZWJInteralJigID) {
        output.WriteInt32(4, field_names[6], ZWJInteralJigID);
      }
      if (hasAllNg) {
        output.WriteInt32(5, field_names[0], AllNg);
      }
      if (formationResult_.Count > 0) {
        // Each element is written with its own tag under field 6, which matches the one tag byte
        // per element counted in CalcSerializedSize.
        output.WriteInt32Array(6, field_names[3], formationResult_);
      }
      if (hasFormationResultEx) {
        output.WriteBytes(7, field_names[4], FormationResultEx);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. After the first computation the cached size is returned
    /// unchanged, so it assumes the message no longer changes.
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
    /// Adds the encoded size of each set scalar, the repeated list, the bytes field and the unknown
    /// fields. Example: DevType = 3 alone costs 1 tag byte + 1 varint byte = 2. A negative int32
    /// takes a 10-byte varint.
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
      if (hasPLCDeviceType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PLCDeviceType);
      }
      if (hasZWJInteralJigID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ZWJInteralJigID);
      }
      if (hasAllNg) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, AllNg);
      }
      {
        // Elements cost their varint sizes plus one tag byte (48) each. Example: {1, 300} gives 1
        // + 2 = 3 data bytes plus 2 tag bytes, 5 in all; an empty list adds 0.
        int dataSize = 0;
        foreach (int element in FormationResultList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * formationResult_.Count;
      }
      if (hasFormationResultEx) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, FormationResultEx);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a new builder and returns BuildParsed, which
    /// yields a new read-only message.
    /// </summary>
    public static ProtocPLCFormationResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then only that many bytes, so consecutive messages on one stream
    /// can be read one at a time.
    /// </summary>
    public static ProtocPLCFormationResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocPLCFormationResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list as the message becomes read-only. Scalar fields need no step here
    /// because they are written only by builders, and only after PrepareBuilder.
    /// </summary>
    private ProtocPLCFormationResult MakeReadOnly() {
      formationResult_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocPLCFormationResult prototype) {
      return new Builder(prototype);
    }

    private ProtocPLCFormationResult() { }
    /// <summary>
    /// Reads Protoc.Descriptor only so that Protoc's static initialization runs before the
    /// descriptor and accessor-table fields are used; the comparison itself is discarded.
    /// </summary>
    static ProtocPLCFormationResult() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocPLCFormationResult, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance; nothing is copied until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom. The first write copies it, so the source message is never modified.
      /// </summary>
      internal Builder(ProtocPLCFormationResult cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocPLCFormationResult result;

      /// <summary>
      /// Copy-on-write step called by every mutator. A shared read-only result is swapped for a new
      /// message, and the old values are merged in. The merge appends the old list into the new
      /// message's own list, so later edits never reach the source.
      /// </summary>
      private ProtocPLCFormationResult PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocPLCFormationResult original = result;
          result = new ProtocPLCFormationResult();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routes base-class accessors through PrepareBuilder, so they write to the private copy.
      /// </summary>
      protected override ProtocPLCFormationResult MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance, which drops every value, the list and unknown
      /// fields included.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because each builder copies before writing. A private one
      /// is duplicated by merging it into a fresh builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocPLCFormationResult.Descriptor; }
      }

      public override ProtocPLCFormationResult DefaultInstanceForType {
        get { return ProtocPLCFormationResult.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only, which also freezes its list, and returns it. The next change
      /// through this builder works on a new copy, so the returned message keeps its values.
      /// </summary>
      public override ProtocPLCFormationResult BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Merges of other message types go to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocPLCFormationResult) {
          return MergeFrom((ProtocPLCFormationResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite, unset ones are skipped, and repeated values are appended
      /// rather than replaced. Example: a builder list {1, 2} merged with {3} becomes {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(ProtocPLCFormationResult other) {
        if (other == ProtocPLCFormationResult.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasPLCDeviceType) {
          PLCDeviceType = other.PLCDeviceType;
        }
        if (other.HasZWJInteralJigID) {
          ZWJInteralJigID = other.ZWJInteralJigID;
        }
        if (other.HasAllNg) {
          AllNg = other.AllNg;
        }
        if (other.formationResult_.Count != 0) {
          result.formationResult_.Add(other.formationResult_);
        }
        if (other.HasFormationResultEx) {
          FormationResultEx = other.FormationResultEx;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the stream ends or an end-group tag is met. Tags found by name are
      /// mapped through the parallel arrays, unrecognized ones are kept as unknown fields, and a
      /// zero tag without a name throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Only reached when the stream reports a field by name with tag 0. A negative
            // BinarySearch result means the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_protocPLCFormationResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocPLCFormationResultFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is parsed as a group inside another
              // message; unknown fields gathered so far are kept.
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
              // ReadInt32 fills the value in place, and its return value sets the has-flag. A
              // field seen twice keeps the last value.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasPLCDeviceType = input.ReadInt32(ref result.pLCDeviceType_);
              break;
            }
            case 32: {
              result.hasZWJInteralJigID = input.ReadInt32(ref result.zWJInteralJigID_);
              break;
            }
            case 40: {
              result.hasAllNg = input.ReadInt32(ref result.allNg_);
              break;
            }
            // Tag 48 is one unpacked element and tag 50 (6*8+2) a length-delimited packed run.
            // Both append to the same list, so one stream may mix the two forms.
            case 48:
            case 50: {
              input.ReadInt32Array(tag, field_name, result.formationResult_);
              break;
            }
            case 58: {
              // The bytes value replaces any earlier one, and the flag records that it was read.
              result.hasFormationResultEx = input.ReadBytes(ref result.formationResultEx_);
              break;
            }
          }
        }

        // Unknown fields are assigned back only if any were read, so a stream without them leaves
        // the existing set untouched.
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
      /// Each scalar setter copies first, then sets the flag and the value together, so the field
      /// will be written even when the value is 0.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Each scalar Clear resets the flag and the value to 0, so the field is neither written nor
      /// merged afterwards.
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

      public bool HasPLCDeviceType {
        get { return result.hasPLCDeviceType; }
      }
      public int PLCDeviceType {
        get { return result.PLCDeviceType; }
        set { SetPLCDeviceType(value); }
      }
      public Builder SetPLCDeviceType(int value) {
        PrepareBuilder();
        result.hasPLCDeviceType = true;
        result.pLCDeviceType_ = value;
        return this;
      }
      public Builder ClearPLCDeviceType() {
        PrepareBuilder();
        result.hasPLCDeviceType = false;
        result.pLCDeviceType_ = 0;
        return this;
      }

      public bool HasZWJInteralJigID {
        get { return result.hasZWJInteralJigID; }
      }
      public int ZWJInteralJigID {
        get { return result.ZWJInteralJigID; }
        set { SetZWJInteralJigID(value); }
      }
      public Builder SetZWJInteralJigID(int value) {
        PrepareBuilder();
        result.hasZWJInteralJigID = true;
        result.zWJInteralJigID_ = value;
        return this;
      }
      public Builder ClearZWJInteralJigID() {
        PrepareBuilder();
        result.hasZWJInteralJigID = false;
        result.zWJInteralJigID_ = 0;
        return this;
      }

      public bool HasAllNg {
        get { return result.hasAllNg; }
      }
      public int AllNg {
        get { return result.AllNg; }
        set { SetAllNg(value); }
      }
      public Builder SetAllNg(int value) {
        PrepareBuilder();
        result.hasAllNg = true;
        result.allNg_ = value;
        return this;
      }
      public Builder ClearAllNg() {
        PrepareBuilder();
        result.hasAllNg = false;
        result.allNg_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own mutable list after PrepareBuilder. After Build, that same list
      /// object belongs to the built message and is frozen with it.
      /// </summary>
      public pbc::IPopsicleList<int> FormationResultList {
        get { return PrepareBuilder().formationResult_; }
      }
      public int FormationResultCount {
        get { return result.FormationResultCount; }
      }
      public int GetFormationResult(int index) {
        return result.GetFormationResult(index);
      }
      /// <summary>
      /// Replaces an existing element only; an index outside 0..Count-1 throws.
      /// </summary>
      public Builder SetFormationResult(int index, int value) {
        PrepareBuilder();
        result.formationResult_[index] = value;
        return this;
      }
      public Builder AddFormationResult(int value) {
        PrepareBuilder();
        result.formationResult_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any already present.
      /// </summary>
      public Builder AddRangeFormationResult(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.formationResult_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list; the field is then no longer written.
      /// </summary>
      public Builder ClearFormationResult() {
        PrepareBuilder();
        result.formationResult_.Clear();
        return this;
      }

      public bool HasFormationResultEx {
        get { return result.hasFormationResultEx; }
      }
      public pb::ByteString FormationResultEx {
        get { return result.FormationResultEx; }
        set { SetFormationResultEx(value); }
      }
      public Builder SetFormationResultEx(pb::ByteString value) {
        // A null value throws before any copy is made, so the builder is left unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFormationResultEx = true;
        result.formationResultEx_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty with the flag false, so FormationResultEx is no longer written.
      /// </summary>
      public Builder ClearFormationResultEx() {
        PrepareBuilder();
        result.hasFormationResultEx = false;
        result.formationResultEx_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
