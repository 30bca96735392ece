// Written in the style of the protobuf-csharp-port classes beside it (message TRespStartConfirm of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStartConfirm : pb::GeneratedMessage<TRespStartConfirm, TRespStartConfirm.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The empty default, shared by every new builder. Builders copy it before any change, so
    /// TestId stays unset here.
    /// </summary>
    private static readonly TRespStartConfirm defaultInstance = new TRespStartConfirm().MakeReadOnly();
    /// <summary>
    /// Parallel arrays mapping field names to tags for inputs that report names. "TestId" goes to
    /// 8, that is field 1 with varint wire type 0: (1 &lt;&lt; 3) | 0. The names must stay sorted
    /// ordinally for the binary search to work.
    /// </summary>
    private static readonly string[] _tRespStartConfirmFieldNames = new string[] { "TestId" };
    private static readonly uint[] _tRespStartConfirmFieldTags = new uint[] { 8 };
    public static TRespStartConfirm DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStartConfirm DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStartConfirm ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from StartInfo. This class's static constructor forces StartInfo's static setup before
    /// first use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStartConfirm__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStartConfirm, TRespStartConfirm.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStartConfirm__FieldAccessorTable; }
    }

    /// <summary>
    /// The flag is kept apart from the value, so "set to 0" and "not set" are told apart on the
    /// wire. Only a set TestId is serialized.
    /// </summary>
    public const int TestIdFieldNumber = 1;
    private bool hasTestId;
    private uint testId_;
    public bool HasTestId {
      get { return hasTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }

    /// <summary>
    /// The single field is optional, so the answer is always true and BuildParsed never rejects a
    /// message on this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first to fill the cached size. Field 1 is written only when
    /// hasTestId is true, and unknown fields are appended after it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespStartConfirmFieldNames;
      if (hasTestId) {
        output.WriteUInt32(1, field_names[0], TestId);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Holds -1 until the size is first computed, then the stored size. Sizes are never negative,
    /// so -1 cannot be mistaken for one.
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
    /// Adds the tag byte and varint length of TestId when it is set, then the unknown-field bytes.
    /// For example, TestId 127 takes 1 + 1 = 2 bytes, while TestId 128 needs a second varint byte,
    /// giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TestId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom forms share one path: a new builder, a merge of the given data, and
    /// BuildParsed to return the message.
    /// </summary>
    public static TRespStartConfirm ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStartConfirm ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint byte count and then parse exactly that many bytes.
    /// This allows back-to-back messages on one stream.
    /// </summary>
    public static TRespStartConfirm ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespStartConfirm ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns this. Messages are protected by the builder never writing to a result it has
    /// marked read-only.
    /// </summary>
    private TRespStartConfirm MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespStartConfirm prototype) {
      return new Builder(prototype);
    }

    private TRespStartConfirm() { }
    /// <summary>
    /// Accessing StartInfo.Descriptor runs StartInfo's static initializer, so Descriptor and
    /// InternalFieldAccessors are ready.
    /// </summary>
    static TRespStartConfirm() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStartConfirm, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance. The read-only flag makes the first change allocate a copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype passed by ToBuilder or CreateBuilder(prototype) rather than copying
      /// it immediately.
      /// </summary>
      internal Builder(TRespStartConfirm cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespStartConfirm result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a fresh instance holding the same data
      /// before any write. The flag must be cleared before MergeFrom(original), since that merge
      /// calls back into this method.
      /// </summary>
      private TRespStartConfirm PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStartConfirm original = result;
          result = new TRespStartConfirm();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStartConfirm MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default and leaves the current result untouched, so messages
      /// already built keep their data.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because writes always copy first. A writable one gets its
      /// own copy through MergeFrom.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespStartConfirm.Descriptor; }
      }

      public override TRespStartConfirm DefaultInstanceForType {
        get { return TRespStartConfirm.DefaultInstance; }
      }

      /// <summary>
      /// The result is marked read-only before being returned, so later setters copy instead of
      /// changing it. A builder with no changes returns the shared default itself.
      /// </summary>
      public override TRespStartConfirm BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages that are not a TRespStartConfirm are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStartConfirm) {
          return MergeFrom((TRespStartConfirm) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns early for the default, which holds nothing to merge. TestId is taken only when the
      /// other message has it set, so an unset value never overwrites ours; for example, 7 here
      /// merged with an unset TestId stays 7, while a set 0 replaces it with 0.
      /// </summary>
      public override Builder MergeFrom(TRespStartConfirm other) {
        if (other == TRespStartConfirm.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Tag 8 is TestId and every
      /// other non-zero tag is kept as unknown data.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Left null until an unknown field is met, then started from the current unknown fields so
        // none are dropped. It is stored back before returning.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that report field names send tag 0 plus the name. A known name is mapped to its
          // tag and falls into the switch, while an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStartConfirmFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStartConfirmFieldTags[field_ordinal];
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
              // A zero tag without a name is not a legal protobuf tag, so parsing ends with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This end-group tag closes a group that encloses the message. The method returns
              // and leaves the stream to the enclosing reader.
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
            // Case order inside the switch does not matter. The value is read directly into the
            // result, and ReadUInt32's return value becomes the has-flag. A second tag 8 replaces
            // the first value.
            case 8: {
              result.hasTestId = input.ReadUInt32(ref result.testId_);
              break;
            }
          }
        }

        // The input ran out. Any unknown fields collected in the loop are saved before returning.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the current result directly, without forcing a copy.
      /// </summary>
      public bool HasTestId {
        get { return result.hasTestId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestId {
        get { return result.TestId; }
        set { SetTestId(value); }
      }
      /// <summary>
      /// PrepareBuilder is called before the write, so neither the shared default nor a message
      /// already returned is changed.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTestId(uint value) {
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so TestId reads 0 and is left out when the message is
      /// written.
      /// </summary>
      public Builder ClearTestId() {
        PrepareBuilder();
        result.hasTestId = false;
        result.testId_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
