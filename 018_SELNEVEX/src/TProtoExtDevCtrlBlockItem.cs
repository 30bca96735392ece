// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlBlockItem of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItem : pb::GeneratedMessage<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty instance: its pack list is frozen and its BtsUsed reads as the nested
    /// type's default.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItem defaultInstance = new TProtoExtDevCtrlBlockItem().MakeReadOnly();
    /// <summary>
    /// Ordinal-sorted for the binary search in the parse loop: "AllPacks" at index 0 maps to tag
    /// 10, and "BtsUsed" at index 1 maps to 18.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemFieldNames = new string[] { "AllPacks", "BtsUsed" };
    /// <summary>
    /// Both fields are length-delimited messages: AllPacks is (1 &lt;&lt; 3) | 2 = 10 and BtsUsed
    /// is (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemFieldTags = new uint[] { 10, 18 };
    public static TProtoExtDevCtrlBlockItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlBlockItem__FieldAccessorTable; }
    }

    public const int AllPacksFieldNumber = 1;
    /// <summary>
    /// Repeated pack list; mutable only while a builder owns this instance, and frozen by
    /// MakeReadOnly afterwards.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack> allPacks_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack>();
    public scg::IList<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack> AllPacksList {
      get { return allPacks_; }
    }
    public int AllPacksCount {
      get { return allPacks_.Count; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
      return allPacks_[index];
    }

    public const int BtsUsedFieldNumber = 2;
    /// <summary>
    /// Presence is tracked separately from btsUsed_, because the getter reports a default value
    /// even when nothing was set.
    /// </summary>
    private bool hasBtsUsed;
    private global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo btsUsed_;
    public bool HasBtsUsed {
      get { return hasBtsUsed; }
    }
    /// <summary>
    /// Never returns null: an unset field reads as the nested type's DefaultInstance, so HasBtsUsed
    /// is the only way to tell an absent value from an empty one.
    /// </summary>
    public global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
      get { return btsUsed_ ?? global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes in field-number order: packs first, then BtsUsed.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemFieldNames;
      // Each pack becomes its own field-1 entry with a length prefix; an empty list emits nothing.
      if (allPacks_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], allPacks_);
      }
      if (hasBtsUsed) {
        // Written only when present. An explicitly set empty value still produces a tag byte and a
        // zero length byte.
        output.WriteMessage(2, field_names[1], BtsUsed);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once computed, it is returned as is.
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
    /// Adds each pack's tagged, length-prefixed size, then BtsUsed when present, then the unknown
    /// fields. For example, no packs plus an empty BtsUsed gives 1 tag byte plus 1 length byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoExtDevCtrlBlockItemPack element in AllPacksList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasBtsUsed) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, BtsUsed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses into a new builder and builds it. Since IsInitialized is always true, building cannot
    /// fail on a missing field.
    /// </summary>
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes and reads only that many bytes.
    /// </summary>
    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the pack list only; the BtsUsed message instance is not touched here.
    /// </summary>
    private TProtoExtDevCtrlBlockItem MakeReadOnly() {
      allPacks_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItem prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCtrlBlockItem() { }
    /// <summary>
    /// Touches StepInfo.Descriptor so StepInfo's static setup runs before this type's descriptor or
    /// accessor table is read.
    /// </summary>
    static TProtoExtDevCtrlBlockItem() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance; a private copy appears only on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCtrlBlockItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result may be shared or has been handed out; writes then need PrepareBuilder
      /// to copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlBlockItem result;

      /// <summary>
      /// Replaces a shared result with a new instance holding the same contents. The flag is
      /// cleared first because the inner MergeFrom calls PrepareBuilder again. The copy reuses the
      /// same pack and BtsUsed objects rather than deep-copying them.
      /// </summary>
      private TProtoExtDevCtrlBlockItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItem original = result;
          result = new TProtoExtDevCtrlBlockItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlockItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Copies a mutable result so the clone and this builder never share an instance that is
      /// being edited.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlBlockItem.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItem.DefaultInstance; }
      }

      /// <summary>
      /// The returned message is frozen, and later builder changes copy it first. Repeated calls
      /// with no change in between return the same object.
      /// </summary>
      public override TProtoExtDevCtrlBlockItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItem) {
          return MergeFrom((TProtoExtDevCtrlBlockItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCtrlBlockItem other) {
        // There is nothing to merge from the default instance, so no copy is forced.
        if (other == TProtoExtDevCtrlBlockItem.DefaultInstance) return this;
        PrepareBuilder();
        // Packs from other are appended after the existing ones, while BtsUsed is merged field by
        // field rather than replaced.
        if (other.allPacks_.Count != 0) {
          result.allPacks_.Add(other.allPacks_);
        }
        if (other.HasBtsUsed) {
          MergeBtsUsed(other.BtsUsed);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Field 1 appends packs. Field 2 merges into any BtsUsed already present, so two occurrences
      /// of field 2 in one input combine into one value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed readers report tag 0 plus a name. Known names are turned into their tags,
          // and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemFieldTags[field_ordinal];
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
              // An end-group tag means this message was read as a group and is complete, so
              // control returns to the caller after the unknown fields are saved.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created lazily from the current unknown fields, so earlier ones are preserved.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Appends each incoming pack, parsed starting from the pack type's default instance.
              input.ReadMessageArray(tag, field_name, result.allPacks_, global::SELNEVEX.TProtoExtDevCtrlBlockItemPack.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // Seeds the sub-builder with the existing value when there is one, so the read adds
              // to it instead of discarding it.
              global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.Builder subBuilder = global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder();
              if (result.hasBtsUsed) {
                subBuilder.MergeFrom(BtsUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The setter goes through SetBtsUsed, which also sets hasBtsUsed.
              BtsUsed = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack> AllPacksList {
        // Calls PrepareBuilder first, so edits through this list affect only this builder's own
        // copy.
        get { return PrepareBuilder().allPacks_; }
      }
      public int AllPacksCount {
        // Read-only access goes straight to result without forcing a copy.
        get { return result.AllPacksCount; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
        return result.GetAllPacks(index);
      }
      public Builder SetAllPacks(int index, global::SELNEVEX.TProtoExtDevCtrlBlockItemPack value) {
        // Null is rejected, and the index must lie between 0 and AllPacksCount - 1.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_[index] = value;
        return this;
      }
      public Builder SetAllPacks(int index, global::SELNEVEX.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at call time, so later changes to builderForValue are not seen
        // here.
        result.allPacks_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAllPacks(global::SELNEVEX.TProtoExtDevCtrlBlockItemPack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_.Add(value);
        return this;
      }
      public Builder AddAllPacks(global::SELNEVEX.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.allPacks_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAllPacks(scg::IEnumerable<global::SELNEVEX.TProtoExtDevCtrlBlockItemPack> values) {
        PrepareBuilder();
        // Appends values after the existing packs, keeping their order.
        result.allPacks_.Add(values);
        return this;
      }
      public Builder ClearAllPacks() {
        PrepareBuilder();
        result.allPacks_.Clear();
        return this;
      }

      public bool HasBtsUsed {
       get { return result.hasBtsUsed; }
      }
      public global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
        get { return result.BtsUsed; }
        // Assignment goes through SetBtsUsed, so null throws and HasBtsUsed becomes true.
        set { SetBtsUsed(value); }
      }
      /// <summary>
      /// Replaces any previous BtsUsed entirely, unlike MergeBtsUsed.
      /// </summary>
      public Builder SetBtsUsed(global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = value;
        return this;
      }
      public Builder SetBtsUsed(global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBtsUsed(global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Combines values only when a non-default value is already held. Otherwise value is stored
        // as given; merging into an unset field, for example, simply keeps the passed instance.
        if (result.hasBtsUsed &&
            result.btsUsed_ != global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance) {
            // Copies the current value into a builder, merges value's fields over it and stores
            // the result. Fields set in value win, and the rest are kept.
            result.btsUsed_ = global::SELNEVEX.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder(result.btsUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.btsUsed_ = value;
        }
        result.hasBtsUsed = true;
        return this;
      }
      public Builder ClearBtsUsed() {
        PrepareBuilder();
        result.hasBtsUsed = false;
        // Set to null so the getter falls back to the default instance, while HasBtsUsed reports
        // false.
        result.btsUsed_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
