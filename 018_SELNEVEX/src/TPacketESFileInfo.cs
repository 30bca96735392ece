// Written in the style of the protobuf-csharp-port classes beside it (message TPacketESFileInfo of DevListReq.proto; request 0x219 of a history continue, reply TRespESFileInfo).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketESFileInfo : pb::GeneratedMessage<TPacketESFileInfo, TPacketESFileInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message. Builders start from it, and the typed MergeFrom returns early when
    /// given this exact reference.
    /// </summary>
    private static readonly TPacketESFileInfo defaultInstance = new TPacketESFileInfo().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally ("ChNo" &lt; "EsFile" &lt; "Guid" &lt; "LastDf" &lt; "ResumType"
    /// &lt; "TestId") for BinarySearch. The tag at each index is field number &lt;&lt; 3 | wire
    /// type: EsFile 6 &lt;&lt; 3 | 2 = 50 (length-delimited) and ChNo 2 &lt;&lt; 3 | 0 = 16
    /// (varint).
    /// </summary>
    private static readonly string[] _tPacketESFileInfoFieldNames = new string[] { "ChNo", "EsFile", "Guid", "LastDf", "ResumType", "TestId" };
    private static readonly uint[] _tPacketESFileInfoFieldTags = new uint[] { 16, 50, 10, 42, 32, 24 };
    public static TPacketESFileInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketESFileInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketESFileInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevListReq.internal__static_SELNEVEX_TPacketESFileInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketESFileInfo, TPacketESFileInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevListReq.internal__static_SELNEVEX_TPacketESFileInfo__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    /// <summary>
    /// Holds ByteString.Empty rather than null while unset; ClearGuid restores it.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ChNoFieldNumber = 2;
    private bool hasChNo;
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int TestIdFieldNumber = 3;
    private bool hasTestId;
    private uint testId_;
    public bool HasTestId {
      get { return hasTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }

    public const int ResumTypeFieldNumber = 4;
    private bool hasResumType;
    /// <summary>
    /// Value read while unset and restored by ClearResumType. Only HasResumType tells it apart from
    /// an explicitly set resum_resume.
    /// </summary>
    private global::SELNEVEX.TResumType resumType_ = global::SELNEVEX.TResumType.resum_resume;
    public bool HasResumType {
      get { return hasResumType; }
    }
    public global::SELNEVEX.TResumType ResumType {
      get { return resumType_; }
    }

    public const int LastDfFieldNumber = 5;
    private bool hasLastDf;
    /// <summary>
    /// Null until set and again after ClearLastDf. The LastDf getter returns
    /// TProtoOneDf.DefaultInstance in that case.
    /// </summary>
    private global::SELNEVEX.TProtoOneDf lastDf_;
    public bool HasLastDf {
      get { return hasLastDf; }
    }
    public global::SELNEVEX.TProtoOneDf LastDf {
      get { return lastDf_ ?? global::SELNEVEX.TProtoOneDf.DefaultInstance; }
    }

    public const int EsFileFieldNumber = 6;
    private bool hasEsFile;
    private pb::ByteString esFile_ = pb::ByteString.Empty;
    public bool HasEsFile {
      get { return hasEsFile; }
    }
    public pb::ByteString EsFile {
      get { return esFile_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order 1 to 6, but names come from the sorted array, so indexes
    /// differ from numbers. Guid uses [2], ChNo [0], TestId [5], ResumType [4], LastDf [3] and
    /// EsFile [1].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketESFileInfoFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[2], Guid);
      }
      if (hasChNo) {
        output.WriteUInt32(2, field_names[0], ChNo);
      }
      if (hasTestId) {
        output.WriteUInt32(3, field_names[5], TestId);
      }
      if (hasResumType) {
        // The enum goes out as its integer value, so values TResumType does not name are written
        // unchanged.
        output.WriteEnum(4, field_names[4], (int) ResumType, ResumType);
      }
      if (hasLastDf) {
        output.WriteMessage(5, field_names[3], LastDf);
      }
      if (hasEsFile) {
        output.WriteBytes(6, field_names[1], EsFile);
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
    /// Adds each set field and then the unknown fields. For example, a 16-byte Guid adds 1 tag + 1
    /// length + 16 = 18, and ChNo = 3 adds 1 + 1 = 2, giving 20 with nothing else set.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChNo);
      }
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TestId);
      }
      if (hasResumType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ResumType);
      }
      if (hasLastDf) {
        // The size covers the tag, the length prefix and LastDf's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(5, LastDf);
      }
      if (hasEsFile) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, EsFile);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload runs a fresh builder's MergeFrom over the input and returns
    /// BuildParsed's result.
    /// </summary>
    public static TPacketESFileInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketESFileInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so consecutive messages on
    /// one stream can be read one at a time.
    /// </summary>
    public static TPacketESFileInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketESFileInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged. Editability is tracked by the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TPacketESFileInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketESFileInfo prototype) {
      return new Builder(prototype);
    }

    private TPacketESFileInfo() { }
    /// <summary>
    /// Reading DevListReq.Descriptor runs that class's static initialization before this type's
    /// members are used. The comparison result is discarded.
    /// </summary>
    static TPacketESFileInfo() {
      object.ReferenceEquals(global::SELNEVEX.DevListReq.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketESFileInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default marked read-only. The first change copies it through
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until an edit, so the prototype keeps its values.
      /// </summary>
      internal Builder(TPacketESFileInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketESFileInfo result;

      /// <summary>
      /// Copy-on-write run by every mutator: a shared result is replaced by a new instance and the
      /// old values are merged in. The flag is cleared first, so that merge's PrepareBuilder call
      /// returns at once.
      /// </summary>
      private TPacketESFileInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketESFileInfo original = result;
          result = new TPacketESFileInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketESFileInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets every field by pointing back to the shared default. No copy is made until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result but copies a private one, so two builders never edit one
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
        get { return TPacketESFileInfo.Descriptor; }
      }

      public override TPacketESFileInfo DefaultInstanceForType {
        get { return TPacketESFileInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. A later setter copies first, so the returned
      /// message keeps its values.
      /// </summary>
      public override TPacketESFileInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketESFileInfo) {
          return MergeFrom((TPacketESFileInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketESFileInfo other) {
        // Only a reference check: the exact default instance merges as a no-op.
        if (other == TPacketESFileInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Set scalar and bytes fields in other overwrite this builder's. LastDf is instead
        // combined field by field through MergeLastDf.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        if (other.HasResumType) {
          ResumType = other.ResumType;
        }
        if (other.HasLastDf) {
          MergeLastDf(other.LastDf);
        }
        if (other.HasEsFile) {
          EsFile = other.EsFile;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until the stream ends or an end-group tag appears. Unknown tags are
      /// collected into unknownFields, which is stored on the message at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the current unknown fields so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports fields by name gives tag 0 plus a name, which is mapped to its
          // tag. For example "LastDf" → index 3 → tag 42; names not in the array become unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketESFileInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketESFileInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a field name is invalid input and throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Unknown fields are
              // stored first, and the remaining stream is left to the caller.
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
              // ReadBytes' return value sets the has flag. A repeated tag 10 replaces the earlier
              // Guid.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 24: {
              result.hasTestId = input.ReadUInt32(ref result.testId_);
              break;
            }
            case 32: {
              object unknown;
              // The schema is proto3, so the enum is open: a number TResumType does not name is
              // kept in ResumType as it is. The unknown-field branch stays for closed enums.
              if(input.ReadEnum(ref result.resumType_, out unknown)) {
                result.hasResumType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // In this branch HasResumType stays false. The number is kept as varint field 4
                // among the unknown fields, so writing emits it again.
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 42: {
              // Seeding subBuilder with the existing LastDf makes a repeated tag 42 merge into the
              // earlier value instead of replacing it. Assigning through the LastDf setter also
              // sets hasLastDf.
              global::SELNEVEX.TProtoOneDf.Builder subBuilder = global::SELNEVEX.TProtoOneDf.CreateBuilder();
              if (result.hasLastDf) {
                subBuilder.MergeFrom(LastDf);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LastDf = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // A repeated tag 50 replaces the earlier EsFile bytes.
              result.hasEsFile = input.ReadBytes(ref result.esFile_);
              break;
            }
          }
        }

        // Normal end of input: store collected unknown fields on the message being built.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without PrepareBuilder, so reading does not copy.
      /// </summary>
      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected value leaves the builder
      /// unchanged.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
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

      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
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
        result.testId_ = 0;
        return this;
      }

      public bool HasResumType {
        get { return result.hasResumType; }
      }
      public global::SELNEVEX.TResumType ResumType {
        get { return result.ResumType; }
        set { SetResumType(value); }
      }
      public Builder SetResumType(global::SELNEVEX.TResumType value) {
        PrepareBuilder();
        result.hasResumType = true;
        result.resumType_ = value;
        return this;
      }
      public Builder ClearResumType() {
        PrepareBuilder();
        result.hasResumType = false;
        result.resumType_ = global::SELNEVEX.TResumType.resum_resume;
        return this;
      }

      public bool HasLastDf {
        get { return result.hasLastDf; }
      }
      public global::SELNEVEX.TProtoOneDf LastDf {
        get { return result.LastDf; }
        set { SetLastDf(value); }
      }
      /// <summary>
      /// Replaces LastDf outright. MergeLastDf instead combines it with a value already held.
      /// </summary>
      public Builder SetLastDf(global::SELNEVEX.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLastDf = true;
        result.lastDf_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue at call time and stores that message.
      /// </summary>
      public Builder SetLastDf(global::SELNEVEX.TProtoOneDf.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLastDf = true;
        result.lastDf_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If LastDf is unset or is the TProtoOneDf default instance (by reference), value replaces
      /// it. Otherwise the held value and value are combined through a TProtoOneDf builder into a
      /// new message.
      /// </summary>
      public Builder MergeLastDf(global::SELNEVEX.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLastDf &&
            result.lastDf_ != global::SELNEVEX.TProtoOneDf.DefaultInstance) {
            result.lastDf_ = global::SELNEVEX.TProtoOneDf.CreateBuilder(result.lastDf_).MergeFrom(value).BuildPartial();
        } else {
          result.lastDf_ = value;
        }
        result.hasLastDf = true;
        return this;
      }
      /// <summary>
      /// Sets the field back to null, so the LastDf getter returns TProtoOneDf.DefaultInstance and
      /// WriteTo omits field 5.
      /// </summary>
      public Builder ClearLastDf() {
        PrepareBuilder();
        result.hasLastDf = false;
        result.lastDf_ = null;
        return this;
      }

      public bool HasEsFile {
        get { return result.hasEsFile; }
      }
      public pb::ByteString EsFile {
        get { return result.EsFile; }
        set { SetEsFile(value); }
      }
      /// <summary>
      /// Rejects null before copying, so a failed call changes nothing.
      /// </summary>
      public Builder SetEsFile(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEsFile = true;
        result.esFile_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and restores ByteString.Empty, so field 6 is not written.
      /// </summary>
      public Builder ClearEsFile() {
        PrepareBuilder();
        result.hasEsFile = false;
        result.esFile_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
