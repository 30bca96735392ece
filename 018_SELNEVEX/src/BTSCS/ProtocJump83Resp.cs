// Written in the style of the protobuf-csharp-port classes beside it (message ProtocJump83Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocJump83Resp : pb::GeneratedMessage<ProtocJump83Resp, ProtocJump83Resp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one optional 64-bit value, Channel, as field 1, and converts it to and from the
    /// protocol buffer wire format. A built message is not changed afterwards: the nested Builder
    /// copies a shared message before its first change and marks its result read-only when it
    /// builds. Writing emits Channel only when its has-flag is set and caches the byte count;
    /// parsing maps tag 8 to Channel and keeps every other tag as an unknown field.
    /// </summary>
    private static readonly ProtocJump83Resp defaultInstance = new ProtocJump83Resp().MakeReadOnly();
    /// <summary>
    /// Single-entry tables used when input names fields instead of numbering them: "Channel" maps
    /// to tag 8, which is field 1 with varint wire type (1 &lt;&lt; 3 | 0).
    /// </summary>
    private static readonly string[] _protocJump83RespFieldNames = new string[] { "Channel" };
    private static readonly uint[] _protocJump83RespFieldTags = new uint[] { 8 };
    public static ProtocJump83Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocJump83Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocJump83Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocJump83Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocJump83Resp, ProtocJump83Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable; }
    }

    /// <summary>
    /// HasChannel separates an unset Channel from one set to 0: both read as 0, but only the set
    /// one is written.
    /// </summary>
    public const int ChannelFieldNumber = 1;
    private bool hasChannel;
    private long channel_;
    public bool HasChannel {
      get { return hasChannel; }
    }
    public long Channel {
      get { return channel_; }
    }

    /// <summary>
    /// Returns true whatever is set, so a message with no Channel still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _protocJump83RespFieldNames;
      if (hasChannel) {
        // A Channel of 300 is written as the tag byte 8 followed by the two-byte varint 172, 2.
        output.WriteInt64(1, field_names[0], Channel);
      }
      // Unknown fields from parsing are written after Channel, so a parsed and rewritten message
      // keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is 0 or more.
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
    /// Computes once and caches, relying on the message not changing after it is built. Examples:
    /// no Channel and no unknown fields gives 0; Channel 300 gives 1 + 2 = 3; a negative Channel
    /// gives 11, since negative values take a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChannel) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Channel);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ProtocJump83Resp ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a fresh builder and builds it; they differ
      // only in input type and in whether an extension registry is given.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocJump83Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length first and then exactly that many bytes, so messages can be read one
      // after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocJump83Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns the instance; the builder's read-only flag is what keeps it unchanged.
    /// </summary>
    private ProtocJump83Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocJump83Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocJump83Resp() { }
    static ProtocJump83Resp() {
      // Touching Protoc.Descriptor makes the Protoc class initialize itself before this type is
      // used; the result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocJump83Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Begins on the shared empty instance, read-only, so the first change copies it instead of
        // altering DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocJump83Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared and so must be copied before a write.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocJump83Resp result;

      /// <summary>
      /// Called by every mutator: replaces a shared result with a new instance and merges the old
      /// one in. The inner MergeFrom finds the flag cleared and does not recurse; merging
      /// DefaultInstance returns at once, leaving the copy empty.
      /// </summary>
      private ProtocJump83Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocJump83Resp original = result;
          result = new ProtocJump83Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocJump83Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Sharing a read-only result is sound because both builders copy before writing; a
        // writable result is merged into a new builder so the two stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocJump83Resp.Descriptor; }
      }

      public override ProtocJump83Resp DefaultInstanceForType {
        get { return ProtocJump83Resp.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out, so a later SetChannel here works on a copy and
      /// the returned message keeps its value.
      /// </summary>
      public override ProtocJump83Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocJump83Resp) {
          return MergeFrom((ProtocJump83Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocJump83Resp other) {
        // Merging the empty instance is skipped; otherwise Channel is copied only when other has
        // it set, so an unset Channel in other keeps this builder's value.
        if (other == ProtocJump83Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChannel) {
          Channel = other.Channel;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must come first, because the case below writes straight into result's fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field from input that uses names is turned into its tag through the name
          // table; any other name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocJump83RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocJump83RespFieldTags[field_ordinal];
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
              // A zero tag with no name is not valid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; unknown fields
              // gathered so far are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field, built from the existing set on first
              // use.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag is the read's return value; a repeated Channel tag leaves the last
              // value read.
              result.hasChannel = input.ReadInt64(ref result.channel_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          // Collected unknown fields replace the builder's set once input ends.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChannel {
        get { return result.hasChannel; }
      }
      public long Channel {
        // Reading goes to result directly and copies nothing.
        get { return result.Channel; }
        set { SetChannel(value); }
      }
      public Builder SetChannel(long value) {
        PrepareBuilder();
        result.hasChannel = true;
        result.channel_ = value;
        return this;
      }
      /// <summary>
      /// Sets Channel back to unset and 0, so WriteTo leaves it out.
      /// </summary>
      public Builder ClearChannel() {
        PrepareBuilder();
        result.hasChannel = false;
        result.channel_ = 0L;
        return this;
      }

    }
  }

}

#endregion Designer generated code
