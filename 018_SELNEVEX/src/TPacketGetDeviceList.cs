// Written in the style of the protobuf-csharp-port classes beside it (message TPacketGetDeviceList of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGetDeviceList : pb::GeneratedMessage<TPacketGetDeviceList, TPacketGetDeviceList.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from and that Clear returns to. Builders
    /// only read it and copy before writing, and MergeFrom returns at once when handed this exact
    /// reference, so nothing may ever write into it.
    /// </summary>
    private static readonly TPacketGetDeviceList defaultInstance = new TPacketGetDeviceList().MakeReadOnly();
    /// <summary>
    /// The names array and the tags array are parallel. The names must stay in ordinal sorted order
    /// because the stream parser finds them with Array.BinarySearch. Tag 8 is field 1 with wire
    /// type 0 (varint): (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly string[] _tPacketGetDeviceListFieldNames = new string[] { "ClientVersion" };
    private static readonly uint[] _tPacketGetDeviceListFieldTags = new uint[] { 8 };
    public static TPacketGetDeviceList DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGetDeviceList DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGetDeviceList ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in DevList; the static constructor below makes sure DevList is
    /// initialized before this getter or InternalFieldAccessors reads its internal__static fields.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketGetDeviceList__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGetDeviceList, TPacketGetDeviceList.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketGetDeviceList__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is kept in hasClientVersion apart from the value. A ClientVersion explicitly set to
    /// 0 is therefore still written, while an unset one is left out.
    /// </summary>
    public const int ClientVersionFieldNumber = 1;
    private bool hasClientVersion;
    private uint clientVersion_;
    public bool HasClientVersion {
      get { return hasClientVersion; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because uint is not a CLS type. Unset reads as 0, so callers must
    /// use HasClientVersion to tell "absent" from "sent as 0".
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ClientVersion {
      get { return clientVersion_; }
    }

    /// <summary>
    /// There are no required fields, so this is always true and no initialization check on this
    /// type can fail.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size cache is filled before any bytes are written, so a later SerializedSize read
    /// returns at once. Field 1 is emitted only when its presence flag is set. Unknown fields are
    /// written back after the known one, so data kept from a parse goes out again.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketGetDeviceListFieldNames;
      if (hasClientVersion) {
        // The field name is passed along with number 1 for output streams that label fields by
        // name.
        output.WriteUInt32(1, field_names[0], ClientVersion);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed yet"; any real size is 0 or more, with 0 for an empty message.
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
    /// The size is computed once and cached on the instance. Example: ClientVersion 300 costs 1 tag
    /// byte plus 2 varint bytes (300 is over 127 and under 16384), giving 3. With no unknown fields
    /// the message size is 3; with the field unset it is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClientVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ClientVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder that shares the default instance,
    /// a merge of the input into it, then BuildParsed to produce the message. The overloads that
    /// take extensionRegistry hand it on to unknown-field parsing.
    /// </summary>
    public static TPacketGetDeviceList ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetDeviceList ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A varint length prefix is read first and then only that many bytes. Several messages can
    /// therefore be read one after another from a single stream.
    /// </summary>
    public static TPacketGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only behaviour comes from the Builder's
    /// resultIsReadOnly flag, not from anything in the message.
    /// </summary>
    private TPacketGetDeviceList MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder wraps this instance without copying it; a copy is made only on the builder's first
    /// edit, through PrepareBuilder.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketGetDeviceList prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The private constructor means instances come only from the static default or from a Builder.
    /// </summary>
    private TPacketGetDeviceList() { }
    /// <summary>
    /// Reading DevList.Descriptor forces DevList's static initialization before this type hands out
    /// its descriptor. The comparison result is thrown away.
    /// </summary>
    static TPacketGetDeviceList() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGetDeviceList, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares DefaultInstance and marks it read-only, so nothing is allocated until
      /// the first setter or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The given message is wrapped read-only, so editing the builder later copies it first and
      /// never changes the message passed in.
      /// </summary>
      internal Builder(TPacketGetDeviceList cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared — the default, a prototype, or a message already returned
      /// by BuildPartial — and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketGetDeviceList result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again, and with the flag still
      /// set that call would recurse without end. When original is DefaultInstance, MergeFrom
      /// returns at once and the fresh empty message is kept.
      /// </summary>
      private TPacketGetDeviceList PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGetDeviceList original = result;
          result = new TPacketGetDeviceList();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that writes to the message being built
      /// always gets this builder's private copy.
      /// </summary>
      protected override TPacketGetDeviceList MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating. Messages already returned by
      /// BuildPartial are untouched because the builder no longer points at them.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing. A
      /// writable result is instead copied field by field into a new builder, so later edits on
      /// either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketGetDeviceList.Descriptor; }
      }

      public override TPacketGetDeviceList DefaultInstanceForType {
        get { return TPacketGetDeviceList.DefaultInstance; }
      }

      /// <summary>
      /// Setting the flag hands the message out as final: the next setter on this builder copies
      /// first instead of changing the returned instance. Two calls with no edit in between return
      /// the same object.
      /// </summary>
      public override TPacketGetDeviceList BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed merge below; any other message goes to the
      /// base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGetDeviceList) {
          return MergeFrom((TPacketGetDeviceList) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder. Example: with ClientVersion 5 here,
      /// merging a message where it is unset keeps 5, and merging one with 7 gives 7. Merging
      /// DefaultInstance returns before PrepareBuilder, so it causes no copy.
      /// </summary>
      public override Builder MergeFrom(TPacketGetDeviceList other) {
        if (other == TPacketGetDeviceList.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasClientVersion) {
          ClientVersion = other.ClientVersion;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// With no registry given, the empty registry is used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The builder is made writable up front, because the cases below write straight into
        // result's fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the stream reports tag 0 together with a field name, the name is mapped to its
          // tag through the sorted names array. Example: "ClientVersion" sits at index 0 and
          // becomes tag 8. A name not in the array is kept as an unknown field instead.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGetDeviceListFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGetDeviceListFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when first needed and is seeded with the
              // current UnknownFields, so unknown data kept earlier is not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid tag, so parsing stops with an exception.
              // Values already read stay in this builder's result.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Collected unknown
              // fields are stored before the early return, or they would be dropped.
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
            // ReadUInt32 writes the value straight into result, and its return value becomes the
            // presence flag. If field 1 appears more than once, the last value read wins.
            case 8: {
              result.hasClientVersion = input.ReadUInt32(ref result.clientVersion_);
              break;
            }
          }
        }

        // Unknown fields are stored only if some were met, so a parse with none leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without calling PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasClientVersion {
        get { return result.hasClientVersion; }
      }
      [global::System.CLSCompliant(false)]
      public uint ClientVersion {
        get { return result.ClientVersion; }
        set { SetClientVersion(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClientVersion(uint value) {
        PrepareBuilder();
        result.hasClientVersion = true;
        result.clientVersion_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and the value to 0, so WriteTo leaves the field out and the getter reads
      /// 0.
      /// </summary>
      public Builder ClearClientVersion() {
        PrepareBuilder();
        result.hasClientVersion = false;
        result.clientVersion_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
