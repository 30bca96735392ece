// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCtrlWriteFunBlockBtsInfo of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlWriteFunBlockBtsInfo : pb::GeneratedMessage<TProtoCtrlWriteFunBlockBtsInfo, TProtoCtrlWriteFunBlockBtsInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoCtrlWriteFunBlockBtsInfo defaultInstance = new TProtoCtrlWriteFunBlockBtsInfo().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sorted order ("ValueItem" before "WriteFunIndex") because
    /// MergeFrom looks names up with Array.BinarySearch. A name added out of order would break that
    /// lookup.
    /// </summary>
    private static readonly string[] _tProtoCtrlWriteFunBlockBtsInfoFieldNames = new string[] { "ValueItem", "WriteFunIndex" };
    /// <summary>
    /// These are the wire tags for the names above, matched by index. 18 is field 2 with wire type
    /// 2 (2*8+2, a length-delimited message), and 8 is field 1 with wire type 0 (1*8+0, a varint).
    /// </summary>
    private static readonly uint[] _tProtoCtrlWriteFunBlockBtsInfoFieldTags = new uint[] { 18, 8 };
    public static TProtoCtrlWriteFunBlockBtsInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlWriteFunBlockBtsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlWriteFunBlockBtsInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlWriteFunBlockBtsInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlWriteFunBlockBtsInfo, TProtoCtrlWriteFunBlockBtsInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable; }
    }

    public const int WriteFunIndexFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value so that an explicitly sent 0 can be told from
    /// an absent field. WriteTo and CalcSerializedSize emit the field only when this flag is true.
    /// </summary>
    private bool hasWriteFunIndex;
    private uint writeFunIndex_;
    public bool HasWriteFunIndex {
      get { return hasWriteFunIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint WriteFunIndex {
      get { return writeFunIndex_; }
    }

    public const int ValueItemFieldNumber = 2;
    /// <summary>
    /// Holds the repeated ValueItem entries. On a built message MakeReadOnly freezes this list, so
    /// the ValueItemList view refuses edits and changes must go through a Builder.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoCtrlBtsInfoItem> valueItem_ = new pbc::PopsicleList<global::SELNEVEX.TProtoCtrlBtsInfoItem>();
    public scg::IList<global::SELNEVEX.TProtoCtrlBtsInfoItem> ValueItemList {
      get { return valueItem_; }
    }
    public int ValueItemCount {
      get { return valueItem_.Count; }
    }
    public global::SELNEVEX.TProtoCtrlBtsInfoItem GetValueItem(int index) {
      return valueItem_[index];
    }

    /// <summary>
    /// The message has no required fields, so BuildParsed never rejects input for a missing
    /// WriteFunIndex.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing. The message is read-only by now, so the cached
      // value stays valid for later SerializedSize calls.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlWriteFunBlockBtsInfoFieldNames;
      if (hasWriteFunIndex) {
        // Field 1 uses field_names[1] because the name array is sorted by name, not by field
        // number.
        output.WriteUInt32(1, field_names[1], WriteFunIndex);
      }
      if (valueItem_.Count > 0) {
        // Each item is written under tag 2 as its own length-delimited entry. An empty list writes
        // nothing.
        output.WriteMessageArray(2, field_names[0], valueItem_);
      }
      // Unknown fields read earlier are written back after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, since a real size is never negative.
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
    /// Sums the tag and payload size of each present field, every list item and the unknown fields,
    /// then caches the total. Example: WriteFunIndex = 5 costs 2 bytes (1 tag byte + 1 varint
    /// byte). One item whose own size is 10 costs 12 (1 tag byte + 1 length byte + 10). The total
    /// is 14 plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasWriteFunIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, WriteFunIndex);
      }
      foreach (global::SELNEVEX.TProtoCtrlBtsInfoItem element in ValueItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and finishes with BuildParsed,
    /// which returns a frozen message.
    /// </summary>
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one message preceded by its varint length, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static TProtoCtrlWriteFunBlockBtsInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCtrlWriteFunBlockBtsInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the repeated list needs freezing. The scalars are written only by a builder, and only
    /// while it holds an unshared copy.
    /// </summary>
    private TProtoCtrlWriteFunBlockBtsInfo MakeReadOnly() {
      valueItem_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first edit, when PrepareBuilder copies it, so
    /// this message itself is never changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCtrlWriteFunBlockBtsInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoCtrlWriteFunBlockBtsInfo() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
    /// accessor table used by Descriptor and InternalFieldAccessors exist before first use. The
    /// comparison result is discarded.
    /// </summary>
    static TProtoCtrlWriteFunBlockBtsInfo() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlWriteFunBlockBtsInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen default instance, so nothing is allocated until the first
      /// edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoCtrlWriteFunBlockBtsInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result is shared or has already been handed out by BuildPartial.
      /// Any edit must first go through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCtrlWriteFunBlockBtsInfo result;

      /// <summary>
      /// Copy-on-write: when result is shared, this replaces it with a new instance and copies the
      /// old content in through MergeFrom. The flag is cleared before that call because MergeFrom
      /// calls PrepareBuilder again. A still-set flag would make that inner call copy again, and
      /// the recursion would never end.
      /// </summary>
      private TProtoCtrlWriteFunBlockBtsInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlWriteFunBlockBtsInfo original = result;
          result = new TProtoCtrlWriteFunBlockBtsInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class may write through this instance, so it must be an unshared one.
      /// </summary>
      protected override TProtoCtrlWriteFunBlockBtsInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default instead of clearing fields in place, so messages already
      /// built from this builder stay unchanged.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by the clone too. An unfrozen one is copied, so the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCtrlWriteFunBlockBtsInfo.Descriptor; }
      }

      public override TProtoCtrlWriteFunBlockBtsInfo DefaultInstanceForType {
        get { return TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current instance and marks it as shared. A later edit on this
      /// builder then copies it instead of changing the returned message. Two calls with no edit in
      /// between return the same instance.
      /// </summary>
      public override TProtoCtrlWriteFunBlockBtsInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlWriteFunBlockBtsInfo) {
          return MergeFrom((TProtoCtrlWriteFunBlockBtsInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance returns at once without copying. A set scalar in other
      /// overwrites this builder's value, while ValueItem entries are appended after the existing
      /// ones rather than replacing them.
      /// </summary>
      public override Builder MergeFrom(TProtoCtrlWriteFunBlockBtsInfo other) {
        if (other == TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasWriteFunIndex) {
          WriteFunIndex = other.WriteFunIndex;
        }
        if (other.valueItem_.Count != 0) {
          result.valueItem_.Add(other.valueItem_);
        }
        // Unknown fields are merged too, so nothing read into the other message is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, which is where a message
      /// nested as a group stops. Unknown tags go into an unknown-field builder that is created
      /// only when first needed. It starts from the existing unknown fields and is stored back at
      /// either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is produced by readers that give field names instead
          // of numbers. The name is mapped to its tag through the two sorted arrays; for example,
          // "WriteFunIndex" is found at index 1 and becomes tag 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlWriteFunBlockBtsInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlWriteFunBlockBtsInfoFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              // Fields read before it remain in result.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasWriteFunIndex = input.ReadUInt32(ref result.writeFunIndex_);
              break;
            }
            case 18: {
              // Parses items using TProtoCtrlBtsInfoItem's default instance as the prototype and
              // appends them after any items already in the list.
              input.ReadMessageArray(tag, field_name, result.valueItem_, global::SELNEVEX.TProtoCtrlBtsInfoItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads through the builder call no PrepareBuilder, so they never cause a copy.
      /// </summary>
      public bool HasWriteFunIndex {
        get { return result.hasWriteFunIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint WriteFunIndex {
        get { return result.WriteFunIndex; }
        set { SetWriteFunIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWriteFunIndex(uint value) {
        PrepareBuilder();
        result.hasWriteFunIndex = true;
        result.writeFunIndex_ = value;
        return this;
      }
      /// <summary>
      /// Returns the field to absent and resets the stored value, so the getter then reads 0.
      /// </summary>
      public Builder ClearWriteFunIndex() {
        PrepareBuilder();
        result.hasWriteFunIndex = false;
        result.writeFunIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's live list, copying a shared result first, so edits made through it
      /// change this builder's message directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoCtrlBtsInfoItem> ValueItemList {
        get { return PrepareBuilder().valueItem_; }
      }
      public int ValueItemCount {
        get { return result.ValueItemCount; }
      }
      public global::SELNEVEX.TProtoCtrlBtsInfoItem GetValueItem(int index) {
        return result.GetValueItem(index);
      }
      /// <summary>
      /// Replaces an existing entry. Null is refused, and an index outside the list throws from the
      /// list indexer.
      /// </summary>
      public Builder SetValueItem(int index, global::SELNEVEX.TProtoCtrlBtsInfoItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.valueItem_[index] = value;
        return this;
      }
      public Builder SetValueItem(int index, global::SELNEVEX.TProtoCtrlBtsInfoItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The nested builder is built at this point, so later edits to builderForValue do not
        // reach this list.
        result.valueItem_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddValueItem(global::SELNEVEX.TProtoCtrlBtsInfoItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.valueItem_.Add(value);
        return this;
      }
      public Builder AddValueItem(global::SELNEVEX.TProtoCtrlBtsInfoItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.valueItem_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given items, in order, after the existing ones.
      /// </summary>
      public Builder AddRangeValueItem(scg::IEnumerable<global::SELNEVEX.TProtoCtrlBtsInfoItem> values) {
        PrepareBuilder();
        result.valueItem_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the builder's own copy of the list; messages already built keep their items.
      /// </summary>
      public Builder ClearValueItem() {
        PrepareBuilder();
        result.valueItem_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
