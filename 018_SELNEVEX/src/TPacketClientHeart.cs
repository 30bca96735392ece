// Written in the style of the protobuf-csharp-port classes beside it (message TPacketClientHeart of HeartClient.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketClientHeart : pb::GeneratedMessage<TPacketClientHeart, TPacketClientHeart.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance. Builders start from it, and the typed MergeFrom
    /// returns early when handed this exact instance, so it has to stay without field values.
    /// </summary>
    private static readonly TPacketClientHeart defaultInstance = new TPacketClientHeart().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally so that MergeFrom can binary-search them. Each entry pairs by
    /// index with _tPacketClientHeartFieldTags.
    /// </summary>
    private static readonly string[] _tPacketClientHeartFieldNames = new string[] { "Counter" };
    /// <summary>
    /// Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1 &lt;&lt; 3 | 0
    /// = 8. The builder's MergeFrom switches on this value.
    /// </summary>
    private static readonly uint[] _tPacketClientHeartFieldTags = new uint[] { 8 };
    public static TPacketClientHeart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketClientHeart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketClientHeart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TPacketClientHeart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketClientHeart, TPacketClientHeart.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TPacketClientHeart__FieldAccessorTable; }
    }

    public const int CounterFieldNumber = 1;
    /// <summary>
    /// The flag, not the value, decides whether Counter is written. An explicit Counter of 0 still
    /// sets it and is serialized as two bytes (tag 8, then varint 0), while an unset counter writes
    /// nothing.
    /// </summary>
    private bool hasCounter;
    private uint counter_;
    public bool HasCounter {
      get { return hasCounter; }
    }
    [global::System.CLSCompliant(false)]
    public uint Counter {
      get { return counter_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Set fields are written first, then the unknown fields kept from parsing. Bytes this type
    /// cannot read are therefore written back out unchanged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketClientHeartFieldNames;
      if (hasCounter) {
        output.WriteUInt32(1, field_names[0], Counter);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. The cache is never reset, which stays correct because
    /// a builder copies into a new instance before changing a message it has handed out (see
    /// PrepareBuilder).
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
    /// Example: Counter = 300 gives ComputeUInt32Size(1, 300) = 1 tag byte + 2 varint bytes (0xAC
    /// 0x02) = 3. With no unknown fields, SerializedSize is 3; an unset counter gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCounter) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Counter);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload feeds its input to a new builder's MergeFrom and returns
    /// BuildParsed's result. A zero tag in the input throws from MergeFrom instead of yielding a
    /// message.
    /// </summary>
    public static TPacketClientHeart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketClientHeart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and then only that many bytes. Several
    /// messages can therefore follow one another on one stream.
    /// </summary>
    public static TPacketClientHeart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketClientHeart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status lives in the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TPacketClientHeart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketClientHeart prototype) {
      return new Builder(prototype);
    }

    private TPacketClientHeart() { }
    /// <summary>
    /// Reading HeartClient.Descriptor runs that class's static initialization before this type's
    /// members are used. The comparison result is discarded.
    /// </summary>
    static TPacketClientHeart() {
      object.ReferenceEquals(global::SELNEVEX.HeartClient.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketClientHeart, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default marked read-only. The first setter or merge copies it in
      /// PrepareBuilder, so DefaultInstance itself is not written to.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying, so ToBuilder is cheap. The prototype keeps its
      /// values because any edit copies first.
      /// </summary>
      internal Builder(TPacketClientHeart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketClientHeart result;

      /// <summary>
      /// Copy-on-write step run by every mutator: while result is shared, it swaps in a new message
      /// and merges the old one into it. The flag is cleared before MergeFrom(original), so that
      /// merge's own PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      private TPacketClientHeart PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketClientHeart original = result;
          result = new TPacketClientHeart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketClientHeart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is copied through
      /// MergeFrom, so the two builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketClientHeart.Descriptor; }
      }

      public override TPacketClientHeart DefaultInstanceForType {
        get { return TPacketClientHeart.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Calling again without edits returns the same
      /// instance, and a later setter copies first, so the returned message keeps its values.
      /// </summary>
      public override TPacketClientHeart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketClientHeart) {
          return MergeFrom((TPacketClientHeart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketClientHeart other) {
        // Reference check only: merging the default instance is a no-op, while a separate empty
        // message still goes through PrepareBuilder.
        if (other == TPacketClientHeart.DefaultInstance) return this;
        PrepareBuilder();
        // Only a set counter is copied, and it overwrites this one. Merging Counter = 5 into
        // Counter = 2 gives 5, while merging an unset counter leaves 2.
        if (other.HasCounter) {
          Counter = other.Counter;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the current unknown fields. Earlier unknown data is kept,
        // and input with only known fields allocates no set builder.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports fields by name yields tag 0 plus the name, which is
          // binary-searched and mapped to its tag. For example "Counter" → index 0 → tag 8; a name
          // not in the array is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketClientHeartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketClientHeartFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that carries no name is invalid protobuf input, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Unknown fields
              // gathered so far are stored before returning, and the rest of the stream is left to
              // the caller.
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
              // ReadUInt32's return value becomes the has flag. If tag 8 appears twice, the last
              // counter wins.
              result.hasCounter = input.ReadUInt32(ref result.counter_);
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
      /// Getters read result without PrepareBuilder, so reading never triggers the copy.
      /// </summary>
      public bool HasCounter {
        get { return result.hasCounter; }
      }
      [global::System.CLSCompliant(false)]
      public uint Counter {
        get { return result.Counter; }
        set { SetCounter(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCounter(uint value) {
        PrepareBuilder();
        result.hasCounter = true;
        result.counter_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the counter is left out on write and reads back as
      /// 0.
      /// </summary>
      public Builder ClearCounter() {
        PrepareBuilder();
        result.hasCounter = false;
        result.counter_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
