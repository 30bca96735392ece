// Written in the style of the protobuf-csharp-port classes beside it (message ProtocPLCStatus of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocPLCStatus : pb::GeneratedMessage<ProtocPLCStatus, ProtocPLCStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty instance. MakeReadOnly freezes its four repeated lists, so a builder
    /// that starts from it must copy before adding anything.
    /// </summary>
    private static readonly ProtocPLCStatus defaultInstance = new ProtocPLCStatus().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order, with upper case before lower case, so "PLCStatusTFE" &lt;
    /// "Param1" &lt; "PlcStatus3PT". MergeFrom binary-searches this array with
    /// StringComparer.Ordinal. The tag for each name sits at the same index in the next array.
    /// Adding a field means inserting at the sorted position in both arrays, and shifting the
    /// field_names[...] indexes used in WriteTo.
    /// </summary>
    private static readonly string[] _protocPLCStatusFieldNames = new string[] { "AllNG", "BarcodeComeFrom", "BarcodeValid", "CapFinish", "Chl5VErr", "ConnectStatus", "FixtureScreen", "FixtureTemp", "IcOrAg", "Move12", "Move22", "PLCDeviceType", "PLCStatus", "PLCStatus10PPM", "PLCStatus432", "PLCStatusM2AU", "PLCStatusMiniCell", "PLCStatusTFE", "Param1", "Param10", "Param11", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7", "Param8", "Param9", "PlcStatus3PT", "PlcStatusJN", "PlcStatusMTW", "Polarity", "PressureChange", "PressureErr", "StepFinish", "TempHeatingSwitch", "WithOrWithoutBattery2" };
    /// <summary>
    /// Each tag is field number × 8 + wire type. For example, 8 = field 1 as a varint, 109 = 13 × 8
    /// + 5 for the fixed32 float, and 258 = 32 × 8 + 2 for a length-delimited message. Repeated int
    /// fields appear here with their varint tags, so 24 is used rather than packed 26.
    /// </summary>
    private static readonly uint[] _protocPLCStatusFieldTags = new uint[] { 40, 160, 152, 48, 64, 16, 96, 109, 120, 128, 136, 8, 24, 258, 32, 266, 274, 282, 168, 240, 248, 176, 184, 192, 200, 208, 216, 224, 232, 290, 298, 306, 72, 88, 80, 56, 112, 144 };
    public static ProtocPLCStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocPLCStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocPLCStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocPLCStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocPLCStatus, ProtocPLCStatus.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Scalar layout: a has-flag plus a backing value. The getter returns the stored value, which
    /// is 0 if nothing was set. HasPLCDeviceType is the only way to tell "unset" from an explicit
    /// 0. Field number 1 becomes wire tag 8.
    /// </summary>
    public const int PLCDeviceTypeFieldNumber = 1;
    private bool hasPLCDeviceType;
    private int pLCDeviceType_;
    public bool HasPLCDeviceType {
      get { return hasPLCDeviceType; }
    }
    public int PLCDeviceType {
      get { return pLCDeviceType_; }
    }

    public const int ConnectStatusFieldNumber = 2;
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int PLCStatusFieldNumber = 3;
    /// <summary>
    /// Repeated int field 3, shown to callers through a read-only wrapper. GetPLCStatus with an
    /// index outside 0..PLCStatusCount-1 throws from the list indexer. The list is frozen by
    /// MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<int> pLCStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> PLCStatusList {
      get { return pbc::Lists.AsReadOnly(pLCStatus_); }
    }
    public int PLCStatusCount {
      get { return pLCStatus_.Count; }
    }
    public int GetPLCStatus(int index) {
      return pLCStatus_[index];
    }

    /// <summary>
    /// Field 4 is read under tag 32 (one value per tag) or 34 (packed), and is always written with
    /// tag 32.
    /// </summary>
    public const int PLCStatus432FieldNumber = 4;
    private pbc::PopsicleList<int> pLCStatus432_ = new pbc::PopsicleList<int>();
    public scg::IList<int> PLCStatus432List {
      get { return pbc::Lists.AsReadOnly(pLCStatus432_); }
    }
    public int PLCStatus432Count {
      get { return pLCStatus432_.Count; }
    }
    public int GetPLCStatus432(int index) {
      return pLCStatus432_[index];
    }

    public const int AllNGFieldNumber = 5;
    private bool hasAllNG;
    private int allNG_;
    public bool HasAllNG {
      get { return hasAllNG; }
    }
    public int AllNG {
      get { return allNG_; }
    }

    public const int CapFinishFieldNumber = 6;
    private bool hasCapFinish;
    private int capFinish_;
    public bool HasCapFinish {
      get { return hasCapFinish; }
    }
    public int CapFinish {
      get { return capFinish_; }
    }

    public const int StepFinishFieldNumber = 7;
    private bool hasStepFinish;
    private int stepFinish_;
    public bool HasStepFinish {
      get { return hasStepFinish; }
    }
    public int StepFinish {
      get { return stepFinish_; }
    }

    public const int Chl5VErrFieldNumber = 8;
    private bool hasChl5VErr;
    private int chl5VErr_;
    public bool HasChl5VErr {
      get { return hasChl5VErr; }
    }
    public int Chl5VErr {
      get { return chl5VErr_; }
    }

    public const int PolarityFieldNumber = 9;
    private bool hasPolarity;
    private int polarity_;
    public bool HasPolarity {
      get { return hasPolarity; }
    }
    public int Polarity {
      get { return polarity_; }
    }

    public const int PressureErrFieldNumber = 10;
    private bool hasPressureErr;
    private int pressureErr_;
    public bool HasPressureErr {
      get { return hasPressureErr; }
    }
    public int PressureErr {
      get { return pressureErr_; }
    }

    public const int PressureChangeFieldNumber = 11;
    private bool hasPressureChange;
    private int pressureChange_;
    public bool HasPressureChange {
      get { return hasPressureChange; }
    }
    public int PressureChange {
      get { return pressureChange_; }
    }

    public const int FixtureScreenFieldNumber = 12;
    private bool hasFixtureScreen;
    private int fixtureScreen_;
    public bool HasFixtureScreen {
      get { return hasFixtureScreen; }
    }
    public int FixtureScreen {
      get { return fixtureScreen_; }
    }

    /// <summary>
    /// The only float field. Wire type 5 makes its tag 109, and the value always takes exactly 4
    /// bytes after the tag, whatever its magnitude.
    /// </summary>
    public const int FixtureTempFieldNumber = 13;
    private bool hasFixtureTemp;
    private float fixtureTemp_;
    public bool HasFixtureTemp {
      get { return hasFixtureTemp; }
    }
    public float FixtureTemp {
      get { return fixtureTemp_; }
    }

    public const int TempHeatingSwitchFieldNumber = 14;
    private bool hasTempHeatingSwitch;
    private int tempHeatingSwitch_;
    public bool HasTempHeatingSwitch {
      get { return hasTempHeatingSwitch; }
    }
    public int TempHeatingSwitch {
      get { return tempHeatingSwitch_; }
    }

    public const int IcOrAgFieldNumber = 15;
    private bool hasIcOrAg;
    private int icOrAg_;
    public bool HasIcOrAg {
      get { return hasIcOrAg; }
    }
    public int IcOrAg {
      get { return icOrAg_; }
    }

    /// <summary>
    /// From field 16 on, field × 8 is at least 128, so the tag needs two varint bytes (16 × 8 =
    /// 128). This matters for the size arithmetic in CalcSerializedSize.
    /// </summary>
    public const int Move12FieldNumber = 16;
    private bool hasMove12;
    private int move12_;
    public bool HasMove12 {
      get { return hasMove12; }
    }
    public int Move12 {
      get { return move12_; }
    }

    public const int Move22FieldNumber = 17;
    private bool hasMove22;
    private int move22_;
    public bool HasMove22 {
      get { return hasMove22; }
    }
    public int Move22 {
      get { return move22_; }
    }

    public const int WithOrWithoutBattery2FieldNumber = 18;
    private bool hasWithOrWithoutBattery2;
    private int withOrWithoutBattery2_;
    public bool HasWithOrWithoutBattery2 {
      get { return hasWithOrWithoutBattery2; }
    }
    public int WithOrWithoutBattery2 {
      get { return withOrWithoutBattery2_; }
    }

    public const int BarcodeValidFieldNumber = 19;
    private bool hasBarcodeValid;
    private int barcodeValid_;
    public bool HasBarcodeValid {
      get { return hasBarcodeValid; }
    }
    public int BarcodeValid {
      get { return barcodeValid_; }
    }

    public const int BarcodeComeFromFieldNumber = 20;
    /// <summary>
    /// Repeated field 20: tag 160 for single values and 162 for packed. Both tags are two bytes
    /// long, which is why its size term adds 2 per element.
    /// </summary>
    private pbc::PopsicleList<int> barcodeComeFrom_ = new pbc::PopsicleList<int>();
    public scg::IList<int> BarcodeComeFromList {
      get { return pbc::Lists.AsReadOnly(barcodeComeFrom_); }
    }
    public int BarcodeComeFromCount {
      get { return barcodeComeFrom_.Count; }
    }
    public int GetBarcodeComeFrom(int index) {
      return barcodeComeFrom_[index];
    }

    /// <summary>
    /// Param1 through Param11 occupy field numbers 21 to 31 in order, with tags 168 to 248 in steps
    /// of 8. Each uses the same has-flag and value pattern as the other scalars.
    /// </summary>
    public const int Param1FieldNumber = 21;
    private bool hasParam1;
    private int param1_;
    public bool HasParam1 {
      get { return hasParam1; }
    }
    public int Param1 {
      get { return param1_; }
    }

    public const int Param2FieldNumber = 22;
    private bool hasParam2;
    private int param2_;
    public bool HasParam2 {
      get { return hasParam2; }
    }
    public int Param2 {
      get { return param2_; }
    }

    public const int Param3FieldNumber = 23;
    private bool hasParam3;
    private int param3_;
    public bool HasParam3 {
      get { return hasParam3; }
    }
    public int Param3 {
      get { return param3_; }
    }

    public const int Param4FieldNumber = 24;
    private bool hasParam4;
    private int param4_;
    public bool HasParam4 {
      get { return hasParam4; }
    }
    public int Param4 {
      get { return param4_; }
    }

    public const int Param5FieldNumber = 25;
    private bool hasParam5;
    private int param5_;
    public bool HasParam5 {
      get { return hasParam5; }
    }
    public int Param5 {
      get { return param5_; }
    }

    public const int Param6FieldNumber = 26;
    private bool hasParam6;
    private int param6_;
    public bool HasParam6 {
      get { return hasParam6; }
    }
    public int Param6 {
      get { return param6_; }
    }

    public const int Param7FieldNumber = 27;
    private bool hasParam7;
    private int param7_;
    public bool HasParam7 {
      get { return hasParam7; }
    }
    public int Param7 {
      get { return param7_; }
    }

    public const int Param8FieldNumber = 28;
    private bool hasParam8;
    private int param8_;
    public bool HasParam8 {
      get { return hasParam8; }
    }
    public int Param8 {
      get { return param8_; }
    }

    public const int Param9FieldNumber = 29;
    private bool hasParam9;
    private int param9_;
    public bool HasParam9 {
      get { return hasParam9; }
    }
    public int Param9 {
      get { return param9_; }
    }

    public const int Param10FieldNumber = 30;
    private bool hasParam10;
    private int param10_;
    public bool HasParam10 {
      get { return hasParam10; }
    }
    public int Param10 {
      get { return param10_; }
    }

    public const int Param11FieldNumber = 31;
    private bool hasParam11;
    private int param11_;
    public bool HasParam11 {
      get { return hasParam11; }
    }
    public int Param11 {
      get { return param11_; }
    }

    public const int PLCStatus10PPMFieldNumber = 32;
    private bool hasPLCStatus10PPM;
    /// <summary>
    /// Nested-message fields start null. The getter substitutes the nested type's DefaultInstance,
    /// so reading never yields null. HasPLCStatus10PPM, not a null check, tells whether the field
    /// was present.
    /// </summary>
    private global::BTSCS.PLCStatus10PPMInfo pLCStatus10PPM_;
    public bool HasPLCStatus10PPM {
      get { return hasPLCStatus10PPM; }
    }
    public global::BTSCS.PLCStatus10PPMInfo PLCStatus10PPM {
      get { return pLCStatus10PPM_ ?? global::BTSCS.PLCStatus10PPMInfo.DefaultInstance; }
    }

    public const int PLCStatusM2AUFieldNumber = 33;
    private bool hasPLCStatusM2AU;
    private global::BTSCS.PLCStatusM2AUInfo pLCStatusM2AU_;
    public bool HasPLCStatusM2AU {
      get { return hasPLCStatusM2AU; }
    }
    public global::BTSCS.PLCStatusM2AUInfo PLCStatusM2AU {
      get { return pLCStatusM2AU_ ?? global::BTSCS.PLCStatusM2AUInfo.DefaultInstance; }
    }

    public const int PLCStatusMiniCellFieldNumber = 34;
    private bool hasPLCStatusMiniCell;
    private global::BTSCS.PLCStatusMiniCellInfo pLCStatusMiniCell_;
    public bool HasPLCStatusMiniCell {
      get { return hasPLCStatusMiniCell; }
    }
    public global::BTSCS.PLCStatusMiniCellInfo PLCStatusMiniCell {
      get { return pLCStatusMiniCell_ ?? global::BTSCS.PLCStatusMiniCellInfo.DefaultInstance; }
    }

    public const int PLCStatusTFEFieldNumber = 35;
    private bool hasPLCStatusTFE;
    private global::BTSCS.PLCStatusTFEInfo pLCStatusTFE_;
    public bool HasPLCStatusTFE {
      get { return hasPLCStatusTFE; }
    }
    public global::BTSCS.PLCStatusTFEInfo PLCStatusTFE {
      get { return pLCStatusTFE_ ?? global::BTSCS.PLCStatusTFEInfo.DefaultInstance; }
    }

    public const int PlcStatus3PTFieldNumber = 36;
    private bool hasPlcStatus3PT;
    private global::BTSCS.PlcStatus3PTInfo plcStatus3PT_;
    public bool HasPlcStatus3PT {
      get { return hasPlcStatus3PT; }
    }
    public global::BTSCS.PlcStatus3PTInfo PlcStatus3PT {
      get { return plcStatus3PT_ ?? global::BTSCS.PlcStatus3PTInfo.DefaultInstance; }
    }

    public const int PlcStatusJNFieldNumber = 37;
    private bool hasPlcStatusJN;
    private global::BTSCS.PlcStatusJNInfo plcStatusJN_;
    public bool HasPlcStatusJN {
      get { return hasPlcStatusJN; }
    }
    public global::BTSCS.PlcStatusJNInfo PlcStatusJN {
      get { return plcStatusJN_ ?? global::BTSCS.PlcStatusJNInfo.DefaultInstance; }
    }

    public const int PlcStatusMTWFieldNumber = 38;
    /// <summary>
    /// Repeated message field 38. Each element is its own tag-306 entry on the wire. The list is
    /// frozen together with the message in MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PlcStatusMTWInfo> plcStatusMTW_ = new pbc::PopsicleList<global::BTSCS.PlcStatusMTWInfo>();
    public scg::IList<global::BTSCS.PlcStatusMTWInfo> PlcStatusMTWList {
      get { return plcStatusMTW_; }
    }
    public int PlcStatusMTWCount {
      get { return plcStatusMTW_.Count; }
    }
    public global::BTSCS.PlcStatusMTWInfo GetPlcStatusMTW(int index) {
      return plcStatusMTW_[index];
    }

    public override bool IsInitialized {
      get {
        // Returns true whatever the fields hold.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and memoizes the size before writing. Fields are then written in field-number
      // order. Each field_names index must point at the matching name, for example field_names[11]
      // is "PLCDeviceType".
      CalcSerializedSize();
      string[] field_names = _protocPLCStatusFieldNames;
      if (hasPLCDeviceType) {
        // Optional scalars are written only when their has-flag is set, so a field set to 0 is
        // still sent, while an unset one is absent.
        output.WriteInt32(1, field_names[11], PLCDeviceType);
      }
      if (hasConnectStatus) {
        output.WriteInt32(2, field_names[5], ConnectStatus);
      }
      if (pLCStatus_.Count > 0) {
        // WriteInt32Array here writes one tag per element, which is not the packed form; this
        // matches the 1-byte-per-element tag count in CalcSerializedSize. Empty lists are skipped
        // entirely.
        output.WriteInt32Array(3, field_names[12], pLCStatus_);
      }
      if (pLCStatus432_.Count > 0) {
        output.WriteInt32Array(4, field_names[14], pLCStatus432_);
      }
      if (hasAllNG) {
        output.WriteInt32(5, field_names[0], AllNG);
      }
      if (hasCapFinish) {
        output.WriteInt32(6, field_names[3], CapFinish);
      }
      if (hasStepFinish) {
        output.WriteInt32(7, field_names[35], StepFinish);
      }
      if (hasChl5VErr) {
        output.WriteInt32(8, field_names[4], Chl5VErr);
      }
      if (hasPolarity) {
        output.WriteInt32(9, field_names[32], Polarity);
      }
      if (hasPressureErr) {
        output.WriteInt32(10, field_names[34], PressureErr);
      }
      if (hasPressureChange) {
        output.WriteInt32(11, field_names[33], PressureChange);
      }
      if (hasFixtureScreen) {
        output.WriteInt32(12, field_names[6], FixtureScreen);
      }
      if (hasFixtureTemp) {
        // Written as fixed 4 bytes after tag 109.
        output.WriteFloat(13, field_names[7], FixtureTemp);
      }
      if (hasTempHeatingSwitch) {
        output.WriteInt32(14, field_names[36], TempHeatingSwitch);
      }
      if (hasIcOrAg) {
        output.WriteInt32(15, field_names[8], IcOrAg);
      }
      if (hasMove12) {
        output.WriteInt32(16, field_names[9], Move12);
      }
      if (hasMove22) {
        output.WriteInt32(17, field_names[10], Move22);
      }
      if (hasWithOrWithoutBattery2) {
        output.WriteInt32(18, field_names[37], WithOrWithoutBattery2);
      }
      if (hasBarcodeValid) {
        output.WriteInt32(19, field_names[2], BarcodeValid);
      }
      if (barcodeComeFrom_.Count > 0) {
        output.WriteInt32Array(20, field_names[1], barcodeComeFrom_);
      }
      if (hasParam1) {
        output.WriteInt32(21, field_names[18], Param1);
      }
      if (hasParam2) {
        output.WriteInt32(22, field_names[21], Param2);
      }
      if (hasParam3) {
        output.WriteInt32(23, field_names[22], Param3);
      }
      if (hasParam4) {
        output.WriteInt32(24, field_names[23], Param4);
      }
      if (hasParam5) {
        output.WriteInt32(25, field_names[24], Param5);
      }
      if (hasParam6) {
        output.WriteInt32(26, field_names[25], Param6);
      }
      if (hasParam7) {
        output.WriteInt32(27, field_names[26], Param7);
      }
      if (hasParam8) {
        output.WriteInt32(28, field_names[27], Param8);
      }
      if (hasParam9) {
        output.WriteInt32(29, field_names[28], Param9);
      }
      if (hasParam10) {
        output.WriteInt32(30, field_names[19], Param10);
      }
      if (hasParam11) {
        output.WriteInt32(31, field_names[20], Param11);
      }
      if (hasPLCStatus10PPM) {
        // A nested message is written as its tag, a length prefix and its own bytes; only present
        // nested fields are written, so the DefaultInstance fallback in the getter is never sent
        // here.
        output.WriteMessage(32, field_names[13], PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        output.WriteMessage(33, field_names[15], PLCStatusM2AU);
      }
      if (hasPLCStatusMiniCell) {
        output.WriteMessage(34, field_names[16], PLCStatusMiniCell);
      }
      if (hasPLCStatusTFE) {
        output.WriteMessage(35, field_names[17], PLCStatusTFE);
      }
      if (hasPlcStatus3PT) {
        output.WriteMessage(36, field_names[29], PlcStatus3PT);
      }
      if (hasPlcStatusJN) {
        output.WriteMessage(37, field_names[30], PlcStatusJN);
      }
      if (plcStatusMTW_.Count > 0) {
        // Each list element is written under its own field-38 tag, in list order.
        output.WriteMessageArray(38, field_names[31], plcStatusMTW_);
      }
      // Unknown fields go last, so data with tags this class does not handle survives a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the "not yet computed" marker. The cached size is valid because a built message is
    /// frozen; builders only change copies made by PrepareBuilder.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPLCDeviceType) {
        // ComputeInt32Size adds the tag bytes to the value as a varint. PLCDeviceType = 5 gives 1
        // + 1 = 2 bytes, and 300 gives 1 + 2 = 3. A negative int32 is sign-extended to a 10-byte
        // varint, so -1 costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PLCDeviceType);
      }
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ConnectStatus);
      }
      {
        // Element bytes are summed separately, then 1 tag byte is added per element because tag 24
        // is below 128. For example, [1, 300] gives data 1 + 2 = 3 plus 2 tags, so 5 bytes. An
        // empty list adds 0.
        int dataSize = 0;
        foreach (int element in PLCStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pLCStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PLCStatus432List) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 32 is also a single byte, so the same 1-per-element rule holds.
        size += 1 * pLCStatus432_.Count;
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, AllNG);
      }
      if (hasCapFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CapFinish);
      }
      if (hasStepFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, StepFinish);
      }
      if (hasChl5VErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, Chl5VErr);
      }
      if (hasPolarity) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, Polarity);
      }
      if (hasPressureErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, PressureErr);
      }
      if (hasPressureChange) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, PressureChange);
      }
      if (hasFixtureScreen) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, FixtureScreen);
      }
      if (hasFixtureTemp) {
        // ComputeFloatSize is 1 tag byte plus 4 value bytes, so 5 whenever FixtureTemp is present.
        size += pb::CodedOutputStream.ComputeFloatSize(13, FixtureTemp);
      }
      if (hasTempHeatingSwitch) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, TempHeatingSwitch);
      }
      if (hasIcOrAg) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, IcOrAg);
      }
      if (hasMove12) {
        // Tag 128 takes two bytes, so Move12 = 1 costs 2 + 1 = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(16, Move12);
      }
      if (hasMove22) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, Move22);
      }
      if (hasWithOrWithoutBattery2) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, WithOrWithoutBattery2);
      }
      if (hasBarcodeValid) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, BarcodeValid);
      }
      {
        int dataSize = 0;
        foreach (int element in BarcodeComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Two tag bytes per element because tag 160 is at least 128. For example, [7, 8, 9] gives
        // data 3 plus tags 6, so 9 bytes.
        size += 2 * barcodeComeFrom_.Count;
      }
      if (hasParam1) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, Param1);
      }
      if (hasParam2) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, Param2);
      }
      if (hasParam3) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, Param3);
      }
      if (hasParam4) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, Param4);
      }
      if (hasParam5) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, Param5);
      }
      if (hasParam6) {
        size += pb::CodedOutputStream.ComputeInt32Size(26, Param6);
      }
      if (hasParam7) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, Param7);
      }
      if (hasParam8) {
        size += pb::CodedOutputStream.ComputeInt32Size(28, Param8);
      }
      if (hasParam9) {
        size += pb::CodedOutputStream.ComputeInt32Size(29, Param9);
      }
      if (hasParam10) {
        size += pb::CodedOutputStream.ComputeInt32Size(30, Param10);
      }
      if (hasParam11) {
        size += pb::CodedOutputStream.ComputeInt32Size(31, Param11);
      }
      if (hasPLCStatus10PPM) {
        // Each nested message costs its 2-byte tag (258 and up), a varint length, and its own
        // SerializedSize. A present but empty nested message therefore adds 2 + 1 + 0 = 3 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(32, PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        size += pb::CodedOutputStream.ComputeMessageSize(33, PLCStatusM2AU);
      }
      if (hasPLCStatusMiniCell) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, PLCStatusMiniCell);
      }
      if (hasPLCStatusTFE) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, PLCStatusTFE);
      }
      if (hasPlcStatus3PT) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, PlcStatus3PT);
      }
      if (hasPlcStatusJN) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, PlcStatusJN);
      }
      // One tagged, length-prefixed entry per element. The 2-byte tag (306) and length are counted
      // inside ComputeMessageSize for every element.
      foreach (global::BTSCS.PlcStatusMTWInfo element in PlcStatusMTWList) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, element);
      }
      // Unknown fields are counted too; the total is then cached so WriteTo and later
      // SerializedSize calls reuse it.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ProtocPLCStatus ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the whole input into a fresh builder and freezes the
      // result with BuildParsed. A zero tag or a truncated stream ends in an exception, not a
      // partial message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length first and then parses only that many bytes, so messages written one
      // after another on one stream can be read back one at a time.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the four lists need freezing, because the message itself exposes no setters. After
    /// this, a builder must copy through PrepareBuilder before changing anything.
    /// </summary>
    private ProtocPLCStatus MakeReadOnly() {
      pLCStatus_.MakeReadOnly();
      pLCStatus432_.MakeReadOnly();
      barcodeComeFrom_.MakeReadOnly();
      plcStatusMTW_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocPLCStatus prototype) {
      return new Builder(prototype);
    }

    private ProtocPLCStatus() { }
    /// <summary>
    /// The comparison result is discarded; reading Protoc.Descriptor makes Protoc initialize first,
    /// so the descriptor and accessor table used above are already set.
    /// </summary>
    static ProtocPLCStatus() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocPLCStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder shares DefaultInstance and copies it only on the first change, so creating
        // builders that are never modified costs no allocation.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocPLCStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocPLCStatus result;

      /// <summary>
      /// Copy-on-write step. A frozen result is replaced by a fresh instance and the old contents
      /// are merged in. That copies list elements into the new instance's own lists instead of
      /// sharing the frozen ones. Each mutator calls this first, so messages handed out earlier
      /// keep their values.
      /// </summary>
      private ProtocPLCStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocPLCStatus original = result;
          result = new ProtocPLCStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder works on this property, so its generic operations also get a mutable
      /// copy.
      /// </summary>
      protected override ProtocPLCStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Reset by pointing back at the shared empty instance; no allocation happens until the
        // next change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // If the result is still frozen, both builders can share it, since each copies before
        // writing. Otherwise the contents are merged into a new builder so later changes stay
        // separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocPLCStatus.Descriptor; }
      }

      public override ProtocPLCStatus DefaultInstanceForType {
        get { return ProtocPLCStatus.DefaultInstance; }
      }

      public override ProtocPLCStatus BuildPartial() {
        // Marks the result frozen and freezes its lists, then returns it. A second call without
        // changes returns the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this exact type takes the typed merge below. Any other IMessage is merged
        // by the base class through descriptors.
        if (other is ProtocPLCStatus) {
          return MergeFrom((ProtocPLCStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocPLCStatus other) {
        // The default instance holds nothing to merge, so the method avoids a copy.
        if (other == ProtocPLCStatus.DefaultInstance) return this;
        PrepareBuilder();
        // A scalar is overwritten only when it is set in other. If this has AllNG = 1 and other
        // leaves AllNG unset, it stays 1. If other sets AllNG = 0, it becomes 0.
        if (other.HasPLCDeviceType) {
          PLCDeviceType = other.PLCDeviceType;
        }
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.pLCStatus_.Count != 0) {
          // Repeated fields are appended, not replaced: this [1, 2] merged with other [3] gives
          // [1, 2, 3].
          result.pLCStatus_.Add(other.pLCStatus_);
        }
        if (other.pLCStatus432_.Count != 0) {
          result.pLCStatus432_.Add(other.pLCStatus432_);
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasCapFinish) {
          CapFinish = other.CapFinish;
        }
        if (other.HasStepFinish) {
          StepFinish = other.StepFinish;
        }
        if (other.HasChl5VErr) {
          Chl5VErr = other.Chl5VErr;
        }
        if (other.HasPolarity) {
          Polarity = other.Polarity;
        }
        if (other.HasPressureErr) {
          PressureErr = other.PressureErr;
        }
        if (other.HasPressureChange) {
          PressureChange = other.PressureChange;
        }
        if (other.HasFixtureScreen) {
          FixtureScreen = other.FixtureScreen;
        }
        if (other.HasFixtureTemp) {
          FixtureTemp = other.FixtureTemp;
        }
        if (other.HasTempHeatingSwitch) {
          TempHeatingSwitch = other.TempHeatingSwitch;
        }
        if (other.HasIcOrAg) {
          IcOrAg = other.IcOrAg;
        }
        if (other.HasMove12) {
          Move12 = other.Move12;
        }
        if (other.HasMove22) {
          Move22 = other.Move22;
        }
        if (other.HasWithOrWithoutBattery2) {
          WithOrWithoutBattery2 = other.WithOrWithoutBattery2;
        }
        if (other.HasBarcodeValid) {
          BarcodeValid = other.BarcodeValid;
        }
        if (other.barcodeComeFrom_.Count != 0) {
          result.barcodeComeFrom_.Add(other.barcodeComeFrom_);
        }
        if (other.HasParam1) {
          Param1 = other.Param1;
        }
        if (other.HasParam2) {
          Param2 = other.Param2;
        }
        if (other.HasParam3) {
          Param3 = other.Param3;
        }
        if (other.HasParam4) {
          Param4 = other.Param4;
        }
        if (other.HasParam5) {
          Param5 = other.Param5;
        }
        if (other.HasParam6) {
          Param6 = other.Param6;
        }
        if (other.HasParam7) {
          Param7 = other.Param7;
        }
        if (other.HasParam8) {
          Param8 = other.Param8;
        }
        if (other.HasParam9) {
          Param9 = other.Param9;
        }
        if (other.HasParam10) {
          Param10 = other.Param10;
        }
        if (other.HasParam11) {
          Param11 = other.Param11;
        }
        if (other.HasPLCStatus10PPM) {
          // Nested messages are combined field by field through MergePLCStatus10PPM and its
          // siblings. Fields set only in the existing value therefore survive.
          MergePLCStatus10PPM(other.PLCStatus10PPM);
        }
        if (other.HasPLCStatusM2AU) {
          MergePLCStatusM2AU(other.PLCStatusM2AU);
        }
        if (other.HasPLCStatusMiniCell) {
          MergePLCStatusMiniCell(other.PLCStatusMiniCell);
        }
        if (other.HasPLCStatusTFE) {
          MergePLCStatusTFE(other.PLCStatusTFE);
        }
        if (other.HasPlcStatus3PT) {
          MergePlcStatus3PT(other.PlcStatus3PT);
        }
        if (other.HasPlcStatusJN) {
          MergePlcStatusJN(other.PlcStatusJN);
        }
        if (other.plcStatusMTW_.Count != 0) {
          // MTW elements from other are appended after the existing ones, in order.
          result.plcStatusMTW_.Add(other.plcStatusMTW_);
        }
        // Unknown fields from other are merged in as well, so nothing other carried is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // PrepareBuilder must run first because the cases below write straight into result's
        // fields and lists.
        PrepareBuilder();
        // Created only when an unknown tag turns up. It is seeded with the existing unknown fields
        // so those are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input arrives with tag 0 and a name, which is turned into a tag here.
          // "FixtureTemp" is found at index 7, giving tag 109, which is then handled by the switch
          // like wire data. Names not in the table become unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocPLCStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocPLCStatusFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid protobuf input, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // collected so far are saved before returning to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not matched below, including a known field number with an unexpected wire
              // type, is kept as an unknown field and written back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The value is read by ref into the field, and the has-flag takes the call's return
              // value. If the same field appears twice, the last value wins.
              result.hasPLCDeviceType = input.ReadInt32(ref result.pLCDeviceType_);
              break;
            }
            case 16: {
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 24:
            // Both encodings are accepted: 24 for one value per tag and 26 for a packed run.
            // Either way the values are appended to the existing list.
            case 26: {
              input.ReadInt32Array(tag, field_name, result.pLCStatus_);
              break;
            }
            case 32:
            case 34: {
              input.ReadInt32Array(tag, field_name, result.pLCStatus432_);
              break;
            }
            case 40: {
              result.hasAllNG = input.ReadInt32(ref result.allNG_);
              break;
            }
            case 48: {
              result.hasCapFinish = input.ReadInt32(ref result.capFinish_);
              break;
            }
            case 56: {
              result.hasStepFinish = input.ReadInt32(ref result.stepFinish_);
              break;
            }
            case 64: {
              result.hasChl5VErr = input.ReadInt32(ref result.chl5VErr_);
              break;
            }
            case 72: {
              result.hasPolarity = input.ReadInt32(ref result.polarity_);
              break;
            }
            case 80: {
              result.hasPressureErr = input.ReadInt32(ref result.pressureErr_);
              break;
            }
            case 88: {
              result.hasPressureChange = input.ReadInt32(ref result.pressureChange_);
              break;
            }
            case 96: {
              result.hasFixtureScreen = input.ReadInt32(ref result.fixtureScreen_);
              break;
            }
            case 109: {
              // Tag 109 carries a fixed 4-byte float. A varint under field 13 would have tag 104
              // and fall into default as unknown.
              result.hasFixtureTemp = input.ReadFloat(ref result.fixtureTemp_);
              break;
            }
            case 112: {
              result.hasTempHeatingSwitch = input.ReadInt32(ref result.tempHeatingSwitch_);
              break;
            }
            case 120: {
              result.hasIcOrAg = input.ReadInt32(ref result.icOrAg_);
              break;
            }
            case 128: {
              result.hasMove12 = input.ReadInt32(ref result.move12_);
              break;
            }
            case 136: {
              result.hasMove22 = input.ReadInt32(ref result.move22_);
              break;
            }
            case 144: {
              result.hasWithOrWithoutBattery2 = input.ReadInt32(ref result.withOrWithoutBattery2_);
              break;
            }
            case 152: {
              result.hasBarcodeValid = input.ReadInt32(ref result.barcodeValid_);
              break;
            }
            case 160:
            // Tag 160 is a single value and 162 a packed run; both append to barcodeComeFrom_.
            case 162: {
              input.ReadInt32Array(tag, field_name, result.barcodeComeFrom_);
              break;
            }
            case 168: {
              result.hasParam1 = input.ReadInt32(ref result.param1_);
              break;
            }
            case 176: {
              result.hasParam2 = input.ReadInt32(ref result.param2_);
              break;
            }
            case 184: {
              result.hasParam3 = input.ReadInt32(ref result.param3_);
              break;
            }
            case 192: {
              result.hasParam4 = input.ReadInt32(ref result.param4_);
              break;
            }
            case 200: {
              result.hasParam5 = input.ReadInt32(ref result.param5_);
              break;
            }
            case 208: {
              result.hasParam6 = input.ReadInt32(ref result.param6_);
              break;
            }
            case 216: {
              result.hasParam7 = input.ReadInt32(ref result.param7_);
              break;
            }
            case 224: {
              result.hasParam8 = input.ReadInt32(ref result.param8_);
              break;
            }
            case 232: {
              result.hasParam9 = input.ReadInt32(ref result.param9_);
              break;
            }
            case 240: {
              result.hasParam10 = input.ReadInt32(ref result.param10_);
              break;
            }
            case 248: {
              result.hasParam11 = input.ReadInt32(ref result.param11_);
              break;
            }
            case 258: {
              // The existing value is merged into the sub-builder first, so a repeated occurrence
              // of field 32 combines with the earlier one rather than replacing it. The builder
              // property setter then stores the result and sets the has-flag.
              global::BTSCS.PLCStatus10PPMInfo.Builder subBuilder = global::BTSCS.PLCStatus10PPMInfo.CreateBuilder();
              if (result.hasPLCStatus10PPM) {
                subBuilder.MergeFrom(PLCStatus10PPM);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatus10PPM = subBuilder.BuildPartial();
              break;
            }
            case 266: {
              global::BTSCS.PLCStatusM2AUInfo.Builder subBuilder = global::BTSCS.PLCStatusM2AUInfo.CreateBuilder();
              if (result.hasPLCStatusM2AU) {
                subBuilder.MergeFrom(PLCStatusM2AU);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusM2AU = subBuilder.BuildPartial();
              break;
            }
            case 274: {
              global::BTSCS.PLCStatusMiniCellInfo.Builder subBuilder = global::BTSCS.PLCStatusMiniCellInfo.CreateBuilder();
              if (result.hasPLCStatusMiniCell) {
                subBuilder.MergeFrom(PLCStatusMiniCell);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusMiniCell = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::BTSCS.PLCStatusTFEInfo.Builder subBuilder = global::BTSCS.PLCStatusTFEInfo.CreateBuilder();
              if (result.hasPLCStatusTFE) {
                subBuilder.MergeFrom(PLCStatusTFE);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusTFE = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::BTSCS.PlcStatus3PTInfo.Builder subBuilder = global::BTSCS.PlcStatus3PTInfo.CreateBuilder();
              if (result.hasPlcStatus3PT) {
                subBuilder.MergeFrom(PlcStatus3PT);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatus3PT = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::BTSCS.PlcStatusJNInfo.Builder subBuilder = global::BTSCS.PlcStatusJNInfo.CreateBuilder();
              if (result.hasPlcStatusJN) {
                subBuilder.MergeFrom(PlcStatusJN);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatusJN = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              // Each tag-306 entry is parsed as a new element, using DefaultInstance as the
              // prototype, and appended to the list.
              input.ReadMessageArray(tag, field_name, result.plcStatusMTW_, global::BTSCS.PlcStatusMTWInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are committed once, after the whole input is consumed.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPLCDeviceType {
        // Builder reads such as this one look at result directly and never copy, so inspecting a
        // builder is cheap.
        get { return result.hasPLCDeviceType; }
      }
      public int PLCDeviceType {
        get { return result.PLCDeviceType; }
        set { SetPLCDeviceType(value); }
      }
      /// <summary>
      /// PrepareBuilder comes first so the value lands in a private copy, never in a frozen message
      /// returned earlier. The same order holds for every other Set, Add and Clear method below.
      /// </summary>
      public Builder SetPLCDeviceType(int value) {
        PrepareBuilder();
        result.hasPLCDeviceType = true;
        result.pLCDeviceType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the has-flag and zeroes the value, so WriteTo leaves the field out and
      /// HasPLCDeviceType reports false.
      /// </summary>
      public Builder ClearPLCDeviceType() {
        PrepareBuilder();
        result.hasPLCDeviceType = false;
        result.pLCDeviceType_ = 0;
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the caller gets the builder's own mutable list. After
      /// BuildPartial freezes that list, reading this property again makes a fresh copy.
      /// </summary>
      public pbc::IPopsicleList<int> PLCStatusList {
        get { return PrepareBuilder().pLCStatus_; }
      }
      public int PLCStatusCount {
        // Reads the count without copying, unlike PLCStatusList.
        get { return result.PLCStatusCount; }
      }
      public int GetPLCStatus(int index) {
        return result.GetPLCStatus(index);
      }
      /// <summary>
      /// index must be within 0..PLCStatusCount-1; the list indexer throws otherwise, after the
      /// builder has already copied.
      /// </summary>
      public Builder SetPLCStatus(int index, int value) {
        PrepareBuilder();
        result.pLCStatus_[index] = value;
        return this;
      }
      public Builder AddPLCStatus(int value) {
        PrepareBuilder();
        result.pLCStatus_.Add(value);
        return this;
      }
      public Builder AddRangePLCStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        // Appends every value in order after the existing ones, the same list append MergeFrom
        // uses.
        result.pLCStatus_.Add(values);
        return this;
      }
      public Builder ClearPLCStatus() {
        PrepareBuilder();
        // Empties only this builder's copy of the list; messages built earlier keep their
        // elements.
        result.pLCStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<int> PLCStatus432List {
        // Same copy-on-read behaviour as PLCStatusList, for field 4.
        get { return PrepareBuilder().pLCStatus432_; }
      }
      public int PLCStatus432Count {
        get { return result.PLCStatus432Count; }
      }
      public int GetPLCStatus432(int index) {
        return result.GetPLCStatus432(index);
      }
      public Builder SetPLCStatus432(int index, int value) {
        PrepareBuilder();
        result.pLCStatus432_[index] = value;
        return this;
      }
      public Builder AddPLCStatus432(int value) {
        PrepareBuilder();
        result.pLCStatus432_.Add(value);
        return this;
      }
      public Builder AddRangePLCStatus432(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pLCStatus432_.Add(values);
        return this;
      }
      public Builder ClearPLCStatus432() {
        PrepareBuilder();
        result.pLCStatus432_.Clear();
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }
      public int AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }
      public Builder SetAllNG(int value) {
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }
      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }

      public bool HasCapFinish {
        get { return result.hasCapFinish; }
      }
      public int CapFinish {
        get { return result.CapFinish; }
        set { SetCapFinish(value); }
      }
      public Builder SetCapFinish(int value) {
        PrepareBuilder();
        result.hasCapFinish = true;
        result.capFinish_ = value;
        return this;
      }
      public Builder ClearCapFinish() {
        PrepareBuilder();
        result.hasCapFinish = false;
        result.capFinish_ = 0;
        return this;
      }

      public bool HasStepFinish {
        get { return result.hasStepFinish; }
      }
      public int StepFinish {
        get { return result.StepFinish; }
        set { SetStepFinish(value); }
      }
      public Builder SetStepFinish(int value) {
        PrepareBuilder();
        result.hasStepFinish = true;
        result.stepFinish_ = value;
        return this;
      }
      public Builder ClearStepFinish() {
        PrepareBuilder();
        result.hasStepFinish = false;
        result.stepFinish_ = 0;
        return this;
      }

      public bool HasChl5VErr {
        get { return result.hasChl5VErr; }
      }
      public int Chl5VErr {
        get { return result.Chl5VErr; }
        set { SetChl5VErr(value); }
      }
      public Builder SetChl5VErr(int value) {
        PrepareBuilder();
        result.hasChl5VErr = true;
        result.chl5VErr_ = value;
        return this;
      }
      public Builder ClearChl5VErr() {
        PrepareBuilder();
        result.hasChl5VErr = false;
        result.chl5VErr_ = 0;
        return this;
      }

      public bool HasPolarity {
        get { return result.hasPolarity; }
      }
      public int Polarity {
        get { return result.Polarity; }
        set { SetPolarity(value); }
      }
      public Builder SetPolarity(int value) {
        PrepareBuilder();
        result.hasPolarity = true;
        result.polarity_ = value;
        return this;
      }
      public Builder ClearPolarity() {
        PrepareBuilder();
        result.hasPolarity = false;
        result.polarity_ = 0;
        return this;
      }

      public bool HasPressureErr {
        get { return result.hasPressureErr; }
      }
      public int PressureErr {
        get { return result.PressureErr; }
        set { SetPressureErr(value); }
      }
      public Builder SetPressureErr(int value) {
        PrepareBuilder();
        result.hasPressureErr = true;
        result.pressureErr_ = value;
        return this;
      }
      public Builder ClearPressureErr() {
        PrepareBuilder();
        result.hasPressureErr = false;
        result.pressureErr_ = 0;
        return this;
      }

      public bool HasPressureChange {
        get { return result.hasPressureChange; }
      }
      public int PressureChange {
        get { return result.PressureChange; }
        set { SetPressureChange(value); }
      }
      public Builder SetPressureChange(int value) {
        PrepareBuilder();
        result.hasPressureChange = true;
        result.pressureChange_ = value;
        return this;
      }
      public Builder ClearPressureChange() {
        PrepareBuilder();
        result.hasPressureChange = false;
        result.pressureChange_ = 0;
        return this;
      }

      public bool HasFixtureScreen {
        get { return result.hasFixtureScreen; }
      }
      public int FixtureScreen {
        get { return result.FixtureScreen; }
        set { SetFixtureScreen(value); }
      }
      public Builder SetFixtureScreen(int value) {
        PrepareBuilder();
        result.hasFixtureScreen = true;
        result.fixtureScreen_ = value;
        return this;
      }
      public Builder ClearFixtureScreen() {
        PrepareBuilder();
        result.hasFixtureScreen = false;
        result.fixtureScreen_ = 0;
        return this;
      }

      public bool HasFixtureTemp {
        get { return result.hasFixtureTemp; }
      }
      public float FixtureTemp {
        get { return result.FixtureTemp; }
        set { SetFixtureTemp(value); }
      }
      /// <summary>
      /// Any float is accepted, and it is stored exactly as given.
      /// </summary>
      public Builder SetFixtureTemp(float value) {
        PrepareBuilder();
        result.hasFixtureTemp = true;
        result.fixtureTemp_ = value;
        return this;
      }
      public Builder ClearFixtureTemp() {
        PrepareBuilder();
        result.hasFixtureTemp = false;
        // Reset value is 0F, matching what FixtureTemp reads as when unset.
        result.fixtureTemp_ = 0F;
        return this;
      }

      public bool HasTempHeatingSwitch {
        get { return result.hasTempHeatingSwitch; }
      }
      public int TempHeatingSwitch {
        get { return result.TempHeatingSwitch; }
        set { SetTempHeatingSwitch(value); }
      }
      public Builder SetTempHeatingSwitch(int value) {
        PrepareBuilder();
        result.hasTempHeatingSwitch = true;
        result.tempHeatingSwitch_ = value;
        return this;
      }
      public Builder ClearTempHeatingSwitch() {
        PrepareBuilder();
        result.hasTempHeatingSwitch = false;
        result.tempHeatingSwitch_ = 0;
        return this;
      }

      public bool HasIcOrAg {
        get { return result.hasIcOrAg; }
      }
      public int IcOrAg {
        get { return result.IcOrAg; }
        set { SetIcOrAg(value); }
      }
      public Builder SetIcOrAg(int value) {
        PrepareBuilder();
        result.hasIcOrAg = true;
        result.icOrAg_ = value;
        return this;
      }
      public Builder ClearIcOrAg() {
        PrepareBuilder();
        result.hasIcOrAg = false;
        result.icOrAg_ = 0;
        return this;
      }

      public bool HasMove12 {
        get { return result.hasMove12; }
      }
      public int Move12 {
        get { return result.Move12; }
        set { SetMove12(value); }
      }
      /// <summary>
      /// Move12 and Move22 follow the same Set/Clear pattern as the other scalars. Their values go
      /// out under 2-byte tags.
      /// </summary>
      public Builder SetMove12(int value) {
        PrepareBuilder();
        result.hasMove12 = true;
        result.move12_ = value;
        return this;
      }
      public Builder ClearMove12() {
        PrepareBuilder();
        result.hasMove12 = false;
        result.move12_ = 0;
        return this;
      }

      public bool HasMove22 {
        get { return result.hasMove22; }
      }
      public int Move22 {
        get { return result.Move22; }
        set { SetMove22(value); }
      }
      public Builder SetMove22(int value) {
        PrepareBuilder();
        result.hasMove22 = true;
        result.move22_ = value;
        return this;
      }
      public Builder ClearMove22() {
        PrepareBuilder();
        result.hasMove22 = false;
        result.move22_ = 0;
        return this;
      }

      public bool HasWithOrWithoutBattery2 {
        get { return result.hasWithOrWithoutBattery2; }
      }
      public int WithOrWithoutBattery2 {
        get { return result.WithOrWithoutBattery2; }
        set { SetWithOrWithoutBattery2(value); }
      }
      public Builder SetWithOrWithoutBattery2(int value) {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = true;
        result.withOrWithoutBattery2_ = value;
        return this;
      }
      public Builder ClearWithOrWithoutBattery2() {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = false;
        result.withOrWithoutBattery2_ = 0;
        return this;
      }

      public bool HasBarcodeValid {
        get { return result.hasBarcodeValid; }
      }
      public int BarcodeValid {
        get { return result.BarcodeValid; }
        set { SetBarcodeValid(value); }
      }
      public Builder SetBarcodeValid(int value) {
        PrepareBuilder();
        result.hasBarcodeValid = true;
        result.barcodeValid_ = value;
        return this;
      }
      public Builder ClearBarcodeValid() {
        PrepareBuilder();
        result.hasBarcodeValid = false;
        result.barcodeValid_ = 0;
        return this;
      }

      public pbc::IPopsicleList<int> BarcodeComeFromList {
        // Copies through PrepareBuilder before returning the mutable list for field 20.
        get { return PrepareBuilder().barcodeComeFrom_; }
      }
      public int BarcodeComeFromCount {
        get { return result.BarcodeComeFromCount; }
      }
      public int GetBarcodeComeFrom(int index) {
        return result.GetBarcodeComeFrom(index);
      }
      /// <summary>
      /// index must be below BarcodeComeFromCount.
      /// </summary>
      public Builder SetBarcodeComeFrom(int index, int value) {
        PrepareBuilder();
        result.barcodeComeFrom_[index] = value;
        return this;
      }
      public Builder AddBarcodeComeFrom(int value) {
        PrepareBuilder();
        result.barcodeComeFrom_.Add(value);
        return this;
      }
      public Builder AddRangeBarcodeComeFrom(scg::IEnumerable<int> values) {
        PrepareBuilder();
        // Appends all values in order to field 20.
        result.barcodeComeFrom_.Add(values);
        return this;
      }
      public Builder ClearBarcodeComeFrom() {
        PrepareBuilder();
        result.barcodeComeFrom_.Clear();
        return this;
      }

      public bool HasParam1 {
        get { return result.hasParam1; }
      }
      public int Param1 {
        get { return result.Param1; }
        set { SetParam1(value); }
      }
      /// <summary>
      /// Each Param setter stores its value and marks it present, so even 0 is written to the wire.
      /// </summary>
      public Builder SetParam1(int value) {
        PrepareBuilder();
        result.hasParam1 = true;
        result.param1_ = value;
        return this;
      }
      public Builder ClearParam1() {
        PrepareBuilder();
        result.hasParam1 = false;
        result.param1_ = 0;
        return this;
      }

      public bool HasParam2 {
        get { return result.hasParam2; }
      }
      public int Param2 {
        get { return result.Param2; }
        set { SetParam2(value); }
      }
      public Builder SetParam2(int value) {
        PrepareBuilder();
        result.hasParam2 = true;
        result.param2_ = value;
        return this;
      }
      public Builder ClearParam2() {
        PrepareBuilder();
        result.hasParam2 = false;
        result.param2_ = 0;
        return this;
      }

      public bool HasParam3 {
        get { return result.hasParam3; }
      }
      public int Param3 {
        get { return result.Param3; }
        set { SetParam3(value); }
      }
      public Builder SetParam3(int value) {
        PrepareBuilder();
        result.hasParam3 = true;
        result.param3_ = value;
        return this;
      }
      public Builder ClearParam3() {
        PrepareBuilder();
        result.hasParam3 = false;
        result.param3_ = 0;
        return this;
      }

      public bool HasParam4 {
        get { return result.hasParam4; }
      }
      public int Param4 {
        get { return result.Param4; }
        set { SetParam4(value); }
      }
      public Builder SetParam4(int value) {
        PrepareBuilder();
        result.hasParam4 = true;
        result.param4_ = value;
        return this;
      }
      public Builder ClearParam4() {
        PrepareBuilder();
        result.hasParam4 = false;
        result.param4_ = 0;
        return this;
      }

      public bool HasParam5 {
        get { return result.hasParam5; }
      }
      public int Param5 {
        get { return result.Param5; }
        set { SetParam5(value); }
      }
      public Builder SetParam5(int value) {
        PrepareBuilder();
        result.hasParam5 = true;
        result.param5_ = value;
        return this;
      }
      public Builder ClearParam5() {
        PrepareBuilder();
        result.hasParam5 = false;
        result.param5_ = 0;
        return this;
      }

      public bool HasParam6 {
        get { return result.hasParam6; }
      }
      public int Param6 {
        get { return result.Param6; }
        set { SetParam6(value); }
      }
      public Builder SetParam6(int value) {
        PrepareBuilder();
        result.hasParam6 = true;
        result.param6_ = value;
        return this;
      }
      public Builder ClearParam6() {
        PrepareBuilder();
        result.hasParam6 = false;
        result.param6_ = 0;
        return this;
      }

      public bool HasParam7 {
        get { return result.hasParam7; }
      }
      public int Param7 {
        get { return result.Param7; }
        set { SetParam7(value); }
      }
      public Builder SetParam7(int value) {
        PrepareBuilder();
        result.hasParam7 = true;
        result.param7_ = value;
        return this;
      }
      public Builder ClearParam7() {
        PrepareBuilder();
        result.hasParam7 = false;
        result.param7_ = 0;
        return this;
      }

      public bool HasParam8 {
        get { return result.hasParam8; }
      }
      public int Param8 {
        get { return result.Param8; }
        set { SetParam8(value); }
      }
      public Builder SetParam8(int value) {
        PrepareBuilder();
        result.hasParam8 = true;
        result.param8_ = value;
        return this;
      }
      public Builder ClearParam8() {
        PrepareBuilder();
        result.hasParam8 = false;
        result.param8_ = 0;
        return this;
      }

      public bool HasParam9 {
        get { return result.hasParam9; }
      }
      public int Param9 {
        get { return result.Param9; }
        set { SetParam9(value); }
      }
      public Builder SetParam9(int value) {
        PrepareBuilder();
        result.hasParam9 = true;
        result.param9_ = value;
        return this;
      }
      public Builder ClearParam9() {
        PrepareBuilder();
        result.hasParam9 = false;
        result.param9_ = 0;
        return this;
      }

      public bool HasParam10 {
        get { return result.hasParam10; }
      }
      public int Param10 {
        get { return result.Param10; }
        set { SetParam10(value); }
      }
      public Builder SetParam10(int value) {
        PrepareBuilder();
        result.hasParam10 = true;
        result.param10_ = value;
        return this;
      }
      public Builder ClearParam10() {
        PrepareBuilder();
        result.hasParam10 = false;
        result.param10_ = 0;
        return this;
      }

      public bool HasParam11 {
        get { return result.hasParam11; }
      }
      public int Param11 {
        get { return result.Param11; }
        set { SetParam11(value); }
      }
      public Builder SetParam11(int value) {
        PrepareBuilder();
        result.hasParam11 = true;
        result.param11_ = value;
        return this;
      }
      /// <summary>
      /// Resets Param11 to unset and 0, so it is left out of WriteTo and the size.
      /// </summary>
      public Builder ClearParam11() {
        PrepareBuilder();
        result.hasParam11 = false;
        result.param11_ = 0;
        return this;
      }

      public bool HasPLCStatus10PPM {
       get { return result.hasPLCStatus10PPM; }
      }
      public global::BTSCS.PLCStatus10PPMInfo PLCStatus10PPM {
        get { return result.PLCStatus10PPM; }
        set { SetPLCStatus10PPM(value); }
      }
      public Builder SetPLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // unchanged. The message reference is then stored as given.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = value;
        return this;
      }
      public Builder SetPLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo.Builder builderForValue) {
        // Stores what builderForValue.Build() returns at the time of this call and marks the field
        // present.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, the two are combined through a sub-builder,
      /// with fields set in value overwriting. Otherwise value is simply stored. Either way the
      /// field ends up present.
      /// </summary>
      public Builder MergePLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatus10PPM &&
            result.pLCStatus10PPM_ != global::BTSCS.PLCStatus10PPMInfo.DefaultInstance) {
            result.pLCStatus10PPM_ = global::BTSCS.PLCStatus10PPMInfo.CreateBuilder(result.pLCStatus10PPM_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatus10PPM_ = value;
        }
        result.hasPLCStatus10PPM = true;
        return this;
      }
      /// <summary>
      /// Drops the reference and the has-flag. The message getter then returns
      /// PLCStatus10PPMInfo.DefaultInstance, and WriteTo skips field 32.
      /// </summary>
      public Builder ClearPLCStatus10PPM() {
        PrepareBuilder();
        result.hasPLCStatus10PPM = false;
        result.pLCStatus10PPM_ = null;
        return this;
      }

      public bool HasPLCStatusM2AU {
       get { return result.hasPLCStatusM2AU; }
      }
      public global::BTSCS.PLCStatusM2AUInfo PLCStatusM2AU {
        get { return result.PLCStatusM2AU; }
        set { SetPLCStatusM2AU(value); }
      }
      /// <summary>
      /// Works like SetPLCStatus10PPM for field 33: null is rejected before any copy is made.
      /// </summary>
      public Builder SetPLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = value;
        return this;
      }
      public Builder SetPLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule as MergePLCStatus10PPM: a merge into an absent or
      /// default-instance field just stores value.
      /// </summary>
      public Builder MergePLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusM2AU &&
            result.pLCStatusM2AU_ != global::BTSCS.PLCStatusM2AUInfo.DefaultInstance) {
            result.pLCStatusM2AU_ = global::BTSCS.PLCStatusM2AUInfo.CreateBuilder(result.pLCStatusM2AU_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusM2AU_ = value;
        }
        result.hasPLCStatusM2AU = true;
        return this;
      }
      public Builder ClearPLCStatusM2AU() {
        PrepareBuilder();
        result.hasPLCStatusM2AU = false;
        result.pLCStatusM2AU_ = null;
        return this;
      }

      public bool HasPLCStatusMiniCell {
       get { return result.hasPLCStatusMiniCell; }
      }
      public global::BTSCS.PLCStatusMiniCellInfo PLCStatusMiniCell {
        get { return result.PLCStatusMiniCell; }
        set { SetPLCStatusMiniCell(value); }
      }
      /// <summary>
      /// Field 34 setter, rejecting null before copying.
      /// </summary>
      public Builder SetPLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = value;
        return this;
      }
      public Builder SetPLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 34 merge, combining only with a present, non-default existing value.
      /// </summary>
      public Builder MergePLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusMiniCell &&
            result.pLCStatusMiniCell_ != global::BTSCS.PLCStatusMiniCellInfo.DefaultInstance) {
            result.pLCStatusMiniCell_ = global::BTSCS.PLCStatusMiniCellInfo.CreateBuilder(result.pLCStatusMiniCell_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusMiniCell_ = value;
        }
        result.hasPLCStatusMiniCell = true;
        return this;
      }
      public Builder ClearPLCStatusMiniCell() {
        PrepareBuilder();
        result.hasPLCStatusMiniCell = false;
        result.pLCStatusMiniCell_ = null;
        return this;
      }

      public bool HasPLCStatusTFE {
       get { return result.hasPLCStatusTFE; }
      }
      public global::BTSCS.PLCStatusTFEInfo PLCStatusTFE {
        get { return result.PLCStatusTFE; }
        set { SetPLCStatusTFE(value); }
      }
      /// <summary>
      /// Field 35 setter, rejecting null before copying.
      /// </summary>
      public Builder SetPLCStatusTFE(global::BTSCS.PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = value;
        return this;
      }
      public Builder SetPLCStatusTFE(global::BTSCS.PLCStatusTFEInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 35 merge; used by MergeFrom when other has PLCStatusTFE.
      /// </summary>
      public Builder MergePLCStatusTFE(global::BTSCS.PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusTFE &&
            result.pLCStatusTFE_ != global::BTSCS.PLCStatusTFEInfo.DefaultInstance) {
            result.pLCStatusTFE_ = global::BTSCS.PLCStatusTFEInfo.CreateBuilder(result.pLCStatusTFE_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusTFE_ = value;
        }
        result.hasPLCStatusTFE = true;
        return this;
      }
      public Builder ClearPLCStatusTFE() {
        PrepareBuilder();
        result.hasPLCStatusTFE = false;
        result.pLCStatusTFE_ = null;
        return this;
      }

      public bool HasPlcStatus3PT {
       get { return result.hasPlcStatus3PT; }
      }
      public global::BTSCS.PlcStatus3PTInfo PlcStatus3PT {
        get { return result.PlcStatus3PT; }
        set { SetPlcStatus3PT(value); }
      }
      /// <summary>
      /// Field 36 setter, rejecting null before copying.
      /// </summary>
      public Builder SetPlcStatus3PT(global::BTSCS.PlcStatus3PTInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = value;
        return this;
      }
      public Builder SetPlcStatus3PT(global::BTSCS.PlcStatus3PTInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 36 merge; also used when parsing, since case 290 assigns through the property after
      /// merging in the sub-builder.
      /// </summary>
      public Builder MergePlcStatus3PT(global::BTSCS.PlcStatus3PTInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatus3PT &&
            result.plcStatus3PT_ != global::BTSCS.PlcStatus3PTInfo.DefaultInstance) {
            result.plcStatus3PT_ = global::BTSCS.PlcStatus3PTInfo.CreateBuilder(result.plcStatus3PT_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatus3PT_ = value;
        }
        result.hasPlcStatus3PT = true;
        return this;
      }
      public Builder ClearPlcStatus3PT() {
        PrepareBuilder();
        result.hasPlcStatus3PT = false;
        result.plcStatus3PT_ = null;
        return this;
      }

      public bool HasPlcStatusJN {
       get { return result.hasPlcStatusJN; }
      }
      public global::BTSCS.PlcStatusJNInfo PlcStatusJN {
        get { return result.PlcStatusJN; }
        set { SetPlcStatusJN(value); }
      }
      /// <summary>
      /// Field 37 setter, rejecting null before copying.
      /// </summary>
      public Builder SetPlcStatusJN(global::BTSCS.PlcStatusJNInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = value;
        return this;
      }
      public Builder SetPlcStatusJN(global::BTSCS.PlcStatusJNInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 37 merge, following the same combine-or-store rule.
      /// </summary>
      public Builder MergePlcStatusJN(global::BTSCS.PlcStatusJNInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatusJN &&
            result.plcStatusJN_ != global::BTSCS.PlcStatusJNInfo.DefaultInstance) {
            result.plcStatusJN_ = global::BTSCS.PlcStatusJNInfo.CreateBuilder(result.plcStatusJN_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatusJN_ = value;
        }
        result.hasPlcStatusJN = true;
        return this;
      }
      /// <summary>
      /// After clearing, PlcStatusJN reads as PlcStatusJNInfo.DefaultInstance and HasPlcStatusJN is
      /// false.
      /// </summary>
      public Builder ClearPlcStatusJN() {
        PrepareBuilder();
        result.hasPlcStatusJN = false;
        result.plcStatusJN_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.PlcStatusMTWInfo> PlcStatusMTWList {
        // Copies through PrepareBuilder and then hands out the mutable list of MTW elements.
        get { return PrepareBuilder().plcStatusMTW_; }
      }
      public int PlcStatusMTWCount {
        get { return result.PlcStatusMTWCount; }
      }
      public global::BTSCS.PlcStatusMTWInfo GetPlcStatusMTW(int index) {
        return result.GetPlcStatusMTW(index);
      }
      /// <summary>
      /// Null is rejected before copying. index must be below PlcStatusMTWCount, or the list
      /// indexer throws.
      /// </summary>
      public Builder SetPlcStatusMTW(int index, global::BTSCS.PlcStatusMTWInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_[index] = value;
        return this;
      }
      public Builder SetPlcStatusMTW(int index, global::BTSCS.PlcStatusMTWInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPlcStatusMTW(global::BTSCS.PlcStatusMTWInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends what builderForValue.Build() returns at this call, after rejecting a null builder.
      /// </summary>
      public Builder AddPlcStatusMTW(global::BTSCS.PlcStatusMTWInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangePlcStatusMTW(scg::IEnumerable<global::BTSCS.PlcStatusMTWInfo> values) {
        PrepareBuilder();
        // Appends each element of values in order after the existing ones.
        result.plcStatusMTW_.Add(values);
        return this;
      }
      public Builder ClearPlcStatusMTW() {
        PrepareBuilder();
        // Empties this builder's copy only; messages already built keep their MTW elements.
        result.plcStatusMTW_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
