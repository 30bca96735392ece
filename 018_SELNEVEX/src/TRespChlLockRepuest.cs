// Written in the style of the protobuf-csharp-port classes beside it (message TRespChlLockRepuest of ChlLockRequest.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespChlLockRepuest : pb::GeneratedMessage<TRespChlLockRepuest, TRespChlLockRepuest.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from and that Clear returns to.
    /// MakeReadOnly freezes its list, so no caller can add items to the instance everyone shares.
    /// </summary>
    private static readonly TRespChlLockRepuest defaultInstance = new TRespChlLockRepuest().MakeReadOnly();
    /// <summary>
    /// MergeFrom searches this table with an ordinal binary search, so the entries must stay sorted
    /// ordinally. Entry i maps to the tag at the same index of _tRespChlLockRepuestFieldTags.
    /// </summary>
    private static readonly string[] _tRespChlLockRepuestFieldNames = new string[] { "LockedChls" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits, combined with wire type 2
    /// (length-delimited): (1 &lt;&lt; 3) | 2 = 10. It matches case 10 of the parse switch.
    /// </summary>
    private static readonly uint[] _tRespChlLockRepuestFieldTags = new uint[] { 10 };
    public static TRespChlLockRepuest DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespChlLockRepuest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespChlLockRepuest ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlLockRequest.internal__static_SELNEVEX_TRespChlLockRepuest__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespChlLockRepuest, TRespChlLockRepuest.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlLockRequest.internal__static_SELNEVEX_TRespChlLockRepuest__FieldAccessorTable; }
    }

    public const int LockedChlsFieldNumber = 1;
    /// <summary>
    /// Storage for the repeated field. The list stays editable while a Builder owns this instance
    /// and is frozen by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem> lockedChls_ = new pbc::PopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem>();
    /// <summary>
    /// Returns the list itself rather than a copy, so callers holding a built message get the
    /// frozen list.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoChlLockRepuestItem> LockedChlsList {
      get { return lockedChls_; }
    }
    public int LockedChlsCount {
      get { return lockedChls_.Count; }
    }
    public global::SELNEVEX.TProtoChlLockRepuestItem GetLockedChls(int index) {
      return lockedChls_[index];
    }

    /// <summary>
    /// There are no required fields, so any content counts as initialized and BuildParsed never
    /// rejects a message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned value is not
      // needed here.
      CalcSerializedSize();
      string[] field_names = _tRespChlLockRepuestFieldNames;
      // An empty repeated field writes nothing, so a message with no items and no unknown fields
      // serializes to zero bytes.
      if (lockedChls_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], lockedChls_);
      }
      // Unknown fields kept from parsing are written back after the known field, so data this type
      // does not declare survives a read and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Real sizes are never negative, so it cannot be
    /// mistaken for one.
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
    /// Sums each item's tag, length prefix and body through ComputeMessageSize, then adds the
    /// unknown fields. Example: two items with 4-byte and 6-byte bodies take 1+1+4 and 1+1+6 bytes,
    /// 14 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoChlLockRepuestItem element in LockedChlsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs a fresh Builder's MergeFrom over the whole input, then calls
    /// BuildParsed, which returns the frozen result.
    /// </summary>
    public static TRespChlLockRepuest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespChlLockRepuest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes, so several messages can
    /// follow one another on a single stream.
    /// </summary>
    public static TRespChlLockRepuest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespChlLockRepuest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same object. It is called from the
    /// default-instance initializer and from BuildPartial.
    /// </summary>
    private TRespChlLockRepuest MakeReadOnly() {
      lockedChls_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this read-only message until its first edit copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespChlLockRepuest prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default-instance initializer and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TRespChlLockRepuest() { }
    /// <summary>
    /// Touches ChlLockRequest.Descriptor so that class's static setup runs when this type is
    /// initialized. The comparison result is discarded.
    /// </summary>
    static TRespChlLockRepuest() {
      object.ReferenceEquals(global::SELNEVEX.ChlLockRequest.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespChlLockRepuest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instead of allocating. The flag marks it as not to be edited
      /// in place.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespChlLockRepuest cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default, a clone source or an already built message.
      /// Every edit path calls PrepareBuilder, which copies before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TRespChlLockRepuest result;

      /// <summary>
      /// Copy-on-write step: replaces a shared result with a new instance and merges the old
      /// content into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; with the flag still true, that call would copy again without end.
      /// </summary>
      private TRespChlLockRepuest PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespChlLockRepuest original = result;
          result = new TRespChlLockRepuest();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespChlLockRepuest MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current content by pointing back at the shared default, with no allocation. The
      /// next edit copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An editable one must be copied, or
      /// edits through either builder would show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespChlLockRepuest.Descriptor; }
      }

      public override TRespChlLockRepuest DefaultInstanceForType {
        get { return TRespChlLockRepuest.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and keeps it as the builder's state. A later edit on this builder goes
      /// through PrepareBuilder and copies, so the returned message does not change.
      /// </summary>
      public override TRespChlLockRepuest BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespChlLockRepuest) {
          return MergeFrom((TRespChlLockRepuest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespChlLockRepuest other) {
        // Merging the default instance changes nothing, so this reference check returns before any
        // copy is made.
        if (other == TRespChlLockRepuest.DefaultInstance) return this;
        PrepareBuilder();
        if (other.lockedChls_.Count != 0) {
          // Repeated items are appended, not replaced. Merging a message with 3 items into a
          // builder holding 2 leaves 5, the builder's own items first.
          result.lockedChls_.Add(other.lockedChls_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Field 1 goes into the list; any other
      /// field is collected in unknownFields, which is created only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that supplies a name with tag 0 identifies fields by name. A known name is
          // turned into its numeric tag; an unknown one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespChlLockRepuestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespChlLockRepuestFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so the input is rejected with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message. Collected unknown fields are saved before returning.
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
            case 10: {
              // Appends what is read at this tag, so each occurrence of field 1 adds to the list
              // and items spread through the input keep their order.
              input.ReadMessageArray(tag, field_name, result.lockedChls_, global::SELNEVEX.TProtoChlLockRepuestItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // UnknownFields is replaced only if something was collected; otherwise the existing set is
        // left as it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder so the returned list belongs to this builder alone, and edits to it
      /// go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoChlLockRepuestItem> LockedChlsList {
        get { return PrepareBuilder().lockedChls_; }
      }
      /// <summary>
      /// Reads result without copying, so counting or indexing never triggers the copy-on-write
      /// step.
      /// </summary>
      public int LockedChlsCount {
        get { return result.LockedChlsCount; }
      }
      public global::SELNEVEX.TProtoChlLockRepuestItem GetLockedChls(int index) {
        return result.GetLockedChls(index);
      }
      /// <summary>
      /// index must lie in 0..Count-1. A null value is rejected before the copy step, so that
      /// failure leaves the builder unchanged.
      /// </summary>
      public Builder SetLockedChls(int index, global::SELNEVEX.TProtoChlLockRepuestItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lockedChls_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at call time; the builder passed in is not
      /// kept.
      /// </summary>
      public Builder SetLockedChls(int index, global::SELNEVEX.TProtoChlLockRepuestItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lockedChls_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLockedChls(global::SELNEVEX.TProtoChlLockRepuestItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lockedChls_.Add(value);
        return this;
      }
      public Builder AddLockedChls(global::SELNEVEX.TProtoChlLockRepuestItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lockedChls_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values after the existing items, in enumeration order.
      /// </summary>
      public Builder AddRangeLockedChls(scg::IEnumerable<global::SELNEVEX.TProtoChlLockRepuestItem> values) {
        PrepareBuilder();
        result.lockedChls_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; a message already returned by BuildPartial keeps its
      /// items.
      /// </summary>
      public Builder ClearLockedChls() {
        PrepareBuilder();
        result.lockedChls_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
