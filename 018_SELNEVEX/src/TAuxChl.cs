// Written in the style of the protobuf-csharp-port classes beside it (message TAuxChl of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxChl : pb::GeneratedMessage<TAuxChl, TAuxChl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set. New builders start from it, and MergeFrom returns at once
    /// when handed it, so it must stay unchanged once MakeReadOnly has run.
    /// </summary>
    private static readonly TAuxChl defaultInstance = new TAuxChl().MakeReadOnly();
    /// <summary>
    /// Field names are in ordinal sort order, as the Array.BinarySearch in MergeFrom needs.
    /// "TypeID" sorts before "TypeIndex" because 'D' is below 'n'. The wire tag for each name sits
    /// at the same index in the tag array below.
    /// </summary>
    private static readonly string[] _tAuxChlFieldNames = new string[] { "AuxChlID", "DataType", "TypeID", "TypeIndex" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus wire type 0 for varint. For
    /// example, TypeID is field 3, so its tag is 3&lt;&lt;3 = 24.
    /// </summary>
    private static readonly uint[] _tAuxChlFieldTags = new uint[] { 8, 16, 24, 32 };
    public static TAuxChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxChl, TAuxChl.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxChl__FieldAccessorTable; }
    }

    public const int AuxChlIDFieldNumber = 1;
    /// <summary>
    /// A has-flag records whether the field was set, apart from its value. A set field holding 0 is
    /// still written and still merged, while an unset one is skipped.
    /// </summary>
    private bool hasAuxChlID;
    private uint auxChlID_;
    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxChlID {
      get { return auxChlID_; }
    }

    public const int DataTypeFieldNumber = 2;
    private bool hasDataType;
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

    public const int TypeIndexFieldNumber = 4;
    private bool hasTypeIndex;
    private uint typeIndex_;
    public bool HasTypeIndex {
      get { return hasTypeIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint TypeIndex {
      get { return typeIndex_; }
    }

    /// <summary>
    /// Constant true because no field is treated as required, so the initialization check on build
    /// or parse never fails for this type.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields whose has-flag is set are written in field-number order, then any unknown fields kept
    /// from parsing. The size is computed and cached before anything is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tAuxChlFieldNames;
      if (hasAuxChlID) {
        output.WriteUInt32(1, field_names[0], AuxChlID);
      }
      if (hasDataType) {
        output.WriteEnum(2, field_names[1], (int) DataType, DataType);
      }
      if (hasTypeID) {
        output.WriteUInt32(3, field_names[2], TypeID);
      }
      if (hasTypeIndex) {
        output.WriteUInt32(4, field_names[3], TypeIndex);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once a size is stored it is returned unchanged, which holds only
    /// while the fields no longer change.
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
    /// Adds one tag-plus-value size for each set field. For example, AuxChlID = 300 takes 1 tag
    /// byte and 2 varint bytes, so 3. Unset fields add nothing, so a message with no fields and no
    /// unknown fields has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlID);
      }
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DataType);
      }
      if (hasTypeID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TypeID);
      }
      if (hasTypeIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TypeIndex);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the whole input into a fresh builder and ends with
    /// BuildParsed. The delimited forms first read a varint length prefix and parse only that many
    /// bytes.
    /// </summary>
    public static TAuxChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TAuxChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing because every field is a value type. It returns the instance so the
    /// static field initializer can use it.
    /// </summary>
    private TAuxChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TAuxChl prototype) {
      return new Builder(prototype);
    }

    private TAuxChl() { }
    /// <summary>
    /// Reading DevInfo.Descriptor runs that class's static setup before this type is used, so
    /// Descriptor and InternalFieldAccessors find their tables. The comparison result is thrown
    /// away.
    /// </summary>
    static TAuxChl() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxChl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance, marked read-only, so nothing is copied until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it. PrepareBuilder copies on the first change, so
      /// cloneFrom itself is never altered.
      /// </summary>
      internal Builder(TAuxChl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance or with a message already handed
      /// out, and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private TAuxChl result;

      /// <summary>
      /// Copy on write: a new private instance replaces the shared one, and the old contents are
      /// merged into it. resultIsReadOnly is cleared before MergeFrom, so the PrepareBuilder call
      /// inside MergeFrom does not copy a second time.
      /// </summary>
      private TAuxChl PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxChl original = result;
          result = new TAuxChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxChl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance instead of clearing fields in place, because
      /// result may belong to a message already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is copied by merging into
      /// a new builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TAuxChl.Descriptor; }
      }

      public override TAuxChl DefaultInstanceForType {
        get { return TAuxChl.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Later setter calls go through PrepareBuilder and
      /// work on a copy, so the returned message keeps its values. Two calls with no change in
      /// between return the same instance.
      /// </summary>
      public override TAuxChl BuildPartial() {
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
        if (other is TAuxChl) {
          return MergeFrom((TAuxChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, overwriting this builder's values; fields unset in
      /// other keep their current values. Unknown fields of other are merged in as well.
      /// </summary>
      public override Builder MergeFrom(TAuxChl other) {
        if (other == TAuxChl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasTypeID) {
          TypeID = other.TypeID;
        }
        if (other.HasTypeIndex) {
          TypeIndex = other.TypeIndex;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Each known tag overwrites its field, so a field that
      /// appears twice in the stream keeps the last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 paired with a name comes from name-based input. The name is looked up in
          // the sorted name array and turned into its wire tag; if it is not found, it is kept as
          // an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxChlFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when first needed, and it starts from
              // the unknown fields already held, so earlier ones survive the merge.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of 0 is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. Unknown fields gathered so far are saved before returning.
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
              // ReadUInt32 reports whether a value was read, and that result becomes the has-flag.
              result.hasAuxChlID = input.ReadUInt32(ref result.auxChlID_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum fails for a number that is not a TDataType member. That raw number is
              // then kept as unknown varint field 2, so it is written back out, while DataType and
              // HasDataType stay as they were.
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
            case 32: {
              result.hasTypeIndex = input.ReadUInt32(ref result.typeIndex_);
              break;
            }
          }
        }

        // Unknown fields are committed once, after the loop, not after each field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxChlID {
        get { return result.AuxChlID; }
        set { SetAuxChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlID(uint value) {
        // Each setter calls PrepareBuilder first, so a shared or already built message is never
        // changed.
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 as well as clearing the flag, so the getter gives what a fresh
      /// message would.
      /// </summary>
      public Builder ClearAuxChlID() {
        PrepareBuilder();
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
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
      /// <summary>
      /// NONE is the field's starting value in a new message, so clearing restores that state.
      /// </summary>
      public Builder ClearDataType() {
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
        PrepareBuilder();
        result.hasTypeID = false;
        result.typeID_ = 0;
        return this;
      }

      public bool HasTypeIndex {
        get { return result.hasTypeIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint TypeIndex {
        get { return result.TypeIndex; }
        set { SetTypeIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTypeIndex(uint value) {
        PrepareBuilder();
        result.hasTypeIndex = true;
        result.typeIndex_ = value;
        return this;
      }
      public Builder ClearTypeIndex() {
        PrepareBuilder();
        result.hasTypeIndex = false;
        result.typeIndex_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
