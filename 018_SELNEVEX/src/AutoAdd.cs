// Written in the style of the protobuf-csharp-port classes beside it (message AutoAdd of DbcBase.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AutoAdd : pb::GeneratedMessage<AutoAdd, AutoAdd.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset. Builders start from it and copy it before their
    /// first change, so it is never altered.
    /// </summary>
    private static readonly AutoAdd defaultInstance = new AutoAdd().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sorted order, as Array.BinarySearch in MergeFrom requires; each entry
    /// lines up with the same position in _autoAddFieldTags.
    /// </summary>
    private static readonly string[] _autoAddFieldNames = new string[] { "AddLengthType", "ByteFormat", "StartIndex", "StepLength", "UpperLimit" };
    /// <summary>
    /// Protobuf wire tags are the field number times 8 plus wire type 0 (varint): StartIndex is
    /// field 1, so its tag is 8, and AddLengthType is field 2, so its tag is 16.
    /// </summary>
    private static readonly uint[] _autoAddFieldTags = new uint[] { 16, 24, 8, 32, 40 };
    public static AutoAdd DefaultInstance {
      get { return defaultInstance; }
    }

    public override AutoAdd DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override AutoAdd ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_AutoAdd__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<AutoAdd, AutoAdd.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_AutoAdd__FieldAccessorTable; }
    }

    public const int StartIndexFieldNumber = 1;
    /// <summary>
    /// Each field keeps a has flag beside its value, so a field set to 0 is told apart from one
    /// never set, and it is still written.
    /// </summary>
    private bool hasStartIndex;
    private uint startIndex_;
    public bool HasStartIndex {
      get { return hasStartIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartIndex {
      get { return startIndex_; }
    }

    public const int AddLengthTypeFieldNumber = 2;
    private bool hasAddLengthType;
    private uint addLengthType_;
    public bool HasAddLengthType {
      get { return hasAddLengthType; }
    }
    [global::System.CLSCompliant(false)]
    public uint AddLengthType {
      get { return addLengthType_; }
    }

    public const int ByteFormatFieldNumber = 3;
    private bool hasByteFormat;
    private uint byteFormat_;
    public bool HasByteFormat {
      get { return hasByteFormat; }
    }
    [global::System.CLSCompliant(false)]
    public uint ByteFormat {
      get { return byteFormat_; }
    }

    public const int StepLengthFieldNumber = 4;
    private bool hasStepLength;
    /// <summary>
    /// StepLength and UpperLimit are signed 64-bit values written as sint64, that is, ZigZag
    /// varints: -1 becomes 1 and 1 becomes 2, so small negative numbers stay short.
    /// </summary>
    private long stepLength_;
    public bool HasStepLength {
      get { return hasStepLength; }
    }
    public long StepLength {
      get { return stepLength_; }
    }

    public const int UpperLimitFieldNumber = 5;
    private bool hasUpperLimit;
    private long upperLimit_;
    public bool HasUpperLimit {
      get { return hasUpperLimit; }
    }
    public long UpperLimit {
      get { return upperLimit_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; a built message does not change, so the cached size
      // stays valid.
      CalcSerializedSize();
      string[] field_names = _autoAddFieldNames;
      // Only fields whose has flag is set are written, in field-number order.
      if (hasStartIndex) {
        // Index 2 of the sorted names is StartIndex; the name is passed with the number for
        // writers that use names.
        output.WriteUInt32(1, field_names[2], StartIndex);
      }
      if (hasAddLengthType) {
        output.WriteUInt32(2, field_names[0], AddLengthType);
      }
      if (hasByteFormat) {
        output.WriteUInt32(3, field_names[1], ByteFormat);
      }
      if (hasStepLength) {
        output.WriteSInt64(4, field_names[3], StepLength);
      }
      if (hasUpperLimit) {
        output.WriteSInt64(5, field_names[4], UpperLimit);
      }
      // Fields read earlier that this message does not know are written after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// The size is the sum of tag and value sizes for the set fields, plus the unknown fields; for
    /// example, only StartIndex = 5 set gives 2 bytes, one tag byte and one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStartIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StartIndex);
      }
      if (hasAddLengthType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AddLengthType);
      }
      if (hasByteFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ByteFormat);
      }
      if (hasStepLength) {
        size += pb::CodedOutputStream.ComputeSInt64Size(4, StepLength);
      }
      if (hasUpperLimit) {
        size += pb::CodedOutputStream.ComputeSInt64Size(5, UpperLimit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a new builder and returns the finished read-only message.
    /// </summary>
    public static AutoAdd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static AutoAdd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AutoAdd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static AutoAdd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AutoAdd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static AutoAdd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static AutoAdd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static AutoAdd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a varint byte length and then that many bytes of message, so
    /// several messages can follow each other in one stream.
    /// </summary>
    public static AutoAdd ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static AutoAdd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are only scalar fields, so nothing needs freezing; read-only state is tracked by the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private AutoAdd MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype until its first change.
    /// </summary>
    public static Builder CreateBuilder(AutoAdd prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so outside code gets instances through a builder or DefaultInstance.
    /// </summary>
    private AutoAdd() { }
    static AutoAdd() {
      // Reading DbcBase.Descriptor makes DbcBase's static initialization run before AutoAdd is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.DbcBase.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<AutoAdd, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default, marked read-only so that the first setter copies it
        // instead of changing it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(AutoAdd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a message already handed out; any change must then go
      /// through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private AutoAdd result;

      /// <summary>
      /// Copy-on-write: swaps in a fresh message and merges the old one into it. Merging the
      /// default instance returns at once, so a new builder's first change costs one allocation.
      /// </summary>
      private AutoAdd PrepareBuilder() {
        if (resultIsReadOnly) {
          AutoAdd original = result;
          result = new AutoAdd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override AutoAdd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Goes back to the shared default without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, since neither will write to it.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return AutoAdd.Descriptor; }
      }

      public override AutoAdd DefaultInstanceForType {
        get { return AutoAdd.DefaultInstance; }
      }

      public override AutoAdd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result read-only so that later setters copy it rather than change the message
        // returned here.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is AutoAdd) {
          return MergeFrom((AutoAdd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(AutoAdd other) {
        // A reference check: merging the default changes nothing.
        if (other == AutoAdd.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite; unset ones keep this builder's values.
        if (other.HasStartIndex) {
          StartIndex = other.StartIndex;
        }
        if (other.HasAddLengthType) {
          AddLengthType = other.AddLengthType;
        }
        if (other.HasByteFormat) {
          ByteFormat = other.ByteFormat;
        }
        if (other.HasStepLength) {
          StepLength = other.StepLength;
        }
        if (other.HasUpperLimit) {
          UpperLimit = other.UpperLimit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tag by tag until the input ends or an end-group tag appears. Values go straight
        // into result, which PrepareBuilder has made private to this builder.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from name-based input: the sorted name table maps the name to
          // its wire tag, for example StepLength to 32. Unknown names are stored as unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_autoAddFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _autoAddFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of 0 is invalid protobuf and throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field so that it survives a later write.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read returns whether a value was read, and that result becomes the has flag.
              result.hasStartIndex = input.ReadUInt32(ref result.startIndex_);
              break;
            }
            case 16: {
              result.hasAddLengthType = input.ReadUInt32(ref result.addLengthType_);
              break;
            }
            case 24: {
              result.hasByteFormat = input.ReadUInt32(ref result.byteFormat_);
              break;
            }
            case 32: {
              // sint64 values are ZigZag-decoded on read.
              result.hasStepLength = input.ReadSInt64(ref result.stepLength_);
              break;
            }
            case 40: {
              result.hasUpperLimit = input.ReadSInt64(ref result.upperLimit_);
              break;
            }
          }
        }

        // Unknown fields are stored only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStartIndex {
        get { return result.hasStartIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartIndex {
        get { return result.StartIndex; }
        set { SetStartIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStartIndex(uint value) {
        // Every setter first makes result private to this builder, then sets the has flag and the
        // value.
        PrepareBuilder();
        result.hasStartIndex = true;
        result.startIndex_ = value;
        return this;
      }
      public Builder ClearStartIndex() {
        // Clearing resets both the flag and the value to 0, so the field is not written.
        PrepareBuilder();
        result.hasStartIndex = false;
        result.startIndex_ = 0;
        return this;
      }

      public bool HasAddLengthType {
        get { return result.hasAddLengthType; }
      }
      [global::System.CLSCompliant(false)]
      public uint AddLengthType {
        get { return result.AddLengthType; }
        set { SetAddLengthType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAddLengthType(uint value) {
        PrepareBuilder();
        result.hasAddLengthType = true;
        result.addLengthType_ = value;
        return this;
      }
      public Builder ClearAddLengthType() {
        PrepareBuilder();
        result.hasAddLengthType = false;
        result.addLengthType_ = 0;
        return this;
      }

      public bool HasByteFormat {
        get { return result.hasByteFormat; }
      }
      [global::System.CLSCompliant(false)]
      public uint ByteFormat {
        get { return result.ByteFormat; }
        set { SetByteFormat(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetByteFormat(uint value) {
        PrepareBuilder();
        result.hasByteFormat = true;
        result.byteFormat_ = value;
        return this;
      }
      public Builder ClearByteFormat() {
        PrepareBuilder();
        result.hasByteFormat = false;
        result.byteFormat_ = 0;
        return this;
      }

      public bool HasStepLength {
        get { return result.hasStepLength; }
      }
      public long StepLength {
        get { return result.StepLength; }
        set { SetStepLength(value); }
      }
      public Builder SetStepLength(long value) {
        PrepareBuilder();
        result.hasStepLength = true;
        result.stepLength_ = value;
        return this;
      }
      public Builder ClearStepLength() {
        PrepareBuilder();
        result.hasStepLength = false;
        result.stepLength_ = 0L;
        return this;
      }

      public bool HasUpperLimit {
        get { return result.hasUpperLimit; }
      }
      public long UpperLimit {
        get { return result.UpperLimit; }
        set { SetUpperLimit(value); }
      }
      public Builder SetUpperLimit(long value) {
        PrepareBuilder();
        result.hasUpperLimit = true;
        result.upperLimit_ = value;
        return this;
      }
      public Builder ClearUpperLimit() {
        PrepareBuilder();
        result.hasUpperLimit = false;
        result.upperLimit_ = 0L;
        return this;
      }

    }
  }

}

#endregion Designer generated code
