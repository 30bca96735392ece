// Written in the style of the protobuf-csharp-port classes beside it (message DBCItem of DbcBase.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DBCItem : pb::GeneratedMessage<DBCItem, DBCItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty DBCItem whose two lists are frozen by MakeReadOnly. DefaultInstance, a new
    /// Builder and Clear all hand out this same object.
    /// </summary>
    private static readonly DBCItem defaultInstance = new DBCItem().MakeReadOnly();
    /// <summary>
    /// The 53 names are in ordinal order, not field-number order, so WriteTo picks each name by
    /// index; field 1, MsgName, is at index 33. The parser binary-searches this table, so a new
    /// name must be inserted at its sorted place.
    /// </summary>
    private static readonly string[] _dBCItemFieldNames = new string[] { "AdjacentInterval", "AuxID", "Baud", "BinaryParam", "ByteFormat", "CalculateType", "CommBox", "CommParam", "CtrlJump", "CtrlSignalIndex", "CtrlSignalType", "Cycle", "CycleType", "DataPos", "DbcAddParamGroup", "DbcIndex", "FrameInterval", "FrameSend", "GlobalVariable", "GroupsName", "InterfaceID", "IsAuxChl", "IsCanFD", "IsSigned", "Length", "ListAutoAdd", "ListJoinItem", "MaxValue", "MessageChannel", "MessageID", "MessageType", "MinValue", "MsgComment", "MsgName", "MultiplexorValue", "Offset", "PackInterval", "PackRemark", "PackSend", "ParamGroup", "Path", "ResHead", "ResTail", "Scale", "SendIndex", "SignalComment", "SignalDataType", "SignalIndex", "SignalName", "SignalType", "StartPos", "StepLength", "Unit" };
    /// <summary>
    /// Entry i is the wire tag for name i, computed as field number &lt;&lt; 3 plus wire type.
    /// AdjacentInterval at index 0 is 44&lt;&lt;3|0 = 352, Scale at index 43 is 6&lt;&lt;3|1 = 49,
    /// and SignalIndex at index 47 is 33&lt;&lt;3|1 = 265.
    /// </summary>
    private static readonly uint[] _dBCItemFieldTags = new uint[] { 352, 136, 296, 202, 104, 160, 360, 378, 256, 392, 384, 192, 248, 144, 410, 328, 216, 232, 128, 210, 288, 416, 344, 96, 72, 274, 426, 81, 368, 16, 24, 89, 114, 10, 400, 57, 224, 282, 240, 170, 306, 314, 322, 49, 176, 122, 336, 265, 34, 152, 64, 184, 42 };
    public static DBCItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override DBCItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DBCItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads a static held by DbcBase. The static constructor of this class runs DbcBase's
    /// initialisation before this is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_DBCItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DBCItem, DBCItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_DBCItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, a string with tag 1&lt;&lt;3|2 = 10 and its name at index 33. While HasMsgName is
    /// false the getter returns the empty string it starts with.
    /// </summary>
    public const int MsgNameFieldNumber = 1;
    private bool hasMsgName;
    private string msgName_ = "";
    public bool HasMsgName {
      get { return hasMsgName; }
    }
    public string MsgName {
      get { return msgName_; }
    }

    /// <summary>
    /// Field 2, a varint uint32 with tag 16 and name index 29. CLSCompliant(false) marks the
    /// unsigned property type, as it does on every uint and ulong member here.
    /// </summary>
    public const int MessageIDFieldNumber = 2;
    private bool hasMessageID;
    private uint messageID_;
    public bool HasMessageID {
      get { return hasMessageID; }
    }
    [global::System.CLSCompliant(false)]
    public uint MessageID {
      get { return messageID_; }
    }

    /// <summary>
    /// Field 3, a varint uint32 with tag 24 and name index 30.
    /// </summary>
    public const int MessageTypeFieldNumber = 3;
    private bool hasMessageType;
    private uint messageType_;
    public bool HasMessageType {
      get { return hasMessageType; }
    }
    [global::System.CLSCompliant(false)]
    public uint MessageType {
      get { return messageType_; }
    }

    /// <summary>
    /// Field 4, a string with tag 34 and name index 48.
    /// </summary>
    public const int SignalNameFieldNumber = 4;
    private bool hasSignalName;
    private string signalName_ = "";
    public bool HasSignalName {
      get { return hasSignalName; }
    }
    public string SignalName {
      get { return signalName_; }
    }

    /// <summary>
    /// Field 5, a string with tag 42. Its name is at index 52, the last entry in sorted order.
    /// </summary>
    public const int UnitFieldNumber = 5;
    private bool hasUnit;
    private string unit_ = "";
    public bool HasUnit {
      get { return hasUnit; }
    }
    public string Unit {
      get { return unit_; }
    }

    /// <summary>
    /// Field 6, a double with tag 6&lt;&lt;3|1 = 49 (64-bit wire type) and name index 43. When
    /// present it always costs 1 tag byte + 8 value bytes = 9.
    /// </summary>
    public const int ScaleFieldNumber = 6;
    private bool hasScale;
    private double scale_;
    public bool HasScale {
      get { return hasScale; }
    }
    public double Scale {
      get { return scale_; }
    }

    /// <summary>
    /// Field 7, a double with tag 57 and name index 35. When present it costs 9 bytes whatever its
    /// value.
    /// </summary>
    public const int OffsetFieldNumber = 7;
    private bool hasOffset;
    private double offset_;
    public bool HasOffset {
      get { return hasOffset; }
    }
    public double Offset {
      get { return offset_; }
    }

    /// <summary>
    /// Field 8, a varint uint32 with tag 64 and name index 50.
    /// </summary>
    public const int StartPosFieldNumber = 8;
    private bool hasStartPos;
    private uint startPos_;
    public bool HasStartPos {
      get { return hasStartPos; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartPos {
      get { return startPos_; }
    }

    /// <summary>
    /// Field 9, a varint uint32 with tag 72 and name index 24.
    /// </summary>
    public const int LengthFieldNumber = 9;
    private bool hasLength;
    private uint length_;
    public bool HasLength {
      get { return hasLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint Length {
      get { return length_; }
    }

    /// <summary>
    /// Field 10, a double with tag 81 and name index 27.
    /// </summary>
    public const int MaxValueFieldNumber = 10;
    private bool hasMaxValue;
    private double maxValue_;
    public bool HasMaxValue {
      get { return hasMaxValue; }
    }
    public double MaxValue {
      get { return maxValue_; }
    }

    /// <summary>
    /// Field 11, a double with tag 89 and name index 31. No code here compares it with MaxValue.
    /// </summary>
    public const int MinValueFieldNumber = 11;
    private bool hasMinValue;
    private double minValue_;
    public bool HasMinValue {
      get { return hasMinValue; }
    }
    public double MinValue {
      get { return minValue_; }
    }

    /// <summary>
    /// Field 12, a bool sent as a varint with tag 96 and name index 23. A present false still costs
    /// 2 bytes.
    /// </summary>
    public const int IsSignedFieldNumber = 12;
    private bool hasIsSigned;
    private bool isSigned_;
    public bool HasIsSigned {
      get { return hasIsSigned; }
    }
    public bool IsSigned {
      get { return isSigned_; }
    }

    /// <summary>
    /// Field 13, a varint uint32 with tag 104 and name index 4.
    /// </summary>
    public const int ByteFormatFieldNumber = 13;
    private bool hasByteFormat;
    private uint byteFormat_;
    public bool HasByteFormat {
      get { return hasByteFormat; }
    }
    [global::System.CLSCompliant(false)]
    public uint ByteFormat {
      get { return byteFormat_; }
    }

    /// <summary>
    /// Field 14, a string with tag 114 and name index 32.
    /// </summary>
    public const int MsgCommentFieldNumber = 14;
    private bool hasMsgComment;
    private string msgComment_ = "";
    public bool HasMsgComment {
      get { return hasMsgComment; }
    }
    public string MsgComment {
      get { return msgComment_; }
    }

    /// <summary>
    /// Field 15, a string with tag 122 and name index 45. This is the highest tag that fits in a
    /// single varint byte.
    /// </summary>
    public const int SignalCommentFieldNumber = 15;
    private bool hasSignalComment;
    private string signalComment_ = "";
    public bool HasSignalComment {
      get { return hasSignalComment; }
    }
    public string SignalComment {
      get { return signalComment_; }
    }

    /// <summary>
    /// Field 16, a varint uint32 with tag 128 and name index 18. From this field on, every tag is
    /// 128 or more and takes two varint bytes, so a present 0 costs 3 bytes.
    /// </summary>
    public const int GlobalVariableFieldNumber = 16;
    private bool hasGlobalVariable;
    private uint globalVariable_;
    public bool HasGlobalVariable {
      get { return hasGlobalVariable; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalVariable {
      get { return globalVariable_; }
    }

    /// <summary>
    /// Field 17, a varint uint32 with tag 136 and name index 1.
    /// </summary>
    public const int AuxIDFieldNumber = 17;
    private bool hasAuxID;
    private uint auxID_;
    public bool HasAuxID {
      get { return hasAuxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    /// <summary>
    /// Field 18, a varint uint32 with tag 144 and name index 13.
    /// </summary>
    public const int DataPosFieldNumber = 18;
    private bool hasDataPos;
    private uint dataPos_;
    public bool HasDataPos {
      get { return hasDataPos; }
    }
    [global::System.CLSCompliant(false)]
    public uint DataPos {
      get { return dataPos_; }
    }

    /// <summary>
    /// Field 19, a varint uint32 with tag 152 and name index 49.
    /// </summary>
    public const int SignalTypeFieldNumber = 19;
    private bool hasSignalType;
    private uint signalType_;
    public bool HasSignalType {
      get { return hasSignalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    /// <summary>
    /// Field 20, a varint uint32 with tag 160 and name index 5.
    /// </summary>
    public const int CalculateTypeFieldNumber = 20;
    private bool hasCalculateType;
    private uint calculateType_;
    public bool HasCalculateType {
      get { return hasCalculateType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CalculateType {
      get { return calculateType_; }
    }

    /// <summary>
    /// Field 21, raw bytes with tag 21&lt;&lt;3|2 = 170 and name index 39. It starts as
    /// ByteString.Empty rather than null.
    /// </summary>
    public const int ParamGroupFieldNumber = 21;
    private bool hasParamGroup;
    private pb::ByteString paramGroup_ = pb::ByteString.Empty;
    public bool HasParamGroup {
      get { return hasParamGroup; }
    }
    public pb::ByteString ParamGroup {
      get { return paramGroup_; }
    }

    /// <summary>
    /// Field 22, a varint uint32 with tag 176 and name index 44.
    /// </summary>
    public const int SendIndexFieldNumber = 22;
    private bool hasSendIndex;
    private uint sendIndex_;
    public bool HasSendIndex {
      get { return hasSendIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    /// <summary>
    /// Field 23, a varint uint32 with tag 184 and name index 51.
    /// </summary>
    public const int StepLengthFieldNumber = 23;
    private bool hasStepLength;
    private uint stepLength_;
    public bool HasStepLength {
      get { return hasStepLength; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepLength {
      get { return stepLength_; }
    }

    /// <summary>
    /// Field 24, a varint uint32 with tag 192 and name index 11.
    /// </summary>
    public const int CycleFieldNumber = 24;
    private bool hasCycle;
    private uint cycle_;
    public bool HasCycle {
      get { return hasCycle; }
    }
    [global::System.CLSCompliant(false)]
    public uint Cycle {
      get { return cycle_; }
    }

    /// <summary>
    /// Field 25, raw bytes with tag 202 and name index 3. The empty ByteString is returned until
    /// the field is set.
    /// </summary>
    public const int BinaryParamFieldNumber = 25;
    private bool hasBinaryParam;
    private pb::ByteString binaryParam_ = pb::ByteString.Empty;
    public bool HasBinaryParam {
      get { return hasBinaryParam; }
    }
    public pb::ByteString BinaryParam {
      get { return binaryParam_; }
    }

    /// <summary>
    /// Field 26, a string with tag 210 and name index 19.
    /// </summary>
    public const int GroupsNameFieldNumber = 26;
    private bool hasGroupsName;
    private string groupsName_ = "";
    public bool HasGroupsName {
      get { return hasGroupsName; }
    }
    public string GroupsName {
      get { return groupsName_; }
    }

    /// <summary>
    /// Field 27, a varint uint32 with tag 216 and name index 16.
    /// </summary>
    public const int FrameIntervalFieldNumber = 27;
    private bool hasFrameInterval;
    private uint frameInterval_;
    public bool HasFrameInterval {
      get { return hasFrameInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint FrameInterval {
      get { return frameInterval_; }
    }

    /// <summary>
    /// Field 28, a varint uint32 with tag 224 and name index 36.
    /// </summary>
    public const int PackIntervalFieldNumber = 28;
    private bool hasPackInterval;
    private uint packInterval_;
    public bool HasPackInterval {
      get { return hasPackInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint PackInterval {
      get { return packInterval_; }
    }

    /// <summary>
    /// Field 29, a varint uint32 with tag 232 and name index 17.
    /// </summary>
    public const int FrameSendFieldNumber = 29;
    private bool hasFrameSend;
    private uint frameSend_;
    public bool HasFrameSend {
      get { return hasFrameSend; }
    }
    [global::System.CLSCompliant(false)]
    public uint FrameSend {
      get { return frameSend_; }
    }

    /// <summary>
    /// Field 30, a varint uint32 with tag 240 and name index 38.
    /// </summary>
    public const int PackSendFieldNumber = 30;
    private bool hasPackSend;
    private uint packSend_;
    public bool HasPackSend {
      get { return hasPackSend; }
    }
    [global::System.CLSCompliant(false)]
    public uint PackSend {
      get { return packSend_; }
    }

    /// <summary>
    /// Field 31, a varint uint32 with tag 248 and name index 12.
    /// </summary>
    public const int CycleTypeFieldNumber = 31;
    private bool hasCycleType;
    private uint cycleType_;
    public bool HasCycleType {
      get { return hasCycleType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleType {
      get { return cycleType_; }
    }

    /// <summary>
    /// Field 32, a varint uint32 with tag 256 and name index 8.
    /// </summary>
    public const int CtrlJumpFieldNumber = 32;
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
    /// Field 33, the only ulong, sent as fixed64 with tag 265 and name index 47. It always takes 8
    /// value bytes, so a present value costs 10 bytes in all, whatever its size.
    /// </summary>
    public const int SignalIndexFieldNumber = 33;
    private bool hasSignalIndex;
    private ulong signalIndex_;
    public bool HasSignalIndex {
      get { return hasSignalIndex; }
    }
    [global::System.CLSCompliant(false)]
    public ulong SignalIndex {
      get { return signalIndex_; }
    }

    /// <summary>
    /// Field 34 is repeated, with tag 34&lt;&lt;3|2 = 274 and name index 25. It has no presence
    /// flag: an empty list counts as absent, and each element goes out as its own length-delimited
    /// entry.
    /// </summary>
    public const int ListAutoAddFieldNumber = 34;
    /// <summary>
    /// A PopsicleList, which MakeReadOnly freezes once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.AutoAdd> listAutoAdd_ = new pbc::PopsicleList<global::SELNEVEX.AutoAdd>();
    /// <summary>
    /// Returns the list object itself rather than a copy. On a built message that list is frozen.
    /// </summary>
    public scg::IList<global::SELNEVEX.AutoAdd> ListAutoAddList {
      get { return listAutoAdd_; }
    }
    public int ListAutoAddCount {
      get { return listAutoAdd_.Count; }
    }
    /// <summary>
    /// An index outside 0..Count-1 makes the list indexer throw.
    /// </summary>
    public global::SELNEVEX.AutoAdd GetListAutoAdd(int index) {
      return listAutoAdd_[index];
    }

    /// <summary>
    /// Field 35, a string with tag 282 and name index 37.
    /// </summary>
    public const int PackRemarkFieldNumber = 35;
    private bool hasPackRemark;
    private string packRemark_ = "";
    public bool HasPackRemark {
      get { return hasPackRemark; }
    }
    public string PackRemark {
      get { return packRemark_; }
    }

    /// <summary>
    /// Field 36, a varint uint32 with tag 288 and name index 20.
    /// </summary>
    public const int InterfaceIDFieldNumber = 36;
    private bool hasInterfaceID;
    private uint interfaceID_;
    public bool HasInterfaceID {
      get { return hasInterfaceID; }
    }
    [global::System.CLSCompliant(false)]
    public uint InterfaceID {
      get { return interfaceID_; }
    }

    /// <summary>
    /// Field 37, a varint uint32 with tag 296 and name index 2. A present value of 300 costs 2 tag
    /// bytes + 2 varint bytes = 4.
    /// </summary>
    public const int BaudFieldNumber = 37;
    private bool hasBaud;
    private uint baud_;
    public bool HasBaud {
      get { return hasBaud; }
    }
    [global::System.CLSCompliant(false)]
    public uint Baud {
      get { return baud_; }
    }

    /// <summary>
    /// Field 38, a string with tag 306 and name index 40.
    /// </summary>
    public const int PathFieldNumber = 38;
    private bool hasPath;
    private string path_ = "";
    public bool HasPath {
      get { return hasPath; }
    }
    public string Path {
      get { return path_; }
    }

    /// <summary>
    /// Field 39, raw bytes with tag 314 and name index 41.
    /// </summary>
    public const int ResHeadFieldNumber = 39;
    private bool hasResHead;
    private pb::ByteString resHead_ = pb::ByteString.Empty;
    public bool HasResHead {
      get { return hasResHead; }
    }
    public pb::ByteString ResHead {
      get { return resHead_; }
    }

    /// <summary>
    /// Field 40, raw bytes with tag 322 and name index 42.
    /// </summary>
    public const int ResTailFieldNumber = 40;
    private bool hasResTail;
    private pb::ByteString resTail_ = pb::ByteString.Empty;
    public bool HasResTail {
      get { return hasResTail; }
    }
    public pb::ByteString ResTail {
      get { return resTail_; }
    }

    /// <summary>
    /// Field 41, a varint uint32 with tag 328 and name index 15.
    /// </summary>
    public const int DbcIndexFieldNumber = 41;
    private bool hasDbcIndex;
    private uint dbcIndex_;
    public bool HasDbcIndex {
      get { return hasDbcIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint DbcIndex {
      get { return dbcIndex_; }
    }

    /// <summary>
    /// Field 42, a varint uint32 with tag 336 and name index 46.
    /// </summary>
    public const int SignalDataTypeFieldNumber = 42;
    private bool hasSignalDataType;
    private uint signalDataType_;
    public bool HasSignalDataType {
      get { return hasSignalDataType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalDataType {
      get { return signalDataType_; }
    }

    /// <summary>
    /// Field 43, a varint uint32 with tag 344 and name index 22. It is held as uint rather than
    /// bool, so any value round-trips unchanged.
    /// </summary>
    public const int IsCanFDFieldNumber = 43;
    private bool hasIsCanFD;
    private uint isCanFD_;
    public bool HasIsCanFD {
      get { return hasIsCanFD; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsCanFD {
      get { return isCanFD_; }
    }

    /// <summary>
    /// Field 44, a varint uint32 with tag 352. Its name is at index 0, first in the sorted table.
    /// </summary>
    public const int AdjacentIntervalFieldNumber = 44;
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
    /// Field 45, a varint uint32 with tag 360 and name index 6.
    /// </summary>
    public const int CommBoxFieldNumber = 45;
    private bool hasCommBox;
    private uint commBox_;
    public bool HasCommBox {
      get { return hasCommBox; }
    }
    [global::System.CLSCompliant(false)]
    public uint CommBox {
      get { return commBox_; }
    }

    /// <summary>
    /// Field 46, a varint uint32 with tag 368 and name index 28.
    /// </summary>
    public const int MessageChannelFieldNumber = 46;
    private bool hasMessageChannel;
    private uint messageChannel_;
    public bool HasMessageChannel {
      get { return hasMessageChannel; }
    }
    [global::System.CLSCompliant(false)]
    public uint MessageChannel {
      get { return messageChannel_; }
    }

    /// <summary>
    /// Field 47, a string with tag 378 and name index 7.
    /// </summary>
    public const int CommParamFieldNumber = 47;
    private bool hasCommParam;
    private string commParam_ = "";
    public bool HasCommParam {
      get { return hasCommParam; }
    }
    public string CommParam {
      get { return commParam_; }
    }

    /// <summary>
    /// Field 48, a varint uint32 with tag 384 and name index 10.
    /// </summary>
    public const int CtrlSignalTypeFieldNumber = 48;
    private bool hasCtrlSignalType;
    private uint ctrlSignalType_;
    public bool HasCtrlSignalType {
      get { return hasCtrlSignalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CtrlSignalType {
      get { return ctrlSignalType_; }
    }

    /// <summary>
    /// Field 49, a varint uint32 with tag 392 and name index 9.
    /// </summary>
    public const int CtrlSignalIndexFieldNumber = 49;
    private bool hasCtrlSignalIndex;
    private uint ctrlSignalIndex_;
    public bool HasCtrlSignalIndex {
      get { return hasCtrlSignalIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint CtrlSignalIndex {
      get { return ctrlSignalIndex_; }
    }

    /// <summary>
    /// Field 50, a varint uint32 with tag 400 and name index 34.
    /// </summary>
    public const int MultiplexorValueFieldNumber = 50;
    private bool hasMultiplexorValue;
    private uint multiplexorValue_;
    public bool HasMultiplexorValue {
      get { return hasMultiplexorValue; }
    }
    [global::System.CLSCompliant(false)]
    public uint MultiplexorValue {
      get { return multiplexorValue_; }
    }

    /// <summary>
    /// Field 51, raw bytes with tag 410 and name index 14.
    /// </summary>
    public const int DbcAddParamGroupFieldNumber = 51;
    private bool hasDbcAddParamGroup;
    private pb::ByteString dbcAddParamGroup_ = pb::ByteString.Empty;
    public bool HasDbcAddParamGroup {
      get { return hasDbcAddParamGroup; }
    }
    public pb::ByteString DbcAddParamGroup {
      get { return dbcAddParamGroup_; }
    }

    /// <summary>
    /// Field 52, a varint uint32 with tag 416 and name index 21. Like field 43, it is a uint, not a
    /// bool.
    /// </summary>
    public const int IsAuxChlFieldNumber = 52;
    private bool hasIsAuxChl;
    private uint isAuxChl_;
    public bool HasIsAuxChl {
      get { return hasIsAuxChl; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsAuxChl {
      get { return isAuxChl_; }
    }

    /// <summary>
    /// Field 53, the highest field number: a repeated JoinItem with tag 426 and name index 26.
    /// Presence is simply Count &gt; 0.
    /// </summary>
    public const int ListJoinItemFieldNumber = 53;
    private pbc::PopsicleList<global::SELNEVEX.JoinItem> listJoinItem_ = new pbc::PopsicleList<global::SELNEVEX.JoinItem>();
    public scg::IList<global::SELNEVEX.JoinItem> ListJoinItemList {
      get { return listJoinItem_; }
    }
    public int ListJoinItemCount {
      get { return listJoinItem_.Count; }
    }
    public global::SELNEVEX.JoinItem GetListJoinItem(int index) {
      return listJoinItem_[index];
    }

    /// <summary>
    /// No field is checked, so the message always counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing. Fields then go out in ascending field-number order, each
      // only if present, which is not the order of the name table.
      CalcSerializedSize();
      string[] field_names = _dBCItemFieldNames;
      if (hasMsgName) {
        // The writer takes both the number and the name. Index 33 is "MsgName" because the table
        // is sorted.
        output.WriteString(1, field_names[33], MsgName);
      }
      if (hasMessageID) {
        output.WriteUInt32(2, field_names[29], MessageID);
      }
      if (hasMessageType) {
        output.WriteUInt32(3, field_names[30], MessageType);
      }
      if (hasSignalName) {
        output.WriteString(4, field_names[48], SignalName);
      }
      if (hasUnit) {
        output.WriteString(5, field_names[52], Unit);
      }
      if (hasScale) {
        // Doubles are written as eight little-endian bytes, so a present 0.0 still takes 9 bytes.
        output.WriteDouble(6, field_names[43], Scale);
      }
      if (hasOffset) {
        output.WriteDouble(7, field_names[35], Offset);
      }
      if (hasStartPos) {
        output.WriteUInt32(8, field_names[50], StartPos);
      }
      if (hasLength) {
        output.WriteUInt32(9, field_names[24], Length);
      }
      if (hasMaxValue) {
        output.WriteDouble(10, field_names[27], MaxValue);
      }
      if (hasMinValue) {
        output.WriteDouble(11, field_names[31], MinValue);
      }
      if (hasIsSigned) {
        // A bool is written as a single varint byte, 0 or 1, after its tag.
        output.WriteBool(12, field_names[23], IsSigned);
      }
      if (hasByteFormat) {
        output.WriteUInt32(13, field_names[4], ByteFormat);
      }
      if (hasMsgComment) {
        output.WriteString(14, field_names[32], MsgComment);
      }
      if (hasSignalComment) {
        output.WriteString(15, field_names[45], SignalComment);
      }
      if (hasGlobalVariable) {
        output.WriteUInt32(16, field_names[18], GlobalVariable);
      }
      if (hasAuxID) {
        output.WriteUInt32(17, field_names[1], AuxID);
      }
      if (hasDataPos) {
        output.WriteUInt32(18, field_names[13], DataPos);
      }
      if (hasSignalType) {
        output.WriteUInt32(19, field_names[49], SignalType);
      }
      if (hasCalculateType) {
        output.WriteUInt32(20, field_names[5], CalculateType);
      }
      if (hasParamGroup) {
        // The bytes are written with a length prefix, and an empty ByteString that was set still
        // produces a tag and a zero length.
        output.WriteBytes(21, field_names[39], ParamGroup);
      }
      if (hasSendIndex) {
        output.WriteUInt32(22, field_names[44], SendIndex);
      }
      if (hasStepLength) {
        output.WriteUInt32(23, field_names[51], StepLength);
      }
      if (hasCycle) {
        output.WriteUInt32(24, field_names[11], Cycle);
      }
      if (hasBinaryParam) {
        output.WriteBytes(25, field_names[3], BinaryParam);
      }
      if (hasGroupsName) {
        output.WriteString(26, field_names[19], GroupsName);
      }
      if (hasFrameInterval) {
        output.WriteUInt32(27, field_names[16], FrameInterval);
      }
      if (hasPackInterval) {
        output.WriteUInt32(28, field_names[36], PackInterval);
      }
      if (hasFrameSend) {
        output.WriteUInt32(29, field_names[17], FrameSend);
      }
      if (hasPackSend) {
        output.WriteUInt32(30, field_names[38], PackSend);
      }
      if (hasCycleType) {
        output.WriteUInt32(31, field_names[12], CycleType);
      }
      if (hasCtrlJump) {
        output.WriteUInt32(32, field_names[8], CtrlJump);
      }
      if (hasSignalIndex) {
        // Fixed64 writes all eight bytes even for small values such as 1.
        output.WriteFixed64(33, field_names[47], SignalIndex);
      }
      if (listAutoAdd_.Count > 0) {
        // The list is skipped when empty. Otherwise every element is written under tag 34 in list
        // order.
        output.WriteMessageArray(34, field_names[25], listAutoAdd_);
      }
      if (hasPackRemark) {
        output.WriteString(35, field_names[37], PackRemark);
      }
      if (hasInterfaceID) {
        output.WriteUInt32(36, field_names[20], InterfaceID);
      }
      if (hasBaud) {
        output.WriteUInt32(37, field_names[2], Baud);
      }
      if (hasPath) {
        output.WriteString(38, field_names[40], Path);
      }
      if (hasResHead) {
        output.WriteBytes(39, field_names[41], ResHead);
      }
      if (hasResTail) {
        output.WriteBytes(40, field_names[42], ResTail);
      }
      if (hasDbcIndex) {
        output.WriteUInt32(41, field_names[15], DbcIndex);
      }
      if (hasSignalDataType) {
        output.WriteUInt32(42, field_names[46], SignalDataType);
      }
      if (hasIsCanFD) {
        output.WriteUInt32(43, field_names[22], IsCanFD);
      }
      if (hasAdjacentInterval) {
        output.WriteUInt32(44, field_names[0], AdjacentInterval);
      }
      if (hasCommBox) {
        output.WriteUInt32(45, field_names[6], CommBox);
      }
      if (hasMessageChannel) {
        output.WriteUInt32(46, field_names[28], MessageChannel);
      }
      if (hasCommParam) {
        output.WriteString(47, field_names[7], CommParam);
      }
      if (hasCtrlSignalType) {
        output.WriteUInt32(48, field_names[10], CtrlSignalType);
      }
      if (hasCtrlSignalIndex) {
        output.WriteUInt32(49, field_names[9], CtrlSignalIndex);
      }
      if (hasMultiplexorValue) {
        output.WriteUInt32(50, field_names[34], MultiplexorValue);
      }
      if (hasDbcAddParamGroup) {
        output.WriteBytes(51, field_names[14], DbcAddParamGroup);
      }
      if (hasIsAuxChl) {
        output.WriteUInt32(52, field_names[21], IsAuxChl);
      }
      if (listJoinItem_.Count > 0) {
        // Elements are written after every scalar field, matching their position as field 53.
        output.WriteMessageArray(53, field_names[26], listJoinItem_);
      }
      // Unknown fields kept from parsing are written last, unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once computed it is reused until the object is
    /// discarded.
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
    /// Sums tag and value sizes for present fields and each list element. For example, MsgName "ab"
    /// alone gives 1 tag + 1 length + 2 = 4, and adding SignalIndex gives 4 + 10 = 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMsgName) {
        // A string's size is its tag, plus a varint of its UTF-8 byte count, plus those bytes.
        size += pb::CodedOutputStream.ComputeStringSize(1, MsgName);
      }
      if (hasMessageID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, MessageID);
      }
      if (hasMessageType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, MessageType);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, SignalName);
      }
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Unit);
      }
      if (hasScale) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, Scale);
      }
      if (hasOffset) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, Offset);
      }
      if (hasStartPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, StartPos);
      }
      if (hasLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, Length);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(10, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(11, MinValue);
      }
      if (hasIsSigned) {
        size += pb::CodedOutputStream.ComputeBoolSize(12, IsSigned);
      }
      if (hasByteFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, ByteFormat);
      }
      if (hasMsgComment) {
        size += pb::CodedOutputStream.ComputeStringSize(14, MsgComment);
      }
      if (hasSignalComment) {
        size += pb::CodedOutputStream.ComputeStringSize(15, SignalComment);
      }
      if (hasGlobalVariable) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, GlobalVariable);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, AuxID);
      }
      if (hasDataPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, DataPos);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, SignalType);
      }
      if (hasCalculateType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, CalculateType);
      }
      if (hasParamGroup) {
        size += pb::CodedOutputStream.ComputeBytesSize(21, ParamGroup);
      }
      if (hasSendIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, SendIndex);
      }
      if (hasStepLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, StepLength);
      }
      if (hasCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, Cycle);
      }
      if (hasBinaryParam) {
        size += pb::CodedOutputStream.ComputeBytesSize(25, BinaryParam);
      }
      if (hasGroupsName) {
        size += pb::CodedOutputStream.ComputeStringSize(26, GroupsName);
      }
      if (hasFrameInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(27, FrameInterval);
      }
      if (hasPackInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(28, PackInterval);
      }
      if (hasFrameSend) {
        size += pb::CodedOutputStream.ComputeUInt32Size(29, FrameSend);
      }
      if (hasPackSend) {
        size += pb::CodedOutputStream.ComputeUInt32Size(30, PackSend);
      }
      if (hasCycleType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(31, CycleType);
      }
      if (hasCtrlJump) {
        size += pb::CodedOutputStream.ComputeUInt32Size(32, CtrlJump);
      }
      if (hasSignalIndex) {
        // Always 2 tag bytes + 8, so 10 bytes.
        size += pb::CodedOutputStream.ComputeFixed64Size(33, SignalIndex);
      }
      // Each element adds its tag, a length varint and its own serialized size. An empty list adds
      // nothing.
      foreach (global::SELNEVEX.AutoAdd element in ListAutoAddList) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, element);
      }
      if (hasPackRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(35, PackRemark);
      }
      if (hasInterfaceID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(36, InterfaceID);
      }
      if (hasBaud) {
        size += pb::CodedOutputStream.ComputeUInt32Size(37, Baud);
      }
      if (hasPath) {
        size += pb::CodedOutputStream.ComputeStringSize(38, Path);
      }
      if (hasResHead) {
        size += pb::CodedOutputStream.ComputeBytesSize(39, ResHead);
      }
      if (hasResTail) {
        size += pb::CodedOutputStream.ComputeBytesSize(40, ResTail);
      }
      if (hasDbcIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(41, DbcIndex);
      }
      if (hasSignalDataType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(42, SignalDataType);
      }
      if (hasIsCanFD) {
        size += pb::CodedOutputStream.ComputeUInt32Size(43, IsCanFD);
      }
      if (hasAdjacentInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(44, AdjacentInterval);
      }
      if (hasCommBox) {
        size += pb::CodedOutputStream.ComputeUInt32Size(45, CommBox);
      }
      if (hasMessageChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(46, MessageChannel);
      }
      if (hasCommParam) {
        size += pb::CodedOutputStream.ComputeStringSize(47, CommParam);
      }
      if (hasCtrlSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(48, CtrlSignalType);
      }
      if (hasCtrlSignalIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(49, CtrlSignalIndex);
      }
      if (hasMultiplexorValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(50, MultiplexorValue);
      }
      if (hasDbcAddParamGroup) {
        size += pb::CodedOutputStream.ComputeBytesSize(51, DbcAddParamGroup);
      }
      if (hasIsAuxChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(52, IsAuxChl);
      }
      // Computed the same way as the AutoAdd list, under field 53.
      foreach (global::SELNEVEX.JoinItem element in ListJoinItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, element);
      }
      // Unknown fields are counted, then the total is cached so later reads of SerializedSize skip
      // this work.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload builds a fresh Builder, merges the source into it and returns
    /// BuildParsed's result. The registry overloads pass the registry on to the merge.
    /// </summary>
    public static DBCItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DBCItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static DBCItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DBCItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DBCItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then merges only that many bytes, so several messages
    /// can follow one another on one stream.
    /// </summary>
    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so nothing can change them through the message, then returns the same
    /// instance. BuildPartial calls this when it hands out the message.
    /// </summary>
    private DBCItem MakeReadOnly() {
      listAutoAdd_.MakeReadOnly();
      listJoinItem_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DBCItem prototype) {
      return new Builder(prototype);
    }

    private DBCItem() { }
    /// <summary>
    /// The discarded comparison only touches DbcBase.Descriptor, which runs DbcBase's static
    /// constructor before this class's descriptor statics are read.
    /// </summary>
    static DBCItem() {
      object.ReferenceEquals(global::SELNEVEX.DbcBase.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DBCItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until a change forces a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype. The first change copies it, so the prototype itself stays untouched.
      /// </summary>
      internal Builder(DBCItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private DBCItem result;

      /// <summary>
      /// Replaces a shared result with a new instance and merges the old values into it. The flag
      /// is cleared first, so the PrepareBuilder call inside MergeFrom does not copy a second time.
      /// The new instance's lists start empty and receive the old elements.
      /// </summary>
      private DBCItem PrepareBuilder() {
        if (resultIsReadOnly) {
          DBCItem original = result;
          result = new DBCItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Asking for the message being built makes the result private first, because the base class
      /// may write to it.
      /// </summary>
      protected override DBCItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, discarding all values and both lists at once.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again. A private one is copied into a new builder, with list
      /// elements appended into fresh lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return DBCItem.Descriptor; }
      }

      public override DBCItem DefaultInstanceForType {
        get { return DBCItem.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the result and freezes its lists. Later edits through this builder first copy
      /// into a new instance, so the returned message stays as it was.
      /// </summary>
      public override DBCItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DBCItem) {
          return MergeFrom((DBCItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(DBCItem other) {
        // Merging the shared default changes nothing, so the method returns without making a copy.
        if (other == DBCItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMsgName) {
          // Goes through the property setter, which repeats the null check and PrepareBuilder.
          // Both pass at once here, since result is already private.
          MsgName = other.MsgName;
        }
        if (other.HasMessageID) {
          MessageID = other.MessageID;
        }
        if (other.HasMessageType) {
          MessageType = other.MessageType;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        if (other.HasScale) {
          Scale = other.Scale;
        }
        if (other.HasOffset) {
          Offset = other.Offset;
        }
        if (other.HasStartPos) {
          StartPos = other.StartPos;
        }
        if (other.HasLength) {
          Length = other.Length;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasIsSigned) {
          IsSigned = other.IsSigned;
        }
        if (other.HasByteFormat) {
          ByteFormat = other.ByteFormat;
        }
        if (other.HasMsgComment) {
          MsgComment = other.MsgComment;
        }
        if (other.HasSignalComment) {
          SignalComment = other.SignalComment;
        }
        if (other.HasGlobalVariable) {
          GlobalVariable = other.GlobalVariable;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDataPos) {
          DataPos = other.DataPos;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCalculateType) {
          CalculateType = other.CalculateType;
        }
        if (other.HasParamGroup) {
          ParamGroup = other.ParamGroup;
        }
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasStepLength) {
          StepLength = other.StepLength;
        }
        if (other.HasCycle) {
          Cycle = other.Cycle;
        }
        if (other.HasBinaryParam) {
          BinaryParam = other.BinaryParam;
        }
        if (other.HasGroupsName) {
          GroupsName = other.GroupsName;
        }
        if (other.HasFrameInterval) {
          FrameInterval = other.FrameInterval;
        }
        if (other.HasPackInterval) {
          PackInterval = other.PackInterval;
        }
        if (other.HasFrameSend) {
          FrameSend = other.FrameSend;
        }
        if (other.HasPackSend) {
          PackSend = other.PackSend;
        }
        if (other.HasCycleType) {
          CycleType = other.CycleType;
        }
        if (other.HasCtrlJump) {
          CtrlJump = other.CtrlJump;
        }
        if (other.HasSignalIndex) {
          SignalIndex = other.SignalIndex;
        }
        // Lists are appended, not replaced: 2 AutoAdd entries here merged with 3 in other give 5.
        // Merging a message into itself on purpose doubles the list.
        if (other.listAutoAdd_.Count != 0) {
          result.listAutoAdd_.Add(other.listAutoAdd_);
        }
        if (other.HasPackRemark) {
          PackRemark = other.PackRemark;
        }
        if (other.HasInterfaceID) {
          InterfaceID = other.InterfaceID;
        }
        if (other.HasBaud) {
          Baud = other.Baud;
        }
        if (other.HasPath) {
          Path = other.Path;
        }
        if (other.HasResHead) {
          ResHead = other.ResHead;
        }
        if (other.HasResTail) {
          ResTail = other.ResTail;
        }
        if (other.HasDbcIndex) {
          DbcIndex = other.DbcIndex;
        }
        if (other.HasSignalDataType) {
          SignalDataType = other.SignalDataType;
        }
        if (other.HasIsCanFD) {
          IsCanFD = other.IsCanFD;
        }
        if (other.HasAdjacentInterval) {
          AdjacentInterval = other.AdjacentInterval;
        }
        if (other.HasCommBox) {
          CommBox = other.CommBox;
        }
        if (other.HasMessageChannel) {
          MessageChannel = other.MessageChannel;
        }
        if (other.HasCommParam) {
          CommParam = other.CommParam;
        }
        if (other.HasCtrlSignalType) {
          CtrlSignalType = other.CtrlSignalType;
        }
        if (other.HasCtrlSignalIndex) {
          CtrlSignalIndex = other.CtrlSignalIndex;
        }
        if (other.HasMultiplexorValue) {
          MultiplexorValue = other.MultiplexorValue;
        }
        if (other.HasDbcAddParamGroup) {
          DbcAddParamGroup = other.DbcAddParamGroup;
        }
        if (other.HasIsAuxChl) {
          IsAuxChl = other.IsAuxChl;
        }
        // JoinItem entries are appended the same way, after those already present.
        if (other.listJoinItem_.Count != 0) {
          result.listJoinItem_.Add(other.listJoinItem_);
        }
        // Unknown fields from other are added to this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Makes result private, then reads tags until the input ends or an end-group tag arrives.
      /// Values are stored straight into result's fields, bypassing the setters and their null
      /// checks.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field reported by name with tag 0 is mapped to its tag through the sorted name
          // table, using the same index in the tag table. An unmatched name becomes an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dBCItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dBCItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is rejected as invalid.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group. Collected unknown
              // fields are attached before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept rather than dropped, seeded from the existing unknown
              // fields, so re-serializing reproduces them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each Read call stores the value by ref and returns whether it read one, and that
              // return value becomes the presence flag. A repeated tag overwrites the earlier
              // scalar value.
              result.hasMsgName = input.ReadString(ref result.msgName_);
              break;
            }
            case 16: {
              result.hasMessageID = input.ReadUInt32(ref result.messageID_);
              break;
            }
            case 24: {
              result.hasMessageType = input.ReadUInt32(ref result.messageType_);
              break;
            }
            case 34: {
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 42: {
              result.hasUnit = input.ReadString(ref result.unit_);
              break;
            }
            case 49: {
              // Tag 49 means a 64-bit double, so eight bytes are read.
              result.hasScale = input.ReadDouble(ref result.scale_);
              break;
            }
            case 57: {
              result.hasOffset = input.ReadDouble(ref result.offset_);
              break;
            }
            case 64: {
              result.hasStartPos = input.ReadUInt32(ref result.startPos_);
              break;
            }
            case 72: {
              result.hasLength = input.ReadUInt32(ref result.length_);
              break;
            }
            case 81: {
              result.hasMaxValue = input.ReadDouble(ref result.maxValue_);
              break;
            }
            case 89: {
              result.hasMinValue = input.ReadDouble(ref result.minValue_);
              break;
            }
            case 96: {
              // Any nonzero varint reads as true.
              result.hasIsSigned = input.ReadBool(ref result.isSigned_);
              break;
            }
            case 104: {
              result.hasByteFormat = input.ReadUInt32(ref result.byteFormat_);
              break;
            }
            case 114: {
              result.hasMsgComment = input.ReadString(ref result.msgComment_);
              break;
            }
            case 122: {
              result.hasSignalComment = input.ReadString(ref result.signalComment_);
              break;
            }
            case 128: {
              result.hasGlobalVariable = input.ReadUInt32(ref result.globalVariable_);
              break;
            }
            case 136: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 144: {
              result.hasDataPos = input.ReadUInt32(ref result.dataPos_);
              break;
            }
            case 152: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 160: {
              result.hasCalculateType = input.ReadUInt32(ref result.calculateType_);
              break;
            }
            case 170: {
              // A length-delimited value is read into a ByteString.
              result.hasParamGroup = input.ReadBytes(ref result.paramGroup_);
              break;
            }
            case 176: {
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 184: {
              result.hasStepLength = input.ReadUInt32(ref result.stepLength_);
              break;
            }
            case 192: {
              result.hasCycle = input.ReadUInt32(ref result.cycle_);
              break;
            }
            case 202: {
              result.hasBinaryParam = input.ReadBytes(ref result.binaryParam_);
              break;
            }
            case 210: {
              result.hasGroupsName = input.ReadString(ref result.groupsName_);
              break;
            }
            case 216: {
              result.hasFrameInterval = input.ReadUInt32(ref result.frameInterval_);
              break;
            }
            case 224: {
              result.hasPackInterval = input.ReadUInt32(ref result.packInterval_);
              break;
            }
            case 232: {
              result.hasFrameSend = input.ReadUInt32(ref result.frameSend_);
              break;
            }
            case 240: {
              result.hasPackSend = input.ReadUInt32(ref result.packSend_);
              break;
            }
            case 248: {
              result.hasCycleType = input.ReadUInt32(ref result.cycleType_);
              break;
            }
            case 256: {
              result.hasCtrlJump = input.ReadUInt32(ref result.ctrlJump_);
              break;
            }
            case 265: {
              // Tag 265 means eight fixed bytes, read as an unsigned 64-bit value.
              result.hasSignalIndex = input.ReadFixed64(ref result.signalIndex_);
              break;
            }
            case 274: {
              // Reads one AutoAdd per occurrence of tag 274 and appends it. Repeated occurrences
              // build up the list in stream order.
              input.ReadMessageArray(tag, field_name, result.listAutoAdd_, global::SELNEVEX.AutoAdd.DefaultInstance, extensionRegistry);
              break;
            }
            case 282: {
              result.hasPackRemark = input.ReadString(ref result.packRemark_);
              break;
            }
            case 288: {
              result.hasInterfaceID = input.ReadUInt32(ref result.interfaceID_);
              break;
            }
            case 296: {
              result.hasBaud = input.ReadUInt32(ref result.baud_);
              break;
            }
            case 306: {
              result.hasPath = input.ReadString(ref result.path_);
              break;
            }
            case 314: {
              result.hasResHead = input.ReadBytes(ref result.resHead_);
              break;
            }
            case 322: {
              result.hasResTail = input.ReadBytes(ref result.resTail_);
              break;
            }
            case 328: {
              result.hasDbcIndex = input.ReadUInt32(ref result.dbcIndex_);
              break;
            }
            case 336: {
              result.hasSignalDataType = input.ReadUInt32(ref result.signalDataType_);
              break;
            }
            case 344: {
              result.hasIsCanFD = input.ReadUInt32(ref result.isCanFD_);
              break;
            }
            case 352: {
              result.hasAdjacentInterval = input.ReadUInt32(ref result.adjacentInterval_);
              break;
            }
            case 360: {
              result.hasCommBox = input.ReadUInt32(ref result.commBox_);
              break;
            }
            case 368: {
              result.hasMessageChannel = input.ReadUInt32(ref result.messageChannel_);
              break;
            }
            case 378: {
              result.hasCommParam = input.ReadString(ref result.commParam_);
              break;
            }
            case 384: {
              result.hasCtrlSignalType = input.ReadUInt32(ref result.ctrlSignalType_);
              break;
            }
            case 392: {
              result.hasCtrlSignalIndex = input.ReadUInt32(ref result.ctrlSignalIndex_);
              break;
            }
            case 400: {
              result.hasMultiplexorValue = input.ReadUInt32(ref result.multiplexorValue_);
              break;
            }
            case 410: {
              result.hasDbcAddParamGroup = input.ReadBytes(ref result.dbcAddParamGroup_);
              break;
            }
            case 416: {
              result.hasIsAuxChl = input.ReadUInt32(ref result.isAuxChl_);
              break;
            }
            case 426: {
              // JoinItem elements are appended just as AutoAdd elements are, starting from
              // DefaultInstance as the prototype.
              input.ReadMessageArray(tag, field_name, result.listJoinItem_, global::SELNEVEX.JoinItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields gathered during the loop are attached once the input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag straight from result without copying, so read-only queries never make the
      /// builder copy.
      /// </summary>
      public bool HasMsgName {
        get { return result.hasMsgName; }
      }
      public string MsgName {
        get { return result.MsgName; }
        set { SetMsgName(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder. A null value throws and leaves the builder
      /// exactly as it was, still sharing if it was shared.
      /// </summary>
      public Builder SetMsgName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgName = true;
        result.msgName_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty string and clears presence, so the field drops out of output.
      /// </summary>
      public Builder ClearMsgName() {
        PrepareBuilder();
        result.hasMsgName = false;
        result.msgName_ = "";
        return this;
      }

      public bool HasMessageID {
        get { return result.hasMessageID; }
      }
      [global::System.CLSCompliant(false)]
      public uint MessageID {
        get { return result.MessageID; }
        set { SetMessageID(value); }
      }
      /// <summary>
      /// No range check on the value: any uint, 0 included, is stored and marks the field present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMessageID(uint value) {
        PrepareBuilder();
        result.hasMessageID = true;
        result.messageID_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and clears presence. A later WriteTo omits the field rather than writing 0.
      /// </summary>
      public Builder ClearMessageID() {
        PrepareBuilder();
        result.hasMessageID = false;
        result.messageID_ = 0;
        return this;
      }

      public bool HasMessageType {
        get { return result.hasMessageType; }
      }
      [global::System.CLSCompliant(false)]
      public uint MessageType {
        get { return result.MessageType; }
        set { SetMessageType(value); }
      }
      /// <summary>
      /// Stores any uint and marks it present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMessageType(uint value) {
        PrepareBuilder();
        result.hasMessageType = true;
        result.messageType_ = value;
        return this;
      }
      public Builder ClearMessageType() {
        PrepareBuilder();
        result.hasMessageType = false;
        result.messageType_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }
      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }
      /// <summary>
      /// Rejects null through ThrowIfNull. The empty string is accepted and is written, since
      /// presence is set.
      /// </summary>
      public Builder SetSignalName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasUnit {
        get { return result.hasUnit; }
      }
      public string Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }
      /// <summary>
      /// Same null rule as the other string setters: null throws, and the empty string counts as a
      /// set value.
      /// </summary>
      public Builder SetUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }
      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = "";
        return this;
      }

      public bool HasScale {
        get { return result.hasScale; }
      }
      public double Scale {
        get { return result.Scale; }
        set { SetScale(value); }
      }
      /// <summary>
      /// Stores any double, NaN and infinities included, since nothing checks the value.
      /// </summary>
      public Builder SetScale(double value) {
        PrepareBuilder();
        result.hasScale = true;
        result.scale_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0D and clears presence.
      /// </summary>
      public Builder ClearScale() {
        PrepareBuilder();
        result.hasScale = false;
        result.scale_ = 0D;
        return this;
      }

      public bool HasOffset {
        get { return result.hasOffset; }
      }
      public double Offset {
        get { return result.Offset; }
        set { SetOffset(value); }
      }
      /// <summary>
      /// Stores any double without checking it.
      /// </summary>
      public Builder SetOffset(double value) {
        PrepareBuilder();
        result.hasOffset = true;
        result.offset_ = value;
        return this;
      }
      public Builder ClearOffset() {
        PrepareBuilder();
        result.hasOffset = false;
        result.offset_ = 0D;
        return this;
      }

      public bool HasStartPos {
        get { return result.hasStartPos; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartPos {
        get { return result.StartPos; }
        set { SetStartPos(value); }
      }
      /// <summary>
      /// Any uint is stored, with no check against Length or other fields.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStartPos(uint value) {
        PrepareBuilder();
        result.hasStartPos = true;
        result.startPos_ = value;
        return this;
      }
      public Builder ClearStartPos() {
        PrepareBuilder();
        result.hasStartPos = false;
        result.startPos_ = 0;
        return this;
      }

      public bool HasLength {
        get { return result.hasLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint Length {
        get { return result.Length; }
        set { SetLength(value); }
      }
      /// <summary>
      /// Any uint is stored.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLength(uint value) {
        PrepareBuilder();
        result.hasLength = true;
        result.length_ = value;
        return this;
      }
      public Builder ClearLength() {
        PrepareBuilder();
        result.hasLength = false;
        result.length_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }
      public double MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }
      /// <summary>
      /// Stored as given. No code here compares it with MinValue.
      /// </summary>
      public Builder SetMaxValue(double value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = 0D;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }
      public double MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }
      /// <summary>
      /// Stored as given, with no comparison to MaxValue.
      /// </summary>
      public Builder SetMinValue(double value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }
      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0D;
        return this;
      }

      public bool HasIsSigned {
        get { return result.hasIsSigned; }
      }
      public bool IsSigned {
        get { return result.IsSigned; }
        set { SetIsSigned(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so it is written as a 0 byte.
      /// </summary>
      public Builder SetIsSigned(bool value) {
        PrepareBuilder();
        result.hasIsSigned = true;
        result.isSigned_ = value;
        return this;
      }
      /// <summary>
      /// Resets to false and clears presence. An explicitly set false can only be told apart from
      /// this state through HasIsSigned.
      /// </summary>
      public Builder ClearIsSigned() {
        PrepareBuilder();
        result.hasIsSigned = false;
        result.isSigned_ = false;
        return this;
      }

      public bool HasByteFormat {
        get { return result.hasByteFormat; }
      }
      [global::System.CLSCompliant(false)]
      public uint ByteFormat {
        get { return result.ByteFormat; }
        set { SetByteFormat(value); }
      }
      /// <summary>
      /// Any uint is stored.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetByteFormat(uint value) {
        PrepareBuilder();
        result.hasByteFormat = true;
        result.byteFormat_ = value;
        return this;
      }
      public Builder ClearByteFormat() {
        PrepareBuilder();
        result.hasByteFormat = false;
        result.byteFormat_ = 0;
        return this;
      }

      public bool HasMsgComment {
        get { return result.hasMsgComment; }
      }
      public string MsgComment {
        get { return result.MsgComment; }
        set { SetMsgComment(value); }
      }
      /// <summary>
      /// Null throws before the builder is touched.
      /// </summary>
      public Builder SetMsgComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgComment = true;
        result.msgComment_ = value;
        return this;
      }
      public Builder ClearMsgComment() {
        PrepareBuilder();
        result.hasMsgComment = false;
        result.msgComment_ = "";
        return this;
      }

      public bool HasSignalComment {
        get { return result.hasSignalComment; }
      }
      public string SignalComment {
        get { return result.SignalComment; }
        set { SetSignalComment(value); }
      }
      /// <summary>
      /// Null throws before the builder is touched.
      /// </summary>
      public Builder SetSignalComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalComment = true;
        result.signalComment_ = value;
        return this;
      }
      public Builder ClearSignalComment() {
        PrepareBuilder();
        result.hasSignalComment = false;
        result.signalComment_ = "";
        return this;
      }

      public bool HasGlobalVariable {
        get { return result.hasGlobalVariable; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalVariable {
        get { return result.GlobalVariable; }
        set { SetGlobalVariable(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVariable(uint value) {
        PrepareBuilder();
        result.hasGlobalVariable = true;
        result.globalVariable_ = value;
        return this;
      }
      public Builder ClearGlobalVariable() {
        PrepareBuilder();
        result.hasGlobalVariable = false;
        result.globalVariable_ = 0;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }
      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasDataPos {
        get { return result.hasDataPos; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataPos {
        get { return result.DataPos; }
        set { SetDataPos(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDataPos(uint value) {
        PrepareBuilder();
        result.hasDataPos = true;
        result.dataPos_ = value;
        return this;
      }
      public Builder ClearDataPos() {
        PrepareBuilder();
        result.hasDataPos = false;
        result.dataPos_ = 0;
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
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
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

      public bool HasCalculateType {
        get { return result.hasCalculateType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CalculateType {
        get { return result.CalculateType; }
        set { SetCalculateType(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCalculateType(uint value) {
        PrepareBuilder();
        result.hasCalculateType = true;
        result.calculateType_ = value;
        return this;
      }
      public Builder ClearCalculateType() {
        PrepareBuilder();
        result.hasCalculateType = false;
        result.calculateType_ = 0;
        return this;
      }

      public bool HasParamGroup {
        get { return result.hasParamGroup; }
      }
      public pb::ByteString ParamGroup {
        get { return result.ParamGroup; }
        set { SetParamGroup(value); }
      }
      /// <summary>
      /// A null ByteString throws. The builder keeps the given ByteString object itself rather than
      /// copying it.
      /// </summary>
      public Builder SetParamGroup(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParamGroup = true;
        result.paramGroup_ = value;
        return this;
      }
      /// <summary>
      /// Restores ByteString.Empty rather than null, so readers of ParamGroup never see null.
      /// </summary>
      public Builder ClearParamGroup() {
        PrepareBuilder();
        result.hasParamGroup = false;
        result.paramGroup_ = pb::ByteString.Empty;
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
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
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

      public bool HasStepLength {
        get { return result.hasStepLength; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepLength {
        get { return result.StepLength; }
        set { SetStepLength(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStepLength(uint value) {
        PrepareBuilder();
        result.hasStepLength = true;
        result.stepLength_ = value;
        return this;
      }
      public Builder ClearStepLength() {
        PrepareBuilder();
        result.hasStepLength = false;
        result.stepLength_ = 0;
        return this;
      }

      public bool HasCycle {
        get { return result.hasCycle; }
      }
      [global::System.CLSCompliant(false)]
      public uint Cycle {
        get { return result.Cycle; }
        set { SetCycle(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCycle(uint value) {
        PrepareBuilder();
        result.hasCycle = true;
        result.cycle_ = value;
        return this;
      }
      public Builder ClearCycle() {
        PrepareBuilder();
        result.hasCycle = false;
        result.cycle_ = 0;
        return this;
      }

      public bool HasBinaryParam {
        get { return result.hasBinaryParam; }
      }
      public pb::ByteString BinaryParam {
        get { return result.BinaryParam; }
        set { SetBinaryParam(value); }
      }
      /// <summary>
      /// A null ByteString throws. The given ByteString object is kept as is.
      /// </summary>
      public Builder SetBinaryParam(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBinaryParam = true;
        result.binaryParam_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty and clears presence.
      /// </summary>
      public Builder ClearBinaryParam() {
        PrepareBuilder();
        result.hasBinaryParam = false;
        result.binaryParam_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGroupsName {
        get { return result.hasGroupsName; }
      }
      public string GroupsName {
        get { return result.GroupsName; }
        set { SetGroupsName(value); }
      }
      /// <summary>
      /// Null throws before PrepareBuilder runs.
      /// </summary>
      public Builder SetGroupsName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGroupsName = true;
        result.groupsName_ = value;
        return this;
      }
      public Builder ClearGroupsName() {
        PrepareBuilder();
        result.hasGroupsName = false;
        result.groupsName_ = "";
        return this;
      }

      public bool HasFrameInterval {
        get { return result.hasFrameInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint FrameInterval {
        get { return result.FrameInterval; }
        set { SetFrameInterval(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFrameInterval(uint value) {
        PrepareBuilder();
        result.hasFrameInterval = true;
        result.frameInterval_ = value;
        return this;
      }
      public Builder ClearFrameInterval() {
        PrepareBuilder();
        result.hasFrameInterval = false;
        result.frameInterval_ = 0;
        return this;
      }

      public bool HasPackInterval {
        get { return result.hasPackInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint PackInterval {
        get { return result.PackInterval; }
        set { SetPackInterval(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetPackInterval(uint value) {
        PrepareBuilder();
        result.hasPackInterval = true;
        result.packInterval_ = value;
        return this;
      }
      public Builder ClearPackInterval() {
        PrepareBuilder();
        result.hasPackInterval = false;
        result.packInterval_ = 0;
        return this;
      }

      public bool HasFrameSend {
        get { return result.hasFrameSend; }
      }
      [global::System.CLSCompliant(false)]
      public uint FrameSend {
        get { return result.FrameSend; }
        set { SetFrameSend(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFrameSend(uint value) {
        PrepareBuilder();
        result.hasFrameSend = true;
        result.frameSend_ = value;
        return this;
      }
      public Builder ClearFrameSend() {
        PrepareBuilder();
        result.hasFrameSend = false;
        result.frameSend_ = 0;
        return this;
      }

      public bool HasPackSend {
        get { return result.hasPackSend; }
      }
      [global::System.CLSCompliant(false)]
      public uint PackSend {
        get { return result.PackSend; }
        set { SetPackSend(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetPackSend(uint value) {
        PrepareBuilder();
        result.hasPackSend = true;
        result.packSend_ = value;
        return this;
      }
      public Builder ClearPackSend() {
        PrepareBuilder();
        result.hasPackSend = false;
        result.packSend_ = 0;
        return this;
      }

      public bool HasCycleType {
        get { return result.hasCycleType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleType {
        get { return result.CycleType; }
        set { SetCycleType(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCycleType(uint value) {
        PrepareBuilder();
        result.hasCycleType = true;
        result.cycleType_ = value;
        return this;
      }
      public Builder ClearCycleType() {
        PrepareBuilder();
        result.hasCycleType = false;
        result.cycleType_ = 0;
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
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlJump(uint value) {
        PrepareBuilder();
        result.hasCtrlJump = true;
        result.ctrlJump_ = value;
        return this;
      }
      public Builder ClearCtrlJump() {
        PrepareBuilder();
        result.hasCtrlJump = false;
        result.ctrlJump_ = 0;
        return this;
      }

      public bool HasSignalIndex {
        get { return result.hasSignalIndex; }
      }
      [global::System.CLSCompliant(false)]
      public ulong SignalIndex {
        get { return result.SignalIndex; }
        set { SetSignalIndex(value); }
      }
      /// <summary>
      /// Any ulong is accepted. On output it always takes eight bytes, whatever its size.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSignalIndex(ulong value) {
        PrepareBuilder();
        result.hasSignalIndex = true;
        result.signalIndex_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0UL and clears presence.
      /// </summary>
      public Builder ClearSignalIndex() {
        PrepareBuilder();
        result.hasSignalIndex = false;
        result.signalIndex_ = 0UL;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder first, so the list returned belongs to this builder's private copy
      /// and can be edited directly. After the next BuildPartial that same list is frozen.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.AutoAdd> ListAutoAddList {
        get { return PrepareBuilder().listAutoAdd_; }
      }
      /// <summary>
      /// Reads the count without copying.
      /// </summary>
      public int ListAutoAddCount {
        get { return result.ListAutoAddCount; }
      }
      public global::SELNEVEX.AutoAdd GetListAutoAdd(int index) {
        return result.GetListAutoAdd(index);
      }
      /// <summary>
      /// Replaces the element at index. A null value throws, and an index outside the list makes
      /// the indexer throw.
      /// </summary>
      public Builder SetListAutoAdd(int index, global::SELNEVEX.AutoAdd value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listAutoAdd_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the element from builderForValue at call time. Later changes to that builder do not
      /// reach this list.
      /// </summary>
      public Builder SetListAutoAdd(int index, global::SELNEVEX.AutoAdd.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listAutoAdd_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends to the end. A null value throws before the builder is touched.
      /// </summary>
      public Builder AddListAutoAdd(global::SELNEVEX.AutoAdd value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listAutoAdd_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the element now and appends it. A null builder throws first.
      /// </summary>
      public Builder AddListAutoAdd(global::SELNEVEX.AutoAdd.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listAutoAdd_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in enumeration order after the existing ones.
      /// </summary>
      public Builder AddRangeListAutoAdd(scg::IEnumerable<global::SELNEVEX.AutoAdd> values) {
        PrepareBuilder();
        result.listAutoAdd_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the private list. With no presence flag, an empty list is simply not written.
      /// </summary>
      public Builder ClearListAutoAdd() {
        PrepareBuilder();
        result.listAutoAdd_.Clear();
        return this;
      }

      public bool HasPackRemark {
        get { return result.hasPackRemark; }
      }
      public string PackRemark {
        get { return result.PackRemark; }
        set { SetPackRemark(value); }
      }
      /// <summary>
      /// Null throws. Any other string, the empty one included, marks the field present.
      /// </summary>
      public Builder SetPackRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPackRemark = true;
        result.packRemark_ = value;
        return this;
      }
      public Builder ClearPackRemark() {
        PrepareBuilder();
        result.hasPackRemark = false;
        result.packRemark_ = "";
        return this;
      }

      public bool HasInterfaceID {
        get { return result.hasInterfaceID; }
      }
      [global::System.CLSCompliant(false)]
      public uint InterfaceID {
        get { return result.InterfaceID; }
        set { SetInterfaceID(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetInterfaceID(uint value) {
        PrepareBuilder();
        result.hasInterfaceID = true;
        result.interfaceID_ = value;
        return this;
      }
      public Builder ClearInterfaceID() {
        PrepareBuilder();
        result.hasInterfaceID = false;
        result.interfaceID_ = 0;
        return this;
      }

      public bool HasBaud {
        get { return result.hasBaud; }
      }
      [global::System.CLSCompliant(false)]
      public uint Baud {
        get { return result.Baud; }
        set { SetBaud(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetBaud(uint value) {
        PrepareBuilder();
        result.hasBaud = true;
        result.baud_ = value;
        return this;
      }
      public Builder ClearBaud() {
        PrepareBuilder();
        result.hasBaud = false;
        result.baud_ = 0;
        return this;
      }

      public bool HasPath {
        get { return result.hasPath; }
      }
      public string Path {
        get { return result.Path; }
        set { SetPath(value); }
      }
      /// <summary>
      /// Null throws before the builder is touched.
      /// </summary>
      public Builder SetPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPath = true;
        result.path_ = value;
        return this;
      }
      public Builder ClearPath() {
        PrepareBuilder();
        result.hasPath = false;
        result.path_ = "";
        return this;
      }

      public bool HasResHead {
        get { return result.hasResHead; }
      }
      public pb::ByteString ResHead {
        get { return result.ResHead; }
        set { SetResHead(value); }
      }
      /// <summary>
      /// A null ByteString throws. The given ByteString object is kept as is.
      /// </summary>
      public Builder SetResHead(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResHead = true;
        result.resHead_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty and clears presence.
      /// </summary>
      public Builder ClearResHead() {
        PrepareBuilder();
        result.hasResHead = false;
        result.resHead_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasResTail {
        get { return result.hasResTail; }
      }
      public pb::ByteString ResTail {
        get { return result.ResTail; }
        set { SetResTail(value); }
      }
      /// <summary>
      /// A null ByteString throws. The given ByteString object is kept as is.
      /// </summary>
      public Builder SetResTail(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResTail = true;
        result.resTail_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty and clears presence.
      /// </summary>
      public Builder ClearResTail() {
        PrepareBuilder();
        result.hasResTail = false;
        result.resTail_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDbcIndex {
        get { return result.hasDbcIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint DbcIndex {
        get { return result.DbcIndex; }
        set { SetDbcIndex(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDbcIndex(uint value) {
        PrepareBuilder();
        result.hasDbcIndex = true;
        result.dbcIndex_ = value;
        return this;
      }
      public Builder ClearDbcIndex() {
        PrepareBuilder();
        result.hasDbcIndex = false;
        result.dbcIndex_ = 0;
        return this;
      }

      public bool HasSignalDataType {
        get { return result.hasSignalDataType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SignalDataType {
        get { return result.SignalDataType; }
        set { SetSignalDataType(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSignalDataType(uint value) {
        PrepareBuilder();
        result.hasSignalDataType = true;
        result.signalDataType_ = value;
        return this;
      }
      public Builder ClearSignalDataType() {
        PrepareBuilder();
        result.hasSignalDataType = false;
        result.signalDataType_ = 0;
        return this;
      }

      public bool HasIsCanFD {
        get { return result.hasIsCanFD; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsCanFD {
        get { return result.IsCanFD; }
        set { SetIsCanFD(value); }
      }
      /// <summary>
      /// Any uint is accepted, not just 0 and 1.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIsCanFD(uint value) {
        PrepareBuilder();
        result.hasIsCanFD = true;
        result.isCanFD_ = value;
        return this;
      }
      public Builder ClearIsCanFD() {
        PrepareBuilder();
        result.hasIsCanFD = false;
        result.isCanFD_ = 0;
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
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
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

      public bool HasCommBox {
        get { return result.hasCommBox; }
      }
      [global::System.CLSCompliant(false)]
      public uint CommBox {
        get { return result.CommBox; }
        set { SetCommBox(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCommBox(uint value) {
        PrepareBuilder();
        result.hasCommBox = true;
        result.commBox_ = value;
        return this;
      }
      public Builder ClearCommBox() {
        PrepareBuilder();
        result.hasCommBox = false;
        result.commBox_ = 0;
        return this;
      }

      public bool HasMessageChannel {
        get { return result.hasMessageChannel; }
      }
      [global::System.CLSCompliant(false)]
      public uint MessageChannel {
        get { return result.MessageChannel; }
        set { SetMessageChannel(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMessageChannel(uint value) {
        PrepareBuilder();
        result.hasMessageChannel = true;
        result.messageChannel_ = value;
        return this;
      }
      public Builder ClearMessageChannel() {
        PrepareBuilder();
        result.hasMessageChannel = false;
        result.messageChannel_ = 0;
        return this;
      }

      public bool HasCommParam {
        get { return result.hasCommParam; }
      }
      public string CommParam {
        get { return result.CommParam; }
        set { SetCommParam(value); }
      }
      /// <summary>
      /// Null throws before the builder is touched.
      /// </summary>
      public Builder SetCommParam(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCommParam = true;
        result.commParam_ = value;
        return this;
      }
      public Builder ClearCommParam() {
        PrepareBuilder();
        result.hasCommParam = false;
        result.commParam_ = "";
        return this;
      }

      public bool HasCtrlSignalType {
        get { return result.hasCtrlSignalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CtrlSignalType {
        get { return result.CtrlSignalType; }
        set { SetCtrlSignalType(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlSignalType(uint value) {
        PrepareBuilder();
        result.hasCtrlSignalType = true;
        result.ctrlSignalType_ = value;
        return this;
      }
      public Builder ClearCtrlSignalType() {
        PrepareBuilder();
        result.hasCtrlSignalType = false;
        result.ctrlSignalType_ = 0;
        return this;
      }

      public bool HasCtrlSignalIndex {
        get { return result.hasCtrlSignalIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint CtrlSignalIndex {
        get { return result.CtrlSignalIndex; }
        set { SetCtrlSignalIndex(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlSignalIndex(uint value) {
        PrepareBuilder();
        result.hasCtrlSignalIndex = true;
        result.ctrlSignalIndex_ = value;
        return this;
      }
      public Builder ClearCtrlSignalIndex() {
        PrepareBuilder();
        result.hasCtrlSignalIndex = false;
        result.ctrlSignalIndex_ = 0;
        return this;
      }

      public bool HasMultiplexorValue {
        get { return result.hasMultiplexorValue; }
      }
      [global::System.CLSCompliant(false)]
      public uint MultiplexorValue {
        get { return result.MultiplexorValue; }
        set { SetMultiplexorValue(value); }
      }
      /// <summary>
      /// Any uint is stored and marked present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMultiplexorValue(uint value) {
        PrepareBuilder();
        result.hasMultiplexorValue = true;
        result.multiplexorValue_ = value;
        return this;
      }
      public Builder ClearMultiplexorValue() {
        PrepareBuilder();
        result.hasMultiplexorValue = false;
        result.multiplexorValue_ = 0;
        return this;
      }

      public bool HasDbcAddParamGroup {
        get { return result.hasDbcAddParamGroup; }
      }
      public pb::ByteString DbcAddParamGroup {
        get { return result.DbcAddParamGroup; }
        set { SetDbcAddParamGroup(value); }
      }
      /// <summary>
      /// A null ByteString throws. The given ByteString object is kept as is.
      /// </summary>
      public Builder SetDbcAddParamGroup(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbcAddParamGroup = true;
        result.dbcAddParamGroup_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty and clears presence.
      /// </summary>
      public Builder ClearDbcAddParamGroup() {
        PrepareBuilder();
        result.hasDbcAddParamGroup = false;
        result.dbcAddParamGroup_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasIsAuxChl {
        get { return result.hasIsAuxChl; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsAuxChl {
        get { return result.IsAuxChl; }
        set { SetIsAuxChl(value); }
      }
      /// <summary>
      /// Any uint is accepted, not just 0 and 1.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIsAuxChl(uint value) {
        PrepareBuilder();
        result.hasIsAuxChl = true;
        result.isAuxChl_ = value;
        return this;
      }
      public Builder ClearIsAuxChl() {
        PrepareBuilder();
        result.hasIsAuxChl = false;
        result.isAuxChl_ = 0;
        return this;
      }

      /// <summary>
      /// Makes the result private, then returns its JoinItem list for direct editing. After the
      /// next BuildPartial that list is frozen.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.JoinItem> ListJoinItemList {
        get { return PrepareBuilder().listJoinItem_; }
      }
      /// <summary>
      /// Reads the count without copying.
      /// </summary>
      public int ListJoinItemCount {
        get { return result.ListJoinItemCount; }
      }
      public global::SELNEVEX.JoinItem GetListJoinItem(int index) {
        return result.GetListJoinItem(index);
      }
      /// <summary>
      /// Replaces the element at index. A null value throws, and an out-of-range index makes the
      /// indexer throw.
      /// </summary>
      public Builder SetListJoinItem(int index, global::SELNEVEX.JoinItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listJoinItem_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the element at call time and stores it at index.
      /// </summary>
      public Builder SetListJoinItem(int index, global::SELNEVEX.JoinItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listJoinItem_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after the existing entries. A null value throws first.
      /// </summary>
      public Builder AddListJoinItem(global::SELNEVEX.JoinItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listJoinItem_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the element now and appends it. Later edits to builderForValue are not seen.
      /// </summary>
      public Builder AddListJoinItem(global::SELNEVEX.JoinItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listJoinItem_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all of values in enumeration order.
      /// </summary>
      public Builder AddRangeListJoinItem(scg::IEnumerable<global::SELNEVEX.JoinItem> values) {
        PrepareBuilder();
        result.listJoinItem_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the private list, so field 53 is omitted from output.
      /// </summary>
      public Builder ClearListJoinItem() {
        PrepareBuilder();
        result.listJoinItem_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
