// Written in the style of the protobuf-csharp-port classes beside it (message SmbusItem of DbcBase.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SmbusItem : pb::GeneratedMessage<SmbusItem, SmbusItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance and used as every new Builder's starting
    /// point. Its list is frozen, and builders never write to it because PrepareBuilder always
    /// copies a read-only result first.
    /// </summary>
    private static readonly SmbusItem defaultInstance = new SmbusItem().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which the binary search in the stream MergeFrom needs.
    /// They are not in field-number order, so WriteTo picks each one by its sorted index; for
    /// example, index 9 is InterfaceID.
    /// </summary>
    private static readonly string[] _smbusItemFieldNames = new string[] { "AdjacentInterval", "BitData", "ChipAddress", "ChipAddressLen", "ChipComment", "ChipName", "ChipType", "CommFrequency", "CtrlJump", "InterfaceID", "Producer", "ReadInterval", "ReadLen", "ReadMode", "ReadNum", "ReadWrite", "RegisterAddress", "RegisterComment", "RegisterLength", "RegisterName", "SendIndex", "SignalType", "WriteData", "WriteInterval", "WriteMode", "WriteNum" };
    /// <summary>
    /// Wire tags parallel to the sorted names. Each is the field number shifted left by three, with
    /// the wire type in the low bits: InterfaceID 1&lt;&lt;3|0 = 8, ChipName 4&lt;&lt;3|2 = 34,
    /// BitData 15&lt;&lt;3|2 = 122, CtrlJump 26&lt;&lt;3|0 = 208.
    /// </summary>
    private static readonly uint[] _smbusItemFieldTags = new uint[] { 200, 122, 48, 56, 74, 34, 42, 24, 208, 8, 66, 152, 144, 128, 136, 104, 88, 114, 96, 82, 192, 16, 186, 176, 160, 168 };
    public static SmbusItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override SmbusItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SmbusItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads the descriptor held by DbcBase. The static constructor below makes sure DbcBase is
    /// initialized before this is first used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_SmbusItem__Descriptor; }
    }

    /// <summary>
    /// Accessor table for reflection-based field access, also kept in DbcBase.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SmbusItem, SmbusItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_SmbusItem__FieldAccessorTable; }
    }

    public const int InterfaceIDFieldNumber = 1;
    /// <summary>
    /// The presence flag is set by the builder or the parser even when the value is 0, and WriteTo
    /// sends the field only when the flag is true. An explicitly set 0 therefore still goes on the
    /// wire.
    /// </summary>
    private bool hasInterfaceID;
    private uint interfaceID_;
    public bool HasInterfaceID {
      get { return hasInterfaceID; }
    }
    /// <summary>
    /// Marked not CLS-compliant because uint is outside the CLS type set. The same applies to every
    /// uint property below.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint InterfaceID {
      get { return interfaceID_; }
    }

    public const int SignalTypeFieldNumber = 2;
    private bool hasSignalType;
    private uint signalType_;
    public bool HasSignalType {
      get { return hasSignalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    public const int CommFrequencyFieldNumber = 3;
    private bool hasCommFrequency;
    private uint commFrequency_;
    public bool HasCommFrequency {
      get { return hasCommFrequency; }
    }
    [global::System.CLSCompliant(false)]
    public uint CommFrequency {
      get { return commFrequency_; }
    }

    public const int ChipNameFieldNumber = 4;
    private bool hasChipName;
    /// <summary>
    /// String fields start empty with their flag false, so the getter returns an empty string for
    /// both unset and set-to-empty. HasChipName is the only way to tell the two apart.
    /// </summary>
    private string chipName_ = "";
    public bool HasChipName {
      get { return hasChipName; }
    }
    public string ChipName {
      get { return chipName_; }
    }

    public const int ChipTypeFieldNumber = 5;
    private bool hasChipType;
    private string chipType_ = "";
    public bool HasChipType {
      get { return hasChipType; }
    }
    public string ChipType {
      get { return chipType_; }
    }

    /// <summary>
    /// Field 6 is a varint, so its tag is 6&lt;&lt;3 = 48, as the tag table and the parser's case
    /// 48 both expect.
    /// </summary>
    public const int ChipAddressFieldNumber = 6;
    private bool hasChipAddress;
    private uint chipAddress_;
    public bool HasChipAddress {
      get { return hasChipAddress; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChipAddress {
      get { return chipAddress_; }
    }

    public const int ChipAddressLenFieldNumber = 7;
    private bool hasChipAddressLen;
    private uint chipAddressLen_;
    public bool HasChipAddressLen {
      get { return hasChipAddressLen; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChipAddressLen {
      get { return chipAddressLen_; }
    }

    public const int ProducerFieldNumber = 8;
    private bool hasProducer;
    private string producer_ = "";
    public bool HasProducer {
      get { return hasProducer; }
    }
    public string Producer {
      get { return producer_; }
    }

    public const int ChipCommentFieldNumber = 9;
    private bool hasChipComment;
    private string chipComment_ = "";
    public bool HasChipComment {
      get { return hasChipComment; }
    }
    public string ChipComment {
      get { return chipComment_; }
    }

    public const int RegisterNameFieldNumber = 10;
    private bool hasRegisterName;
    private string registerName_ = "";
    public bool HasRegisterName {
      get { return hasRegisterName; }
    }
    public string RegisterName {
      get { return registerName_; }
    }

    public const int RegisterAddressFieldNumber = 11;
    private bool hasRegisterAddress;
    private uint registerAddress_;
    public bool HasRegisterAddress {
      get { return hasRegisterAddress; }
    }
    [global::System.CLSCompliant(false)]
    public uint RegisterAddress {
      get { return registerAddress_; }
    }

    public const int RegisterLengthFieldNumber = 12;
    private bool hasRegisterLength;
    private uint registerLength_;
    public bool HasRegisterLength {
      get { return hasRegisterLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint RegisterLength {
      get { return registerLength_; }
    }

    public const int ReadWriteFieldNumber = 13;
    private bool hasReadWrite;
    private uint readWrite_;
    public bool HasReadWrite {
      get { return hasReadWrite; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReadWrite {
      get { return readWrite_; }
    }

    public const int RegisterCommentFieldNumber = 14;
    private bool hasRegisterComment;
    private string registerComment_ = "";
    public bool HasRegisterComment {
      get { return hasRegisterComment; }
    }
    public string RegisterComment {
      get { return registerComment_; }
    }

    public const int BitDataFieldNumber = 15;
    /// <summary>
    /// The repeated field has no presence flag; an empty list counts as absent. MakeReadOnly
    /// freezes the list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.BitItem> bitData_ = new pbc::PopsicleList<global::SELNEVEX.BitItem>();
    public scg::IList<global::SELNEVEX.BitItem> BitDataList {
      get { return bitData_; }
    }
    public int BitDataCount {
      get { return bitData_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and BitDataCount minus one; the list indexer rejects anything
    /// else.
    /// </summary>
    public global::SELNEVEX.BitItem GetBitData(int index) {
      return bitData_[index];
    }

    /// <summary>
    /// Field numbers from 16 up need two tag bytes, because 16&lt;&lt;3 = 128 is above 127.
    /// </summary>
    public const int ReadModeFieldNumber = 16;
    private bool hasReadMode;
    private uint readMode_;
    public bool HasReadMode {
      get { return hasReadMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReadMode {
      get { return readMode_; }
    }

    public const int ReadNumFieldNumber = 17;
    private bool hasReadNum;
    private uint readNum_;
    public bool HasReadNum {
      get { return hasReadNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReadNum {
      get { return readNum_; }
    }

    public const int ReadLenFieldNumber = 18;
    private bool hasReadLen;
    private uint readLen_;
    public bool HasReadLen {
      get { return hasReadLen; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReadLen {
      get { return readLen_; }
    }

    public const int ReadIntervalFieldNumber = 19;
    private bool hasReadInterval;
    private uint readInterval_;
    public bool HasReadInterval {
      get { return hasReadInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReadInterval {
      get { return readInterval_; }
    }

    public const int WriteModeFieldNumber = 20;
    private bool hasWriteMode;
    private uint writeMode_;
    public bool HasWriteMode {
      get { return hasWriteMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint WriteMode {
      get { return writeMode_; }
    }

    public const int WriteNumFieldNumber = 21;
    private bool hasWriteNum;
    private uint writeNum_;
    public bool HasWriteNum {
      get { return hasWriteNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint WriteNum {
      get { return writeNum_; }
    }

    public const int WriteIntervalFieldNumber = 22;
    private bool hasWriteInterval;
    private uint writeInterval_;
    public bool HasWriteInterval {
      get { return hasWriteInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint WriteInterval {
      get { return writeInterval_; }
    }

    public const int WriteDataFieldNumber = 23;
    private bool hasWriteData;
    /// <summary>
    /// The bytes field defaults to ByteString.Empty rather than null, so WriteData never returns
    /// null.
    /// </summary>
    private pb::ByteString writeData_ = pb::ByteString.Empty;
    public bool HasWriteData {
      get { return hasWriteData; }
    }
    public pb::ByteString WriteData {
      get { return writeData_; }
    }

    public const int SendIndexFieldNumber = 24;
    private bool hasSendIndex;
    private uint sendIndex_;
    public bool HasSendIndex {
      get { return hasSendIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    public const int AdjacentIntervalFieldNumber = 25;
    private bool hasAdjacentInterval;
    private uint adjacentInterval_;
    public bool HasAdjacentInterval {
      get { return hasAdjacentInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint AdjacentInterval {
      get { return adjacentInterval_; }
    }

    /// <summary>
    /// Field 26 is the highest field number here. Any higher number read from a stream lands in the
    /// unknown fields.
    /// </summary>
    public const int CtrlJumpFieldNumber = 26;
    private bool hasCtrlJump;
    private uint ctrlJump_;
    public bool HasCtrlJump {
      get { return hasCtrlJump; }
    }
    [global::System.CLSCompliant(false)]
    public uint CtrlJump {
      get { return ctrlJump_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized and BuildParsed never rejects
    /// input for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the fields that are present, in ascending field-number order. Each field's name
    /// is passed alongside its number for output streams that write names.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's size before writing. The returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _smbusItemFieldNames;
      if (hasInterfaceID) {
        // The name index refers to the sorted name table, not the field number; field 1 is at
        // index 9. Reordering that table would break every index in this method and in the parser.
        output.WriteUInt32(1, field_names[9], InterfaceID);
      }
      if (hasSignalType) {
        output.WriteUInt32(2, field_names[21], SignalType);
      }
      if (hasCommFrequency) {
        output.WriteUInt32(3, field_names[7], CommFrequency);
      }
      if (hasChipName) {
        output.WriteString(4, field_names[5], ChipName);
      }
      if (hasChipType) {
        output.WriteString(5, field_names[6], ChipType);
      }
      if (hasChipAddress) {
        output.WriteUInt32(6, field_names[2], ChipAddress);
      }
      if (hasChipAddressLen) {
        output.WriteUInt32(7, field_names[3], ChipAddressLen);
      }
      if (hasProducer) {
        output.WriteString(8, field_names[10], Producer);
      }
      if (hasChipComment) {
        output.WriteString(9, field_names[4], ChipComment);
      }
      if (hasRegisterName) {
        output.WriteString(10, field_names[19], RegisterName);
      }
      if (hasRegisterAddress) {
        output.WriteUInt32(11, field_names[16], RegisterAddress);
      }
      if (hasRegisterLength) {
        output.WriteUInt32(12, field_names[18], RegisterLength);
      }
      if (hasReadWrite) {
        output.WriteUInt32(13, field_names[15], ReadWrite);
      }
      if (hasRegisterComment) {
        output.WriteString(14, field_names[17], RegisterComment);
      }
      // Each BitItem is written as its own length-prefixed entry under field 15. An empty list
      // writes nothing.
      if (bitData_.Count > 0) {
        output.WriteMessageArray(15, field_names[1], bitData_);
      }
      if (hasReadMode) {
        output.WriteUInt32(16, field_names[13], ReadMode);
      }
      if (hasReadNum) {
        output.WriteUInt32(17, field_names[14], ReadNum);
      }
      if (hasReadLen) {
        output.WriteUInt32(18, field_names[12], ReadLen);
      }
      if (hasReadInterval) {
        output.WriteUInt32(19, field_names[11], ReadInterval);
      }
      if (hasWriteMode) {
        output.WriteUInt32(20, field_names[24], WriteMode);
      }
      if (hasWriteNum) {
        output.WriteUInt32(21, field_names[25], WriteNum);
      }
      if (hasWriteInterval) {
        output.WriteUInt32(22, field_names[23], WriteInterval);
      }
      if (hasWriteData) {
        output.WriteBytes(23, field_names[22], WriteData);
      }
      if (hasSendIndex) {
        output.WriteUInt32(24, field_names[20], SendIndex);
      }
      if (hasAdjacentInterval) {
        output.WriteUInt32(25, field_names[0], AdjacentInterval);
      }
      if (hasCtrlJump) {
        output.WriteUInt32(26, field_names[8], CtrlJump);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The value is never reset, so it assumes the
    /// fields no longer change after the first size query.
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
    /// Adds tag bytes plus value bytes for each present field. InterfaceID 300 costs 1 tag byte
    /// plus 2 varint bytes, 3 in all. ReadLen 0 with its flag set costs 2 tag bytes plus 1, also 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasInterfaceID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, InterfaceID);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SignalType);
      }
      if (hasCommFrequency) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CommFrequency);
      }
      if (hasChipName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ChipName);
      }
      if (hasChipType) {
        size += pb::CodedOutputStream.ComputeStringSize(5, ChipType);
      }
      if (hasChipAddress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ChipAddress);
      }
      if (hasChipAddressLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ChipAddressLen);
      }
      if (hasProducer) {
        size += pb::CodedOutputStream.ComputeStringSize(8, Producer);
      }
      if (hasChipComment) {
        size += pb::CodedOutputStream.ComputeStringSize(9, ChipComment);
      }
      if (hasRegisterName) {
        size += pb::CodedOutputStream.ComputeStringSize(10, RegisterName);
      }
      if (hasRegisterAddress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, RegisterAddress);
      }
      if (hasRegisterLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, RegisterLength);
      }
      if (hasReadWrite) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, ReadWrite);
      }
      if (hasRegisterComment) {
        size += pb::CodedOutputStream.ComputeStringSize(14, RegisterComment);
      }
      // Each BitItem adds its tag, its length prefix and its own serialized size. An empty list
      // adds nothing.
      foreach (global::SELNEVEX.BitItem element in BitDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      if (hasReadMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, ReadMode);
      }
      if (hasReadNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, ReadNum);
      }
      if (hasReadLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, ReadLen);
      }
      if (hasReadInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, ReadInterval);
      }
      if (hasWriteMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, WriteMode);
      }
      if (hasWriteNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, WriteNum);
      }
      if (hasWriteInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, WriteInterval);
      }
      if (hasWriteData) {
        size += pb::CodedOutputStream.ComputeBytesSize(23, WriteData);
      }
      if (hasSendIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, SendIndex);
      }
      if (hasAdjacentInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, AdjacentInterval);
      }
      if (hasCtrlJump) {
        size += pb::CodedOutputStream.ComputeUInt32Size(26, CtrlJump);
      }
      // Unknown fields are counted too, so the total matches exactly what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input and calls
    /// BuildParsed, which returns the frozen message. Malformed input throws from the merge step.
    /// </summary>
    public static SmbusItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SmbusItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SmbusItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SmbusItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SmbusItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing first reads a varint length and then treats exactly that many bytes as one
    /// message. This lets several messages follow each other in one stream.
    /// </summary>
    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes only the repeated list. Scalar fields need no freezing because only a builder
    /// holding a writable copy ever assigns them.
    /// </summary>
    private SmbusItem MakeReadOnly() {
      bitData_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder start from the given message without copying it. The
    /// copy is made on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SmbusItem prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or the parsing methods.
    /// </summary>
    private SmbusItem() { }
    /// <summary>
    /// Reading DbcBase.Descriptor forces DbcBase's type initialization before any SmbusItem static
    /// member is used, so the descriptor and accessor table read above are in place. The comparison
    /// result is discarded.
    /// </summary>
    static SmbusItem() {
      object.ReferenceEquals(global::SELNEVEX.DbcBase.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SmbusItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares DefaultInstance and marks it read-only, so nothing is allocated until
      /// the first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message read-only. Edits go to a copy, so the prototype stays unchanged.
      /// </summary>
      internal Builder(SmbusItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already built and must not be written. Every mutating
      /// member calls PrepareBuilder, which clears it.
      /// </summary>
      private bool resultIsReadOnly;
      private SmbusItem result;

      /// <summary>
      /// Copy-on-write step: replaces a read-only result with a fresh instance and merges the old
      /// contents into it. The flag is cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder itself and, for a non-default original, would otherwise copy again without
      /// end.
      /// </summary>
      private SmbusItem PrepareBuilder() {
        if (resultIsReadOnly) {
          SmbusItem original = result;
          result = new SmbusItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this prepares a writable copy first, so the library's reflection-based setters
      /// never change a shared message.
      /// </summary>
      protected override SmbusItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all edits by pointing back at DefaultInstance. Messages built earlier keep their
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom, so later edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return SmbusItem.Descriptor; }
      }

      public override SmbusItem DefaultInstanceForType {
        get { return SmbusItem.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result while the builder keeps the reference but marks it read-only. A
      /// later setter then copies before writing, so the returned message never changes. A second
      /// call with no edits in between returns the same instance.
      /// </summary>
      public override SmbusItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base merge; a SmbusItem takes the typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SmbusItem) {
          return MergeFrom((SmbusItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rule: a scalar, string or bytes field overwrites only when it is set in other, while
      /// BitData entries are appended, so merging 3 entries into 2 gives 5. Merging DefaultInstance
      /// returns at once by reference, with no copy.
      /// </summary>
      public override Builder MergeFrom(SmbusItem other) {
        if (other == SmbusItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInterfaceID) {
          InterfaceID = other.InterfaceID;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCommFrequency) {
          CommFrequency = other.CommFrequency;
        }
        if (other.HasChipName) {
          ChipName = other.ChipName;
        }
        if (other.HasChipType) {
          ChipType = other.ChipType;
        }
        if (other.HasChipAddress) {
          ChipAddress = other.ChipAddress;
        }
        if (other.HasChipAddressLen) {
          ChipAddressLen = other.ChipAddressLen;
        }
        if (other.HasProducer) {
          Producer = other.Producer;
        }
        if (other.HasChipComment) {
          ChipComment = other.ChipComment;
        }
        if (other.HasRegisterName) {
          RegisterName = other.RegisterName;
        }
        if (other.HasRegisterAddress) {
          RegisterAddress = other.RegisterAddress;
        }
        if (other.HasRegisterLength) {
          RegisterLength = other.RegisterLength;
        }
        if (other.HasReadWrite) {
          ReadWrite = other.ReadWrite;
        }
        if (other.HasRegisterComment) {
          RegisterComment = other.RegisterComment;
        }
        // Appends rather than replaces, so entries already in this builder stay in front.
        if (other.bitData_.Count != 0) {
          result.bitData_.Add(other.bitData_);
        }
        if (other.HasReadMode) {
          ReadMode = other.ReadMode;
        }
        if (other.HasReadNum) {
          ReadNum = other.ReadNum;
        }
        if (other.HasReadLen) {
          ReadLen = other.ReadLen;
        }
        if (other.HasReadInterval) {
          ReadInterval = other.ReadInterval;
        }
        if (other.HasWriteMode) {
          WriteMode = other.WriteMode;
        }
        if (other.HasWriteNum) {
          WriteNum = other.WriteNum;
        }
        if (other.HasWriteInterval) {
          WriteInterval = other.WriteInterval;
        }
        if (other.HasWriteData) {
          WriteData = other.WriteData;
        }
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasAdjacentInterval) {
          AdjacentInterval = other.AdjacentInterval;
        }
        if (other.HasCtrlJump) {
          CtrlJump = other.CtrlJump;
        }
        // Unknown fields from both messages are combined, not replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. For scalar fields a repeated
      /// tag overwrites the earlier value, so the last value read wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, and seeded with the fields already
        // held, so earlier unknown fields are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 paired with a name comes from input streams that identify fields by name.
          // The name is looked up in the sorted table and swapped for its wire tag; for example,
          // ChipName becomes 34.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_smbusItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _smbusItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is stored as an unknown field, and the loop skips the
              // switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields collected so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags for field numbers not handled below are kept as unknown fields instead of
              // being dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each case writes the value straight into result and sets the presence flag from
              // the read's return value. For example, the bytes 0x08 0x05 give tag 8 and then
              // InterfaceID 5.
              result.hasInterfaceID = input.ReadUInt32(ref result.interfaceID_);
              break;
            }
            case 16: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 24: {
              result.hasCommFrequency = input.ReadUInt32(ref result.commFrequency_);
              break;
            }
            case 34: {
              // Strings are read into the field by reference; a repeated tag 34 replaces the
              // earlier name.
              result.hasChipName = input.ReadString(ref result.chipName_);
              break;
            }
            case 42: {
              result.hasChipType = input.ReadString(ref result.chipType_);
              break;
            }
            case 48: {
              result.hasChipAddress = input.ReadUInt32(ref result.chipAddress_);
              break;
            }
            case 56: {
              result.hasChipAddressLen = input.ReadUInt32(ref result.chipAddressLen_);
              break;
            }
            case 66: {
              result.hasProducer = input.ReadString(ref result.producer_);
              break;
            }
            case 74: {
              result.hasChipComment = input.ReadString(ref result.chipComment_);
              break;
            }
            case 82: {
              result.hasRegisterName = input.ReadString(ref result.registerName_);
              break;
            }
            case 88: {
              result.hasRegisterAddress = input.ReadUInt32(ref result.registerAddress_);
              break;
            }
            case 96: {
              result.hasRegisterLength = input.ReadUInt32(ref result.registerLength_);
              break;
            }
            case 104: {
              result.hasReadWrite = input.ReadUInt32(ref result.readWrite_);
              break;
            }
            case 114: {
              result.hasRegisterComment = input.ReadString(ref result.registerComment_);
              break;
            }
            case 122: {
              // Reads one or more BitItem entries and appends them, so entries spread over several
              // tag-122 runs accumulate in order.
              input.ReadMessageArray(tag, field_name, result.bitData_, global::SELNEVEX.BitItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 128: {
              result.hasReadMode = input.ReadUInt32(ref result.readMode_);
              break;
            }
            case 136: {
              result.hasReadNum = input.ReadUInt32(ref result.readNum_);
              break;
            }
            case 144: {
              result.hasReadLen = input.ReadUInt32(ref result.readLen_);
              break;
            }
            case 152: {
              result.hasReadInterval = input.ReadUInt32(ref result.readInterval_);
              break;
            }
            case 160: {
              result.hasWriteMode = input.ReadUInt32(ref result.writeMode_);
              break;
            }
            case 168: {
              result.hasWriteNum = input.ReadUInt32(ref result.writeNum_);
              break;
            }
            case 176: {
              result.hasWriteInterval = input.ReadUInt32(ref result.writeInterval_);
              break;
            }
            case 186: {
              // Field 23 is length-delimited, giving tag 23<<3|2 = 186, and its bytes replace any
              // earlier value.
              result.hasWriteData = input.ReadBytes(ref result.writeData_);
              break;
            }
            case 192: {
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 200: {
              result.hasAdjacentInterval = input.ReadUInt32(ref result.adjacentInterval_);
              break;
            }
            case 208: {
              result.hasCtrlJump = input.ReadUInt32(ref result.ctrlJump_);
              break;
            }
          }
        }

        // Collected unknown fields are stored once, after the loop ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasInterfaceID {
        get { return result.hasInterfaceID; }
      }
      [global::System.CLSCompliant(false)]
      public uint InterfaceID {
        // The getter reads result without copying. The setter forwards to SetInterfaceID, so both
        // routes go through PrepareBuilder.
        get { return result.InterfaceID; }
        set { SetInterfaceID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetInterfaceID(uint value) {
        // Makes result writable first, then sets the flag and the value. Setting 0 still marks the
        // field present.
        PrepareBuilder();
        result.hasInterfaceID = true;
        result.interfaceID_ = value;
        return this;
      }
      public Builder ClearInterfaceID() {
        PrepareBuilder();
        result.hasInterfaceID = false;
        // Clearing resets both the flag and the value, so WriteTo skips the field and the getter
        // returns 0.
        result.interfaceID_ = 0;
        return this;
      }

      public bool HasSignalType {
        get { return result.hasSignalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }
      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }

      public bool HasCommFrequency {
        get { return result.hasCommFrequency; }
      }
      [global::System.CLSCompliant(false)]
      public uint CommFrequency {
        get { return result.CommFrequency; }
        set { SetCommFrequency(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCommFrequency(uint value) {
        PrepareBuilder();
        result.hasCommFrequency = true;
        result.commFrequency_ = value;
        return this;
      }
      public Builder ClearCommFrequency() {
        PrepareBuilder();
        result.hasCommFrequency = false;
        result.commFrequency_ = 0;
        return this;
      }

      public bool HasChipName {
        get { return result.hasChipName; }
      }
      public string ChipName {
        get { return result.ChipName; }
        set { SetChipName(value); }
      }
      public Builder SetChipName(string value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder exactly as
        // it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipName = true;
        result.chipName_ = value;
        return this;
      }
      public Builder ClearChipName() {
        PrepareBuilder();
        result.hasChipName = false;
        // Resets to the empty initial value with the flag false, so HasChipName reads false again.
        result.chipName_ = "";
        return this;
      }

      public bool HasChipType {
        get { return result.hasChipType; }
      }
      public string ChipType {
        get { return result.ChipType; }
        set { SetChipType(value); }
      }
      public Builder SetChipType(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipType = true;
        result.chipType_ = value;
        return this;
      }
      public Builder ClearChipType() {
        PrepareBuilder();
        result.hasChipType = false;
        result.chipType_ = "";
        return this;
      }

      public bool HasChipAddress {
        get { return result.hasChipAddress; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChipAddress {
        get { return result.ChipAddress; }
        set { SetChipAddress(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChipAddress(uint value) {
        PrepareBuilder();
        result.hasChipAddress = true;
        result.chipAddress_ = value;
        return this;
      }
      public Builder ClearChipAddress() {
        PrepareBuilder();
        result.hasChipAddress = false;
        result.chipAddress_ = 0;
        return this;
      }

      public bool HasChipAddressLen {
        get { return result.hasChipAddressLen; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChipAddressLen {
        get { return result.ChipAddressLen; }
        set { SetChipAddressLen(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChipAddressLen(uint value) {
        PrepareBuilder();
        result.hasChipAddressLen = true;
        result.chipAddressLen_ = value;
        return this;
      }
      public Builder ClearChipAddressLen() {
        PrepareBuilder();
        result.hasChipAddressLen = false;
        result.chipAddressLen_ = 0;
        return this;
      }

      public bool HasProducer {
        get { return result.hasProducer; }
      }
      public string Producer {
        get { return result.Producer; }
        set { SetProducer(value); }
      }
      public Builder SetProducer(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProducer = true;
        result.producer_ = value;
        return this;
      }
      public Builder ClearProducer() {
        PrepareBuilder();
        result.hasProducer = false;
        result.producer_ = "";
        return this;
      }

      public bool HasChipComment {
        get { return result.hasChipComment; }
      }
      public string ChipComment {
        get { return result.ChipComment; }
        set { SetChipComment(value); }
      }
      public Builder SetChipComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipComment = true;
        result.chipComment_ = value;
        return this;
      }
      public Builder ClearChipComment() {
        PrepareBuilder();
        result.hasChipComment = false;
        result.chipComment_ = "";
        return this;
      }

      public bool HasRegisterName {
        get { return result.hasRegisterName; }
      }
      public string RegisterName {
        get { return result.RegisterName; }
        set { SetRegisterName(value); }
      }
      public Builder SetRegisterName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRegisterName = true;
        result.registerName_ = value;
        return this;
      }
      public Builder ClearRegisterName() {
        PrepareBuilder();
        result.hasRegisterName = false;
        result.registerName_ = "";
        return this;
      }

      public bool HasRegisterAddress {
        get { return result.hasRegisterAddress; }
      }
      [global::System.CLSCompliant(false)]
      public uint RegisterAddress {
        get { return result.RegisterAddress; }
        set { SetRegisterAddress(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRegisterAddress(uint value) {
        PrepareBuilder();
        result.hasRegisterAddress = true;
        result.registerAddress_ = value;
        return this;
      }
      public Builder ClearRegisterAddress() {
        PrepareBuilder();
        result.hasRegisterAddress = false;
        result.registerAddress_ = 0;
        return this;
      }

      public bool HasRegisterLength {
        get { return result.hasRegisterLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint RegisterLength {
        get { return result.RegisterLength; }
        set { SetRegisterLength(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRegisterLength(uint value) {
        PrepareBuilder();
        result.hasRegisterLength = true;
        result.registerLength_ = value;
        return this;
      }
      public Builder ClearRegisterLength() {
        PrepareBuilder();
        result.hasRegisterLength = false;
        result.registerLength_ = 0;
        return this;
      }

      public bool HasReadWrite {
        get { return result.hasReadWrite; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReadWrite {
        get { return result.ReadWrite; }
        set { SetReadWrite(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReadWrite(uint value) {
        PrepareBuilder();
        result.hasReadWrite = true;
        result.readWrite_ = value;
        return this;
      }
      public Builder ClearReadWrite() {
        PrepareBuilder();
        result.hasReadWrite = false;
        result.readWrite_ = 0;
        return this;
      }

      public bool HasRegisterComment {
        get { return result.hasRegisterComment; }
      }
      public string RegisterComment {
        get { return result.RegisterComment; }
        set { SetRegisterComment(value); }
      }
      public Builder SetRegisterComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRegisterComment = true;
        result.registerComment_ = value;
        return this;
      }
      public Builder ClearRegisterComment() {
        PrepareBuilder();
        result.hasRegisterComment = false;
        result.registerComment_ = "";
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.BitItem> BitDataList {
        // Prepares result and returns its writable list. Changes made through the list edit this
        // builder directly and are frozen at the next build.
        get { return PrepareBuilder().bitData_; }
      }
      public int BitDataCount {
        // Count and GetBitData read result without preparing a copy, so reads cost no allocation.
        get { return result.BitDataCount; }
      }
      public global::SELNEVEX.BitItem GetBitData(int index) {
        return result.GetBitData(index);
      }
      public Builder SetBitData(int index, global::SELNEVEX.BitItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing entry; the index must already be within the list.
        result.bitData_[index] = value;
        return this;
      }
      public Builder SetBitData(int index, global::SELNEVEX.BitItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The nested builder is built at call time, so later edits to that builder do not reach
        // this list.
        result.bitData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddBitData(global::SELNEVEX.BitItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Adds at the end of this builder's own copy; a shared list is never changed.
        result.bitData_.Add(value);
        return this;
      }
      public Builder AddBitData(global::SELNEVEX.BitItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bitData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeBitData(scg::IEnumerable<global::SELNEVEX.BitItem> values) {
        PrepareBuilder();
        // Appends all values in order after preparing, so the prototype's list is never changed.
        result.bitData_.Add(values);
        return this;
      }
      public Builder ClearBitData() {
        PrepareBuilder();
        // Empties only this builder's copy; a built message or prototype keeps its entries.
        result.bitData_.Clear();
        return this;
      }

      public bool HasReadMode {
        get { return result.hasReadMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReadMode {
        get { return result.ReadMode; }
        set { SetReadMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReadMode(uint value) {
        PrepareBuilder();
        result.hasReadMode = true;
        // Like every uint setter, stores any value from 0 to uint.MaxValue with no range check.
        result.readMode_ = value;
        return this;
      }
      public Builder ClearReadMode() {
        PrepareBuilder();
        result.hasReadMode = false;
        result.readMode_ = 0;
        return this;
      }

      public bool HasReadNum {
        get { return result.hasReadNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReadNum {
        get { return result.ReadNum; }
        set { SetReadNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReadNum(uint value) {
        PrepareBuilder();
        result.hasReadNum = true;
        result.readNum_ = value;
        return this;
      }
      public Builder ClearReadNum() {
        PrepareBuilder();
        result.hasReadNum = false;
        result.readNum_ = 0;
        return this;
      }

      public bool HasReadLen {
        get { return result.hasReadLen; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReadLen {
        get { return result.ReadLen; }
        set { SetReadLen(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReadLen(uint value) {
        PrepareBuilder();
        result.hasReadLen = true;
        result.readLen_ = value;
        return this;
      }
      public Builder ClearReadLen() {
        PrepareBuilder();
        result.hasReadLen = false;
        result.readLen_ = 0;
        return this;
      }

      public bool HasReadInterval {
        get { return result.hasReadInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReadInterval {
        get { return result.ReadInterval; }
        set { SetReadInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReadInterval(uint value) {
        PrepareBuilder();
        result.hasReadInterval = true;
        result.readInterval_ = value;
        return this;
      }
      public Builder ClearReadInterval() {
        PrepareBuilder();
        result.hasReadInterval = false;
        result.readInterval_ = 0;
        return this;
      }

      public bool HasWriteMode {
        get { return result.hasWriteMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint WriteMode {
        get { return result.WriteMode; }
        set { SetWriteMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWriteMode(uint value) {
        PrepareBuilder();
        result.hasWriteMode = true;
        result.writeMode_ = value;
        return this;
      }
      public Builder ClearWriteMode() {
        PrepareBuilder();
        result.hasWriteMode = false;
        result.writeMode_ = 0;
        return this;
      }

      public bool HasWriteNum {
        get { return result.hasWriteNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint WriteNum {
        get { return result.WriteNum; }
        set { SetWriteNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWriteNum(uint value) {
        PrepareBuilder();
        result.hasWriteNum = true;
        result.writeNum_ = value;
        return this;
      }
      public Builder ClearWriteNum() {
        PrepareBuilder();
        result.hasWriteNum = false;
        result.writeNum_ = 0;
        return this;
      }

      public bool HasWriteInterval {
        get { return result.hasWriteInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint WriteInterval {
        get { return result.WriteInterval; }
        set { SetWriteInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWriteInterval(uint value) {
        PrepareBuilder();
        result.hasWriteInterval = true;
        result.writeInterval_ = value;
        return this;
      }
      public Builder ClearWriteInterval() {
        PrepareBuilder();
        result.hasWriteInterval = false;
        result.writeInterval_ = 0;
        return this;
      }

      public bool HasWriteData {
        get { return result.hasWriteData; }
      }
      public pb::ByteString WriteData {
        get { return result.WriteData; }
        set { SetWriteData(value); }
      }
      public Builder SetWriteData(pb::ByteString value) {
        // Null is refused here as well; ClearWriteData gives an empty, absent field instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWriteData = true;
        result.writeData_ = value;
        return this;
      }
      public Builder ClearWriteData() {
        PrepareBuilder();
        result.hasWriteData = false;
        // Returns to ByteString.Empty with the flag false, matching a new message.
        result.writeData_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSendIndex {
        get { return result.hasSendIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint SendIndex {
        get { return result.SendIndex; }
        set { SetSendIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSendIndex(uint value) {
        PrepareBuilder();
        result.hasSendIndex = true;
        result.sendIndex_ = value;
        return this;
      }
      public Builder ClearSendIndex() {
        PrepareBuilder();
        result.hasSendIndex = false;
        result.sendIndex_ = 0;
        return this;
      }

      public bool HasAdjacentInterval {
        get { return result.hasAdjacentInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint AdjacentInterval {
        get { return result.AdjacentInterval; }
        set { SetAdjacentInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAdjacentInterval(uint value) {
        PrepareBuilder();
        result.hasAdjacentInterval = true;
        result.adjacentInterval_ = value;
        return this;
      }
      public Builder ClearAdjacentInterval() {
        PrepareBuilder();
        result.hasAdjacentInterval = false;
        result.adjacentInterval_ = 0;
        return this;
      }

      public bool HasCtrlJump {
        get { return result.hasCtrlJump; }
      }
      [global::System.CLSCompliant(false)]
      public uint CtrlJump {
        get { return result.CtrlJump; }
        set { SetCtrlJump(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlJump(uint value) {
        PrepareBuilder();
        result.hasCtrlJump = true;
        // CtrlJump, the last field, follows the same prepare, flag, value order as every other
        // setter.
        result.ctrlJump_ = value;
        return this;
      }
      public Builder ClearCtrlJump() {
        PrepareBuilder();
        result.hasCtrlJump = false;
        // After clearing, WriteTo omits field 26 and the getter returns 0.
        result.ctrlJump_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
