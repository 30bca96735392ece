// Written in the style of the protobuf-csharp-port classes beside it (message ProtocTFTPFileResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocTFTPFileResp : pb::GeneratedMessage<ProtocTFTPFileResp, ProtocTFTPFileResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared message with Type unset and 0. New builders start from it, and MergeFrom returns at
    /// once when given it.
    /// </summary>
    private static readonly ProtocTFTPFileResp defaultInstance = new ProtocTFTPFileResp().MakeReadOnly();
    /// <summary>
    /// Holds the only name the by-name parsing path recognizes; the binary search either finds it
    /// at index 0 or misses.
    /// </summary>
    private static readonly string[] _protocTFTPFileRespFieldNames = new string[] { "Type" };
    /// <summary>
    /// Type is field 1 here, sent as a varint, so its tag is 1*8+0 = 8. In ProtocTFTPFile the Type
    /// field is number 3 with tag 24.
    /// </summary>
    private static readonly uint[] _protocTFTPFileRespFieldTags = new uint[] { 8 };
    public static ProtocTFTPFileResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocTFTPFileResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocTFTPFileResp ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both come from static members of the Protoc class and back descriptor-based access in the
    /// base class.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocTFTPFileResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocTFTPFileResp, ProtocTFTPFileResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable; }
    }

    /// <summary>
    /// The has-flag, not the value, decides whether Type is written; an unset Type still reads as
    /// 0.
    /// </summary>
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    /// <summary>
    /// With no required field, every instance counts as complete, including one with Type unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Type is written only when its flag is set, followed by any unknown fields from parsing. An
    /// unset message with no unknown fields writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the value is not used here.
      CalcSerializedSize();
      string[] field_names = _protocTFTPFileRespFieldNames;
      if (hasType) {
        output.WriteInt32(1, field_names[0], Type);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; an unset message with no unknown fields caches 0.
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
    /// Type = 1 takes 1 tag byte and 1 varint byte, 2 in total. A negative Type needs a 10-byte
    /// varint, 11 in total. The total is cached and never recomputed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a new builder and finishes with BuildParsed. With IsInitialized
    /// always true, input lacking Type still parses, leaving HasType false.
    /// </summary>
    public static ProtocTFTPFileResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A varint length comes first, and only that many bytes are parsed, so later messages on the
    /// stream are not consumed.
    /// </summary>
    public static ProtocTFTPFileResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocTFTPFileResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; the builder's resultIsReadOnly flag is what keeps a handed-out
    /// message from changing.
    /// </summary>
    private ProtocTFTPFileResp MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder shares this message with the new builder until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocTFTPFileResp prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a builder.
    /// </summary>
    private ProtocTFTPFileResp() { }
    /// <summary>
    /// Reading Protoc.Descriptor makes the Protoc class's static initialization run along with this
    /// type's; the comparison result is discarded.
    /// </summary>
    static ProtocTFTPFileResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocTFTPFileResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance, so nothing is allocated until a setter or merge
      /// runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocTFTPFileResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder; writes must go through PrepareBuilder
      /// first.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocTFTPFileResp result;

      /// <summary>
      /// On the first write after sharing, this replaces result with a new message and copies the
      /// old Type into it. The flag is cleared first because MergeFrom calls PrepareBuilder again.
      /// </summary>
      private ProtocTFTPFileResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocTFTPFileResp original = result;
          result = new ProtocTFTPFileResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocTFTPFileResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default instance; a later change allocates a new message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again, and a result still being changed is copied so the two
      /// builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocTFTPFileResp.Descriptor; }
      }

      public override ProtocTFTPFileResp DefaultInstanceForType {
        get { return ProtocTFTPFileResp.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it. A later change to this builder then works on
      /// a copy.
      /// </summary>
      public override ProtocTFTPFileResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocTFTPFileResp) {
          return MergeFrom((ProtocTFTPFileResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies Type only when other has it set, replacing any current value, then merges other's
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(ProtocTFTPFileResp other) {
        if (other == ProtocTFTPFileResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag appears. Type keeps its current value if
      /// the input does not contain tag 8.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name identifies the field by name. "Type" maps to tag 8, and any
          // other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocTFTPFileRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocTFTPFileRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message nested as a group; gathered unknown fields are
              // stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created on first need, seeded with existing unknown
              // fields. Any tag other than 8 is kept and written out again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // The read result sets HasType, and a repeated Type keeps the last value read.
            case 8: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
          }
        }

        // Unknown fields are stored only when at least one was read, so a message with none keeps
        // its existing set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so checking a shared builder copies nothing.
      /// </summary>
      public bool HasType {
        get { return result.hasType; }
      }
      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Copies a shared result before writing, then marks Type set.
      /// </summary>
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Sets HasType false and Type 0, so WriteTo skips the field.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
