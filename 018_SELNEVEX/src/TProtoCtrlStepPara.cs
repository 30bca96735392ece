// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCtrlStepPara of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlStepPara : pb::GeneratedMessage<TProtoCtrlStepPara, TProtoCtrlStepPara.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no scalar set and three empty lists. MakeReadOnly freezes those lists,
    /// so the list properties of this shared instance cannot be used to add items to it.
    /// </summary>
    private static readonly TProtoCtrlStepPara defaultInstance = new TProtoCtrlStepPara().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order for the binary search in Builder.MergeFrom, and the tags
    /// array below runs parallel to it: BmsData at index 0 pairs with 178, SmbusPath at index 18
    /// with 218. A new field needs its name inserted in sorted position and its tag at the same
    /// index. WriteTo's field_names indices shift with that insertion.
    /// </summary>
    private static readonly string[] _tProtoCtrlStepParaFieldNames = new string[] { "BmsData", "CanDbcCount", "CtrlType", "Environment", "ExtDevCtrlBlock", "ExtDevCtrlData", "Flow", "HumidityVar", "LeakVar", "ModeOpenClose", "OcvMaxTestCount", "OcvMode", "PolarStatus", "PressVar", "PressureSensorCtrl", "Rs485BinData", "Rs485DbcCount", "SmbusBin", "SmbusPath", "SyncTime", "TempVar", "Thickness", "VaccuumVar", "VacuumMethod", "VacuumN2TriggerValue", "VacuumType", "ValveCloseTime", "ValveOpenTime", "Voc" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus the wire type. Varint fields end
    /// in 0 (CtrlType, field 1, gives 8). Float fields end in 5 (VaccuumVar, field 3, gives 29).
    /// Strings and messages end in 2 (Environment, field 21, gives 170).
    /// </summary>
    private static readonly uint[] _tProtoCtrlStepParaFieldTags = new uint[] { 178, 200, 8, 170, 234, 226, 125, 109, 69, 88, 144, 136, 96, 77, 152, 186, 208, 194, 218, 16, 85, 112, 29, 32, 160, 40, 56, 48, 133 };
    public static TProtoCtrlStepPara DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlStepPara DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlStepPara ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table come from StepInfo, whose static setup the static
    /// constructor forces to run first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlStepPara__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlStepPara, TProtoCtrlStepPara.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlStepPara__FieldAccessorTable; }
    }

    public const int CtrlTypeFieldNumber = 1;
    /// <summary>
    /// Every scalar field pairs a has-flag with its value. The flag, not the value, decides whether
    /// WriteTo and CalcSerializedSize include the field, so a field explicitly set to 0 is still
    /// sent.
    /// </summary>
    private bool hasCtrlType;
    private uint ctrlType_;
    public bool HasCtrlType {
      get { return hasCtrlType; }
    }
    /// <summary>
    /// Marked not CLS-compliant because uint is outside the Common Language Specification; the same
    /// applies to each uint member below.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint CtrlType {
      get { return ctrlType_; }
    }

    public const int SyncTimeFieldNumber = 2;
    private bool hasSyncTime;
    private uint syncTime_;
    public bool HasSyncTime {
      get { return hasSyncTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint SyncTime {
      get { return syncTime_; }
    }

    public const int VaccuumVarFieldNumber = 3;
    private bool hasVaccuumVar;
    /// <summary>
    /// Float fields travel as 4 fixed bytes, so their encoded size does not depend on the value.
    /// </summary>
    private float vaccuumVar_;
    public bool HasVaccuumVar {
      get { return hasVaccuumVar; }
    }
    public float VaccuumVar {
      get { return vaccuumVar_; }
    }

    public const int VacuumMethodFieldNumber = 4;
    private bool hasVacuumMethod;
    private uint vacuumMethod_;
    public bool HasVacuumMethod {
      get { return hasVacuumMethod; }
    }
    [global::System.CLSCompliant(false)]
    public uint VacuumMethod {
      get { return vacuumMethod_; }
    }

    public const int VacuumTypeFieldNumber = 5;
    private bool hasVacuumType;
    private uint vacuumType_;
    public bool HasVacuumType {
      get { return hasVacuumType; }
    }
    [global::System.CLSCompliant(false)]
    public uint VacuumType {
      get { return vacuumType_; }
    }

    public const int ValveOpenTimeFieldNumber = 6;
    private bool hasValveOpenTime;
    private uint valveOpenTime_;
    public bool HasValveOpenTime {
      get { return hasValveOpenTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint ValveOpenTime {
      get { return valveOpenTime_; }
    }

    public const int ValveCloseTimeFieldNumber = 7;
    private bool hasValveCloseTime;
    private uint valveCloseTime_;
    public bool HasValveCloseTime {
      get { return hasValveCloseTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint ValveCloseTime {
      get { return valveCloseTime_; }
    }

    public const int LeakVarFieldNumber = 8;
    private bool hasLeakVar;
    private float leakVar_;
    public bool HasLeakVar {
      get { return hasLeakVar; }
    }
    public float LeakVar {
      get { return leakVar_; }
    }

    public const int PressVarFieldNumber = 9;
    private bool hasPressVar;
    private float pressVar_;
    public bool HasPressVar {
      get { return hasPressVar; }
    }
    public float PressVar {
      get { return pressVar_; }
    }

    public const int TempVarFieldNumber = 10;
    private bool hasTempVar;
    private float tempVar_;
    public bool HasTempVar {
      get { return hasTempVar; }
    }
    public float TempVar {
      get { return tempVar_; }
    }

    public const int ModeOpenCloseFieldNumber = 11;
    private bool hasModeOpenClose;
    private uint modeOpenClose_;
    public bool HasModeOpenClose {
      get { return hasModeOpenClose; }
    }
    [global::System.CLSCompliant(false)]
    public uint ModeOpenClose {
      get { return modeOpenClose_; }
    }

    public const int PolarStatusFieldNumber = 12;
    private bool hasPolarStatus;
    private uint polarStatus_;
    public bool HasPolarStatus {
      get { return hasPolarStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint PolarStatus {
      get { return polarStatus_; }
    }

    public const int HumidityVarFieldNumber = 13;
    private bool hasHumidityVar;
    private float humidityVar_;
    public bool HasHumidityVar {
      get { return hasHumidityVar; }
    }
    public float HumidityVar {
      get { return humidityVar_; }
    }

    public const int ThicknessFieldNumber = 14;
    private bool hasThickness;
    private uint thickness_;
    public bool HasThickness {
      get { return hasThickness; }
    }
    [global::System.CLSCompliant(false)]
    public uint Thickness {
      get { return thickness_; }
    }

    public const int FlowFieldNumber = 15;
    private bool hasFlow;
    private float flow_;
    public bool HasFlow {
      get { return hasFlow; }
    }
    public float Flow {
      get { return flow_; }
    }

    public const int VocFieldNumber = 16;
    private bool hasVoc;
    private float voc_;
    public bool HasVoc {
      get { return hasVoc; }
    }
    public float Voc {
      get { return voc_; }
    }

    public const int OcvModeFieldNumber = 17;
    private bool hasOcvMode;
    private uint ocvMode_;
    public bool HasOcvMode {
      get { return hasOcvMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint OcvMode {
      get { return ocvMode_; }
    }

    public const int OcvMaxTestCountFieldNumber = 18;
    private bool hasOcvMaxTestCount;
    private uint ocvMaxTestCount_;
    public bool HasOcvMaxTestCount {
      get { return hasOcvMaxTestCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint OcvMaxTestCount {
      get { return ocvMaxTestCount_; }
    }

    public const int PressureSensorCtrlFieldNumber = 19;
    private bool hasPressureSensorCtrl;
    private uint pressureSensorCtrl_;
    public bool HasPressureSensorCtrl {
      get { return hasPressureSensorCtrl; }
    }
    [global::System.CLSCompliant(false)]
    public uint PressureSensorCtrl {
      get { return pressureSensorCtrl_; }
    }

    public const int VacuumN2TriggerValueFieldNumber = 20;
    private bool hasVacuumN2TriggerValue;
    private uint vacuumN2TriggerValue_;
    public bool HasVacuumN2TriggerValue {
      get { return hasVacuumN2TriggerValue; }
    }
    [global::System.CLSCompliant(false)]
    public uint VacuumN2TriggerValue {
      get { return vacuumN2TriggerValue_; }
    }

    public const int EnvironmentFieldNumber = 21;
    private bool hasEnvironment;
    /// <summary>
    /// Null until set. The Environment getter substitutes DefaultInstance, so callers never get
    /// null and must use HasEnvironment to tell an absent value from an empty one.
    /// </summary>
    private global::SELNEVEX.TProtoEnvironment environment_;
    public bool HasEnvironment {
      get { return hasEnvironment; }
    }
    public global::SELNEVEX.TProtoEnvironment Environment {
      get { return environment_ ?? global::SELNEVEX.TProtoEnvironment.DefaultInstance; }
    }

    public const int BmsDataFieldNumber = 22;
    /// <summary>
    /// Repeated fields have no has-flag: an empty list means absent and WriteTo skips it.
    /// MakeReadOnly freezes the list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> bmsData_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    /// <summary>
    /// Returns the list object itself, typed as IList; on a built message it is frozen.
    /// </summary>
    public scg::IList<global::SELNEVEX.DBCItem> BmsDataList {
      get { return bmsData_; }
    }
    public int BmsDataCount {
      get { return bmsData_.Count; }
    }
    /// <summary>
    /// Plain indexer access; index must lie in 0..BmsDataCount-1.
    /// </summary>
    public global::SELNEVEX.DBCItem GetBmsData(int index) {
      return bmsData_[index];
    }

    public const int Rs485BinDataFieldNumber = 23;
    private pbc::PopsicleList<global::SELNEVEX.DBCItem> rs485BinData_ = new pbc::PopsicleList<global::SELNEVEX.DBCItem>();
    public scg::IList<global::SELNEVEX.DBCItem> Rs485BinDataList {
      get { return rs485BinData_; }
    }
    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }
    public global::SELNEVEX.DBCItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }

    public const int SmbusBinFieldNumber = 24;
    /// <summary>
    /// Holds SmbusItem messages, unlike the two DBCItem lists above.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.SmbusItem> smbusBin_ = new pbc::PopsicleList<global::SELNEVEX.SmbusItem>();
    public scg::IList<global::SELNEVEX.SmbusItem> SmbusBinList {
      get { return smbusBin_; }
    }
    public int SmbusBinCount {
      get { return smbusBin_.Count; }
    }
    public global::SELNEVEX.SmbusItem GetSmbusBin(int index) {
      return smbusBin_[index];
    }

    public const int CanDbcCountFieldNumber = 25;
    private bool hasCanDbcCount;
    private uint canDbcCount_;
    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int Rs485DbcCountFieldNumber = 26;
    private bool hasRs485DbcCount;
    private uint rs485DbcCount_;
    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusPathFieldNumber = 27;
    private bool hasSmbusPath;
    /// <summary>
    /// Starts as an empty string, so SmbusPath never returns null; presence is tracked by
    /// hasSmbusPath.
    /// </summary>
    private string smbusPath_ = "";
    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }
    public string SmbusPath {
      get { return smbusPath_; }
    }

    public const int ExtDevCtrlDataFieldNumber = 28;
    private bool hasExtDevCtrlData;
    /// <summary>
    /// Like environment_, null until set and replaced by DefaultInstance in the getter; the same
    /// holds for extDevCtrlBlock_.
    /// </summary>
    private global::SELNEVEX.TProtoExtDevCtrlData extDevCtrlData_;
    public bool HasExtDevCtrlData {
      get { return hasExtDevCtrlData; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlData ExtDevCtrlData {
      get { return extDevCtrlData_ ?? global::SELNEVEX.TProtoExtDevCtrlData.DefaultInstance; }
    }

    public const int ExtDevCtrlBlockFieldNumber = 29;
    private bool hasExtDevCtrlBlock;
    private global::SELNEVEX.TProtoExtDevCtrlBlock extDevCtrlBlock_;
    public bool HasExtDevCtrlBlock {
      get { return hasExtDevCtrlBlock; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlBlock ExtDevCtrlBlock {
      get { return extDevCtrlBlock_ ?? global::SELNEVEX.TProtoExtDevCtrlBlock.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so this returns true whatever the content; nested messages are not
    /// checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in ascending field-number order, 1 to 29, each with its number and
    /// its name from the sorted names array. For example, SyncTime is field 2 but field_names[19].
    /// Unknown fields kept from parsing go last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The result is discarded; the call only fills memoizedSerializedSize before writing.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlStepParaFieldNames;
      if (hasCtrlType) {
        output.WriteUInt32(1, field_names[2], CtrlType);
      }
      if (hasSyncTime) {
        output.WriteUInt32(2, field_names[19], SyncTime);
      }
      if (hasVaccuumVar) {
        output.WriteFloat(3, field_names[22], VaccuumVar);
      }
      if (hasVacuumMethod) {
        output.WriteUInt32(4, field_names[23], VacuumMethod);
      }
      if (hasVacuumType) {
        output.WriteUInt32(5, field_names[25], VacuumType);
      }
      if (hasValveOpenTime) {
        output.WriteUInt32(6, field_names[27], ValveOpenTime);
      }
      if (hasValveCloseTime) {
        output.WriteUInt32(7, field_names[26], ValveCloseTime);
      }
      if (hasLeakVar) {
        output.WriteFloat(8, field_names[8], LeakVar);
      }
      if (hasPressVar) {
        output.WriteFloat(9, field_names[13], PressVar);
      }
      if (hasTempVar) {
        output.WriteFloat(10, field_names[20], TempVar);
      }
      if (hasModeOpenClose) {
        output.WriteUInt32(11, field_names[9], ModeOpenClose);
      }
      if (hasPolarStatus) {
        output.WriteUInt32(12, field_names[12], PolarStatus);
      }
      if (hasHumidityVar) {
        output.WriteFloat(13, field_names[7], HumidityVar);
      }
      if (hasThickness) {
        output.WriteUInt32(14, field_names[21], Thickness);
      }
      if (hasFlow) {
        output.WriteFloat(15, field_names[6], Flow);
      }
      if (hasVoc) {
        output.WriteFloat(16, field_names[28], Voc);
      }
      if (hasOcvMode) {
        output.WriteUInt32(17, field_names[11], OcvMode);
      }
      if (hasOcvMaxTestCount) {
        output.WriteUInt32(18, field_names[10], OcvMaxTestCount);
      }
      if (hasPressureSensorCtrl) {
        output.WriteUInt32(19, field_names[14], PressureSensorCtrl);
      }
      if (hasVacuumN2TriggerValue) {
        output.WriteUInt32(20, field_names[24], VacuumN2TriggerValue);
      }
      if (hasEnvironment) {
        // Nested messages are written length-delimited, with the length taken from their own
        // SerializedSize.
        output.WriteMessage(21, field_names[3], Environment);
      }
      // Each list element is written as its own field-22 entry; an empty list writes nothing.
      if (bmsData_.Count > 0) {
        output.WriteMessageArray(22, field_names[0], bmsData_);
      }
      if (rs485BinData_.Count > 0) {
        output.WriteMessageArray(23, field_names[15], rs485BinData_);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray(24, field_names[17], smbusBin_);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(25, field_names[1], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(26, field_names[16], Rs485DbcCount);
      }
      if (hasSmbusPath) {
        output.WriteString(27, field_names[18], SmbusPath);
      }
      if (hasExtDevCtrlData) {
        output.WriteMessage(28, field_names[5], ExtDevCtrlData);
      }
      if (hasExtDevCtrlBlock) {
        output.WriteMessage(29, field_names[4], ExtDevCtrlBlock);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Nothing shown resets it, so the first value is kept for this
    /// instance.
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
    /// Adds up the encoded size of every present field, every list element and the unknown fields.
    /// Worked example: CtrlType = 1 and TempVar set give 1 tag byte + 1 varint byte for field 1,
    /// plus 1 tag byte + 4 fixed bytes for field 10, total 7. Fields 16 to 29 need two tag bytes,
    /// since their tag values exceed 127 (Voc is 133).
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CtrlType);
      }
      if (hasSyncTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SyncTime);
      }
      if (hasVaccuumVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, VaccuumVar);
      }
      if (hasVacuumMethod) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, VacuumMethod);
      }
      if (hasVacuumType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, VacuumType);
      }
      if (hasValveOpenTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ValveOpenTime);
      }
      if (hasValveCloseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ValveCloseTime);
      }
      if (hasLeakVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, LeakVar);
      }
      if (hasPressVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, PressVar);
      }
      if (hasTempVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, TempVar);
      }
      if (hasModeOpenClose) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, ModeOpenClose);
      }
      if (hasPolarStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, PolarStatus);
      }
      if (hasHumidityVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, HumidityVar);
      }
      if (hasThickness) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, Thickness);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, Flow);
      }
      if (hasVoc) {
        size += pb::CodedOutputStream.ComputeFloatSize(16, Voc);
      }
      if (hasOcvMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, OcvMode);
      }
      if (hasOcvMaxTestCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, OcvMaxTestCount);
      }
      if (hasPressureSensorCtrl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, PressureSensorCtrl);
      }
      if (hasVacuumN2TriggerValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, VacuumN2TriggerValue);
      }
      if (hasEnvironment) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, Environment);
      }
      // Lists are walked item by item because each item is a separate field-22 entry with its own
      // tag and length prefix.
      foreach (global::SELNEVEX.DBCItem element in BmsDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, element);
      }
      foreach (global::SELNEVEX.DBCItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, element);
      }
      foreach (global::SELNEVEX.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(26, Rs485DbcCount);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(27, SmbusPath);
      }
      if (hasExtDevCtrlData) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, ExtDevCtrlData);
      }
      if (hasExtDevCtrlBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, ExtDevCtrlBlock);
      }
      // Counts the unknown fields too, matching what WriteTo emits after the known ones.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom fills a new Builder through MergeFrom and then calls BuildParsed. The
    /// overloads differ only in input type and whether an extension registry is passed down.
    /// </summary>
    public static TProtoCtrlStepPara ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several messages can be read back to back from
    /// one stream.
    /// </summary>
    public static TProtoCtrlStepPara ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCtrlStepPara ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists, so the built message's repeated fields can no longer change through
    /// BmsDataList and the other list getters. Scalar and nested fields have no setter on the
    /// message itself.
    /// </summary>
    private TProtoCtrlStepPara MakeReadOnly() {
      bmsData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// Builders made from a prototype, including through ToBuilder, share it until their first
    /// change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCtrlStepPara prototype) {
      return new Builder(prototype);
    }

    private TProtoCtrlStepPara() { }
    /// <summary>
    /// Reading StepInfo.Descriptor makes that class finish its static setup before this type's
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static TProtoCtrlStepPara() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlStepPara, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins read-only on DefaultInstance; PrepareBuilder copies on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoCtrlStepPara cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be written. False once this builder owns a
      /// private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCtrlStepPara result;

      /// <summary>
      /// Copy-on-write: before any change, a shared result is replaced by a new message filled
      /// through MergeFrom(original). resultIsReadOnly must be cleared before that merge, since
      /// MergeFrom and the property setters it uses call PrepareBuilder again. The new message has
      /// fresh lists, so the original's items are added to them and the frozen lists are left
      /// alone.
      /// </summary>
      private TProtoCtrlStepPara PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlStepPara original = result;
          result = new TProtoCtrlStepPara();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Mirrors the message, so this is true whatever is set.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reads and writes through this, so any access via it forces the private
      /// copy.
      /// </summary>
      protected override TProtoCtrlStepPara MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at DefaultInstance, discarding the working copy and its lists in one step.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is passed to the new builder as it is, since neither will write to it.
      /// A private one is merged into a fresh builder, so the two never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCtrlStepPara.Descriptor; }
      }

      public override TProtoCtrlStepPara DefaultInstanceForType {
        get { return TProtoCtrlStepPara.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns it without copying. The builder then shares it and copies again
      /// before the next change, so edits made after building never reach the returned message.
      /// </summary>
      public override TProtoCtrlStepPara BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a TProtoCtrlStepPara takes the typed path below; any other message goes to the base
      /// class's MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlStepPara) {
          return MergeFrom((TProtoCtrlStepPara) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values, nested messages are merged into
      /// existing ones, and lists are appended: 2 BmsData items merged with 3 gives 5. Fields unset
      /// in other keep their current values. The reference check against DefaultInstance skips all
      /// work, including PrepareBuilder, when there is nothing to merge.
      /// </summary>
      public override Builder MergeFrom(TProtoCtrlStepPara other) {
        if (other == TProtoCtrlStepPara.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCtrlType) {
          // Goes through the builder's property setter, which calls PrepareBuilder and sets the
          // has-flag.
          CtrlType = other.CtrlType;
        }
        if (other.HasSyncTime) {
          SyncTime = other.SyncTime;
        }
        if (other.HasVaccuumVar) {
          VaccuumVar = other.VaccuumVar;
        }
        if (other.HasVacuumMethod) {
          VacuumMethod = other.VacuumMethod;
        }
        if (other.HasVacuumType) {
          VacuumType = other.VacuumType;
        }
        if (other.HasValveOpenTime) {
          ValveOpenTime = other.ValveOpenTime;
        }
        if (other.HasValveCloseTime) {
          ValveCloseTime = other.ValveCloseTime;
        }
        if (other.HasLeakVar) {
          LeakVar = other.LeakVar;
        }
        if (other.HasPressVar) {
          PressVar = other.PressVar;
        }
        if (other.HasTempVar) {
          TempVar = other.TempVar;
        }
        if (other.HasModeOpenClose) {
          ModeOpenClose = other.ModeOpenClose;
        }
        if (other.HasPolarStatus) {
          PolarStatus = other.PolarStatus;
        }
        if (other.HasHumidityVar) {
          HumidityVar = other.HumidityVar;
        }
        if (other.HasThickness) {
          Thickness = other.Thickness;
        }
        if (other.HasFlow) {
          Flow = other.Flow;
        }
        if (other.HasVoc) {
          Voc = other.Voc;
        }
        if (other.HasOcvMode) {
          OcvMode = other.OcvMode;
        }
        if (other.HasOcvMaxTestCount) {
          OcvMaxTestCount = other.OcvMaxTestCount;
        }
        if (other.HasPressureSensorCtrl) {
          PressureSensorCtrl = other.PressureSensorCtrl;
        }
        if (other.HasVacuumN2TriggerValue) {
          VacuumN2TriggerValue = other.VacuumN2TriggerValue;
        }
        if (other.HasEnvironment) {
          // Merges rather than replaces, so fields already set in the current Environment survive
          // unless other's Environment sets them too.
          MergeEnvironment(other.Environment);
        }
        if (other.bmsData_.Count != 0) {
          // Appends other's items after result's own; the item objects themselves are shared, not
          // rebuilt.
          result.bmsData_.Add(other.bmsData_);
        }
        if (other.rs485BinData_.Count != 0) {
          result.rs485BinData_.Add(other.rs485BinData_);
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.HasSmbusPath) {
          // A string is replaced outright, not combined with the current one.
          SmbusPath = other.SmbusPath;
        }
        if (other.HasExtDevCtrlData) {
          MergeExtDevCtrlData(other.ExtDevCtrlData);
        }
        if (other.HasExtDevCtrlBlock) {
          MergeExtDevCtrlBlock(other.ExtDevCtrlBlock);
        }
        // Unknown fields from other are combined with this builder's.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Known tags
      /// write straight into result, which the PrepareBuilder call has made private. Anything else
      /// goes into unknownFields, created only when first needed from the current UnknownFields and
      /// assigned back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that identify fields by name yield tag 0 and a name. The name is looked up in
          // the sorted names array and replaced by its tag, so "Voc" at index 28 becomes 133.
          // Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlStepParaFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlStepParaFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // 0 is not a valid tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was nested in a group. Pending
              // unknown fields are saved before returning to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Covers unknown field numbers and known ones sent with an unexpected wire type. For
              // example, field 3 arriving as a varint (tag 24) instead of a float (tag 29) is kept
              // as unknown and VaccuumVar is left unchanged.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read writes into the field and its return value becomes the presence flag. A
              // second occurrence of the same field overwrites the first.
              result.hasCtrlType = input.ReadUInt32(ref result.ctrlType_);
              break;
            }
            case 16: {
              result.hasSyncTime = input.ReadUInt32(ref result.syncTime_);
              break;
            }
            case 29: {
              // Read as 4 fixed bytes, matching wire type 5 in tag 29; the other float cases work
              // the same way.
              result.hasVaccuumVar = input.ReadFloat(ref result.vaccuumVar_);
              break;
            }
            case 32: {
              result.hasVacuumMethod = input.ReadUInt32(ref result.vacuumMethod_);
              break;
            }
            case 40: {
              result.hasVacuumType = input.ReadUInt32(ref result.vacuumType_);
              break;
            }
            case 48: {
              result.hasValveOpenTime = input.ReadUInt32(ref result.valveOpenTime_);
              break;
            }
            case 56: {
              result.hasValveCloseTime = input.ReadUInt32(ref result.valveCloseTime_);
              break;
            }
            case 69: {
              result.hasLeakVar = input.ReadFloat(ref result.leakVar_);
              break;
            }
            case 77: {
              result.hasPressVar = input.ReadFloat(ref result.pressVar_);
              break;
            }
            case 85: {
              result.hasTempVar = input.ReadFloat(ref result.tempVar_);
              break;
            }
            case 88: {
              result.hasModeOpenClose = input.ReadUInt32(ref result.modeOpenClose_);
              break;
            }
            case 96: {
              result.hasPolarStatus = input.ReadUInt32(ref result.polarStatus_);
              break;
            }
            case 109: {
              result.hasHumidityVar = input.ReadFloat(ref result.humidityVar_);
              break;
            }
            case 112: {
              result.hasThickness = input.ReadUInt32(ref result.thickness_);
              break;
            }
            case 125: {
              result.hasFlow = input.ReadFloat(ref result.flow_);
              break;
            }
            case 133: {
              result.hasVoc = input.ReadFloat(ref result.voc_);
              break;
            }
            case 136: {
              result.hasOcvMode = input.ReadUInt32(ref result.ocvMode_);
              break;
            }
            case 144: {
              result.hasOcvMaxTestCount = input.ReadUInt32(ref result.ocvMaxTestCount_);
              break;
            }
            case 152: {
              result.hasPressureSensorCtrl = input.ReadUInt32(ref result.pressureSensorCtrl_);
              break;
            }
            case 160: {
              result.hasVacuumN2TriggerValue = input.ReadUInt32(ref result.vacuumN2TriggerValue_);
              break;
            }
            case 170: {
              // A repeated occurrence of field 21 is merged into the Environment already held, not
              // swapped for it. The builder's setter then stores the result and sets
              // hasEnvironment.
              global::SELNEVEX.TProtoEnvironment.Builder subBuilder = global::SELNEVEX.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Environment = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              // Adds one DBCItem for each occurrence of tag 178, after whatever the list already
              // holds; tag 186 does the same for Rs485BinData.
              input.ReadMessageArray(tag, field_name, result.bmsData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 186: {
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::SELNEVEX.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 194: {
              // Same appending rule for SmbusItem entries under tag 194.
              input.ReadMessageArray(tag, field_name, result.smbusBin_, global::SELNEVEX.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 200: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 208: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 218: {
              // A later occurrence replaces any earlier SmbusPath; strings are not merged.
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 226: {
              // Same merge-on-repeat as Environment, applied to field 28.
              global::SELNEVEX.TProtoExtDevCtrlData.Builder subBuilder = global::SELNEVEX.TProtoExtDevCtrlData.CreateBuilder();
              if (result.hasExtDevCtrlData) {
                subBuilder.MergeFrom(ExtDevCtrlData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCtrlData = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              // Same again for field 29.
              global::SELNEVEX.TProtoExtDevCtrlBlock.Builder subBuilder = global::SELNEVEX.TProtoExtDevCtrlBlock.CreateBuilder();
              if (result.hasExtDevCtrlBlock) {
                subBuilder.MergeFrom(ExtDevCtrlBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCtrlBlock = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Assigned only when something unknown was seen, so a parse with only known fields leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Scalar getters on the builder read result directly and never trigger a copy; only setters,
      /// clearers and the list properties call PrepareBuilder.
      /// </summary>
      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlType(uint value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the has-flag and zeroes the value, so WriteTo omits the field.
      /// </summary>
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = 0;
        return this;
      }

      public bool HasSyncTime {
        get { return result.hasSyncTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint SyncTime {
        get { return result.SyncTime; }
        set { SetSyncTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSyncTime(uint value) {
        PrepareBuilder();
        result.hasSyncTime = true;
        result.syncTime_ = value;
        return this;
      }
      public Builder ClearSyncTime() {
        PrepareBuilder();
        result.hasSyncTime = false;
        result.syncTime_ = 0;
        return this;
      }

      public bool HasVaccuumVar {
        get { return result.hasVaccuumVar; }
      }
      public float VaccuumVar {
        get { return result.VaccuumVar; }
        set { SetVaccuumVar(value); }
      }
      /// <summary>
      /// Any float is stored as given, including NaN or infinities; no range is checked.
      /// </summary>
      public Builder SetVaccuumVar(float value) {
        PrepareBuilder();
        result.hasVaccuumVar = true;
        result.vaccuumVar_ = value;
        return this;
      }
      public Builder ClearVaccuumVar() {
        PrepareBuilder();
        result.hasVaccuumVar = false;
        // 0F matches the value the field starts with, so a cleared field reads the same as one
        // never set.
        result.vaccuumVar_ = 0F;
        return this;
      }

      public bool HasVacuumMethod {
        get { return result.hasVacuumMethod; }
      }
      [global::System.CLSCompliant(false)]
      public uint VacuumMethod {
        get { return result.VacuumMethod; }
        set { SetVacuumMethod(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVacuumMethod(uint value) {
        PrepareBuilder();
        result.hasVacuumMethod = true;
        result.vacuumMethod_ = value;
        return this;
      }
      public Builder ClearVacuumMethod() {
        PrepareBuilder();
        result.hasVacuumMethod = false;
        result.vacuumMethod_ = 0;
        return this;
      }

      public bool HasVacuumType {
        get { return result.hasVacuumType; }
      }
      [global::System.CLSCompliant(false)]
      public uint VacuumType {
        get { return result.VacuumType; }
        set { SetVacuumType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVacuumType(uint value) {
        PrepareBuilder();
        result.hasVacuumType = true;
        result.vacuumType_ = value;
        return this;
      }
      public Builder ClearVacuumType() {
        PrepareBuilder();
        result.hasVacuumType = false;
        result.vacuumType_ = 0;
        return this;
      }

      public bool HasValveOpenTime {
        get { return result.hasValveOpenTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint ValveOpenTime {
        get { return result.ValveOpenTime; }
        set { SetValveOpenTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetValveOpenTime(uint value) {
        PrepareBuilder();
        result.hasValveOpenTime = true;
        result.valveOpenTime_ = value;
        return this;
      }
      public Builder ClearValveOpenTime() {
        PrepareBuilder();
        result.hasValveOpenTime = false;
        result.valveOpenTime_ = 0;
        return this;
      }

      public bool HasValveCloseTime {
        get { return result.hasValveCloseTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint ValveCloseTime {
        get { return result.ValveCloseTime; }
        set { SetValveCloseTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetValveCloseTime(uint value) {
        PrepareBuilder();
        result.hasValveCloseTime = true;
        result.valveCloseTime_ = value;
        return this;
      }
      public Builder ClearValveCloseTime() {
        PrepareBuilder();
        result.hasValveCloseTime = false;
        result.valveCloseTime_ = 0;
        return this;
      }

      public bool HasLeakVar {
        get { return result.hasLeakVar; }
      }
      public float LeakVar {
        get { return result.LeakVar; }
        set { SetLeakVar(value); }
      }
      public Builder SetLeakVar(float value) {
        PrepareBuilder();
        result.hasLeakVar = true;
        result.leakVar_ = value;
        return this;
      }
      public Builder ClearLeakVar() {
        PrepareBuilder();
        result.hasLeakVar = false;
        result.leakVar_ = 0F;
        return this;
      }

      public bool HasPressVar {
        get { return result.hasPressVar; }
      }
      public float PressVar {
        get { return result.PressVar; }
        set { SetPressVar(value); }
      }
      public Builder SetPressVar(float value) {
        PrepareBuilder();
        result.hasPressVar = true;
        result.pressVar_ = value;
        return this;
      }
      public Builder ClearPressVar() {
        PrepareBuilder();
        result.hasPressVar = false;
        result.pressVar_ = 0F;
        return this;
      }

      public bool HasTempVar {
        get { return result.hasTempVar; }
      }
      public float TempVar {
        get { return result.TempVar; }
        set { SetTempVar(value); }
      }
      public Builder SetTempVar(float value) {
        PrepareBuilder();
        result.hasTempVar = true;
        result.tempVar_ = value;
        return this;
      }
      public Builder ClearTempVar() {
        PrepareBuilder();
        result.hasTempVar = false;
        result.tempVar_ = 0F;
        return this;
      }

      public bool HasModeOpenClose {
        get { return result.hasModeOpenClose; }
      }
      [global::System.CLSCompliant(false)]
      public uint ModeOpenClose {
        get { return result.ModeOpenClose; }
        set { SetModeOpenClose(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetModeOpenClose(uint value) {
        PrepareBuilder();
        result.hasModeOpenClose = true;
        result.modeOpenClose_ = value;
        return this;
      }
      public Builder ClearModeOpenClose() {
        PrepareBuilder();
        result.hasModeOpenClose = false;
        result.modeOpenClose_ = 0;
        return this;
      }

      public bool HasPolarStatus {
        get { return result.hasPolarStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint PolarStatus {
        get { return result.PolarStatus; }
        set { SetPolarStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPolarStatus(uint value) {
        PrepareBuilder();
        result.hasPolarStatus = true;
        result.polarStatus_ = value;
        return this;
      }
      public Builder ClearPolarStatus() {
        PrepareBuilder();
        result.hasPolarStatus = false;
        result.polarStatus_ = 0;
        return this;
      }

      public bool HasHumidityVar {
        get { return result.hasHumidityVar; }
      }
      public float HumidityVar {
        get { return result.HumidityVar; }
        set { SetHumidityVar(value); }
      }
      public Builder SetHumidityVar(float value) {
        PrepareBuilder();
        result.hasHumidityVar = true;
        result.humidityVar_ = value;
        return this;
      }
      public Builder ClearHumidityVar() {
        PrepareBuilder();
        result.hasHumidityVar = false;
        result.humidityVar_ = 0F;
        return this;
      }

      public bool HasThickness {
        get { return result.hasThickness; }
      }
      [global::System.CLSCompliant(false)]
      public uint Thickness {
        get { return result.Thickness; }
        set { SetThickness(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetThickness(uint value) {
        PrepareBuilder();
        result.hasThickness = true;
        result.thickness_ = value;
        return this;
      }
      public Builder ClearThickness() {
        PrepareBuilder();
        result.hasThickness = false;
        result.thickness_ = 0;
        return this;
      }

      public bool HasFlow {
        get { return result.hasFlow; }
      }
      public float Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }
      public Builder SetFlow(float value) {
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }
      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = 0F;
        return this;
      }

      public bool HasVoc {
        get { return result.hasVoc; }
      }
      public float Voc {
        get { return result.Voc; }
        set { SetVoc(value); }
      }
      public Builder SetVoc(float value) {
        PrepareBuilder();
        result.hasVoc = true;
        result.voc_ = value;
        return this;
      }
      public Builder ClearVoc() {
        PrepareBuilder();
        result.hasVoc = false;
        result.voc_ = 0F;
        return this;
      }

      public bool HasOcvMode {
        get { return result.hasOcvMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint OcvMode {
        get { return result.OcvMode; }
        set { SetOcvMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOcvMode(uint value) {
        PrepareBuilder();
        result.hasOcvMode = true;
        result.ocvMode_ = value;
        return this;
      }
      public Builder ClearOcvMode() {
        PrepareBuilder();
        result.hasOcvMode = false;
        result.ocvMode_ = 0;
        return this;
      }

      public bool HasOcvMaxTestCount {
        get { return result.hasOcvMaxTestCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint OcvMaxTestCount {
        get { return result.OcvMaxTestCount; }
        set { SetOcvMaxTestCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOcvMaxTestCount(uint value) {
        PrepareBuilder();
        result.hasOcvMaxTestCount = true;
        result.ocvMaxTestCount_ = value;
        return this;
      }
      public Builder ClearOcvMaxTestCount() {
        PrepareBuilder();
        result.hasOcvMaxTestCount = false;
        result.ocvMaxTestCount_ = 0;
        return this;
      }

      public bool HasPressureSensorCtrl {
        get { return result.hasPressureSensorCtrl; }
      }
      [global::System.CLSCompliant(false)]
      public uint PressureSensorCtrl {
        get { return result.PressureSensorCtrl; }
        set { SetPressureSensorCtrl(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPressureSensorCtrl(uint value) {
        PrepareBuilder();
        result.hasPressureSensorCtrl = true;
        result.pressureSensorCtrl_ = value;
        return this;
      }
      public Builder ClearPressureSensorCtrl() {
        PrepareBuilder();
        result.hasPressureSensorCtrl = false;
        result.pressureSensorCtrl_ = 0;
        return this;
      }

      public bool HasVacuumN2TriggerValue {
        get { return result.hasVacuumN2TriggerValue; }
      }
      [global::System.CLSCompliant(false)]
      public uint VacuumN2TriggerValue {
        get { return result.VacuumN2TriggerValue; }
        set { SetVacuumN2TriggerValue(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVacuumN2TriggerValue(uint value) {
        PrepareBuilder();
        result.hasVacuumN2TriggerValue = true;
        result.vacuumN2TriggerValue_ = value;
        return this;
      }
      public Builder ClearVacuumN2TriggerValue() {
        PrepareBuilder();
        result.hasVacuumN2TriggerValue = false;
        result.vacuumN2TriggerValue_ = 0;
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
      /// Stores the given message as it is, replacing any current one. Null is refused before the
      /// builder is touched.
      /// </summary>
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the nested builder and stores the resulting message, not the builder.
      /// </summary>
      public Builder SetEnvironment(global::SELNEVEX.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If an Environment other than DefaultInstance is already set, the two are merged field by
      /// field; otherwise value replaces it. Either way hasEnvironment ends up true, even when
      /// value is DefaultInstance.
      /// </summary>
      public Builder MergeEnvironment(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnvironment &&
            result.environment_ != global::SELNEVEX.TProtoEnvironment.DefaultInstance) {
            result.environment_ = global::SELNEVEX.TProtoEnvironment.CreateBuilder(result.environment_).MergeFrom(value).BuildPartial();
        } else {
          result.environment_ = value;
        }
        result.hasEnvironment = true;
        return this;
      }
      /// <summary>
      /// Sets the field back to null; the getter then returns DefaultInstance and WriteTo skips
      /// field 21.
      /// </summary>
      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder, so even reading this property copies a shared result. The returned
      /// list is result's own, and changes to it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> BmsDataList {
        get { return PrepareBuilder().bmsData_; }
      }
      public int BmsDataCount {
        // Reads result without making a copy.
        get { return result.BmsDataCount; }
      }
      public global::SELNEVEX.DBCItem GetBmsData(int index) {
        return result.GetBmsData(index);
      }
      /// <summary>
      /// Replaces the item at index, which must lie within the current count.
      /// </summary>
      public Builder SetBmsData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsData_[index] = value;
        return this;
      }
      public Builder SetBmsData(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the built message, not the builder.
        result.bmsData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddBmsData(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsData_.Add(value);
        return this;
      }
      public Builder AddBmsData(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every item of values in enumeration order after the current ones.
      /// </summary>
      public Builder AddRangeBmsData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.bmsData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the private list only; since PrepareBuilder runs first, a shared or built
      /// message's list is never cleared.
      /// </summary>
      public Builder ClearBmsData() {
        PrepareBuilder();
        result.bmsData_.Clear();
        return this;
      }

      /// <summary>
      /// As with BmsDataList, reading this copies a shared result and returns the live list.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.DBCItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }
      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }
      public global::SELNEVEX.DBCItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }
      /// <summary>
      /// Index must refer to an existing item.
      /// </summary>
      public Builder SetRs485BinData(int index, global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }
      public Builder SetRs485BinData(int index, global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRs485BinData(global::SELNEVEX.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }
      public Builder AddRs485BinData(global::SELNEVEX.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in enumeration order after the current items.
      /// </summary>
      public Builder AddRangeRs485BinData(scg::IEnumerable<global::SELNEVEX.DBCItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }
      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }

      /// <summary>
      /// Live SmbusItem list of the private result; reading it triggers PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }
      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }
      public global::SELNEVEX.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }
      public Builder SetSmbusBin(int index, global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_[index] = value;
        return this;
      }
      public Builder SetSmbusBin(int index, global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusBin(global::SELNEVEX.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_.Add(value);
        return this;
      }
      public Builder AddSmbusBin(global::SELNEVEX.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in enumeration order after the current items.
      /// </summary>
      public Builder AddRangeSmbusBin(scg::IEnumerable<global::SELNEVEX.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }
      /// <summary>
      /// Clears only the builder's private copy.
      /// </summary>
      public Builder ClearSmbusBin() {
        PrepareBuilder();
        result.smbusBin_.Clear();
        return this;
      }

      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }
      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }

      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }
      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      public bool HasSmbusPath {
        get { return result.hasSmbusPath; }
      }
      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }
      /// <summary>
      /// Null is refused; an empty string is accepted and still counts as present.
      /// </summary>
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the starting empty value and clears presence.
      /// </summary>
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }

      public bool HasExtDevCtrlData {
       get { return result.hasExtDevCtrlData; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlData ExtDevCtrlData {
        get { return result.ExtDevCtrlData; }
        set { SetExtDevCtrlData(value); }
      }
      /// <summary>
      /// Replaces any current value outright; MergeExtDevCtrlData combines fields instead.
      /// </summary>
      public Builder SetExtDevCtrlData(global::SELNEVEX.TProtoExtDevCtrlData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCtrlData = true;
        result.extDevCtrlData_ = value;
        return this;
      }
      public Builder SetExtDevCtrlData(global::SELNEVEX.TProtoExtDevCtrlData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCtrlData = true;
        result.extDevCtrlData_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a current value that is set and is not DefaultInstance; otherwise stores value
      /// as it is. hasExtDevCtrlData is true afterwards in both cases.
      /// </summary>
      public Builder MergeExtDevCtrlData(global::SELNEVEX.TProtoExtDevCtrlData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCtrlData &&
            result.extDevCtrlData_ != global::SELNEVEX.TProtoExtDevCtrlData.DefaultInstance) {
            result.extDevCtrlData_ = global::SELNEVEX.TProtoExtDevCtrlData.CreateBuilder(result.extDevCtrlData_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCtrlData_ = value;
        }
        result.hasExtDevCtrlData = true;
        return this;
      }
      /// <summary>
      /// Back to null; the getter then returns DefaultInstance and WriteTo skips field 28.
      /// </summary>
      public Builder ClearExtDevCtrlData() {
        PrepareBuilder();
        result.hasExtDevCtrlData = false;
        result.extDevCtrlData_ = null;
        return this;
      }

      public bool HasExtDevCtrlBlock {
       get { return result.hasExtDevCtrlBlock; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlBlock ExtDevCtrlBlock {
        get { return result.ExtDevCtrlBlock; }
        set { SetExtDevCtrlBlock(value); }
      }
      /// <summary>
      /// Replaces any current value outright; null is refused.
      /// </summary>
      public Builder SetExtDevCtrlBlock(global::SELNEVEX.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCtrlBlock = true;
        result.extDevCtrlBlock_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of Build on the given builder.
      /// </summary>
      public Builder SetExtDevCtrlBlock(global::SELNEVEX.TProtoExtDevCtrlBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCtrlBlock = true;
        result.extDevCtrlBlock_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeExtDevCtrlData, applied to field 29.
      /// </summary>
      public Builder MergeExtDevCtrlBlock(global::SELNEVEX.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCtrlBlock &&
            result.extDevCtrlBlock_ != global::SELNEVEX.TProtoExtDevCtrlBlock.DefaultInstance) {
            result.extDevCtrlBlock_ = global::SELNEVEX.TProtoExtDevCtrlBlock.CreateBuilder(result.extDevCtrlBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCtrlBlock_ = value;
        }
        result.hasExtDevCtrlBlock = true;
        return this;
      }
      /// <summary>
      /// Null again; HasExtDevCtrlBlock becomes false and WriteTo omits field 29.
      /// </summary>
      public Builder ClearExtDevCtrlBlock() {
        PrepareBuilder();
        result.hasExtDevCtrlBlock = false;
        result.extDevCtrlBlock_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
