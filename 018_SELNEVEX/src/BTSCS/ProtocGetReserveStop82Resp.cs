// Written in the style of the protobuf-csharp-port classes beside it (message ProtocGetReserveStop82Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetReserveStop82Resp : pb::GeneratedMessage<ProtocGetReserveStop82Resp, ProtocGetReserveStop82Resp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance with both flags false and ReserveStopBuf empty. Builders begin from
    /// it, and merging it changes nothing.
    /// </summary>
    private static readonly ProtocGetReserveStop82Resp defaultInstance = new ProtocGetReserveStop82Resp().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal order (ChannelID before ReserveStopBuf) for the binary search in the
    /// parser. Positions pair with the tag array below.
    /// </summary>
    private static readonly string[] _protocGetReserveStop82RespFieldNames = new string[] { "ChannelID", "ReserveStopBuf" };
    /// <summary>
    /// ChannelID is field 1 as a varint, (1&lt;&lt;3)|0 = 8, and ReserveStopBuf is field 2
    /// length-delimited, (2&lt;&lt;3)|2 = 18. ChannelID is field 1 here but field 4 in
    /// ProtocGetReserveStop82.
    /// </summary>
    private static readonly uint[] _protocGetReserveStop82RespFieldTags = new uint[] { 8, 18 };
    public static ProtocGetReserveStop82Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetReserveStop82Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetReserveStop82Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetReserveStop82Resp, ProtocGetReserveStop82Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable; }
    }

    public const int ChannelIDFieldNumber = 1;
    /// <summary>
    /// Presence is tracked separately, so a ChannelID set to 0 still goes on the wire, while an
    /// unset one does not.
    /// </summary>
    private bool hasChannelID;
    private int channelID_;
    public bool HasChannelID {
      get { return hasChannelID; }
    }
    public int ChannelID {
      get { return channelID_; }
    }

    public const int ReserveStopBufFieldNumber = 2;
    private bool hasReserveStopBuf;
    /// <summary>
    /// Empty rather than null, so ReserveStopBuf can be read even when it was never received.
    /// </summary>
    private pb::ByteString reserveStopBuf_ = pb::ByteString.Empty;
    public bool HasReserveStopBuf {
      get { return hasReserveStopBuf; }
    }
    public pb::ByteString ReserveStopBuf {
      get { return reserveStopBuf_; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so the message always reports itself as complete.
        return true;
      }
    }

    /// <summary>
    /// Writes field 1, then field 2, each only if present, followed by unknown fields kept from
    /// parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of caching the size before output starts.
      CalcSerializedSize();
      string[] field_names = _protocGetReserveStop82RespFieldNames;
      if (hasChannelID) {
        // The name argument comes from the sorted names array, where ChannelID is at index 0.
        output.WriteInt32(1, field_names[0], ChannelID);
      }
      if (hasReserveStopBuf) {
        output.WriteBytes(2, field_names[1], ReserveStopBuf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been worked out yet.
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
    /// Result is cached after the first call. For example, ChannelID = 3 costs 2 bytes, and a
    /// 200-byte ReserveStopBuf costs 1 tag byte + 2 length bytes (200 needs two varint bytes) + 200
    /// = 203, for a total of 205.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChannelID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ChannelID);
      }
      if (hasReserveStopBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, ReserveStopBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse overload creates a builder, merges the input into it, and finishes with
    /// BuildParsed.
    /// </summary>
    public static ProtocGetReserveStop82Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message, so consecutive messages in one stream can be
    /// separated.
    /// </summary>
    public static ProtocGetReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Hands back the same object; whether it may still change is tracked only by the builder's
    /// flag.
    /// </summary>
    private ProtocGetReserveStop82Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocGetReserveStop82Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocGetReserveStop82Resp() { }
    static ProtocGetReserveStop82Resp() {
      // Touching Protoc.Descriptor runs that class's static setup before this type's descriptor
      // members are used.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetReserveStop82Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing the default instance, so no allocation happens until the first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocGetReserveStop82Resp cloneFrom) {
        // Shares cloneFrom; it is copied only when this builder first changes something.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocGetReserveStop82Resp result;

      /// <summary>
      /// Replaces a shared result with a private copy before the first write. The flag is cleared
      /// before merging the original back in, because MergeFrom and the setters call PrepareBuilder
      /// again and would otherwise copy endlessly.
      /// </summary>
      private ProtocGetReserveStop82Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetReserveStop82Resp original = result;
          result = new ProtocGetReserveStop82Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetReserveStop82Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the default instance and drops any private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // When result is read-only, both builders can share it safely; otherwise the new builder
        // gets its own copy.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocGetReserveStop82Resp.Descriptor; }
      }

      public override ProtocGetReserveStop82Resp DefaultInstanceForType {
        get { return ProtocGetReserveStop82Resp.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so further setters on this builder work on a fresh
      /// copy and leave the returned message unchanged.
      /// </summary>
      public override ProtocGetReserveStop82Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetReserveStop82Resp) {
          return MergeFrom((ProtocGetReserveStop82Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocGetReserveStop82Resp other) {
        // Merging the shared empty instance is a no-op, checked by reference.
        if (other == ProtocGetReserveStop82Resp.DefaultInstance) return this;
        PrepareBuilder();
        // Copies only fields present in other; an absent field keeps this builder's current value.
        if (other.HasChannelID) {
          ChannelID = other.ChannelID;
        }
        if (other.HasReserveStopBuf) {
          ReserveStopBuf = other.ReserveStopBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. ChannelID and ReserveStopBuf
      /// are stored directly with their flags, and every other field is added to an unknown-field
      /// set that starts from the existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Maps a field given by name to its tag; for example, "ReserveStopBuf" is found at index
          // 1 and becomes 18. Unmatched names are kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetReserveStop82RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetReserveStop82RespFieldTags[field_ordinal];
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
              // A zero tag without a name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at the end of an enclosing group and keeps the unknown fields read so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are preserved, including tag 16 (field 2 sent as a varint),
              // which matches neither case.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasChannelID = input.ReadInt32(ref result.channelID_);
              break;
            }
            case 18: {
              // Sets the buffer and its flag together; if the field occurs again, the later bytes
              // replace the earlier ones.
              result.hasReserveStopBuf = input.ReadBytes(ref result.reserveStopBuf_);
              break;
            }
          }
        }

        // The unknown-field set is built and stored only if something unknown was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChannelID {
        get { return result.hasChannelID; }
      }
      public int ChannelID {
        // Reading does not call PrepareBuilder, so it never copies a shared result.
        get { return result.ChannelID; }
        set { SetChannelID(value); }
      }
      public Builder SetChannelID(int value) {
        // Copies a shared result first, then records both the value and its presence.
        PrepareBuilder();
        result.hasChannelID = true;
        result.channelID_ = value;
        return this;
      }
      public Builder ClearChannelID() {
        // Leaves the field absent with value 0, as in a new message.
        PrepareBuilder();
        result.hasChannelID = false;
        result.channelID_ = 0;
        return this;
      }

      public bool HasReserveStopBuf {
        get { return result.hasReserveStopBuf; }
      }
      public pb::ByteString ReserveStopBuf {
        get { return result.ReserveStopBuf; }
        set { SetReserveStopBuf(value); }
      }
      public Builder SetReserveStopBuf(pb::ByteString value) {
        // Null is refused before the copy, so the stored buffer is never null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReserveStopBuf = true;
        result.reserveStopBuf_ = value;
        return this;
      }
      public Builder ClearReserveStopBuf() {
        PrepareBuilder();
        result.hasReserveStopBuf = false;
        // Cleared back to the empty byte string, the field's starting value.
        result.reserveStopBuf_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
