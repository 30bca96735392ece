// Written in the style of the protobuf-csharp-port classes beside it (message TAuxData of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxData : pb::GeneratedMessage<TAuxData, TAuxData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set. Builders start from it, and MergeFrom returns at once
    /// when handed it.
    /// </summary>
    private static readonly TAuxData defaultInstance = new TAuxData().MakeReadOnly();
    /// <summary>
    /// Names are sorted for the BinarySearch in MergeFrom. The matching wire tags sit at the same
    /// indexes below.
    /// </summary>
    private static readonly string[] _tAuxDataFieldNames = new string[] { "DataType", "TypeCount" };
    /// <summary>
    /// Both tags are varints: field 1 gives 1&lt;&lt;3 = 8 and field 2 gives 2&lt;&lt;3 = 16.
    /// </summary>
    private static readonly uint[] _tAuxDataFieldTags = new uint[] { 8, 16 };
    public static TAuxData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxData, TAuxData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxData__FieldAccessorTable; }
    }

    public const int DataTypeFieldNumber = 1;
    /// <summary>
    /// The flag is kept apart from the value, so an explicit NONE or 0 still counts as set and is
    /// written.
    /// </summary>
    private bool hasDataType;
    private global::SELNEVEX.TDataType dataType_ = global::SELNEVEX.TDataType.NONE;
    public bool HasDataType {
      get { return hasDataType; }
    }
    public global::SELNEVEX.TDataType DataType {
      get { return dataType_; }
    }

    public const int TypeCountFieldNumber = 2;
    private bool hasTypeCount;
    private uint typeCount_;
    public bool HasTypeCount {
      get { return hasTypeCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint TypeCount {
      get { return typeCount_; }
    }

    /// <summary>
    /// Constant true because no field is treated as required, so the initialization check never
    /// fails here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes DataType as its int value and TypeCount as a varint, each only when set, then the
    /// unknown fields. The size memo is filled first.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tAuxDataFieldNames;
      if (hasDataType) {
        output.WriteEnum(1, field_names[0], (int) DataType, DataType);
      }
      if (hasTypeCount) {
        output.WriteUInt32(2, field_names[1], TypeCount);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. After that the stored size is reused, which holds only while the
    /// fields stay unchanged.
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
    /// Sums tag plus value size for each set field. For example, TypeCount = 200 takes 1 tag byte
    /// and 2 varint bytes, so 3. With nothing set and no unknown fields the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DataType);
      }
      if (hasTypeCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TypeCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a fresh builder and finishes with BuildParsed. The delimited pair
    /// reads a varint length first and stops after that many bytes.
    /// </summary>
    public static TAuxData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TAuxData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Both fields are value types, so there is nothing to freeze. The instance is returned for the
    /// static initializer.
    /// </summary>
    private TAuxData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TAuxData prototype) {
      return new Builder(prototype);
    }

    private TAuxData() { }
    /// <summary>
    /// Reading DevInfo.Descriptor runs that class's static setup before this type's descriptor or
    /// accessor table is used.
    /// </summary>
    static TAuxData() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until the first change forces a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom. The first change copies it, so cloneFrom is never modified.
      /// </summary>
      internal Builder(TAuxData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held by a built message or the default instance.
      /// </summary>
      private bool resultIsReadOnly;
      private TAuxData result;

      /// <summary>
      /// Copy on write. The flag is cleared before MergeFrom, so the nested PrepareBuilder call
      /// inside MergeFrom does nothing.
      /// </summary>
      private TAuxData PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxData original = result;
          result = new TAuxData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by sharing the default again, leaving any message built earlier untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared. A private one is copied by merging, so two builders never
      /// write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TAuxData.Descriptor; }
      }

      public override TAuxData DefaultInstanceForType {
        get { return TAuxData.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only. The next setter call makes a copy, so the
      /// returned message keeps its values.
      /// </summary>
      public override TAuxData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are passed to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAuxData) {
          return MergeFrom((TAuxData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only the fields that other has set and keeps the rest. Unknown fields of other
      /// are merged in too.
      /// </summary>
      public override Builder MergeFrom(TAuxData other) {
        if (other == TAuxData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasTypeCount) {
          TypeCount = other.TypeCount;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until the input has no more tags. A field seen twice keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name with tag 0 comes from name-based input. It is mapped to its wire tag via the
          // sorted name array; if it is not found, it is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxDataFieldTags[field_ordinal];
            else {
              // Created on first use from the current unknown fields, so none held before are
              // lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 cannot occur on the wire, so it raises an invalid-tag exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. Unknown fields
              // collected so far are saved first.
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
              object unknown;
              // A number outside TDataType leaves DataType and HasDataType unchanged and is kept
              // as unknown varint field 1, so it is written out again.
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The has-flag takes whatever ReadUInt32 reports about reading a value.
              result.hasTypeCount = input.ReadUInt32(ref result.typeCount_);
              break;
            }
          }
        }

        // Unknown fields are stored once, after the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // PrepareBuilder runs first so a shared or built message is never written.
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }
      /// <summary>
      /// Restores NONE, the value a new message starts with, and clears the flag.
      /// </summary>
      public Builder ClearDataType() {
        PrepareBuilder();
        result.hasDataType = false;
        result.dataType_ = global::SELNEVEX.TDataType.NONE;
        return this;
      }

      public bool HasTypeCount {
        get { return result.hasTypeCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint TypeCount {
        get { return result.TypeCount; }
        set { SetTypeCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTypeCount(uint value) {
        PrepareBuilder();
        result.hasTypeCount = true;
        result.typeCount_ = value;
        return this;
      }
      /// <summary>
      /// Sets the value back to 0 and clears the flag, matching a fresh message.
      /// </summary>
      public Builder ClearTypeCount() {
        PrepareBuilder();
        result.hasTypeCount = false;
        result.typeCount_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
