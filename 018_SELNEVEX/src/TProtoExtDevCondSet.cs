// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCondSet of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondSet : pb::GeneratedMessage<TProtoExtDevCondSet, TProtoExtDevCondSet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new builder starts from and that MergeFrom skips.
    /// MakeReadOnly here only returns the instance.
    /// </summary>
    private static readonly TProtoExtDevCondSet defaultInstance = new TProtoExtDevCondSet().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal string order, not field-number order, because the parser
    /// binary-searches this array. Index i pairs with the tag at index i of the next array, so the
    /// two arrays must be reordered together.
    /// </summary>
    private static readonly string[] _tProtoExtDevCondSetFieldNames = new string[] { "Block", "EnableGoto" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type. Block is field 2,
    /// length-delimited: (2&lt;&lt;3)|2 = 18. EnableGoto is field 1, varint: (1&lt;&lt;3)|0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCondSetFieldTags = new uint[] { 18, 8 };
    public static TProtoExtDevCondSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Descriptor and accessor table are held by StepInfo, whose static setup the static
      // constructor below forces to run first.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondSet, TProtoExtDevCondSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCondSet__FieldAccessorTable; }
    }

    public const int EnableGotoFieldNumber = 1;
    private bool hasEnableGoto;
    private bool enableGoto_;
    /// <summary>
    /// Tells an explicit false apart from an unset field, and only fields with the flag set are
    /// written out.
    /// </summary>
    public bool HasEnableGoto {
      get { return hasEnableGoto; }
    }
    public bool EnableGoto {
      get { return enableGoto_; }
    }

    public const int BlockFieldNumber = 2;
    private bool hasBlock;
    private global::SELNEVEX.TProtoExtDevCtrlBlock block_;
    public bool HasBlock {
      get { return hasBlock; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlock Block {
      // Never yields null. With no block set it gives the shared empty TProtoExtDevCtrlBlock, so
      // callers must check HasBlock to tell unset from empty.
      get { return block_ ?? global::SELNEVEX.TProtoExtDevCtrlBlock.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs the size calculation first so the cached size is filled before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCondSetFieldNames;
      if (hasEnableGoto) {
        // The value is field_names[1] because the names array is alphabetical and "EnableGoto"
        // sorts second. The name is only used by output streams that write fields by name.
        output.WriteBool(1, field_names[1], EnableGoto);
      }
      if (hasBlock) {
        // Writes tag 18, then the nested message's length, then its bytes.
        output.WriteMessage(2, field_names[0], Block);
      }
      // Unknown fields kept from parsing follow the known ones, so a parse-then-write round trip
      // keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: EnableGoto = true with an empty Block costs 2 bytes for the bool (tag byte 8,
      // value byte 1). It costs 2 more for the message (tag byte 18, length byte 0), so size is 4
      // plus the unknown fields.
      size = 0;
      if (hasEnableGoto) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, EnableGoto);
      }
      if (hasBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Block);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevCondSet ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a new builder and returns the message it
      // builds. The overloads differ only in input type and extension registry.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then exactly that many bytes, so several messages
      // can be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCondSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns this because the message has no list to freeze. The builder's resultIsReadOnly
    /// flag is what stops a built message from being changed.
    /// </summary>
    private TProtoExtDevCondSet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change makes a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCondSet prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCondSet() { }
    static TProtoExtDevCondSet() {
      // Reads StepInfo.Descriptor only so StepInfo's static setup runs before this type's
      // descriptors are needed; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Points at the shared default and marks it read-only, so nothing is allocated until the
        // first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCondSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with the default or with a message already handed out, so
      /// it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCondSet result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself; in the other order the
      /// two would recurse without end.
      /// </summary>
      private TProtoExtDevCondSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondSet original = result;
          result = new TProtoExtDevCondSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondSet MessageBeingBuilt {
        // Reflection-based writes from the base builder come through here and so always reach a
        // writable copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the current message rather than emptying it, so a message already built from this
        // builder keeps its values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared, because each builder copies before writing. A writable
        // one is copied so the clone does not see later edits.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCondSet.Descriptor; }
      }

      public override TProtoExtDevCondSet DefaultInstanceForType {
        get { return TProtoExtDevCondSet.DefaultInstance; }
      }

      public override TProtoExtDevCondSet BuildPartial() {
        // Repeated calls return the same message. Marking it read-only makes the next setter copy
        // first, so the returned message does not change afterwards.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of another type goes through the base class's descriptor-driven merge.
        if (other is TProtoExtDevCondSet) {
          return MergeFrom((TProtoExtDevCondSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCondSet other) {
        // Merging the shared default adds nothing, so this returns before making a copy.
        if (other == TProtoExtDevCondSet.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other are taken. EnableGoto overwrites the current value, while Block
        // is merged field by field through MergeBlock.
        if (other.HasEnableGoto) {
          EnableGoto = other.EnableGoto;
        }
        if (other.HasBlock) {
          MergeBlock(other.Block);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing adds to what the builder already holds instead of starting empty.
        PrepareBuilder();
        // Built lazily from the existing unknown fields, so unknowns from earlier merges are kept
        // and a stream without any allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from streams that identify fields by name. The name is
          // turned into its wire tag through the sorted arrays; for example, "Block" is found at
          // index 0 and becomes 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCondSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCondSetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is stored as an unknown field and the loop moves on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 is never valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message. The unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than dropped. This includes a
              // known field number with another wire type, such as 16.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes the read call's result. A repeated field 1 overwrites the
              // earlier value, so the last one wins.
              result.hasEnableGoto = input.ReadBool(ref result.enableGoto_);
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoExtDevCtrlBlock.Builder subBuilder = global::SELNEVEX.TProtoExtDevCtrlBlock.CreateBuilder();
              // A second Block in the stream is merged into the first rather than replacing it, so
              // a nested message split across several occurrences is combined.
              if (result.hasBlock) {
                subBuilder.MergeFrom(Block);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The setter stores the partial result and sets hasBlock.
              Block = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasEnableGoto {
        get { return result.hasEnableGoto; }
      }
      public bool EnableGoto {
        get { return result.EnableGoto; }
        set { SetEnableGoto(value); }
      }
      /// <summary>
      /// Copies first, so a message already built from this builder stays unchanged.
      /// </summary>
      public Builder SetEnableGoto(bool value) {
        PrepareBuilder();
        result.hasEnableGoto = true;
        result.enableGoto_ = value;
        return this;
      }
      public Builder ClearEnableGoto() {
        PrepareBuilder();
        result.hasEnableGoto = false;
        // Resets to false so the getter and the has-flag both read as unset.
        result.enableGoto_ = false;
        return this;
      }

      public bool HasBlock {
       get { return result.hasBlock; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlock Block {
        get { return result.Block; }
        set { SetBlock(value); }
      }
      public Builder SetBlock(global::SELNEVEX.TProtoExtDevCtrlBlock value) {
        // Null is rejected; ClearBlock is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBlock = true;
        result.block_ = value;
        return this;
      }
      public Builder SetBlock(global::SELNEVEX.TProtoExtDevCtrlBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBlock = true;
        // Stores the message built from builderForValue at the moment of this call.
        result.block_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBlock(global::SELNEVEX.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // With a real block already set, value is merged into a copy of it, and fields set in
        // value win. If nothing is set, or the current block is the shared empty one, value is
        // simply stored.
        if (result.hasBlock &&
            result.block_ != global::SELNEVEX.TProtoExtDevCtrlBlock.DefaultInstance) {
            result.block_ = global::SELNEVEX.TProtoExtDevCtrlBlock.CreateBuilder(result.block_).MergeFrom(value).BuildPartial();
        } else {
          result.block_ = value;
        }
        result.hasBlock = true;
        return this;
      }
      public Builder ClearBlock() {
        PrepareBuilder();
        result.hasBlock = false;
        // Null makes the Block getter fall back to the empty default.
        result.block_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
