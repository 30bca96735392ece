// Written in the style of the protobuf-csharp-port classes beside it (message TPacketPutFile of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPutFile : pb::GeneratedMessage<TPacketPutFile, TPacketPutFile.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Built once and frozen at class load, this shared empty message is returned for every unset
    /// message, and each new Builder starts from it without allocating a new message.
    /// </summary>
    private static readonly TPacketPutFile defaultInstance = new TPacketPutFile().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sorted order because the parser looks field names up here with
    /// Array.BinarySearch; the order is unrelated to the field numbers.
    /// </summary>
    private static readonly string[] _tPacketPutFileFieldNames = new string[] { "BlockCount", "BlockIndex", "DataCount", "FilePath", "FileType", "Guid", "SimData", "SimGuid", "SimStartInfo" };
    /// <summary>
    /// The tags run parallel to the sorted names, and each is the field number shifted left by
    /// three ORed with the wire type: BlockCount at index 0 is 5&lt;&lt;3|0 = 40 (varint), and
    /// SimStartInfo is 8&lt;&lt;3|2 = 66 (length-delimited).
    /// </summary>
    private static readonly uint[] _tPacketPutFileFieldTags = new uint[] { 40, 48, 56, 34, 16, 10, 74, 26, 66 };
    public static TPacketPutFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPutFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPutFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketPutFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPutFile, TPacketPutFile.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketPutFile__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Each scalar field keeps a separate presence flag, so a value explicitly set to its default
    /// (an empty byte string, 0 or "") is still written and reported by HasGuid.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int FileTypeFieldNumber = 2;
    private bool hasFileType;
    private uint fileType_;
    public bool HasFileType {
      get { return hasFileType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    public const int SimGuidFieldNumber = 3;
    private bool hasSimGuid;
    private pb::ByteString simGuid_ = pb::ByteString.Empty;
    public bool HasSimGuid {
      get { return hasSimGuid; }
    }
    public pb::ByteString SimGuid {
      get { return simGuid_; }
    }

    public const int FilePathFieldNumber = 4;
    private bool hasFilePath;
    private string filePath_ = "";
    public bool HasFilePath {
      get { return hasFilePath; }
    }
    public string FilePath {
      get { return filePath_; }
    }

    public const int BlockCountFieldNumber = 5;
    private bool hasBlockCount;
    private uint blockCount_;
    public bool HasBlockCount {
      get { return hasBlockCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockCount {
      get { return blockCount_; }
    }

    public const int BlockIndexFieldNumber = 6;
    private bool hasBlockIndex;
    private uint blockIndex_;
    public bool HasBlockIndex {
      get { return hasBlockIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockIndex {
      get { return blockIndex_; }
    }

    public const int DataCountFieldNumber = 7;
    private bool hasDataCount;
    private uint dataCount_;
    public bool HasDataCount {
      get { return hasDataCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint DataCount {
      get { return dataCount_; }
    }

    public const int SimStartInfoFieldNumber = 8;
    private bool hasSimStartInfo;
    private global::SELNEVEX.TProtoSimStartInfo simStartInfo_;
    public bool HasSimStartInfo {
      get { return hasSimStartInfo; }
    }
    public global::SELNEVEX.TProtoSimStartInfo SimStartInfo {
      // ClearSimStartInfo stores null here, so the getter falls back to the shared empty
      // TProtoSimStartInfo and callers never see null.
      get { return simStartInfo_ ?? global::SELNEVEX.TProtoSimStartInfo.DefaultInstance; }
    }

    public const int SimDataFieldNumber = 9;
    /// <summary>
    /// The list stays mutable while a Builder owns this message, and MakeReadOnly freezes it when
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoSimData> simData_ = new pbc::PopsicleList<global::SELNEVEX.TProtoSimData>();
    public scg::IList<global::SELNEVEX.TProtoSimData> SimDataList {
      get { return simData_; }
    }
    public int SimDataCount {
      get { return simData_.Count; }
    }
    public global::SELNEVEX.TProtoSimData GetSimData(int index) {
      // No bounds check is made here; an index outside 0..SimDataCount-1 fails in the list
      // indexer.
      return simData_[index];
    }

    public override bool IsInitialized {
      get {
        // Returns true without inspecting any field or nested message, so the initialization check
        // made when building never rejects this message.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The total size is computed and memoized before writing; nested SimStartInfo and SimData
      // messages are written with a length prefix, which needs their sizes.
      CalcSerializedSize();
      // The names array is alphabetical, so the indexes differ from field numbers: Guid, field 1,
      // is at index 5 and FilePath, field 4, at index 3.
      string[] field_names = _tPacketPutFileFieldNames;
      // Fields are written in ascending field-number order, and only those whose presence flag is
      // set.
      if (hasGuid) {
        output.WriteBytes(1, field_names[5], Guid);
      }
      if (hasFileType) {
        output.WriteUInt32(2, field_names[4], FileType);
      }
      if (hasSimGuid) {
        output.WriteBytes(3, field_names[7], SimGuid);
      }
      if (hasFilePath) {
        output.WriteString(4, field_names[3], FilePath);
      }
      if (hasBlockCount) {
        output.WriteUInt32(5, field_names[0], BlockCount);
      }
      if (hasBlockIndex) {
        output.WriteUInt32(6, field_names[1], BlockIndex);
      }
      if (hasDataCount) {
        output.WriteUInt32(7, field_names[2], DataCount);
      }
      if (hasSimStartInfo) {
        output.WriteMessage(8, field_names[8], SimStartInfo);
      }
      // An empty list writes nothing; otherwise each element goes out as its own tag-74 record.
      if (simData_.Count > 0) {
        output.WriteMessageArray(9, field_names[6], simData_);
      }
      // Fields read but not recognized during parsing are kept and written after all known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed; any other value is reused by
    /// SerializedSize and CalcSerializedSize.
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
    /// Each term counts tag, length prefix and payload: a 16-byte Guid adds 1 + 1 + 16 = 18 bytes,
    /// and a FileType of 300 adds a 1-byte tag plus a 2-byte varint, so 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FileType);
      }
      if (hasSimGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SimGuid);
      }
      if (hasFilePath) {
        size += pb::CodedOutputStream.ComputeStringSize(4, FilePath);
      }
      if (hasBlockCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, BlockCount);
      }
      if (hasBlockIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, BlockIndex);
      }
      if (hasDataCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, DataCount);
      }
      if (hasSimStartInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, SimStartInfo);
      }
      // Each list element is counted with its own tag, matching WriteMessageArray, which writes
      // one record per element.
      foreach (global::SELNEVEX.TProtoSimData element in SimDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      size += UnknownFields.SerializedSize;
      // The cached total is reused by later size queries and by the WriteTo call that triggered
      // it.
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketPutFile ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a fresh Builder and returns the frozen message; overloads
      // without a registry use an empty one.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms first read a varint length and then only that many bytes, so several
      // messages can be read one after another from a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketPutFile MakeReadOnly() {
      // Only the repeated list needs freezing: the message exposes no setters, so its scalar
      // fields change only through a Builder that owns it.
      simData_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is shared with the new Builder, not copied; a copy is made on the first
    /// change.
    /// </summary>
    public static Builder CreateBuilder(TPacketPutFile prototype) {
      return new Builder(prototype);
    }

    private TPacketPutFile() { }
    static TPacketPutFile() {
      // The result of the comparison is discarded; reading StartInfo.Descriptor makes sure that
      // class's static setup runs before this message is used.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPutFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Points at the shared frozen default, marked read-only, so no message is allocated until
        // something is changed.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketPutFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketPutFile result;

      private TPacketPutFile PrepareBuilder() {
        // Copy-on-write: a shared or already built message is never changed in place; it is
        // replaced by a fresh message that receives its values.
        if (resultIsReadOnly) {
          TPacketPutFile original = result;
          result = new TPacketPutFile();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again, and with the flag still set that call would recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPutFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets to the shared default without allocating; the next change copies it again.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A frozen result can be shared by both builders, since each copies it before changing
          // anything.
          return new Builder(result);
        } else {
          // A mutable result is copied by merging, so the two builders never change the same
          // message.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketPutFile.Descriptor; }
      }

      public override TPacketPutFile DefaultInstanceForType {
        get { return TPacketPutFile.DefaultInstance; }
      }

      public override TPacketPutFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // After this the builder no longer owns the returned message, so any later change copies
        // first and the built message stays as it was; building twice without changes returns the
        // same instance.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPutFile) {
          return MergeFrom((TPacketPutFile) other);
        } else {
          // Messages of another type are merged by the base class, field by field through
          // reflection.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPutFile other) {
        // Merging the shared empty message is a no-op, so this reference check avoids copying the
        // result.
        if (other == TPacketPutFile.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields present in other overwrite this builder's values; absent ones leave them
        // untouched.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasSimGuid) {
          SimGuid = other.SimGuid;
        }
        if (other.HasFilePath) {
          FilePath = other.FilePath;
        }
        if (other.HasBlockCount) {
          BlockCount = other.BlockCount;
        }
        if (other.HasBlockIndex) {
          BlockIndex = other.BlockIndex;
        }
        if (other.HasDataCount) {
          DataCount = other.DataCount;
        }
        if (other.HasSimStartInfo) {
          // The nested message is merged field by field rather than replaced, as MergeSimStartInfo
          // shows.
          MergeSimStartInfo(other.SimStartInfo);
        }
        if (other.simData_.Count != 0) {
          // Repeated entries are appended after the existing ones, never replaced.
          result.simData_.Add(other.simData_);
        }
        // Unknown fields from other are combined with those already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized field is met, so messages without unknown
        // fields never build a set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from a reader that identifies fields by name; the
          // name is mapped to its binary tag through the sorted arrays.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPutFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPutFileFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not one of the nine fields is kept as an unknown field, and the
              // loop moves to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot be valid, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; the fields collected so far are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unrecognized tag is read and kept as an unknown field, so it is written
              // back out unchanged.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The value is read directly into the result's field, and the read's return value
              // sets the presence flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 26: {
              result.hasSimGuid = input.ReadBytes(ref result.simGuid_);
              break;
            }
            case 34: {
              result.hasFilePath = input.ReadString(ref result.filePath_);
              break;
            }
            case 40: {
              result.hasBlockCount = input.ReadUInt32(ref result.blockCount_);
              break;
            }
            case 48: {
              result.hasBlockIndex = input.ReadUInt32(ref result.blockIndex_);
              break;
            }
            case 56: {
              result.hasDataCount = input.ReadUInt32(ref result.dataCount_);
              break;
            }
            case 66: {
              global::SELNEVEX.TProtoSimStartInfo.Builder subBuilder = global::SELNEVEX.TProtoSimStartInfo.CreateBuilder();
              // When field 8 appears more than once, each occurrence is merged into what was
              // already read instead of replacing it.
              if (result.hasSimStartInfo) {
                subBuilder.MergeFrom(SimStartInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SimStartInfo = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              // Each tag-74 record adds one element; earlier elements, including any from before
              // this parse, stay in place.
              input.ReadMessageArray(tag, field_name, result.simData_, global::SELNEVEX.TProtoSimData.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored on the builder only if some were met; otherwise the existing
        // set is left as it was.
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
        // Null is rejected before PrepareBuilder runs, so a failed call never copies the message.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // Clearing drops the flag and restores the default, so the field is neither reported nor
        // written.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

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
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        // Reset to 0 along with the flag, so FileType reads 0 and HasFileType false, as on a fresh
        // message.
        result.fileType_ = 0;
        return this;
      }

      public bool HasSimGuid {
        get { return result.hasSimGuid; }
      }
      public pb::ByteString SimGuid {
        get { return result.SimGuid; }
        set { SetSimGuid(value); }
      }
      public Builder SetSimGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }
      public Builder ClearSimGuid() {
        PrepareBuilder();
        result.hasSimGuid = false;
        result.simGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFilePath {
        get { return result.hasFilePath; }
      }
      public string FilePath {
        get { return result.FilePath; }
        set { SetFilePath(value); }
      }
      public Builder SetFilePath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFilePath = true;
        result.filePath_ = value;
        return this;
      }
      public Builder ClearFilePath() {
        PrepareBuilder();
        result.hasFilePath = false;
        result.filePath_ = "";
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
      public Builder ClearBlockIndex() {
        PrepareBuilder();
        result.hasBlockIndex = false;
        result.blockIndex_ = 0;
        return this;
      }

      public bool HasDataCount {
        get { return result.hasDataCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataCount {
        get { return result.DataCount; }
        set { SetDataCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDataCount(uint value) {
        PrepareBuilder();
        result.hasDataCount = true;
        result.dataCount_ = value;
        return this;
      }
      public Builder ClearDataCount() {
        PrepareBuilder();
        result.hasDataCount = false;
        result.dataCount_ = 0;
        return this;
      }

      public bool HasSimStartInfo {
       get { return result.hasSimStartInfo; }
      }
      public global::SELNEVEX.TProtoSimStartInfo SimStartInfo {
        get { return result.SimStartInfo; }
        set { SetSimStartInfo(value); }
      }
      public Builder SetSimStartInfo(global::SELNEVEX.TProtoSimStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimStartInfo = true;
        result.simStartInfo_ = value;
        return this;
      }
      public Builder SetSimStartInfo(global::SELNEVEX.TProtoSimStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSimStartInfo = true;
        // The builder is built at once, so later changes to builderForValue do not reach this
        // message.
        result.simStartInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSimStartInfo(global::SELNEVEX.TProtoSimStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An existing, non-default value is combined with the new one: fields set in value
        // overwrite, and fields set only in the old value survive.
        if (result.hasSimStartInfo &&
            result.simStartInfo_ != global::SELNEVEX.TProtoSimStartInfo.DefaultInstance) {
            result.simStartInfo_ = global::SELNEVEX.TProtoSimStartInfo.CreateBuilder(result.simStartInfo_).MergeFrom(value).BuildPartial();
        } else {
          // With nothing set, or only the shared default, the new value is stored as it is.
          result.simStartInfo_ = value;
        }
        result.hasSimStartInfo = true;
        return this;
      }
      public Builder ClearSimStartInfo() {
        PrepareBuilder();
        result.hasSimStartInfo = false;
        // Stores null, so the message's getter returns TProtoSimStartInfo.DefaultInstance.
        result.simStartInfo_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoSimData> SimDataList {
        // Calls PrepareBuilder first so the returned list belongs to this builder's own message.
        // That message is frozen when BuildPartial runs, so changes made after building need a
        // fresh call, which copies first.
        get { return PrepareBuilder().simData_; }
      }
      public int SimDataCount {
        // Reads go straight to the current result without copying it.
        get { return result.SimDataCount; }
      }
      public global::SELNEVEX.TProtoSimData GetSimData(int index) {
        return result.GetSimData(index);
      }
      public Builder SetSimData(int index, global::SELNEVEX.TProtoSimData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing entry only; the index must already be in range.
        result.simData_[index] = value;
        return this;
      }
      public Builder SetSimData(int index, global::SELNEVEX.TProtoSimData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.simData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSimData(global::SELNEVEX.TProtoSimData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.simData_.Add(value);
        return this;
      }
      public Builder AddSimData(global::SELNEVEX.TProtoSimData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built when added, so later changes to it do not affect the list.
        result.simData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSimData(scg::IEnumerable<global::SELNEVEX.TProtoSimData> values) {
        PrepareBuilder();
        // All values are appended in order after the existing entries.
        result.simData_.Add(values);
        return this;
      }
      public Builder ClearSimData() {
        PrepareBuilder();
        // Empties only this builder's copy of the list; a message already built keeps its entries.
        result.simData_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
