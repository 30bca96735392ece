// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlBlockItemPack of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItemPack : pb::GeneratedMessage<TProtoExtDevCtrlBlockItemPack, TProtoExtDevCtrlBlockItemPack.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. New Builders start from it, Clear returns to it, and MergeFrom
    /// recognises it by reference and skips it.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItemPack defaultInstance = new TProtoExtDevCtrlBlockItemPack().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order because parsing looks them up with BinarySearch. The tag
    /// array below must keep the same slot order through any change here.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemPackFieldNames = new string[] { "CustomBlock", "Level", "Plc", "ProtoType", "SpecialBlock" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus the wire type. Plc is
    /// 1&lt;&lt;3|0 = 8, Level is 16 and ProtoType is 24. The nested blocks are length-delimited:
    /// 4&lt;&lt;3|2 = 34 and 5&lt;&lt;3|2 = 42.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemPackFieldTags = new uint[] { 34, 16, 8, 24, 42 };
    public static TProtoExtDevCtrlBlockItemPack DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItemPack DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItemPack ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemPack__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItemPack, TProtoExtDevCtrlBlockItemPack.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable; }
    }

    public const int PlcFieldNumber = 1;
    private bool hasPlc;
    /// <summary>
    /// The has flag, not the value, decides whether Plc is written, so a Plc explicitly set to 0 is
    /// still serialized.
    /// </summary>
    private uint plc_;
    public bool HasPlc {
      get { return hasPlc; }
    }
    [global::System.CLSCompliant(false)]
    public uint Plc {
      get { return plc_; }
    }

    public const int LevelFieldNumber = 2;
    private bool hasLevel;
    private uint level_;
    public bool HasLevel {
      get { return hasLevel; }
    }
    [global::System.CLSCompliant(false)]
    public uint Level {
      get { return level_; }
    }

    public const int ProtoTypeFieldNumber = 3;
    private bool hasProtoType;
    private uint protoType_;
    public bool HasProtoType {
      get { return hasProtoType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ProtoType {
      get { return protoType_; }
    }

    public const int CustomBlockFieldNumber = 4;
    private bool hasCustomBlock;
    /// <summary>
    /// Stays null until a block is stored. Callers read the CustomBlock getter and HasCustomBlock
    /// instead of this field.
    /// </summary>
    private global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom customBlock_;
    public bool HasCustomBlock {
      get { return hasCustomBlock; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom CustomBlock {
      // Falls back to the Custom default instance, so callers never get null, even when
      // HasCustomBlock is false.
      get { return customBlock_ ?? global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.DefaultInstance; }
    }

    public const int SpecialBlockFieldNumber = 5;
    private bool hasSpecialBlock;
    private global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial specialBlock_;
    public bool HasSpecialBlock {
      get { return hasSpecialBlock; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial SpecialBlock {
      // Same fallback as CustomBlock, using the Special type's default instance.
      get { return specialBlock_ ?? global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.DefaultInstance; }
    }

    /// <summary>
    /// No field or nested block is checked, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in number order from 1 to 5, each only when its flag is set, followed by
    /// unknown fields. Names come from their alphabetical slots, so Plc uses index 2 and
    /// CustomBlock uses index 0. Nested blocks are written as length-delimited messages.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches this message's size before writing, so later SerializedSize reads, such as a length
      // prefix taken by an enclosing message, return the stored value.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemPackFieldNames;
      if (hasPlc) {
        output.WriteUInt32(1, field_names[2], Plc);
      }
      if (hasLevel) {
        output.WriteUInt32(2, field_names[1], Level);
      }
      if (hasProtoType) {
        output.WriteUInt32(3, field_names[3], ProtoType);
      }
      if (hasCustomBlock) {
        output.WriteMessage(4, field_names[0], CustomBlock);
      }
      if (hasSpecialBlock) {
        output.WriteMessage(5, field_names[4], SpecialBlock);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Adds up the encoded size of each present field and the unknown fields, then stores the total
    /// so later calls skip the work.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlc) {
        // A uint32 is a varint, so Plc 5 costs 1 + 1 = 2 bytes, while values of 2^28 or more need
        // five value bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Plc);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
      }
      if (hasProtoType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProtoType);
      }
      if (hasCustomBlock) {
        // The cost is one tag byte, a varint length, and the nested block's own SerializedSize, so
        // a CustomBlock of 5 bytes adds 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(4, CustomBlock);
      }
      if (hasSpecialBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, SpecialBlock);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges all input into it and returns the
    /// message through BuildParsed. Unrecognised fields are kept as unknown fields.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and parses only that many bytes, so messages can follow one
    /// another in one stream.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemPack ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItemPack ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze: the message has no repeated field, and the Builder replaces
    /// nested blocks rather than editing them in place.
    /// </summary>
    private TProtoExtDevCtrlBlockItemPack MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItemPack prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance and the Builder.
    /// </summary>
    private TProtoExtDevCtrlBlockItemPack() { }
    static TProtoExtDevCtrlBlockItemPack() {
      // The result is thrown away. Reading StepInfo.Descriptor runs StepInfo's static
      // initialization before this type's descriptor and accessor table are read.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItemPack, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance and marks it read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype; the read-only flag makes the first change copy it.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlockItemPack cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a message that was handed out or with the default
      /// instance, so result must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlBlockItemPack result;

      /// <summary>
      /// Copy-on-write step run before every change. The flag is cleared before MergeFrom(original)
      /// because MergeFrom calls PrepareBuilder again; leaving the flag set would make it recurse
      /// without end. Merging the default instance returns at once.
      /// </summary>
      private TProtoExtDevCtrlBlockItemPack PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItemPack original = result;
          result = new TProtoExtDevCtrlBlockItemPack();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this property performs the copy step, so the base class can change the message it
      /// receives.
      /// </summary>
      protected override TProtoExtDevCtrlBlockItemPack MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without touching the current result.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared, because each builder copies on its first change. A mutable
      /// result is copied now to keep the two builders apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlBlockItemPack.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItemPack DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItemPack.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as handed out, so the next change on this builder copies first and the
      /// returned message keeps its values.
      /// </summary>
      public override TProtoExtDevCtrlBlockItemPack BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of any other type goes to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItemPack) {
          return MergeFrom((TProtoExtDevCtrlBlockItemPack) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A scalar field set in other overwrites ours. A nested block is merged field by field
      /// through MergeCustomBlock or MergeSpecialBlock rather than replaced. For example, if our
      /// CustomBlock has RespLen 4 and the other's has only RequestBuf set, the result has both.
      /// The default instance returns at once.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItemPack other) {
        if (other == TProtoExtDevCtrlBlockItemPack.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlc) {
          Plc = other.Plc;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasProtoType) {
          ProtoType = other.ProtoType;
        }
        if (other.HasCustomBlock) {
          MergeCustomBlock(other.CustomBlock);
        }
        if (other.HasSpecialBlock) {
          MergeSpecialBlock(other.SpecialBlock);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Scalar tags fill result
      /// directly. Nested tags go through sub-builders. Anything else is collected as unknown
      /// fields seeded from the current ones and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identifies fields by name. The name
          // is mapped to its tag, so "Level" in slot 1 becomes 16. A name missing from the table
          // is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemPackFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemPackFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing aborts.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields are
              // saved here because the exit after the loop is skipped.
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
              // The bool returned by ReadUInt32 becomes the has flag, so a Plc present on the wire
              // is marked set even when it is 0.
              result.hasPlc = input.ReadUInt32(ref result.plc_);
              break;
            }
            case 16: {
              result.hasLevel = input.ReadUInt32(ref result.level_);
              break;
            }
            case 24: {
              result.hasProtoType = input.ReadUInt32(ref result.protoType_);
              break;
            }
            case 34: {
              // When field 4 appears again, it merges into the block already present instead of
              // replacing it. The sub-builder is seeded with the current block, the
              // length-delimited bytes are read into it, and the merged result goes back through
              // the CustomBlock setter, which also sets the has flag.
              global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.Builder subBuilder = global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.CreateBuilder();
              if (result.hasCustomBlock) {
                subBuilder.MergeFrom(CustomBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CustomBlock = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same merge-on-repeat handling as field 4, using the Special type's builder.
              global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.Builder subBuilder = global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.CreateBuilder();
              if (result.hasSpecialBlock) {
                subBuilder.MergeFrom(SpecialBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpecialBlock = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlc {
        get { return result.hasPlc; }
      }
      [global::System.CLSCompliant(false)]
      public uint Plc {
        get { return result.Plc; }
        set { SetPlc(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPlc(uint value) {
        PrepareBuilder();
        result.hasPlc = true;
        result.plc_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so Plc is left out when the message is written.
      /// </summary>
      public Builder ClearPlc() {
        PrepareBuilder();
        result.hasPlc = false;
        result.plc_ = 0;
        return this;
      }

      public bool HasLevel {
        get { return result.hasLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLevel(uint value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }

      public bool HasProtoType {
        get { return result.hasProtoType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ProtoType {
        get { return result.ProtoType; }
        set { SetProtoType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProtoType(uint value) {
        PrepareBuilder();
        result.hasProtoType = true;
        result.protoType_ = value;
        return this;
      }
      public Builder ClearProtoType() {
        PrepareBuilder();
        result.hasProtoType = false;
        result.protoType_ = 0;
        return this;
      }

      public bool HasCustomBlock {
       get { return result.hasCustomBlock; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom CustomBlock {
        get { return result.CustomBlock; }
        set { SetCustomBlock(value); }
      }
      /// <summary>
      /// Replaces the whole block, unlike MergeCustomBlock. Null is refused before the copy step,
      /// so a failed call changes nothing.
      /// </summary>
      public Builder SetCustomBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCustomBlock = true;
        result.customBlock_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message obtained from builderForValue.Build(). Only a null builder is refused
      /// here.
      /// </summary>
      public Builder SetCustomBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCustomBlock = true;
        result.customBlock_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a block other than the default is already present, it is combined with value through a
      /// Custom builder: value's set fields win and Group lists are appended. Otherwise value is
      /// stored as is. For example, a present block with RespLen 4 and Group [1], merged with
      /// RespLen 8 and Group [2], gives RespLen 8 and Group [1, 2].
      /// </summary>
      public Builder MergeCustomBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When nothing is present, or only the default is, merging would yield value's own
        // content, so value is stored directly.
        if (result.hasCustomBlock &&
            result.customBlock_ != global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.DefaultInstance) {
            result.customBlock_ = global::SELNEVEX.TProtoExtDevCtrlBlockItemCustom.CreateBuilder(result.customBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.customBlock_ = value;
        }
        result.hasCustomBlock = true;
        return this;
      }
      /// <summary>
      /// Setting the field to null makes the getter fall back to the default instance, and the
      /// cleared flag keeps field 4 out of the output.
      /// </summary>
      public Builder ClearCustomBlock() {
        PrepareBuilder();
        result.hasCustomBlock = false;
        result.customBlock_ = null;
        return this;
      }

      public bool HasSpecialBlock {
       get { return result.hasSpecialBlock; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial SpecialBlock {
        get { return result.SpecialBlock; }
        set { SetSpecialBlock(value); }
      }
      /// <summary>
      /// Replaces the whole Special block; null is refused before any change.
      /// </summary>
      public Builder SetSpecialBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpecialBlock = true;
        result.specialBlock_ = value;
        return this;
      }
      public Builder SetSpecialBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpecialBlock = true;
        result.specialBlock_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same rule as MergeCustomBlock, using the Special type's builder and default
      /// instance.
      /// </summary>
      public Builder MergeSpecialBlock(global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpecialBlock &&
            result.specialBlock_ != global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.DefaultInstance) {
            result.specialBlock_ = global::SELNEVEX.TProtoExtDevCtrlBlockItemSpecial.CreateBuilder(result.specialBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.specialBlock_ = value;
        }
        result.hasSpecialBlock = true;
        return this;
      }
      /// <summary>
      /// Setting the field to null makes the getter return the Special default instance, and the
      /// cleared flag leaves field 5 out when writing.
      /// </summary>
      public Builder ClearSpecialBlock() {
        PrepareBuilder();
        result.hasSpecialBlock = false;
        result.specialBlock_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
