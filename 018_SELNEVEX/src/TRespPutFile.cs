// Written in the style of the protobuf-csharp-port classes beside it (message TRespPutFile of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespPutFile : pb::GeneratedMessage<TRespPutFile, TRespPutFile.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance, with none of the three fields set. Builders copy it only when they
    /// change something.
    /// </summary>
    private static readonly TRespPutFile defaultInstance = new TRespPutFile().MakeReadOnly();
    /// <summary>
    /// Ordinally sorted names, as the binary search needs, which is why FileType comes last
    /// although it is field 1.
    /// </summary>
    private static readonly string[] _tRespPutFileFieldNames = new string[] { "BlockCount", "BlockIndex", "FileType" };
    /// <summary>
    /// Paired with the names by index: BlockCount is field 2, 2×8 = 16; BlockIndex is field 3, 24;
    /// FileType is field 1, 8. All are varints, wire type 0.
    /// </summary>
    private static readonly uint[] _tRespPutFileFieldTags = new uint[] { 16, 24, 8 };
    public static TRespPutFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespPutFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespPutFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespPutFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespPutFile, TRespPutFile.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespPutFile__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;
    /// <summary>
    /// Each has-flag tells "set to 0" apart from "never set"; the matching getter returns 0 in both
    /// cases.
    /// </summary>
    private bool hasFileType;
    private uint fileType_;
    public bool HasFileType {
      get { return hasFileType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    public const int BlockCountFieldNumber = 2;
    private bool hasBlockCount;
    private uint blockCount_;
    public bool HasBlockCount {
      get { return hasBlockCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockCount {
      get { return blockCount_; }
    }

    public const int BlockIndexFieldNumber = 3;
    private bool hasBlockIndex;
    private uint blockIndex_;
    public bool HasBlockIndex {
      get { return hasBlockIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockIndex {
      get { return blockIndex_; }
    }

    /// <summary>
    /// None of the fields is required, so any combination of set and unset fields counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when set, followed by unknown fields.
    /// The name indexes follow the sorted list: FileType is field_names[2], BlockCount [0],
    /// BlockIndex [1].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespPutFileFieldNames;
      if (hasFileType) {
        output.WriteUInt32(1, field_names[2], FileType);
      }
      if (hasBlockCount) {
        output.WriteUInt32(2, field_names[0], BlockCount);
      }
      if (hasBlockIndex) {
        output.WriteUInt32(3, field_names[1], BlockIndex);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache stays valid only while a built instance is not changed.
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
    /// Example: FileType = 1 and BlockCount = 300. FileType costs 1 tag byte + 1 value byte = 2.
    /// 300 needs two 7-bit groups, so BlockCount costs 1 + 2 = 3. Total 5 bytes, plus any unknown
    /// fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasBlockCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BlockCount);
      }
      if (hasBlockIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, BlockIndex);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a builder, merges the input and finishes with BuildParsed.
    /// </summary>
    public static TRespPutFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespPutFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespPutFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespPutFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespPutFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespPutFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespPutFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespPutFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The stream must start with a length prefix; only that many bytes are read for this message.
    /// </summary>
    public static TRespPutFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespPutFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this instance unchanged; no field needs freezing.
    /// </summary>
    private TRespPutFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespPutFile prototype) {
      return new Builder(prototype);
    }

    private TRespPutFile() { }
    /// <summary>
    /// Reading StartInfo.Descriptor forces StartInfo's static initialization, which provides this
    /// class's descriptor and accessor table. The comparison's result is discarded.
    /// </summary>
    static TRespPutFile() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespPutFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default, marked read-only.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until the first change copies it.
      /// </summary>
      internal Builder(TRespPutFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespPutFile result;

      /// <summary>
      /// Runs before every change. If the result is shared, it is replaced with a fresh instance
      /// holding a merged copy of the old one. The flag is cleared first so the nested MergeFrom
      /// does not repeat the copy.
      /// </summary>
      private TRespPutFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespPutFile original = result;
          result = new TRespPutFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through the copy step because the base class may change the message it gets.
      /// </summary>
      protected override TRespPutFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating; messages already built keep their
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared. A writable result is copied so the two builders do not
      /// affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespPutFile.Descriptor; }
      }

      public override TRespPutFile DefaultInstanceForType {
        get { return TRespPutFile.DefaultInstance; }
      }

      /// <summary>
      /// After this call the result is read-only, so later setters copy it and the returned message
      /// stays fixed.
      /// </summary>
      public override TRespPutFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the typed merge; other messages use the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespPutFile) {
          return MergeFrom((TRespPutFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other overwrites this builder's value; fields unset in other keep their
      /// current values. For example, merging {BlockIndex = 4} into {BlockCount = 10, BlockIndex =
      /// 3} gives {BlockCount = 10, BlockIndex = 4}. Unknown fields of other are added at the end.
      /// </summary>
      public override Builder MergeFrom(TRespPutFile other) {
        if (other == TRespPutFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasBlockCount) {
          BlockCount = other.BlockCount;
        }
        if (other.HasBlockIndex) {
          BlockIndex = other.BlockIndex;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags 8, 16 and 24 fill FileType, BlockCount and BlockIndex. Anything else, including names
      /// not in the list, is kept as an unknown field. A tag of 0 with no name throws, and an
      /// end-group tag stops reading and returns.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input gives tag 0 and a name. For example, "BlockIndex" is found at index
          // 1, becomes tag 24 and is then handled like binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespPutFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespPutFileFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 writes into result's field by reference and returns whether it read a
              // value, which becomes the has-flag. This is allowed because PrepareBuilder at the
              // start of the method made result private to this builder.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 16: {
              // A repeated occurrence of the field simply overwrites the earlier value.
              result.hasBlockCount = input.ReadUInt32(ref result.blockCount_);
              break;
            }
            case 24: {
              result.hasBlockIndex = input.ReadUInt32(ref result.blockIndex_);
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
      /// Reads straight from result; reading needs no copy.
      /// </summary>
      public bool HasFileType {
        get { return result.hasFileType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the field and zeroes it, so WriteTo leaves it out.
      /// </summary>
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = 0;
        return this;
      }

      public bool HasBlockCount {
        get { return result.hasBlockCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint BlockCount {
        get { return result.BlockCount; }
        set { SetBlockCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBlockCount(uint value) {
        PrepareBuilder();
        result.hasBlockCount = true;
        result.blockCount_ = value;
        return this;
      }
      /// <summary>
      /// After this call HasBlockCount is false and BlockCount reads 0.
      /// </summary>
      public Builder ClearBlockCount() {
        PrepareBuilder();
        result.hasBlockCount = false;
        result.blockCount_ = 0;
        return this;
      }

      public bool HasBlockIndex {
        get { return result.hasBlockIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint BlockIndex {
        get { return result.BlockIndex; }
        set { SetBlockIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBlockIndex(uint value) {
        PrepareBuilder();
        result.hasBlockIndex = true;
        result.blockIndex_ = value;
        return this;
      }
      /// <summary>
      /// Unsets BlockIndex and resets it to 0, so it is no longer written.
      /// </summary>
      public Builder ClearBlockIndex() {
        PrepareBuilder();
        result.hasBlockIndex = false;
        result.blockIndex_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
