// Written in the style of the protobuf-csharp-port classes beside it (message TRespGetVersionInfo of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetVersionInfo : pb::GeneratedMessage<TRespGetVersionInfo, TRespGetVersionInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TRespGetVersionInfo defaultInstance = new TRespGetVersionInfo().MakeReadOnly();
    private static readonly string[] _tRespGetVersionInfoFieldNames = new string[] { "AuxXwjInfo", "CNPCompatib", "CNPLanguage", "CNPTime", "ChlID", "CopyCounter", "CurServerVer", "FactoryTime", "GuidNo", "GuidTime", "MainXwjInfo", "ServerVer", "TestID", "ZwjSn", "ZwjVer" };
    private static readonly uint[] _tRespGetVersionInfoFieldTags = new uint[] { 66, 120, 112, 106, 8, 96, 34, 90, 74, 82, 58, 26, 16, 50, 42 };
    public static TRespGetVersionInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetVersionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetVersionInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetVersionInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetVersionInfo, TRespGetVersionInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetVersionInfo__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 2;
    private bool hasTestID;
    private uint testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public const int ServerVerFieldNumber = 3;
    private bool hasServerVer;
    private pb::ByteString serverVer_ = pb::ByteString.Empty;
    public bool HasServerVer {
      get { return hasServerVer; }
    }
    public pb::ByteString ServerVer {
      get { return serverVer_; }
    }

    public const int CurServerVerFieldNumber = 4;
    private bool hasCurServerVer;
    private pb::ByteString curServerVer_ = pb::ByteString.Empty;
    public bool HasCurServerVer {
      get { return hasCurServerVer; }
    }
    public pb::ByteString CurServerVer {
      get { return curServerVer_; }
    }

    public const int ZwjVerFieldNumber = 5;
    private bool hasZwjVer;
    private pb::ByteString zwjVer_ = pb::ByteString.Empty;
    public bool HasZwjVer {
      get { return hasZwjVer; }
    }
    public pb::ByteString ZwjVer {
      get { return zwjVer_; }
    }

    public const int ZwjSnFieldNumber = 6;
    private bool hasZwjSn;
    private pb::ByteString zwjSn_ = pb::ByteString.Empty;
    public bool HasZwjSn {
      get { return hasZwjSn; }
    }
    public pb::ByteString ZwjSn {
      get { return zwjSn_; }
    }

    public const int MainXwjInfoFieldNumber = 7;
    private bool hasMainXwjInfo;
    private global::SELNEVEX.TProtoXwjInfo mainXwjInfo_;
    public bool HasMainXwjInfo {
      get { return hasMainXwjInfo; }
    }
    public global::SELNEVEX.TProtoXwjInfo MainXwjInfo {
      get { return mainXwjInfo_ ?? global::SELNEVEX.TProtoXwjInfo.DefaultInstance; }
    }

    public const int AuxXwjInfoFieldNumber = 8;
    private pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo> auxXwjInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoXwjInfo>();
    public scg::IList<global::SELNEVEX.TProtoXwjInfo> AuxXwjInfoList {
      get { return auxXwjInfo_; }
    }
    public int AuxXwjInfoCount {
      get { return auxXwjInfo_.Count; }
    }
    public global::SELNEVEX.TProtoXwjInfo GetAuxXwjInfo(int index) {
      return auxXwjInfo_[index];
    }

    public const int GuidNoFieldNumber = 9;
    private bool hasGuidNo;
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 10;
    private bool hasGuidTime;
    private pb::ByteString guidTime_ = pb::ByteString.Empty;
    public bool HasGuidTime {
      get { return hasGuidTime; }
    }
    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int FactoryTimeFieldNumber = 11;
    private bool hasFactoryTime;
    private pb::ByteString factoryTime_ = pb::ByteString.Empty;
    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }
    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int CopyCounterFieldNumber = 12;
    private bool hasCopyCounter;
    private uint copyCounter_;
    public bool HasCopyCounter {
      get { return hasCopyCounter; }
    }
    [global::System.CLSCompliant(false)]
    public uint CopyCounter {
      get { return copyCounter_; }
    }

    public const int CNPTimeFieldNumber = 13;
    private bool hasCNPTime;
    private pb::ByteString cNPTime_ = pb::ByteString.Empty;
    public bool HasCNPTime {
      get { return hasCNPTime; }
    }
    public pb::ByteString CNPTime {
      get { return cNPTime_; }
    }

    public const int CNPLanguageFieldNumber = 14;
    private bool hasCNPLanguage;
    private uint cNPLanguage_;
    public bool HasCNPLanguage {
      get { return hasCNPLanguage; }
    }
    [global::System.CLSCompliant(false)]
    public uint CNPLanguage {
      get { return cNPLanguage_; }
    }

    public const int CNPCompatibFieldNumber = 15;
    private bool hasCNPCompatib;
    private uint cNPCompatib_;
    public bool HasCNPCompatib {
      get { return hasCNPCompatib; }
    }
    [global::System.CLSCompliant(false)]
    public uint CNPCompatib {
      get { return cNPCompatib_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Only fields whose presence flag is set are written, in field-number order, and the name
    /// passed with each tag is looked up from the sorted name table (for example index 4 is ChlID).
    /// The size is computed and memoized before any bytes go out, so a later SerializedSize read is
    /// a cached lookup.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetVersionInfoFieldNames;
      if (hasChlID) {
        output.WriteUInt32(1, field_names[4], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(2, field_names[12], TestID);
      }
      if (hasServerVer) {
        output.WriteBytes(3, field_names[11], ServerVer);
      }
      if (hasCurServerVer) {
        output.WriteBytes(4, field_names[6], CurServerVer);
      }
      if (hasZwjVer) {
        output.WriteBytes(5, field_names[14], ZwjVer);
      }
      if (hasZwjSn) {
        output.WriteBytes(6, field_names[13], ZwjSn);
      }
      if (hasMainXwjInfo) {
        output.WriteMessage(7, field_names[10], MainXwjInfo);
      }
      // A repeated field has no presence flag, so an empty list writes nothing; each element is
      // written as its own field-8 entry.
      if (auxXwjInfo_.Count > 0) {
        output.WriteMessageArray(8, field_names[0], auxXwjInfo_);
      }
      if (hasGuidNo) {
        output.WriteBytes(9, field_names[8], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(10, field_names[9], GuidTime);
      }
      if (hasFactoryTime) {
        output.WriteBytes(11, field_names[7], FactoryTime);
      }
      if (hasCopyCounter) {
        output.WriteUInt32(12, field_names[5], CopyCounter);
      }
      if (hasCNPTime) {
        output.WriteBytes(13, field_names[3], CNPTime);
      }
      if (hasCNPLanguage) {
        output.WriteUInt32(14, field_names[2], CNPLanguage);
      }
      if (hasCNPCompatib) {
        output.WriteUInt32(15, field_names[1], CNPCompatib);
      }
      // Unknown fields kept from parsing are written last, so bytes this class does not recognise
      // go out again unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Holds -1 until the size is first computed; 0 is a valid size for a message with nothing set,
    /// so -1 marks "not yet computed".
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
    /// Adds up tag, length prefix and payload bytes for each field that is present. For example,
    /// ChlID = 300 costs one tag byte (8) plus a two-byte varint for 300, so ComputeUInt32Size(1,
    /// 300) adds 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestID);
      }
      if (hasServerVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, ServerVer);
      }
      if (hasCurServerVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, CurServerVer);
      }
      if (hasZwjVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, ZwjVer);
      }
      if (hasZwjSn) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, ZwjSn);
      }
      if (hasMainXwjInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, MainXwjInfo);
      }
      // Every element costs its own field-8 tag, a length prefix and its own serialized body, so
      // the list contributes nothing when it is empty.
      foreach (global::SELNEVEX.TProtoXwjInfo element in AuxXwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(10, GuidTime);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, FactoryTime);
      }
      if (hasCopyCounter) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, CopyCounter);
      }
      if (hasCNPTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(13, CNPTime);
      }
      if (hasCNPLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, CNPLanguage);
      }
      if (hasCNPCompatib) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, CNPCompatib);
      }
      size += UnknownFields.SerializedSize;
      // The cached size is never reset in this class, so it is only correct because built messages
      // cannot be changed through their public members.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts from an empty builder, merges the input into it and freezes the result;
    /// malformed input surfaces as an exception from the merge.
    /// </summary>
    public static TRespGetVersionInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetVersionInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, which lets several
    /// messages sit one after another in a single stream.
    /// </summary>
    public static TRespGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so it cannot be changed through the built message; the scalar
    /// fields already have no public setters on this type.
    /// </summary>
    private TRespGetVersionInfo MakeReadOnly() {
      auxXwjInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when the first change is made.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetVersionInfo prototype) {
      return new Builder(prototype);
    }

    private TRespGetVersionInfo() { }
    /// <summary>
    /// Reading DevList.Descriptor forces DevList's static initialization to run before this type's
    /// descriptor and accessor table are used; the comparison result itself is discarded.
    /// </summary>
    static TRespGetVersionInfo() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetVersionInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance marked read-only, so no new message is allocated
      /// until the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The given message is shared, not duplicated, until PrepareBuilder is called by the first
      /// change.
      /// </summary>
      internal Builder(TRespGetVersionInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance or a message already handed out by
      /// BuildPartial); any write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private TRespGetVersionInfo result;

      /// <summary>
      /// Copy-on-write: when result is shared, a fresh message is allocated and the old contents
      /// are merged into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself; if the flag were still set, that call would copy again and never
      /// finish. When the original is the default instance, MergeFrom returns at once, so nothing
      /// is copied.
      /// </summary>
      private TRespGetVersionInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetVersionInfo original = result;
          result = new TRespGetVersionInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this property makes result writable, so base-class code that sets fields through
      /// the descriptor works on a private copy.
      /// </summary>
      protected override TRespGetVersionInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without copying and points back at the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again; a writable one has to be merged into a new
      /// builder so the two builders do not edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGetVersionInfo.Descriptor; }
      }

      public override TRespGetVersionInfo DefaultInstanceForType {
        get { return TRespGetVersionInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so any later setter on this builder copies
      /// first and leaves the returned message untouched.
      /// </summary>
      public override TRespGetVersionInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types fall through to the base class, which merges by descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetVersionInfo) {
          return MergeFrom((TRespGetVersionInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: scalars and byte fields that are present in other overwrite this builder's
      /// values, MainXwjInfo is merged field by field, AuxXwjInfo entries are appended, and unknown
      /// fields are combined. Merging the shared default instance changes nothing and does not even
      /// make result writable.
      /// </summary>
      public override Builder MergeFrom(TRespGetVersionInfo other) {
        if (other == TRespGetVersionInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasServerVer) {
          ServerVer = other.ServerVer;
        }
        if (other.HasCurServerVer) {
          CurServerVer = other.CurServerVer;
        }
        if (other.HasZwjVer) {
          ZwjVer = other.ZwjVer;
        }
        if (other.HasZwjSn) {
          ZwjSn = other.ZwjSn;
        }
        if (other.HasMainXwjInfo) {
          MergeMainXwjInfo(other.MainXwjInfo);
        }
        // Appends rather than replaces, so merging the same message twice doubles the list.
        if (other.auxXwjInfo_.Count != 0) {
          result.auxXwjInfo_.Add(other.auxXwjInfo_);
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasCopyCounter) {
          CopyCounter = other.CopyCounter;
        }
        if (other.HasCNPTime) {
          CNPTime = other.CNPTime;
        }
        if (other.HasCNPLanguage) {
          CNPLanguage = other.CNPLanguage;
        }
        if (other.HasCNPCompatib) {
          CNPCompatib = other.CNPCompatib;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag is met. Scalars that occur
      /// more than once keep the last value, while the sub-message field is merged and the list is
      /// appended to. The unknown-field builder is only created when it is first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that reports fields by name rather than number arrives with tag 0. The name is
          // looked up in the sorted table and mapped to its wire tag, so the switch below handles
          // both kinds of input the same way.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetVersionInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetVersionInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is kept as an unknown field, and continue skips the
              // switch, which would otherwise treat tag 0 as invalid.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid protobuf tag and aborts parsing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // one; unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag that is not recognised is stored rather than dropped, so it survives
              // WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 returns whether a value was read, and that result becomes the presence
              // flag.
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 26: {
              result.hasServerVer = input.ReadBytes(ref result.serverVer_);
              break;
            }
            case 34: {
              result.hasCurServerVer = input.ReadBytes(ref result.curServerVer_);
              break;
            }
            case 42: {
              result.hasZwjVer = input.ReadBytes(ref result.zwjVer_);
              break;
            }
            case 50: {
              result.hasZwjSn = input.ReadBytes(ref result.zwjSn_);
              break;
            }
            case 58: {
              // A second occurrence of field 7 is merged into the value already read instead of
              // replacing it. The assignment goes through the setter, which also sets
              // hasMainXwjInfo.
              global::SELNEVEX.TProtoXwjInfo.Builder subBuilder = global::SELNEVEX.TProtoXwjInfo.CreateBuilder();
              if (result.hasMainXwjInfo) {
                subBuilder.MergeFrom(MainXwjInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainXwjInfo = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Adds every element that appears under this tag to the existing list.
              input.ReadMessageArray(tag, field_name, result.auxXwjInfo_, global::SELNEVEX.TProtoXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 82: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 90: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 96: {
              result.hasCopyCounter = input.ReadUInt32(ref result.copyCounter_);
              break;
            }
            case 106: {
              result.hasCNPTime = input.ReadBytes(ref result.cNPTime_);
              break;
            }
            case 112: {
              result.hasCNPLanguage = input.ReadUInt32(ref result.cNPLanguage_);
              break;
            }
            case 120: {
              result.hasCNPCompatib = input.ReadUInt32(ref result.cNPCompatib_);
              break;
            }
          }
        }

        // Stores the unknown fields collected when the input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        // Pattern for scalar setters: make result writable, then set the presence flag and the
        // value together so HasChlID and ChlID stay in step.
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the value the getter shows when unset (0) and drops the presence flag,
      /// so WriteTo skips the field.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

      public bool HasServerVer {
        get { return result.hasServerVer; }
      }
      public pb::ByteString ServerVer {
        get { return result.ServerVer; }
        set { SetServerVer(value); }
      }
      public Builder SetServerVer(pb::ByteString value) {
        // The null check comes before PrepareBuilder, so a rejected call leaves the builder as it
        // was, without making a copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServerVer = true;
        result.serverVer_ = value;
        return this;
      }
      public Builder ClearServerVer() {
        PrepareBuilder();
        result.hasServerVer = false;
        // Reset to Empty rather than null, so the getter never returns null after a clear.
        result.serverVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCurServerVer {
        get { return result.hasCurServerVer; }
      }
      public pb::ByteString CurServerVer {
        get { return result.CurServerVer; }
        set { SetCurServerVer(value); }
      }
      public Builder SetCurServerVer(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurServerVer = true;
        result.curServerVer_ = value;
        return this;
      }
      public Builder ClearCurServerVer() {
        PrepareBuilder();
        result.hasCurServerVer = false;
        result.curServerVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasZwjVer {
        get { return result.hasZwjVer; }
      }
      public pb::ByteString ZwjVer {
        get { return result.ZwjVer; }
        set { SetZwjVer(value); }
      }
      public Builder SetZwjVer(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjVer = true;
        result.zwjVer_ = value;
        return this;
      }
      public Builder ClearZwjVer() {
        PrepareBuilder();
        result.hasZwjVer = false;
        result.zwjVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasZwjSn {
        get { return result.hasZwjSn; }
      }
      public pb::ByteString ZwjSn {
        get { return result.ZwjSn; }
        set { SetZwjSn(value); }
      }
      public Builder SetZwjSn(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjSn = true;
        result.zwjSn_ = value;
        return this;
      }
      public Builder ClearZwjSn() {
        PrepareBuilder();
        result.hasZwjSn = false;
        result.zwjSn_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasMainXwjInfo {
       get { return result.hasMainXwjInfo; }
      }
      public global::SELNEVEX.TProtoXwjInfo MainXwjInfo {
        get { return result.MainXwjInfo; }
        set { SetMainXwjInfo(value); }
      }
      public Builder SetMainXwjInfo(global::SELNEVEX.TProtoXwjInfo value) {
        // Stores the given message as it is; unlike MergeMainXwjInfo, it discards any value set
        // earlier.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainXwjInfo = true;
        result.mainXwjInfo_ = value;
        return this;
      }
      /// <summary>
      /// The sub-builder is built immediately, so later changes to that builder do not reach this
      /// message.
      /// </summary>
      public Builder SetMainXwjInfo(global::SELNEVEX.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainXwjInfo = true;
        result.mainXwjInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, the incoming message is merged into it field by
      /// field; otherwise the incoming message simply becomes the value. Either way the field
      /// counts as present afterwards.
      /// </summary>
      public Builder MergeMainXwjInfo(global::SELNEVEX.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainXwjInfo &&
            result.mainXwjInfo_ != global::SELNEVEX.TProtoXwjInfo.DefaultInstance) {
            result.mainXwjInfo_ = global::SELNEVEX.TProtoXwjInfo.CreateBuilder(result.mainXwjInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.mainXwjInfo_ = value;
        }
        result.hasMainXwjInfo = true;
        return this;
      }
      public Builder ClearMainXwjInfo() {
        PrepareBuilder();
        result.hasMainXwjInfo = false;
        // Stored as null rather than the default; the getter substitutes
        // TProtoXwjInfo.DefaultInstance, so readers never see null.
        result.mainXwjInfo_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list inside result after making it writable, so edits through it go
      /// straight into the message. The same list object is frozen by BuildPartial, so a reference
      /// kept from before the build no longer accepts changes afterwards.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoXwjInfo> AuxXwjInfoList {
        get { return PrepareBuilder().auxXwjInfo_; }
      }
      public int AuxXwjInfoCount {
        get { return result.AuxXwjInfoCount; }
      }
      public global::SELNEVEX.TProtoXwjInfo GetAuxXwjInfo(int index) {
        return result.GetAuxXwjInfo(index);
      }
      /// <summary>
      /// The index must already exist; use AddAuxXwjInfo to grow the list.
      /// </summary>
      public Builder SetAuxXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxXwjInfo_[index] = value;
        return this;
      }
      public Builder SetAuxXwjInfo(int index, global::SELNEVEX.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxXwjInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxXwjInfo(global::SELNEVEX.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxXwjInfo_.Add(value);
        return this;
      }
      public Builder AddAuxXwjInfo(global::SELNEVEX.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Built at the moment it is added, so later edits to the builder passed in are not seen
        // here.
        result.auxXwjInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in their enumeration order after any existing entries.
      /// </summary>
      public Builder AddRangeAuxXwjInfo(scg::IEnumerable<global::SELNEVEX.TProtoXwjInfo> values) {
        PrepareBuilder();
        result.auxXwjInfo_.Add(values);
        return this;
      }
      public Builder ClearAuxXwjInfo() {
        PrepareBuilder();
        // Empties the list, so AuxXwjInfoCount becomes 0 and WriteTo writes no field-8 entries.
        result.auxXwjInfo_.Clear();
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuidTime {
        get { return result.hasGuidTime; }
      }
      public pb::ByteString GuidTime {
        get { return result.GuidTime; }
        set { SetGuidTime(value); }
      }
      public Builder SetGuidTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }
      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        result.guidTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }
      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }
      public Builder SetFactoryTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactoryTime = true;
        result.factoryTime_ = value;
        return this;
      }
      public Builder ClearFactoryTime() {
        PrepareBuilder();
        result.hasFactoryTime = false;
        result.factoryTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCopyCounter {
        get { return result.hasCopyCounter; }
      }
      [global::System.CLSCompliant(false)]
      public uint CopyCounter {
        get { return result.CopyCounter; }
        set { SetCopyCounter(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCopyCounter(uint value) {
        PrepareBuilder();
        result.hasCopyCounter = true;
        result.copyCounter_ = value;
        return this;
      }
      public Builder ClearCopyCounter() {
        PrepareBuilder();
        result.hasCopyCounter = false;
        // After this, HasCopyCounter is false and the getter returns 0, the same as for a message
        // that never had the field.
        result.copyCounter_ = 0;
        return this;
      }

      public bool HasCNPTime {
        get { return result.hasCNPTime; }
      }
      public pb::ByteString CNPTime {
        get { return result.CNPTime; }
        set { SetCNPTime(value); }
      }
      public Builder SetCNPTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCNPTime = true;
        result.cNPTime_ = value;
        return this;
      }
      public Builder ClearCNPTime() {
        PrepareBuilder();
        result.hasCNPTime = false;
        result.cNPTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCNPLanguage {
        get { return result.hasCNPLanguage; }
      }
      [global::System.CLSCompliant(false)]
      public uint CNPLanguage {
        get { return result.CNPLanguage; }
        set { SetCNPLanguage(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCNPLanguage(uint value) {
        PrepareBuilder();
        result.hasCNPLanguage = true;
        result.cNPLanguage_ = value;
        return this;
      }
      public Builder ClearCNPLanguage() {
        PrepareBuilder();
        result.hasCNPLanguage = false;
        result.cNPLanguage_ = 0;
        return this;
      }

      public bool HasCNPCompatib {
        get { return result.hasCNPCompatib; }
      }
      [global::System.CLSCompliant(false)]
      public uint CNPCompatib {
        get { return result.CNPCompatib; }
        set { SetCNPCompatib(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCNPCompatib(uint value) {
        PrepareBuilder();
        result.hasCNPCompatib = true;
        result.cNPCompatib_ = value;
        return this;
      }
      /// <summary>
      /// Clears only this field; the other fields and unknown fields are left as they are.
      /// </summary>
      public Builder ClearCNPCompatib() {
        PrepareBuilder();
        result.hasCNPCompatib = false;
        result.cNPCompatib_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
