// Written in the style of the protobuf-csharp-port classes beside it (message TPacketStart of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStart : pb::GeneratedMessage<TPacketStart, TPacketStart.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every parameterless Builder starts from; builders copy it before
    /// their first write, so it keeps its defaults of no Guid and an empty byte string.
    /// </summary>
    private static readonly TPacketStart defaultInstance = new TPacketStart().MakeReadOnly();
    /// <summary>
    /// Field names and the tags below are parallel arrays indexed by the same ordinal. The names
    /// must stay in ordinal sort order because MergeFrom looks them up with a binary search.
    /// </summary>
    private static readonly string[] _tPacketStartFieldNames = new string[] { "Guid" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits, combined with wire type 2 for
    /// length-delimited bytes: (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tPacketStartFieldTags = new uint[] { 10 };
    public static TPacketStart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Descriptor and accessor table both come from StartInfo, whose static setup the static
      // constructor below triggers before first use.
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStart, TPacketStart.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStart__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// The flag, not the value, decides whether Guid is serialized. A Guid explicitly set to an
    /// empty byte string is still written, while a cleared one is not.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public override bool IsInitialized {
      get {
        // The message has no required fields, so any instance, including the empty default, counts
        // as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a SerializedSize read after WriteTo returns the
      // memoized value.
      CalcSerializedSize();
      string[] field_names = _tPacketStartFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more.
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
    /// Sums the Guid's encoded size, when set, and the unknown fields, then stores the total. For a
    /// 16-byte Guid the field costs 1 tag byte, 1 length byte and 16 data bytes, 18 in all; an
    /// empty message gives 0. The memo holds because builders copy before writing, so a built
    /// message does not change afterward.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the input into it and finishes
    /// with BuildParsed.
    /// </summary>
    public static TPacketStart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix and then parse only that many
    /// bytes, so several messages can follow one another on one stream.
    /// </summary>
    public static TPacketStart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketStart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status is tracked by the builder's resultIsReadOnly
    /// flag rather than by the message.
    /// </summary>
    private TPacketStart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStart prototype) {
      return new Builder(prototype);
    }

    private TPacketStart() { }
    static TPacketStart() {
      // Reads StartInfo.Descriptor only to run StartInfo's static initialization before this
      // type's descriptor or accessors are used; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStart, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts from the shared default without allocating; PrepareBuilder makes the private copy
        // on first mutation.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other builders or with messages already handed out,
      /// so it must not be written to directly.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketStart result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. It swaps in a new message and clears
      /// the flag before merging the old one in. The nested MergeFrom calls PrepareBuilder itself,
      /// but it then finds the flag already false and does not recurse.
      /// </summary>
      private TPacketStart PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStart original = result;
          result = new TPacketStart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result by pointing back to the shared default; nothing is allocated
      /// until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing. A
      /// writable one is copied, so the two builders don't alter the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketStart.Descriptor; }
      }

      public override TPacketStart DefaultInstanceForType {
        get { return TPacketStart.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only sends later changes on this builder to a new copy. The
      /// returned message and its cached size therefore stay as they are.
      /// </summary>
      public override TPacketStart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStart) {
          return MergeFrom((TPacketStart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStart other) {
        // Merging the default instance adds nothing, so it is skipped by reference comparison.
        if (other == TPacketStart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          // Only a Guid the other message actually has replaces ours; an unset one leaves the
          // current value in place.
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the existing unknown fields, so earlier unknown fields
        // are kept and inputs without any never allocate a set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from readers that key fields by name. The name is turned
          // into its wire tag, so "Guid" becomes 10 and goes through the normal switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartFieldTags[field_ordinal];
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
              // Tag 0 without a name is never valid wire data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so parsing
              // returns without consuming further input.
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
              // The has flag takes the reader's return value, so it reflects whether a value was
              // read.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // A null value throws before the builder is touched, so a failed call leaves the result
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        // Resetting both the flag and the value makes the message match one where Guid was never
        // set, and WriteTo skips it.
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
