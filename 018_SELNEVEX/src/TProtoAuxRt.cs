// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAuxRt of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAuxRt : pb::GeneratedMessage<TProtoAuxRt, TProtoAuxRt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false. Both builder constructors and Clear
    /// point at it until a first change forces a private copy.
    /// </summary>
    private static readonly TProtoAuxRt defaultInstance = new TProtoAuxRt().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order, which the binary search in the stream parser needs.
    /// Entry i pairs with the wire tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _tProtoAuxRtFieldNames = new string[] { "AuxChNo", "DataType", "TypeID", "Value" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. AuxChNo is
    /// 1&lt;&lt;3|0 = 8, DataType 2&lt;&lt;3|0 = 16 and TypeID 3&lt;&lt;3|0 = 24. The float Value
    /// is 4&lt;&lt;3|5 = 37, where 5 marks a fixed 32-bit value.
    /// </summary>
    private static readonly uint[] _tProtoAuxRtFieldTags = new uint[] { 8, 16, 24, 37 };
    public static TProtoAuxRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAuxRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAuxRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoAuxRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAuxRt, TProtoAuxRt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoAuxRt__FieldAccessorTable; }
    }

    public const int AuxChNoFieldNumber = 1;
    /// <summary>
    /// Presence flag, set only by the builder or the parser. WriteTo and the size count check only
    /// this flag, so an AuxChNo set explicitly to 0 is still written and an unset one is skipped.
    /// </summary>
    private bool hasAuxChNo;
    private uint auxChNo_;
    public bool HasAuxChNo {
      get { return hasAuxChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxChNo {
      get { return auxChNo_; }
    }

    public const int DataTypeFieldNumber = 2;
    private bool hasDataType;
    /// <summary>
    /// Starts at NONE, the same value ClearDataType restores, so an unset field reads as NONE.
    /// </summary>
    private global::SELNEVEX.TDataType dataType_ = global::SELNEVEX.TDataType.NONE;
    public bool HasDataType {
      get { return hasDataType; }
    }
    public global::SELNEVEX.TDataType DataType {
      get { return dataType_; }
    }

    public const int TypeIDFieldNumber = 3;
    private bool hasTypeID;
    private uint typeID_;
    public bool HasTypeID {
      get { return hasTypeID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TypeID {
      get { return typeID_; }
    }

    public const int ValueFieldNumber = 4;
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    /// <summary>
    /// The message has no required fields, so the initialization check passes for every instance.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in field-number order, then the unknown fields kept from parsing.
    /// Fields this type does not recognise are passed on unchanged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAuxRtFieldNames;
      if (hasAuxChNo) {
        output.WriteUInt32(1, field_names[0], AuxChNo);
      }
      if (hasDataType) {
        output.WriteEnum(2, field_names[1], (int) DataType, DataType);
      }
      if (hasTypeID) {
        output.WriteUInt32(3, field_names[2], TypeID);
      }
      if (hasValue) {
        output.WriteFloat(4, field_names[3], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Once set, it is never reset. That
    /// holds because a message handed out by the builder is not modified afterwards.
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
    /// Sums the encoded size of each present field plus the unknown fields, then caches the total.
    /// For example, AuxChNo = 3 costs one tag byte and one varint byte, 2 bytes in all. Value
    /// always costs 1 + 4 = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChNo);
      }
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DataType);
      }
      if (hasTypeID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TypeID);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
    /// builds the result.
    /// </summary>
    public static TProtoAuxRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAuxRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and parses only that many bytes. This lets several messages be
    /// read one after another from the same stream.
    /// </summary>
    public static TProtoAuxRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAuxRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Freezing is tracked by the builder's resultIsReadOnly
    /// flag; after it is set, setters copy instead of writing into this object.
    /// </summary>
    private TProtoAuxRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAuxRt prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder or as the default instance.
    /// </summary>
    private TProtoAuxRt() { }
    /// <summary>
    /// Reading RtData.Descriptor runs RtData's static initialization first. The descriptor and
    /// accessor table used above therefore exist before this type is used; the comparison result is
    /// discarded.
    /// </summary>
    static TProtoAuxRt() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAuxRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write: the builder begins by sharing the default instance and copies it only when
      /// first changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying. PrepareBuilder copies it before any setter
      /// writes, so the prototype is never changed.
      /// </summary>
      internal Builder(TProtoAuxRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoAuxRt result;

      /// <summary>
      /// Gives the builder a private, writable message. The flag is cleared before MergeFrom so
      /// that MergeFrom's own PrepareBuilder call returns at once. Without that order it would keep
      /// copying and recurse.
      /// </summary>
      private TProtoAuxRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAuxRt original = result;
          result = new TProtoAuxRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAuxRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any pending state by pointing back at the shared default instance; nothing is
      /// copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, because both builders copy before writing.
      /// A writable one is copied field by field so the two builders never write into the same
      /// object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAuxRt.Descriptor; }
      }

      public override TProtoAuxRt DefaultInstanceForType {
        get { return TProtoAuxRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and hands it out. The next setter on this builder makes a new
      /// copy, so the returned message stays as it was.
      /// </summary>
      public override TProtoAuxRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAuxRt) {
          return MergeFrom((TProtoAuxRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields marked present in other overwrite this builder's values; absent fields keep
      /// their current values. The default instance has no fields set, so merging it is skipped.
      /// </summary>
      public override Builder MergeFrom(TProtoAuxRt other) {
        if (other == TProtoAuxRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChNo) {
          AuxChNo = other.AuxChNo;
        }
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasTypeID) {
          TypeID = other.TypeID;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields are stored
      /// straight into the result. Everything else goes into an unknown-field builder, created on
      /// first need and seeded from the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input keyed by field name. The name is looked up to find
          // the numeric tag; for example, "TypeID" is found at index 2 and becomes tag 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAuxRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAuxRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the list are kept as unknown fields, and the loop moves on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid field tag, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read inside an enclosing group.
              // Unknown fields gathered so far are saved before returning.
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
              // The read method's return value becomes the presence flag.
              result.hasAuxChNo = input.ReadUInt32(ref result.auxChNo_);
              break;
            }
            case 16: {
              object unknown;
              // Numbers defined in TDataType are stored and marked present. An undefined number,
              // for example 99, leaves HasDataType as it was. It is kept as varint field 2 among
              // the unknown fields, so it is written out again.
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              result.hasTypeID = input.ReadUInt32(ref result.typeID_);
              break;
            }
            case 37: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        // Unknown fields are attached only if any were seen; a parse without any leaves the
        // existing set as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxChNo {
        // Builder getters read the current result directly, without copying it.
        get { return result.hasAuxChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxChNo {
        get { return result.AuxChNo; }
        set { SetAuxChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxChNo(uint value) {
        // Each setter calls PrepareBuilder first, so a write never touches a message already
        // handed out by BuildPartial or shared from a prototype.
        PrepareBuilder();
        result.hasAuxChNo = true;
        result.auxChNo_ = value;
        return this;
      }
      public Builder ClearAuxChNo() {
        // Clearing resets both the flag and the value, so the field is omitted on write and reads
        // back as 0.
        PrepareBuilder();
        result.hasAuxChNo = false;
        result.auxChNo_ = 0;
        return this;
      }

      public bool HasDataType {
        get { return result.hasDataType; }
      }
      public global::SELNEVEX.TDataType DataType {
        get { return result.DataType; }
        set { SetDataType(value); }
      }
      public Builder SetDataType(global::SELNEVEX.TDataType value) {
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }
      public Builder ClearDataType() {
        // Restores NONE, matching the field's initial value, and drops the presence flag.
        PrepareBuilder();
        result.hasDataType = false;
        result.dataType_ = global::SELNEVEX.TDataType.NONE;
        return this;
      }

      public bool HasTypeID {
        get { return result.hasTypeID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TypeID {
        get { return result.TypeID; }
        set { SetTypeID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTypeID(uint value) {
        PrepareBuilder();
        result.hasTypeID = true;
        result.typeID_ = value;
        return this;
      }
      public Builder ClearTypeID() {
        // Like the other clears, this first makes the result private, so a message built earlier
        // keeps its TypeID.
        PrepareBuilder();
        result.hasTypeID = false;
        result.typeID_ = 0;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        // Resets Value to 0F and drops the flag, so Value is no longer written. A Value set
        // explicitly to 0F stays written, because only the flag decides.
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
