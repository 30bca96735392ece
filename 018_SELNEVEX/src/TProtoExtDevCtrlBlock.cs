// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlBlock of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlock : pb::GeneratedMessage<TProtoExtDevCtrlBlock, TProtoExtDevCtrlBlock.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoExtDevCtrlBlock defaultInstance = new TProtoExtDevCtrlBlock().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal order, as the binary search in the parse loop requires. Each name's
    /// tag sits at the same index in the tag array, so "BlockItem" maps to 18 and "Version" maps to
    /// 8.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockFieldNames = new string[] { "BlockItem", "Version" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. Version is (1
    /// &lt;&lt; 3) | 0 = 8, a varint. BlockItem is (2 &lt;&lt; 3) | 2 = 18, a length-delimited
    /// message.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockFieldTags = new uint[] { 18, 8 };
    public static TProtoExtDevCtrlBlock DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlock DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlock ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlock__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlock, TProtoExtDevCtrlBlock.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlock__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;
    /// <summary>
    /// Separates an unset Version from one set to 0. Only a set Version is written, counted in the
    /// size or merged.
    /// </summary>
    private bool hasVersion;
    private uint version_;
    public bool HasVersion {
      get { return hasVersion; }
    }
    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int BlockItemFieldNumber = 2;
    /// <summary>
    /// Repeated field that stays mutable while a builder owns this instance. MakeReadOnly freezes
    /// it when the message is built, and the list returned by BlockItemList then rejects changes.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItem> blockItem_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItem>();
    public scg::IList<global::SELNEVEX.TProtoExtDevCtrlBlockItem> BlockItemList {
      get { return blockItem_; }
    }
    public int BlockItemCount {
      get { return blockItem_.Count; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlockItem GetBlockItem(int index) {
      return blockItem_[index];
    }

    /// <summary>
    /// There are no required fields, so every instance counts as initialized and BuildParsed has no
    /// missing field to reject.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes go out, so later SerializedSize reads come from
      // the cache.
      CalcSerializedSize();
      // Names are indexed by their sorted position, not by field number: index 1 is "Version" and
      // index 0 is "BlockItem".
      string[] field_names = _tProtoExtDevCtrlBlockFieldNames;
      if (hasVersion) {
        output.WriteUInt32(1, field_names[1], Version);
      }
      // An empty list writes nothing. Each item is written as its own field-2 entry with a length
      // prefix.
      if (blockItem_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], blockItem_);
      }
      // Fields read earlier that this message does not know are written back after the known ones,
      // so they survive a parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The cache does not go stale, because a builder
    /// copies a built message in PrepareBuilder instead of editing it.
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
    /// Sums the encoded size of each present field. For example, Version = 300 with no items and no
    /// unknown fields gives 1 tag byte plus 2 varint bytes = 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      foreach (global::SELNEVEX.TProtoExtDevCtrlBlockItem element in BlockItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and builds the result. A zero
    /// tag that was not resolved by name throws InvalidProtocolBufferException from the parse loop.
    /// </summary>
    public static TProtoExtDevCtrlBlock ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes, so several messages can
    /// be read one after another from one stream.
    /// </summary>
    public static TProtoExtDevCtrlBlock ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlock ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes only the repeated list; Version has no setter on the message itself.
    /// </summary>
    private TProtoExtDevCtrlBlock MakeReadOnly() {
      blockItem_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlBlock prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCtrlBlock() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization before this type is
    /// used, so Descriptor and InternalFieldAccessors find their tables set up. The comparison
    /// result is discarded.
    /// </summary>
    static TProtoExtDevCtrlBlock() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlock, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen default instance; no copy is made until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it. PrepareBuilder makes a copy on the first change, so
      /// the prototype itself is never modified.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlock cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a frozen instance that may be shared with other holders. Every write
      /// must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlBlock result;

      /// <summary>
      /// Copy-on-write: swaps a shared frozen result for a new private instance and merges the old
      /// contents into it. resultIsReadOnly is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TProtoExtDevCtrlBlock PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlock original = result;
          result = new TProtoExtDevCtrlBlock();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlock MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all contents by pointing back at the shared default instance, without allocating
      /// anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by both builders. A mutable one is copied through MergeFrom,
      /// so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlBlock.Descriptor; }
      }

      public override TProtoExtDevCtrlBlock DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlock.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result, and marks the builder read-only so the next change copies
      /// instead of altering the returned message. A second call with no change in between returns
      /// the same instance.
      /// </summary>
      public override TProtoExtDevCtrlBlock BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base merge, which matches fields through their
      /// descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlock) {
          return MergeFrom((TProtoExtDevCtrlBlock) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCtrlBlock other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder forces a
        // copy.
        if (other == TProtoExtDevCtrlBlock.DefaultInstance) return this;
        PrepareBuilder();
        // Version is overwritten only when other has it set. Items are appended after the existing
        // ones, so merging 2 items into a builder holding 3 gives 5.
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.blockItem_.Count != 0) {
          result.blockItem_.Add(other.blockItem_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads one field after another until ReadTag reports end of input. Items are appended, and
      /// Version is overwritten each time field 1 appears.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the reader identified the field by name rather than by number.
          // The name is mapped to its tag through the sorted name table.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created on first need and seeded from the existing
              // unknown fields, so fields from earlier merges are kept.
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
              // An end-group tag ends this message when it was read as a group. Unknown fields are
              // stored first, then control returns to the enclosing parser.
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
              // ReadUInt32 stores directly into version_, and its return value sets hasVersion.
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 18: {
              // Each occurrence of tag 18 appends to the list instead of replacing it.
              input.ReadMessageArray(tag, field_name, result.blockItem_, global::SELNEVEX.TProtoExtDevCtrlBlockItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are replaced only when some were read, so a parse without any leaves the
        // existing set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }
      [global::System.CLSCompliant(false)]
      public uint Version {
        // Reads result without calling PrepareBuilder, so inspecting a value does not force a
        // copy.
        get { return result.Version; }
        set { SetVersion(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        // Reset to 0 together with the flag, so a later Version read matches the default.
        result.version_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItem> BlockItemList {
        // Calls PrepareBuilder first, so the list handed out belongs to this builder alone and
        // changes made through it appear in the next build.
        get { return PrepareBuilder().blockItem_; }
      }
      public int BlockItemCount {
        get { return result.BlockItemCount; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlockItem GetBlockItem(int index) {
        return result.GetBlockItem(index);
      }
      public Builder SetBlockItem(int index, global::SELNEVEX.TProtoExtDevCtrlBlockItem value) {
        // Null is rejected, and the index must lie between 0 and BlockItemCount - 1.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.blockItem_[index] = value;
        return this;
      }
      public Builder SetBlockItem(int index, global::SELNEVEX.TProtoExtDevCtrlBlockItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at call time, so later changes to builderForValue do not reach this
        // list.
        result.blockItem_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddBlockItem(global::SELNEVEX.TProtoExtDevCtrlBlockItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.blockItem_.Add(value);
        return this;
      }
      public Builder AddBlockItem(global::SELNEVEX.TProtoExtDevCtrlBlockItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.blockItem_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeBlockItem(scg::IEnumerable<global::SELNEVEX.TProtoExtDevCtrlBlockItem> values) {
        PrepareBuilder();
        // Appends all values in order after the existing items.
        result.blockItem_.Add(values);
        return this;
      }
      public Builder ClearBlockItem() {
        PrepareBuilder();
        result.blockItem_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
