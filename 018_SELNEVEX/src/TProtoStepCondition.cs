// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepCondition of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepCondition : pb::GeneratedMessage<TProtoStepCondition, TProtoStepCondition.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one step condition as an immutable protocol-buffer message of 28 fields, one of them a
    /// repeated uint list, and pairs it with a nested Builder, which is the only way to create or
    /// change an instance. Data enters through the builder's setters, through MergeFrom from
    /// another instance, or through MergeFrom on a coded stream, which maps each wire tag, or a
    /// field name looked up in the sorted name table, to a field. BuildPartial then freezes the
    /// instance and hands it out. The builder shares an existing instance until its first change,
    /// when PrepareBuilder copies it, so a message that has been handed out is not altered later.
    /// WriteTo and CalcSerializedSize emit and measure only fields whose has-flag is set, plus a
    /// non-empty GroupAction list and any unknown fields kept from parsing.
    /// </summary>
    private static readonly TProtoStepCondition defaultInstance = new TProtoStepCondition().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order. The order matters because the parser looks names up with
    /// Array.BinarySearch and StringComparer.Ordinal, and uppercase letters sort before lowercase,
    /// which is why "ExtDevCondCmp" and "ExtDevCondSet" come before "ExtDevCondition". WriteTo
    /// indexes this array by position, so index 7 is "CmpType" for field 1. Inserting a name shifts
    /// every index used in WriteTo and must be mirrored in the tag array below.
    /// </summary>
    private static readonly string[] _tProtoStepConditionFieldNames = new string[] { "ArrayNum", "ArrayType", "AutoPlcCond", "AuxID", "BmsSendSignal", "CmpData", "CmpDataF", "CmpType", "Environment", "ExpCode", "ExpCodeBuf", "ExpCodeName", "ExtDevCondCmp", "ExtDevCondSet", "ExtDevCondition", "Func", "GlobalType", "GlobalUserID", "GlobalVarID", "GroupAction", "JumpStepNo", "OperatorCondition", "RandomMax", "RandomMin", "RateTime", "RateValue", "WaterFlow", "WaterTemp" };
    /// <summary>
    /// Wire tags parallel to the name array. Each tag is the field number shifted left three bits,
    /// ORed with the wire type. ArrayNum at index 0 is field 7 as a varint: 7*8+0 = 56. CmpDataF is
    /// field 10 as fixed 64-bit: 10*8+1 = 81. RandomMin is field 22 as fixed 32-bit: 22*8+5 = 181.
    /// GroupAction maps to 96, its unpacked varint form.
    /// </summary>
    private static readonly uint[] _tProtoStepConditionFieldTags = new uint[] { 56, 48, 210, 128, 194, 88, 81, 8, 170, 26, 18, 34, 218, 226, 202, 40, 104, 112, 120, 96, 72, 64, 189, 181, 160, 157, 141, 149 };
    /// <summary>
    /// The shared empty instance. It is made read-only when created, and every new Builder and
    /// every Clear starts from it, so it must never be mutated.
    /// </summary>
    public static TProtoStepCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepCondition ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the field accessor table below both live in StepInfo. The static
    /// constructor touches StepInfo first so that these fields are filled before they are read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepCondition, TProtoStepCondition.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepCondition__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers are part of the wire format. Changing one breaks compatibility with bytes
    /// already written and with the matching case labels in the parser.
    /// </summary>
    public const int CmpTypeFieldNumber = 1;
    /// <summary>
    /// The has-flag is set only by the builder or the parser. WriteTo and CalcSerializedSize test
    /// this flag, not the value, so an explicit 0 is still written while an unset field is skipped.
    /// </summary>
    private bool hasCmpType;
    private uint cmpType_;
    public bool HasCmpType {
      get { return hasCmpType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int ExpCodeBufFieldNumber = 2;
    private bool hasExpCodeBuf;
    /// <summary>
    /// Starts as ByteString.Empty, so the getter never returns null even when the field is unset.
    /// </summary>
    private pb::ByteString expCodeBuf_ = pb::ByteString.Empty;
    public bool HasExpCodeBuf {
      get { return hasExpCodeBuf; }
    }
    public pb::ByteString ExpCodeBuf {
      get { return expCodeBuf_; }
    }

    public const int ExpCodeFieldNumber = 3;
    private bool hasExpCode;
    /// <summary>
    /// Starts initialised rather than null, so ExpCode can be read without a has-check. HasExpCode
    /// is the only way to tell an unset field from one set to the same value.
    /// </summary>
    private string expCode_ = "";
    public bool HasExpCode {
      get { return hasExpCode; }
    }
    public string ExpCode {
      get { return expCode_; }
    }

    public const int ExpCodeNameFieldNumber = 4;
    private bool hasExpCodeName;
    private string expCodeName_ = "";
    public bool HasExpCodeName {
      get { return hasExpCodeName; }
    }
    public string ExpCodeName {
      get { return expCodeName_; }
    }

    public const int FuncFieldNumber = 5;
    private bool hasFunc;
    private uint func_;
    public bool HasFunc {
      get { return hasFunc; }
    }
    [global::System.CLSCompliant(false)]
    public uint Func {
      get { return func_; }
    }

    public const int ArrayTypeFieldNumber = 6;
    private bool hasArrayType;
    private uint arrayType_;
    public bool HasArrayType {
      get { return hasArrayType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ArrayType {
      get { return arrayType_; }
    }

    public const int ArrayNumFieldNumber = 7;
    private bool hasArrayNum;
    private uint arrayNum_;
    public bool HasArrayNum {
      get { return hasArrayNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint ArrayNum {
      get { return arrayNum_; }
    }

    public const int OperatorConditionFieldNumber = 8;
    private bool hasOperatorCondition;
    /// <summary>
    /// When unset, the field reads as coNone. HasOperatorCondition still reports false, so coNone
    /// read here does not mean coNone was sent.
    /// </summary>
    private global::SELNEVEX.TCndOperator operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }
    public global::SELNEVEX.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    public const int JumpStepNoFieldNumber = 9;
    private bool hasJumpStepNo;
    private uint jumpStepNo_;
    public bool HasJumpStepNo {
      get { return hasJumpStepNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint JumpStepNo {
      get { return jumpStepNo_; }
    }

    public const int CmpDataFFieldNumber = 10;
    private bool hasCmpDataF;
    /// <summary>
    /// A double is always encoded as 8 fixed bytes after its tag, whatever its value.
    /// </summary>
    private double cmpDataF_;
    public bool HasCmpDataF {
      get { return hasCmpDataF; }
    }
    public double CmpDataF {
      get { return cmpDataF_; }
    }

    public const int CmpDataFieldNumber = 11;
    private bool hasCmpData;
    private uint cmpData_;
    public bool HasCmpData {
      get { return hasCmpData; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmpData {
      get { return cmpData_; }
    }

    public const int GroupActionFieldNumber = 12;
    /// <summary>
    /// The list has no has-flag; presence means Count &gt; 0. It belongs to this instance and is
    /// frozen by MakeReadOnly when the builder hands the message out.
    /// </summary>
    private pbc::PopsicleList<uint> groupAction_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupActionList {
      // Wraps the list in a read-only view, so callers of a built message cannot add to or change
      // it.
      get { return pbc::Lists.AsReadOnly(groupAction_); }
    }
    public int GroupActionCount {
      get { return groupAction_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetGroupAction(int index) {
      // Indexes the list directly, so an index outside 0..Count-1 fails inside the list rather
      // than returning a default.
      return groupAction_[index];
    }

    public const int GlobalTypeFieldNumber = 13;
    private bool hasGlobalType;
    private uint globalType_;
    public bool HasGlobalType {
      get { return hasGlobalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalType {
      get { return globalType_; }
    }

    public const int GlobalUserIDFieldNumber = 14;
    private bool hasGlobalUserID;
    private uint globalUserID_;
    public bool HasGlobalUserID {
      get { return hasGlobalUserID; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalUserID {
      get { return globalUserID_; }
    }

    public const int GlobalVarIDFieldNumber = 15;
    private bool hasGlobalVarID;
    private uint globalVarID_;
    public bool HasGlobalVarID {
      get { return hasGlobalVarID; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalVarID {
      get { return globalVarID_; }
    }

    public const int AuxIDFieldNumber = 16;
    private bool hasAuxID;
    private uint auxID_;
    public bool HasAuxID {
      get { return hasAuxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int WaterFlowFieldNumber = 17;
    private bool hasWaterFlow;
    /// <summary>
    /// A float is always 4 fixed bytes on the wire, so 0F and large values cost the same.
    /// </summary>
    private float waterFlow_;
    public bool HasWaterFlow {
      get { return hasWaterFlow; }
    }
    public float WaterFlow {
      get { return waterFlow_; }
    }

    public const int WaterTempFieldNumber = 18;
    private bool hasWaterTemp;
    private float waterTemp_;
    public bool HasWaterTemp {
      get { return hasWaterTemp; }
    }
    public float WaterTemp {
      get { return waterTemp_; }
    }

    public const int RateValueFieldNumber = 19;
    private bool hasRateValue;
    private float rateValue_;
    public bool HasRateValue {
      get { return hasRateValue; }
    }
    public float RateValue {
      get { return rateValue_; }
    }

    public const int RateTimeFieldNumber = 20;
    private bool hasRateTime;
    private uint rateTime_;
    public bool HasRateTime {
      get { return hasRateTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint RateTime {
      get { return rateTime_; }
    }

    public const int EnvironmentFieldNumber = 21;
    private bool hasEnvironment;
    /// <summary>
    /// Stays null until set. The getter substitutes TProtoEnvironment.DefaultInstance, so readers
    /// never see null and must use HasEnvironment to tell an absent sub-message from an empty one.
    /// </summary>
    private global::SELNEVEX.TProtoEnvironment environment_;
    public bool HasEnvironment {
      get { return hasEnvironment; }
    }
    public global::SELNEVEX.TProtoEnvironment Environment {
      get { return environment_ ?? global::SELNEVEX.TProtoEnvironment.DefaultInstance; }
    }

    public const int RandomMinFieldNumber = 22;
    private bool hasRandomMin;
    private float randomMin_;
    public bool HasRandomMin {
      get { return hasRandomMin; }
    }
    public float RandomMin {
      get { return randomMin_; }
    }

    public const int RandomMaxFieldNumber = 23;
    private bool hasRandomMax;
    private float randomMax_;
    public bool HasRandomMax {
      get { return hasRandomMax; }
    }
    public float RandomMax {
      get { return randomMax_; }
    }

    public const int BmsSendSignalFieldNumber = 24;
    private bool hasBmsSendSignal;
    /// <summary>
    /// Follows the same pattern as Environment: null while unset, the default instance on read,
    /// presence only through HasBmsSendSignal.
    /// </summary>
    private global::SELNEVEX.TProtoBmsTriggerSendSignal bmsSendSignal_;
    public bool HasBmsSendSignal {
      get { return hasBmsSendSignal; }
    }
    public global::SELNEVEX.TProtoBmsTriggerSendSignal BmsSendSignal {
      get { return bmsSendSignal_ ?? global::SELNEVEX.TProtoBmsTriggerSendSignal.DefaultInstance; }
    }

    public const int ExtDevConditionFieldNumber = 25;
    private bool hasExtDevCondition;
    private global::SELNEVEX.TProtoExtDevCondition extDevCondition_;
    public bool HasExtDevCondition {
      get { return hasExtDevCondition; }
    }
    public global::SELNEVEX.TProtoExtDevCondition ExtDevCondition {
      get { return extDevCondition_ ?? global::SELNEVEX.TProtoExtDevCondition.DefaultInstance; }
    }

    public const int AutoPlcCondFieldNumber = 26;
    private bool hasAutoPlcCond;
    private global::SELNEVEX.TProtoAutoPlcCondition autoPlcCond_;
    public bool HasAutoPlcCond {
      get { return hasAutoPlcCond; }
    }
    public global::SELNEVEX.TProtoAutoPlcCondition AutoPlcCond {
      get { return autoPlcCond_ ?? global::SELNEVEX.TProtoAutoPlcCondition.DefaultInstance; }
    }

    public const int ExtDevCondCmpFieldNumber = 27;
    private bool hasExtDevCondCmp;
    private global::SELNEVEX.TProtoExtDevCondCmp extDevCondCmp_;
    public bool HasExtDevCondCmp {
      get { return hasExtDevCondCmp; }
    }
    public global::SELNEVEX.TProtoExtDevCondCmp ExtDevCondCmp {
      get { return extDevCondCmp_ ?? global::SELNEVEX.TProtoExtDevCondCmp.DefaultInstance; }
    }

    public const int ExtDevCondSetFieldNumber = 28;
    private bool hasExtDevCondSet;
    private global::SELNEVEX.TProtoExtDevCondSet extDevCondSet_;
    public bool HasExtDevCondSet {
      get { return hasExtDevCondSet; }
    }
    public global::SELNEVEX.TProtoExtDevCondSet ExtDevCondSet {
      get { return extDevCondSet_ ?? global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance; }
    }

    /// <summary>
    /// Returns true regardless of which fields or sub-messages are set, so building or parsing
    /// never fails for a missing field of this message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in ascending field-number order, each through the stream call for its
    /// wire type, and appends unknown fields last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written. A SerializedSize read made
      // later, for example for a length prefix, then returns the cached value without walking the
      // fields again.
      CalcSerializedSize();
      // Each write passes the field's name from the sorted table along with its number. The index
      // is the name's sorted position, not the field number; for example, field 12 uses index 19,
      // "GroupAction".
      string[] field_names = _tProtoStepConditionFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[7], CmpType);
      }
      if (hasExpCodeBuf) {
        output.WriteBytes(2, field_names[10], ExpCodeBuf);
      }
      if (hasExpCode) {
        output.WriteString(3, field_names[9], ExpCode);
      }
      if (hasExpCodeName) {
        output.WriteString(4, field_names[11], ExpCodeName);
      }
      if (hasFunc) {
        output.WriteUInt32(5, field_names[15], Func);
      }
      if (hasArrayType) {
        output.WriteUInt32(6, field_names[1], ArrayType);
      }
      if (hasArrayNum) {
        output.WriteUInt32(7, field_names[0], ArrayNum);
      }
      if (hasOperatorCondition) {
        // The enum is written as its int value. A value that is not a declared member still writes
        // its number.
        output.WriteEnum(8, field_names[21], (int) OperatorCondition, OperatorCondition);
      }
      if (hasJumpStepNo) {
        output.WriteUInt32(9, field_names[20], JumpStepNo);
      }
      if (hasCmpDataF) {
        output.WriteDouble(10, field_names[6], CmpDataF);
      }
      if (hasCmpData) {
        output.WriteUInt32(11, field_names[5], CmpData);
      }
      // Written only when non-empty. WriteUInt32Array with tag number 12 puts a separate tag
      // before every element, which matches the 1-byte-per-element count in CalcSerializedSize.
      if (groupAction_.Count > 0) {
        output.WriteUInt32Array(12, field_names[19], groupAction_);
      }
      if (hasGlobalType) {
        output.WriteUInt32(13, field_names[16], GlobalType);
      }
      if (hasGlobalUserID) {
        output.WriteUInt32(14, field_names[17], GlobalUserID);
      }
      if (hasGlobalVarID) {
        output.WriteUInt32(15, field_names[18], GlobalVarID);
      }
      if (hasAuxID) {
        output.WriteUInt32(16, field_names[3], AuxID);
      }
      if (hasWaterFlow) {
        output.WriteFloat(17, field_names[26], WaterFlow);
      }
      if (hasWaterTemp) {
        output.WriteFloat(18, field_names[27], WaterTemp);
      }
      if (hasRateValue) {
        output.WriteFloat(19, field_names[25], RateValue);
      }
      if (hasRateTime) {
        output.WriteUInt32(20, field_names[24], RateTime);
      }
      if (hasEnvironment) {
        // Writes the sub-message with a length prefix. Because HasEnvironment is checked first, an
        // Environment that reads as the default instance is not sent unless it was explicitly set.
        output.WriteMessage(21, field_names[8], Environment);
      }
      if (hasRandomMin) {
        output.WriteFloat(22, field_names[23], RandomMin);
      }
      if (hasRandomMax) {
        output.WriteFloat(23, field_names[22], RandomMax);
      }
      if (hasBmsSendSignal) {
        output.WriteMessage(24, field_names[4], BmsSendSignal);
      }
      if (hasExtDevCondition) {
        output.WriteMessage(25, field_names[14], ExtDevCondition);
      }
      if (hasAutoPlcCond) {
        output.WriteMessage(26, field_names[2], AutoPlcCond);
      }
      if (hasExtDevCondCmp) {
        output.WriteMessage(27, field_names[12], ExtDevCondCmp);
      }
      if (hasExtDevCondSet) {
        output.WriteMessage(28, field_names[13], ExtDevCondSet);
      }
      // Unknown fields, such as fields kept from a longer schema or an OperatorCondition number
      // the enum lacks, are written after the known ones, so they survive a parse-and-write round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache is never reset here, which holds because a built
    /// instance does not change after MakeReadOnly.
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
    /// Sums the encoded size of every field WriteTo would emit, then caches the total. The
    /// has-checks here must mirror WriteTo's exactly, or a length prefix would disagree with the
    /// bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        // For field 1 the tag takes 1 byte, plus the varint length of the value: CmpType 5 costs
        // 1+1 = 2 bytes, and CmpType 300 costs 1+2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasExpCodeBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, ExpCodeBuf);
      }
      if (hasExpCode) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ExpCode);
      }
      if (hasExpCodeName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ExpCodeName);
      }
      if (hasFunc) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Func);
      }
      if (hasArrayType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ArrayType);
      }
      if (hasArrayNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ArrayNum);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) OperatorCondition);
      }
      if (hasJumpStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, JumpStepNo);
      }
      if (hasCmpDataF) {
        // A double with field number 10 always costs 1 tag byte plus 8 data bytes, 9 in all.
        size += pb::CodedOutputStream.ComputeDoubleSize(10, CmpDataF);
      }
      if (hasCmpData) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, CmpData);
      }
      {
        // This block runs without a has-check. An empty list adds 0, so an empty GroupAction costs
        // nothing.
        int dataSize = 0;
        foreach (uint element in GroupActionList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, because tag 96 fits in one varint byte. For GroupAction
        // [1, 300], dataSize is 1+2 = 3, plus 2 tag bytes, for 5 bytes in all.
        size += 1 * groupAction_.Count;
      }
      if (hasGlobalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, GlobalType);
      }
      if (hasGlobalUserID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, GlobalUserID);
      }
      if (hasGlobalVarID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, GlobalVarID);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, AuxID);
      }
      if (hasWaterFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(17, WaterFlow);
      }
      if (hasWaterTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(18, WaterTemp);
      }
      if (hasRateValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(19, RateValue);
      }
      if (hasRateTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, RateTime);
      }
      if (hasEnvironment) {
        // Counts the tag, the length prefix and the sub-message's own size. That inner size comes
        // from Environment's SerializedSize, the same default-substituting getter WriteTo uses.
        size += pb::CodedOutputStream.ComputeMessageSize(21, Environment);
      }
      if (hasRandomMin) {
        size += pb::CodedOutputStream.ComputeFloatSize(22, RandomMin);
      }
      if (hasRandomMax) {
        size += pb::CodedOutputStream.ComputeFloatSize(23, RandomMax);
      }
      if (hasBmsSendSignal) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, BmsSendSignal);
      }
      if (hasExtDevCondition) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, ExtDevCondition);
      }
      if (hasAutoPlcCond) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, AutoPlcCond);
      }
      if (hasExtDevCondCmp) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, ExtDevCondCmp);
      }
      if (hasExtDevCondSet) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, ExtDevCondSet);
      }
      // Includes unknown fields kept from parsing, matching the final write in WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input into it and finishes
    /// with BuildParsed. The result is frozen just as if it had been built by hand.
    /// </summary>
    public static TProtoStepCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The extension registry is passed through to nested sub-message reads in the parser.
    /// </summary>
    public static TProtoStepCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes. This lets several messages
    /// sit back to back in one stream, as opposed to ParseFrom(Stream), which reads to the end.
    /// </summary>
    public static TProtoStepCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes only the repeated list. The scalar and sub-message fields have no public setters on
    /// the message, so after this the instance cannot be changed through its API.
    /// </summary>
    private TProtoStepCondition MakeReadOnly() {
      groupAction_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on the first change, so ToBuilder
    /// costs nothing until a setter is called.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepCondition prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder's
    /// PrepareBuilder.
    /// </summary>
    private TProtoStepCondition() { }
    static TProtoStepCondition() {
      // The comparison result is discarded; reading StepInfo.Descriptor only forces StepInfo's
      // static initialisation, so that the descriptor and accessor-table fields Descriptor reads
      // are filled.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepCondition, Builder> {
      /// <summary>
      /// Lets the generic base class return the concrete Builder type from its chained methods.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance, marked read-only, so the first change makes a
      /// private copy instead of touching the shared instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying. The read-only flag ensures that the first setter copies
      /// it, so the source message is left as it was.
      /// </summary>
      internal Builder(TProtoStepCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with the default instance, a built message or another
      /// builder, and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepCondition result;

      /// <summary>
      /// Copy-on-write guard called before every change. While result is shared, it swaps in a new
      /// instance and copies the old one's fields into it; afterwards it returns result unchanged.
      /// </summary>
      private TProtoStepCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepCondition original = result;
          result = new TProtoStepCondition();
          // The flag must be cleared before MergeFrom, which itself calls PrepareBuilder. With the
          // flag still set, that call would copy again and recurse without end.
          resultIsReadOnly = false;
          // When original is the default instance, MergeFrom returns at once, so a fresh builder's
          // first change costs only the new empty instance.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, which always reports true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that reaches the message through this
      /// property always gets a private, writable copy.
      /// </summary>
      protected override TProtoStepCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Only drops the reference to the current result; it is not cleared in place. Messages
      /// already returned by BuildPartial keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, because either builder copies it before
      /// changing it. A writable result must be copied at once into a new builder, or the two
      /// builders would change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepCondition.Descriptor; }
      }

      public override TProtoStepCondition DefaultInstanceForType {
        get { return TProtoStepCondition.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result as the finished message without checking initialisation. A second call
      /// with no change in between returns the same instance.
      /// </summary>
      public override TProtoStepCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // The flag is set before freezing, so any later change through this builder copies first
        // and the returned message stays as it is.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Instances of this type take the typed merge below. Any other message is handed to the base
      /// class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepCondition) {
          return MergeFrom((TProtoStepCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepCondition other) {
        // The default instance has nothing set, so merging it changes nothing and need not copy
        // the result.
        if (other == TProtoStepCondition.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields set in other overwrite this builder's values. Fields unset in other leave
        // this builder's values alone, so merging {CmpType 2} into {CmpType 1, Func 3} gives
        // {CmpType 2, Func 3}.
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.HasExpCodeBuf) {
          ExpCodeBuf = other.ExpCodeBuf;
        }
        if (other.HasExpCode) {
          ExpCode = other.ExpCode;
        }
        if (other.HasExpCodeName) {
          ExpCodeName = other.ExpCodeName;
        }
        if (other.HasFunc) {
          Func = other.Func;
        }
        if (other.HasArrayType) {
          ArrayType = other.ArrayType;
        }
        if (other.HasArrayNum) {
          ArrayNum = other.ArrayNum;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        if (other.HasJumpStepNo) {
          JumpStepNo = other.JumpStepNo;
        }
        if (other.HasCmpDataF) {
          CmpDataF = other.CmpDataF;
        }
        if (other.HasCmpData) {
          CmpData = other.CmpData;
        }
        // Appends rather than replaces: merging a list [4] into [1, 2] gives [1, 2, 4].
        if (other.groupAction_.Count != 0) {
          result.groupAction_.Add(other.groupAction_);
        }
        if (other.HasGlobalType) {
          GlobalType = other.GlobalType;
        }
        if (other.HasGlobalUserID) {
          GlobalUserID = other.GlobalUserID;
        }
        if (other.HasGlobalVarID) {
          GlobalVarID = other.GlobalVarID;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasWaterFlow) {
          WaterFlow = other.WaterFlow;
        }
        if (other.HasWaterTemp) {
          WaterTemp = other.WaterTemp;
        }
        if (other.HasRateValue) {
          RateValue = other.RateValue;
        }
        if (other.HasRateTime) {
          RateTime = other.RateTime;
        }
        // Sub-messages are merged field by field through MergeEnvironment rather than replaced,
        // following the same rules one level down.
        if (other.HasEnvironment) {
          MergeEnvironment(other.Environment);
        }
        if (other.HasRandomMin) {
          RandomMin = other.RandomMin;
        }
        if (other.HasRandomMax) {
          RandomMax = other.RandomMax;
        }
        if (other.HasBmsSendSignal) {
          MergeBmsSendSignal(other.BmsSendSignal);
        }
        if (other.HasExtDevCondition) {
          MergeExtDevCondition(other.ExtDevCondition);
        }
        if (other.HasAutoPlcCond) {
          MergeAutoPlcCond(other.AutoPlcCond);
        }
        if (other.HasExtDevCondCmp) {
          MergeExtDevCondCmp(other.ExtDevCondCmp);
        }
        if (other.HasExtDevCondSet) {
          MergeExtDevCondSet(other.ExtDevCondSet);
        }
        // Unknown fields from other are combined with this builder's own, so neither set is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag-value pairs until the stream ends or an end-group tag appears. Each known tag is
      /// stored into result, and everything else goes to an unknown-field builder. A repeated
      /// scalar keeps the last value read, while the list and sub-messages accumulate.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Copies a shared result first, since the cases below write straight into result's fields.
        PrepareBuilder();
        // Created only when the first unrecognised field turns up. When the input has none, the
        // existing UnknownFields are left untouched at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input identified the field by name, not by number.
          // The name is turned into the numeric tag so the same switch handles both forms.
          if(tag == 0 && field_name != null) {
            // Ordinal binary search over the sorted names. For example, "CmpType" is found at
            // index 7, its tag is 8, and case 8 reads it. An unknown name gives a negative index.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepConditionFieldTags[field_ordinal];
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
              // Tag 0 with no name is not a valid field, so parsing stops with an invalid-tag
              // error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group. Parsing stops there without consuming
              // further input, after saving any unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept as an unknown field, so WriteTo can send it out
              // again unchanged.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes the read's result, so it is set only when a value was actually
              // read into the field.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 18: {
              result.hasExpCodeBuf = input.ReadBytes(ref result.expCodeBuf_);
              break;
            }
            case 26: {
              result.hasExpCode = input.ReadString(ref result.expCode_);
              break;
            }
            case 34: {
              result.hasExpCodeName = input.ReadString(ref result.expCodeName_);
              break;
            }
            case 40: {
              result.hasFunc = input.ReadUInt32(ref result.func_);
              break;
            }
            case 48: {
              result.hasArrayType = input.ReadUInt32(ref result.arrayType_);
              break;
            }
            case 56: {
              result.hasArrayNum = input.ReadUInt32(ref result.arrayNum_);
              break;
            }
            case 64: {
              object unknown;
              // ReadEnum succeeds only for numbers that are declared members of TCndOperator. An
              // undeclared number leaves OperatorCondition and its has-flag as they were and
              // reports the raw number through unknown.
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The undeclared number is kept as a varint unknown field with field number 8.
                // WriteTo then re-emits it, so, for example, a value 99 is not silently dropped.
                unknownFields.MergeVarintField(8, (ulong)(int)unknown);
              }
              break;
            }
            case 72: {
              result.hasJumpStepNo = input.ReadUInt32(ref result.jumpStepNo_);
              break;
            }
            case 81: {
              result.hasCmpDataF = input.ReadDouble(ref result.cmpDataF_);
              break;
            }
            case 88: {
              result.hasCmpData = input.ReadUInt32(ref result.cmpData_);
              break;
            }
            // Tag 96 is one unpacked varint element and tag 98 is the packed length-delimited form
            // (12*8+2). Both are accepted and appended to the same list, so a stream can mix them.
            case 96:
            case 98: {
              input.ReadUInt32Array(tag, field_name, result.groupAction_);
              break;
            }
            case 104: {
              result.hasGlobalType = input.ReadUInt32(ref result.globalType_);
              break;
            }
            case 112: {
              result.hasGlobalUserID = input.ReadUInt32(ref result.globalUserID_);
              break;
            }
            case 120: {
              result.hasGlobalVarID = input.ReadUInt32(ref result.globalVarID_);
              break;
            }
            case 128: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 141: {
              result.hasWaterFlow = input.ReadFloat(ref result.waterFlow_);
              break;
            }
            case 149: {
              result.hasWaterTemp = input.ReadFloat(ref result.waterTemp_);
              break;
            }
            case 157: {
              result.hasRateValue = input.ReadFloat(ref result.rateValue_);
              break;
            }
            case 160: {
              result.hasRateTime = input.ReadUInt32(ref result.rateTime_);
              break;
            }
            case 170: {
              // Each occurrence of field 21 is read into a fresh sub-builder. When the field is
              // already present, the previous value is merged in first, so two occurrences on the
              // wire combine rather than the later one replacing the earlier.
              global::SELNEVEX.TProtoEnvironment.Builder subBuilder = global::SELNEVEX.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips initialisation checks. Assigning through the Environment
              // property goes to SetEnvironment, which sets the has-flag.
              Environment = subBuilder.BuildPartial();
              break;
            }
            case 181: {
              result.hasRandomMin = input.ReadFloat(ref result.randomMin_);
              break;
            }
            case 189: {
              result.hasRandomMax = input.ReadFloat(ref result.randomMax_);
              break;
            }
            case 194: {
              // Same merge-then-read pattern as Environment, here for field 24.
              global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder subBuilder = global::SELNEVEX.TProtoBmsTriggerSendSignal.CreateBuilder();
              if (result.hasBmsSendSignal) {
                subBuilder.MergeFrom(BmsSendSignal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BmsSendSignal = subBuilder.BuildPartial();
              break;
            }
            case 202: {
              // Same merge-then-read pattern for field 25; repeated occurrences accumulate into
              // one ExtDevCondition.
              global::SELNEVEX.TProtoExtDevCondition.Builder subBuilder = global::SELNEVEX.TProtoExtDevCondition.CreateBuilder();
              if (result.hasExtDevCondition) {
                subBuilder.MergeFrom(ExtDevCondition);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondition = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              // Same merge-then-read pattern for field 26.
              global::SELNEVEX.TProtoAutoPlcCondition.Builder subBuilder = global::SELNEVEX.TProtoAutoPlcCondition.CreateBuilder();
              if (result.hasAutoPlcCond) {
                subBuilder.MergeFrom(AutoPlcCond);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoPlcCond = subBuilder.BuildPartial();
              break;
            }
            case 218: {
              // Same merge-then-read pattern for field 27.
              global::SELNEVEX.TProtoExtDevCondCmp.Builder subBuilder = global::SELNEVEX.TProtoExtDevCondCmp.CreateBuilder();
              if (result.hasExtDevCondCmp) {
                subBuilder.MergeFrom(ExtDevCondCmp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondCmp = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              // Same merge-then-read pattern for field 28, the last case in the switch.
              global::SELNEVEX.TProtoExtDevCondSet.Builder subBuilder = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder();
              if (result.hasExtDevCondSet) {
                subBuilder.MergeFrom(ExtDevCondSet);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondSet = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Replaces UnknownFields only when something unknown was read. The builder was seeded with
        // the existing set, so earlier unknown fields are kept.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never forces a
      /// copy of a shared instance.
      /// </summary>
      public bool HasCmpType {
        get { return result.hasCmpType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CmpType {
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value. WriteTo then skips the field, and the getter
      /// returns the same value as on a fresh instance.
      /// </summary>
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      public bool HasExpCodeBuf {
        get { return result.hasExpCodeBuf; }
      }
      public pb::ByteString ExpCodeBuf {
        get { return result.ExpCodeBuf; }
        set { SetExpCodeBuf(value); }
      }
      public Builder SetExpCodeBuf(pb::ByteString value) {
        // The null check comes before PrepareBuilder, so a rejected call leaves a shared result
        // unshared and uncopied.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeBuf = true;
        result.expCodeBuf_ = value;
        return this;
      }
      /// <summary>
      /// Restores ByteString.Empty rather than null, keeping the getter's never-null rule.
      /// </summary>
      public Builder ClearExpCodeBuf() {
        PrepareBuilder();
        result.hasExpCodeBuf = false;
        result.expCodeBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasExpCode {
        get { return result.hasExpCode; }
      }
      public string ExpCode {
        get { return result.ExpCode; }
        set { SetExpCode(value); }
      }
      public Builder SetExpCode(string value) {
        // A null string is rejected here. The message's ExpCode getter therefore never returns
        // null, whether the field was set or cleared.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCode = true;
        result.expCode_ = value;
        return this;
      }
      public Builder ClearExpCode() {
        PrepareBuilder();
        result.hasExpCode = false;
        result.expCode_ = "";
        return this;
      }

      public bool HasExpCodeName {
        get { return result.hasExpCodeName; }
      }
      public string ExpCodeName {
        get { return result.ExpCodeName; }
        set { SetExpCodeName(value); }
      }
      public Builder SetExpCodeName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeName = true;
        result.expCodeName_ = value;
        return this;
      }
      public Builder ClearExpCodeName() {
        PrepareBuilder();
        result.hasExpCodeName = false;
        result.expCodeName_ = "";
        return this;
      }

      public bool HasFunc {
        get { return result.hasFunc; }
      }
      [global::System.CLSCompliant(false)]
      public uint Func {
        get { return result.Func; }
        set { SetFunc(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFunc(uint value) {
        PrepareBuilder();
        result.hasFunc = true;
        result.func_ = value;
        return this;
      }
      public Builder ClearFunc() {
        PrepareBuilder();
        result.hasFunc = false;
        result.func_ = 0;
        return this;
      }

      public bool HasArrayType {
        get { return result.hasArrayType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ArrayType {
        get { return result.ArrayType; }
        set { SetArrayType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetArrayType(uint value) {
        PrepareBuilder();
        result.hasArrayType = true;
        result.arrayType_ = value;
        return this;
      }
      public Builder ClearArrayType() {
        PrepareBuilder();
        result.hasArrayType = false;
        result.arrayType_ = 0;
        return this;
      }

      public bool HasArrayNum {
        get { return result.hasArrayNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint ArrayNum {
        get { return result.ArrayNum; }
        set { SetArrayNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetArrayNum(uint value) {
        PrepareBuilder();
        result.hasArrayNum = true;
        result.arrayNum_ = value;
        return this;
      }
      public Builder ClearArrayNum() {
        PrepareBuilder();
        result.hasArrayNum = false;
        result.arrayNum_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }
      public global::SELNEVEX.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }
      /// <summary>
      /// Stores any TCndOperator value without checking that it is a declared member. WriteTo would
      /// write such a value's number as is.
      /// </summary>
      public Builder SetOperatorCondition(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }
      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasJumpStepNo {
        get { return result.hasJumpStepNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint JumpStepNo {
        get { return result.JumpStepNo; }
        set { SetJumpStepNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetJumpStepNo(uint value) {
        PrepareBuilder();
        result.hasJumpStepNo = true;
        result.jumpStepNo_ = value;
        return this;
      }
      public Builder ClearJumpStepNo() {
        PrepareBuilder();
        result.hasJumpStepNo = false;
        result.jumpStepNo_ = 0;
        return this;
      }

      public bool HasCmpDataF {
        get { return result.hasCmpDataF; }
      }
      public double CmpDataF {
        get { return result.CmpDataF; }
        set { SetCmpDataF(value); }
      }
      /// <summary>
      /// Stores the double as given. NaN and infinities are kept and count as set, just like any
      /// other value.
      /// </summary>
      public Builder SetCmpDataF(double value) {
        PrepareBuilder();
        result.hasCmpDataF = true;
        result.cmpDataF_ = value;
        return this;
      }
      public Builder ClearCmpDataF() {
        PrepareBuilder();
        result.hasCmpDataF = false;
        result.cmpDataF_ = 0D;
        return this;
      }

      public bool HasCmpData {
        get { return result.hasCmpData; }
      }
      [global::System.CLSCompliant(false)]
      public uint CmpData {
        get { return result.CmpData; }
        set { SetCmpData(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmpData(uint value) {
        PrepareBuilder();
        result.hasCmpData = true;
        result.cmpData_ = value;
        return this;
      }
      public Builder ClearCmpData() {
        PrepareBuilder();
        result.hasCmpData = false;
        result.cmpData_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own mutable list, after copying a shared result. Changes made
      /// through the list act like AddGroupAction, but once BuildPartial freezes it, the list must
      /// not be written through again.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupActionList {
        get { return PrepareBuilder().groupAction_; }
      }
      public int GroupActionCount {
        // Reads the count without PrepareBuilder, so no copy is made just to look.
        get { return result.GroupActionCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetGroupAction(int index) {
        return result.GetGroupAction(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGroupAction(int index, uint value) {
        PrepareBuilder();
        result.groupAction_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddGroupAction(uint value) {
        PrepareBuilder();
        result.groupAction_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroupAction(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.groupAction_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; a message built earlier keeps its own frozen list.
      /// </summary>
      public Builder ClearGroupAction() {
        PrepareBuilder();
        result.groupAction_.Clear();
        return this;
      }

      public bool HasGlobalType {
        get { return result.hasGlobalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalType {
        get { return result.GlobalType; }
        set { SetGlobalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalType(uint value) {
        PrepareBuilder();
        result.hasGlobalType = true;
        result.globalType_ = value;
        return this;
      }
      public Builder ClearGlobalType() {
        PrepareBuilder();
        result.hasGlobalType = false;
        result.globalType_ = 0;
        return this;
      }

      public bool HasGlobalUserID {
        get { return result.hasGlobalUserID; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalUserID {
        get { return result.GlobalUserID; }
        set { SetGlobalUserID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalUserID(uint value) {
        PrepareBuilder();
        result.hasGlobalUserID = true;
        result.globalUserID_ = value;
        return this;
      }
      public Builder ClearGlobalUserID() {
        PrepareBuilder();
        result.hasGlobalUserID = false;
        result.globalUserID_ = 0;
        return this;
      }

      public bool HasGlobalVarID {
        get { return result.hasGlobalVarID; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalVarID {
        get { return result.GlobalVarID; }
        set { SetGlobalVarID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVarID(uint value) {
        PrepareBuilder();
        result.hasGlobalVarID = true;
        result.globalVarID_ = value;
        return this;
      }
      public Builder ClearGlobalVarID() {
        PrepareBuilder();
        result.hasGlobalVarID = false;
        result.globalVarID_ = 0;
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

      public bool HasWaterFlow {
        get { return result.hasWaterFlow; }
      }
      public float WaterFlow {
        get { return result.WaterFlow; }
        set { SetWaterFlow(value); }
      }
      /// <summary>
      /// Float setters keep the value as given, with no range check, and mark the field as set.
      /// </summary>
      public Builder SetWaterFlow(float value) {
        PrepareBuilder();
        result.hasWaterFlow = true;
        result.waterFlow_ = value;
        return this;
      }
      public Builder ClearWaterFlow() {
        PrepareBuilder();
        result.hasWaterFlow = false;
        result.waterFlow_ = 0F;
        return this;
      }

      public bool HasWaterTemp {
        get { return result.hasWaterTemp; }
      }
      public float WaterTemp {
        get { return result.WaterTemp; }
        set { SetWaterTemp(value); }
      }
      public Builder SetWaterTemp(float value) {
        PrepareBuilder();
        result.hasWaterTemp = true;
        result.waterTemp_ = value;
        return this;
      }
      public Builder ClearWaterTemp() {
        PrepareBuilder();
        result.hasWaterTemp = false;
        result.waterTemp_ = 0F;
        return this;
      }

      public bool HasRateValue {
        get { return result.hasRateValue; }
      }
      public float RateValue {
        get { return result.RateValue; }
        set { SetRateValue(value); }
      }
      public Builder SetRateValue(float value) {
        PrepareBuilder();
        result.hasRateValue = true;
        result.rateValue_ = value;
        return this;
      }
      public Builder ClearRateValue() {
        PrepareBuilder();
        result.hasRateValue = false;
        result.rateValue_ = 0F;
        return this;
      }

      public bool HasRateTime {
        get { return result.hasRateTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint RateTime {
        get { return result.RateTime; }
        set { SetRateTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRateTime(uint value) {
        PrepareBuilder();
        result.hasRateTime = true;
        result.rateTime_ = value;
        return this;
      }
      public Builder ClearRateTime() {
        PrepareBuilder();
        result.hasRateTime = false;
        result.rateTime_ = 0;
        return this;
      }

      public bool HasEnvironment {
       get { return result.hasEnvironment; }
      }
      public global::SELNEVEX.TProtoEnvironment Environment {
        get { return result.Environment; }
        set { SetEnvironment(value); }
      }
      /// <summary>
      /// Replaces any existing Environment outright, unlike MergeEnvironment, which combines the
      /// two.
      /// </summary>
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }
      /// <summary>
      /// Uses Build rather than BuildPartial on the sub-builder, so the sub-builder's own checks
      /// run before the value is stored.
      /// </summary>
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with the current Environment when one is set. Otherwise value is stored as
      /// is, and the field is marked as set in both cases.
      /// </summary>
      public Builder MergeEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A present value that is the default instance holds nothing to keep. Replacing it saves
        // building an empty merge, and the outcome is the same.
        if (result.hasEnvironment &&
            result.environment_ != global::SELNEVEX.TProtoEnvironment.DefaultInstance) {
            // Builds a new instance from the existing one plus value, so neither input message is
            // changed.
            result.environment_ = global::SELNEVEX.TProtoEnvironment.CreateBuilder(result.environment_).MergeFrom(value).BuildPartial();
        } else {
          result.environment_ = value;
        }
        result.hasEnvironment = true;
        return this;
      }
      /// <summary>
      /// Sets the reference back to null. The getter then substitutes the default instance again,
      /// and WriteTo skips field 21.
      /// </summary>
      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      public bool HasRandomMin {
        get { return result.hasRandomMin; }
      }
      public float RandomMin {
        get { return result.RandomMin; }
        set { SetRandomMin(value); }
      }
      /// <summary>
      /// RandomMin and RandomMax are stored separately with no check between them. Each one's
      /// has-flag is independent of the other's.
      /// </summary>
      public Builder SetRandomMin(float value) {
        PrepareBuilder();
        result.hasRandomMin = true;
        result.randomMin_ = value;
        return this;
      }
      public Builder ClearRandomMin() {
        PrepareBuilder();
        result.hasRandomMin = false;
        result.randomMin_ = 0F;
        return this;
      }

      public bool HasRandomMax {
        get { return result.hasRandomMax; }
      }
      public float RandomMax {
        get { return result.RandomMax; }
        set { SetRandomMax(value); }
      }
      public Builder SetRandomMax(float value) {
        PrepareBuilder();
        result.hasRandomMax = true;
        result.randomMax_ = value;
        return this;
      }
      public Builder ClearRandomMax() {
        PrepareBuilder();
        result.hasRandomMax = false;
        result.randomMax_ = 0F;
        return this;
      }

      public bool HasBmsSendSignal {
       get { return result.hasBmsSendSignal; }
      }
      public global::SELNEVEX.TProtoBmsTriggerSendSignal BmsSendSignal {
        get { return result.BmsSendSignal; }
        set { SetBmsSendSignal(value); }
      }
      /// <summary>
      /// Replaces any existing BmsSendSignal sub-message; use MergeBmsSendSignal to combine
      /// instead.
      /// </summary>
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder with Build before storing it, so the stored value is a finished
      /// message.
      /// </summary>
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default BmsSendSignal and otherwise stores value directly;
      /// either way HasBmsSendSignal ends up true.
      /// </summary>
      public Builder MergeBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBmsSendSignal &&
            result.bmsSendSignal_ != global::SELNEVEX.TProtoBmsTriggerSendSignal.DefaultInstance) {
            result.bmsSendSignal_ = global::SELNEVEX.TProtoBmsTriggerSendSignal.CreateBuilder(result.bmsSendSignal_).MergeFrom(value).BuildPartial();
        } else {
          result.bmsSendSignal_ = value;
        }
        result.hasBmsSendSignal = true;
        return this;
      }
      /// <summary>
      /// Null here means unset; readers see the default instance.
      /// </summary>
      public Builder ClearBmsSendSignal() {
        PrepareBuilder();
        result.hasBmsSendSignal = false;
        result.bmsSendSignal_ = null;
        return this;
      }

      public bool HasExtDevCondition {
       get { return result.hasExtDevCondition; }
      }
      public global::SELNEVEX.TProtoExtDevCondition ExtDevCondition {
        get { return result.ExtDevCondition; }
        set { SetExtDevCondition(value); }
      }
      /// <summary>
      /// Replaces any existing ExtDevCondition, after rejecting null.
      /// </summary>
      public Builder SetExtDevCondition(global::SELNEVEX.TProtoExtDevCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondition = true;
        result.extDevCondition_ = value;
        return this;
      }
      public Builder SetExtDevCondition(global::SELNEVEX.TProtoExtDevCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondition = true;
        result.extDevCondition_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field-by-field merge into a present ExtDevCondition; an absent or default one is simply
      /// replaced by value.
      /// </summary>
      public Builder MergeExtDevCondition(global::SELNEVEX.TProtoExtDevCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondition &&
            result.extDevCondition_ != global::SELNEVEX.TProtoExtDevCondition.DefaultInstance) {
            result.extDevCondition_ = global::SELNEVEX.TProtoExtDevCondition.CreateBuilder(result.extDevCondition_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondition_ = value;
        }
        result.hasExtDevCondition = true;
        return this;
      }
      /// <summary>
      /// Drops the sub-message reference, so field 25 is neither written nor sized until set again.
      /// </summary>
      public Builder ClearExtDevCondition() {
        PrepareBuilder();
        result.hasExtDevCondition = false;
        result.extDevCondition_ = null;
        return this;
      }

      public bool HasAutoPlcCond {
       get { return result.hasAutoPlcCond; }
      }
      public global::SELNEVEX.TProtoAutoPlcCondition AutoPlcCond {
        get { return result.AutoPlcCond; }
        set { SetAutoPlcCond(value); }
      }
      /// <summary>
      /// Replaces any existing AutoPlcCond, after rejecting null.
      /// </summary>
      public Builder SetAutoPlcCond(global::SELNEVEX.TProtoAutoPlcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoPlcCond = true;
        result.autoPlcCond_ = value;
        return this;
      }
      public Builder SetAutoPlcCond(global::SELNEVEX.TProtoAutoPlcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoPlcCond = true;
        result.autoPlcCond_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into a present, non-default AutoPlcCond through a new sub-builder, leaving
      /// both originals unchanged.
      /// </summary>
      public Builder MergeAutoPlcCond(global::SELNEVEX.TProtoAutoPlcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoPlcCond &&
            result.autoPlcCond_ != global::SELNEVEX.TProtoAutoPlcCondition.DefaultInstance) {
            result.autoPlcCond_ = global::SELNEVEX.TProtoAutoPlcCondition.CreateBuilder(result.autoPlcCond_).MergeFrom(value).BuildPartial();
        } else {
          result.autoPlcCond_ = value;
        }
        result.hasAutoPlcCond = true;
        return this;
      }
      /// <summary>
      /// Resets field 26 to unset; readers get the default instance again.
      /// </summary>
      public Builder ClearAutoPlcCond() {
        PrepareBuilder();
        result.hasAutoPlcCond = false;
        result.autoPlcCond_ = null;
        return this;
      }

      public bool HasExtDevCondCmp {
       get { return result.hasExtDevCondCmp; }
      }
      public global::SELNEVEX.TProtoExtDevCondCmp ExtDevCondCmp {
        get { return result.ExtDevCondCmp; }
        set { SetExtDevCondCmp(value); }
      }
      /// <summary>
      /// Replaces any existing ExtDevCondCmp, after rejecting null.
      /// </summary>
      public Builder SetExtDevCondCmp(global::SELNEVEX.TProtoExtDevCondCmp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondCmp = true;
        result.extDevCondCmp_ = value;
        return this;
      }
      public Builder SetExtDevCondCmp(global::SELNEVEX.TProtoExtDevCondCmp.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondCmp = true;
        result.extDevCondCmp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a present, non-default ExtDevCondCmp and otherwise stores value directly; this
      /// is the same path the typed MergeFrom uses for field 27.
      /// </summary>
      public Builder MergeExtDevCondCmp(global::SELNEVEX.TProtoExtDevCondCmp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondCmp &&
            result.extDevCondCmp_ != global::SELNEVEX.TProtoExtDevCondCmp.DefaultInstance) {
            result.extDevCondCmp_ = global::SELNEVEX.TProtoExtDevCondCmp.CreateBuilder(result.extDevCondCmp_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondCmp_ = value;
        }
        result.hasExtDevCondCmp = true;
        return this;
      }
      /// <summary>
      /// Resets field 27 to unset with a null reference.
      /// </summary>
      public Builder ClearExtDevCondCmp() {
        PrepareBuilder();
        result.hasExtDevCondCmp = false;
        result.extDevCondCmp_ = null;
        return this;
      }

      public bool HasExtDevCondSet {
       get { return result.hasExtDevCondSet; }
      }
      public global::SELNEVEX.TProtoExtDevCondSet ExtDevCondSet {
        get { return result.ExtDevCondSet; }
        set { SetExtDevCondSet(value); }
      }
      /// <summary>
      /// Replaces any existing ExtDevCondSet, after rejecting null.
      /// </summary>
      public Builder SetExtDevCondSet(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondSet = true;
        result.extDevCondSet_ = value;
        return this;
      }
      public Builder SetExtDevCondSet(global::SELNEVEX.TProtoExtDevCondSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondSet = true;
        result.extDevCondSet_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a present, non-default ExtDevCondSet through a new sub-builder; this is the
      /// same path the parser's field-28 case reaches through the property setter, after
      /// pre-merging.
      /// </summary>
      public Builder MergeExtDevCondSet(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondSet &&
            result.extDevCondSet_ != global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance) {
            result.extDevCondSet_ = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder(result.extDevCondSet_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondSet_ = value;
        }
        result.hasExtDevCondSet = true;
        return this;
      }
      /// <summary>
      /// Resets field 28, the last field, to unset; WriteTo and CalcSerializedSize then skip it.
      /// </summary>
      public Builder ClearExtDevCondSet() {
        PrepareBuilder();
        result.hasExtDevCondSet = false;
        result.extDevCondSet_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
