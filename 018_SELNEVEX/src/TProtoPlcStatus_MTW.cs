// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcStatus_MTW of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_MTW : pb::GeneratedMessage<TProtoPlcStatus_MTW, TProtoPlcStatus_MTW.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new builder starts from. MakeReadOnly freezes its Fix list,
    /// so nobody can add entries to this common instance through FixList.
    /// </summary>
    private static readonly TProtoPlcStatus_MTW defaultInstance = new TProtoPlcStatus_MTW().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom finds them with Array.BinarySearch.
    /// Index i here pairs with index i of the tag array below.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_MTWFieldNames = new string[] { "Fix" };
    /// <summary>
    /// The wire tag is (field number &lt;&lt; 3) | wire type. For field 1 as a length-delimited
    /// value that is (1 &lt;&lt; 3) | 2 = 10, which is the case 10 branch in the builder's
    /// MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_MTWFieldTags = new uint[] { 10 };
    public static TProtoPlcStatus_MTW DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_MTW DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_MTW ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_MTW__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_MTW, TProtoPlcStatus_MTW.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_MTW__FieldAccessorTable; }
    }

    public const int FixFieldNumber = 1;
    /// <summary>
    /// Backing store for the repeated field. It stays mutable while a builder owns the message, and
    /// MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoMTWStatus> fix_ = new pbc::PopsicleList<global::SELNEVEX.TProtoMTWStatus>();
    public scg::IList<global::SELNEVEX.TProtoMTWStatus> FixList {
      get { return fix_; }
    }
    public int FixCount {
      get { return fix_.Count; }
    }
    public global::SELNEVEX.TProtoMTWStatus GetFix(int index) {
      return fix_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size cache is filled before any bytes go out, so a later SerializedSize read returns the
    /// stored value instead of walking the list again.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_MTWFieldNames;
      // An empty list writes nothing, so a message with no entries and no unknown fields
      // serializes to zero bytes.
      if (fix_.Count > 0) {
        // Each element is written as its own field 1 entry: tag 10, then the element's length,
        // then its bytes.
        output.WriteMessageArray(1, field_names[0], fix_);
      }
      // Unknown fields kept from parsing are written after the known field, so data this type does
      // not recognize survives a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Any real size is zero or more.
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
    /// Adds tag, length prefix and body for each element. For example, two elements with 4-byte
    /// bodies give (1 + 1 + 4) * 2 = 12, plus unknown fields, and the total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoMTWStatus element in FixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges its input into a fresh builder and then finishes with
    /// BuildParsed. The overloads differ only in input type and extension registry.
    /// </summary>
    public static TProtoPlcStatus_MTW ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and then exactly that many bytes as one message, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static TProtoPlcStatus_MTW ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_MTW ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance, not a copy.
    /// </summary>
    private TProtoPlcStatus_MTW MakeReadOnly() {
      fix_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first edit, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcStatus_MTW prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcStatus_MTW() { }
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor forces that class's static initialization, which supplies
    /// the descriptor and accessor table read above. The comparison result itself is discarded.
    /// </summary>
    static TProtoPlcStatus_MTW() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_MTW, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcStatus_MTW cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be changed in place. That covers the default
      /// instance, a prototype passed in, or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcStatus_MTW result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. The flag is cleared before
      /// MergeFrom(original), so that call's own PrepareBuilder does not copy a second time.
      /// </summary>
      private TProtoPlcStatus_MTW PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_MTW original = result;
          result = new TProtoPlcStatus_MTW();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_MTW MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied so that edits
      /// through either builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcStatus_MTW.Descriptor; }
      }

      public override TProtoPlcStatus_MTW DefaultInstanceForType {
        get { return TProtoPlcStatus_MTW.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself and marks it read-only. Any later edit through this builder copies
      /// first, so the returned message does not change.
      /// </summary>
      public override TProtoPlcStatus_MTW BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_MTW) {
          return MergeFrom((TProtoPlcStatus_MTW) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcStatus_MTW other) {
        // Merging the empty default changes nothing, so this returns before PrepareBuilder forces
        // a copy.
        if (other == TProtoPlcStatus_MTW.DefaultInstance) return this;
        PrepareBuilder();
        if (other.fix_.Count != 0) {
          // Entries are appended, not replaced. Merging a message with 2 entries into one that has
          // 3 leaves 5.
          result.fix_.Add(other.fix_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from input that identifies fields by name. The
          // name is mapped to its wire tag through the sorted names array.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_MTWFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_MTWFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is created only when first needed. It is seeded with
                // the fields already held, so earlier unknown fields are kept.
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
              // An end-group tag means this message was being read as a group. Reading stops here
              // after any unknown fields are saved.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags other than 10, including field 1 sent with another wire type, are stored as
              // unknown fields and written back out later.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Reads one length-delimited element, parses it against
              // TProtoMTWStatus.DefaultInstance and appends it to the builder's own list.
              input.ReadMessageArray(tag, field_name, result.fix_, global::SELNEVEX.TProtoMTWStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The collected unknown fields replace the builder's set only when at least one was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Goes through PrepareBuilder, so changes made through the returned list land in this
      /// builder's own copy, not in a shared message.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoMTWStatus> FixList {
        get { return PrepareBuilder().fix_; }
      }
      public int FixCount {
        // Reads result directly without copying, since counting and indexing change nothing.
        get { return result.FixCount; }
      }
      public global::SELNEVEX.TProtoMTWStatus GetFix(int index) {
        return result.GetFix(index);
      }
      public Builder SetFix(int index, global::SELNEVEX.TProtoMTWStatus value) {
        // A null value is rejected before the copy step, so a failed call leaves the builder
        // untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at this moment. Later changes to that builder do not reach this
      /// list.
      /// </summary>
      public Builder SetFix(int index, global::SELNEVEX.TProtoMTWStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoMTWStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_.Add(value);
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoMTWStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value in order after the existing entries.
      /// </summary>
      public Builder AddRangeFix(scg::IEnumerable<global::SELNEVEX.TProtoMTWStatus> values) {
        PrepareBuilder();
        result.fix_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties this builder's own copy. A message already returned by BuildPartial keeps its
      /// entries.
      /// </summary>
      public Builder ClearFix() {
        PrepareBuilder();
        result.fix_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
