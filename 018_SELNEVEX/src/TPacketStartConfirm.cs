// Written in the style of the protobuf-csharp-port classes beside it (message TPacketStartConfirm of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStartConfirm : pb::GeneratedMessage<TPacketStartConfirm, TPacketStartConfirm.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty instance that every parameterless Builder begins from, with neither Guid nor TestId
    /// set. Builders copy it before any write, so it keeps those defaults.
    /// </summary>
    private static readonly TPacketStartConfirm defaultInstance = new TPacketStartConfirm().MakeReadOnly();
    /// <summary>
    /// Parallel with the tags array by ordinal. The names must stay in ordinal order, here "Guid"
    /// before "TestId", for the binary search in MergeFrom to find them.
    /// </summary>
    private static readonly string[] _tPacketStartConfirmFieldNames = new string[] { "Guid", "TestId" };
    /// <summary>
    /// Each tag joins a field number and a wire type: (1 &lt;&lt; 3) | 2 = 10 for the
    /// length-delimited Guid and (2 &lt;&lt; 3) | 0 = 16 for the varint TestId.
    /// </summary>
    private static readonly uint[] _tPacketStartConfirmFieldTags = new uint[] { 10, 16 };
    public static TPacketStartConfirm DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStartConfirm DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStartConfirm ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Both the descriptor and the accessor table are held by StartInfo, which is initialized
      // through the static constructor below.
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStartConfirm__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStartConfirm, TPacketStartConfirm.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStartConfirm__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int TestIdFieldNumber = 2;
    /// <summary>
    /// Tracked apart from the value because a TestId of 0 looks the same as the default. With the
    /// flag set, 0 is still serialized.
    /// </summary>
    private bool hasTestId;
    private uint testId_;
    public bool HasTestId {
      get { return hasTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }

    public override bool IsInitialized {
      get {
        // Neither field is required, so every instance reports initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, so reading SerializedSize after a write is a cache
      // read.
      CalcSerializedSize();
      string[] field_names = _tPacketStartConfirmFieldNames;
      // Fields are written in field-number order, Guid then TestId, followed by any unknown fields
      // kept from parsing.
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      if (hasTestId) {
        output.WriteUInt32(2, field_names[1], TestId);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds each set field's encoded size plus the unknown fields and caches the total. A TestId of
    /// 300 takes 1 tag byte plus a 2-byte varint, 3 bytes; a TestId of 0 still costs 2. A 16-byte
    /// Guid adds 18. The cache stays correct because builders never change a message after it is
    /// built.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a new builder and ends with BuildParsed.
    /// </summary>
    public static TPacketStartConfirm ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStartConfirm ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and parses just that many bytes, so consecutive messages on one
    /// stream can be read one at a time.
    /// </summary>
    public static TPacketStartConfirm ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketStartConfirm ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns itself unchanged. Whether the instance may be written to is recorded by the
    /// builder's flag.
    /// </summary>
    private TPacketStartConfirm MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStartConfirm prototype) {
      return new Builder(prototype);
    }

    private TPacketStartConfirm() { }
    static TPacketStartConfirm() {
      // Touching StartInfo.Descriptor forces StartInfo's static initialization to run before this
      // type's descriptor and accessors are needed; the comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStartConfirm, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default until the first change, so an unused builder allocates nothing.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStartConfirm cloneFrom) {
        // Shares the prototype given to CreateBuilder. PrepareBuilder copies it before any change,
        // so the prototype stays as it was.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may also be referenced elsewhere and has to be copied before a write.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketStartConfirm result;

      /// <summary>
      /// Runs at the start of each mutator. The flag is cleared before MergeFrom(original), so
      /// MergeFrom's own PrepareBuilder call finds a writable result and returns at once instead of
      /// recursing.
      /// </summary>
      private TPacketStartConfirm PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStartConfirm original = result;
          result = new TPacketStartConfirm();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStartConfirm MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default; the next change allocates a fresh message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// When read-only, result can be shared with the clone because both copy before writing.
      /// Otherwise its fields are merged into a new builder, so the two don't share a writable
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketStartConfirm.Descriptor; }
      }

      public override TPacketStartConfirm DefaultInstanceForType {
        get { return TPacketStartConfirm.DefaultInstance; }
      }

      /// <summary>
      /// After this the builder treats result as read-only, so further changes here copy first and
      /// the returned message keeps its values and cached size. Calling it twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override TPacketStartConfirm BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any message not of this type goes through the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStartConfirm) {
          return MergeFrom((TPacketStartConfirm) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStartConfirm other) {
        // The default has no fields and no unknown fields, so merging it is skipped by reference.
        if (other == TPacketStartConfirm.DefaultInstance) return this;
        PrepareBuilder();
        // Each field is copied only when the other message has it, replacing our value. Fields it
        // lacks keep what we have.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built on demand from the current unknown fields, so prior ones survive the merge; it
        // stays null when the input has none.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed readers give tag 0 plus a name. A known name is replaced by its tag, so
          // "TestId" becomes 16, and an unknown one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartConfirmFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartConfirmFieldTags[field_ordinal];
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
              // Tag 0 never names a real field on the wire, so it aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group. Unknown
              // fields are published and the rest of the input is left for the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Fields other than 1 and 2 are preserved rather than dropped, so WriteTo writes
              // them back.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              // The reader's return value becomes the has flag, so HasTestId follows whether the
              // read produced a value.
              result.hasTestId = input.ReadUInt32(ref result.testId_);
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
        // Rejects null before PrepareBuilder, so a failed call neither allocates nor changes the
        // result.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTestId {
        get { return result.hasTestId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestId {
        get { return result.TestId; }
        set { SetTestId(value); }
      }
      /// <summary>
      /// No null check is needed because a uint cannot be null. Any value, 0 included, marks the
      /// field as present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTestId(uint value) {
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }
      public Builder ClearTestId() {
        PrepareBuilder();
        result.hasTestId = false;
        // Resets the value to 0 and clears the flag, so WriteTo and CalcSerializedSize skip the
        // field again.
        result.testId_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
